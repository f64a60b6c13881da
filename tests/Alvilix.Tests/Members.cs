using System;
using System.Reflection;
using System.Windows.Forms;

namespace Alvilix.Tests
{
    /// <summary>
    /// The client's forms keep their controls and handlers private: the tests reach them here.
    /// </summary>
    internal static class Members
    {
        private const BindingFlags cAll = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Field<T>(object aOwner, string aName)
        {
            return (T)aOwner.GetType().GetField(aName, cAll).GetValue(aOwner);
        }

        public static void Set(object aOwner, string aName, object aValue)
        {
            aOwner.GetType().GetField(aName, cAll).SetValue(aOwner, aValue);
        }

        public static object Call(object aTarget, string aMethod, params object[] aArguments)
        {
            return aTarget.GetType().GetMethod(aMethod, cAll).Invoke(aTarget, aArguments);
        }

        /// <summary>
        /// A click on a button or menu item the form holds in a field.
        /// </summary>
        public static void Click(object aForm, string aField)
        {
            object lItem = Field<object>(aForm, aField);
            if (lItem is ToolStripItem)
                ((ToolStripItem)lItem).PerformClick();
            else
                Call(lItem, "OnClick", EventArgs.Empty);
        }
    }
}
