/*
 * Passes a finished rename's new caption, and whether it ended with Escape, to handlers. Handlers
 * can set Cancel or ContinueRenaming to answer back; both flags start false, while the caption and
 * the Escape flag are read-only.
 */
namespace Alvilix.Controls
{
    using System;

    public class RenameFinishedEventArgs: EventArgs
    {
        private string mNewCaption;
        private bool mCancel = false;
        private bool mContinueRenaming = false;
        private bool mEscapeKeyPressed;

        public RenameFinishedEventArgs(string aNewCaption, bool aEscapeKeyPressed)
        {
            mNewCaption = aNewCaption;
            mEscapeKeyPressed = aEscapeKeyPressed;
        }

        public string NewCaption
        {
            get { return mNewCaption; }
        }
            
        public bool Cancel
        {
            get { return mCancel; }
            set { mCancel = value; }
        }

        public bool ContinueRenaming
        {
            get { return mContinueRenaming; }
            set { mContinueRenaming = value; }
        }

        public bool EscapeKeyPressed
        {
            get { return mEscapeKeyPressed; }
        }
    }
}
