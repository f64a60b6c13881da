/*
 * Carries the data object and the dragged object to handlers of a pre-drag-drop event; both are
 * set once in the constructor and exposed read-only.
 */
namespace Alvilix.Controls
{
    using System;
    using System.Windows.Forms;

    public class PreDragDropEventArgs: EventArgs
    {
        private DataObject mDataObject;
        private object mObject;

        public PreDragDropEventArgs(DataObject aDataObject, object aObject)
        {
            mDataObject = aDataObject;
            mObject = aObject;
        }

        public DataObject DataObject
        {
            get { return mDataObject; }
        }

        public object DragObject
        {
            get { return mObject; }
        }



    }
}
