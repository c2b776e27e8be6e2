using System;

using System.Windows.Forms;

namespace RenlaNix
{
    /// <summary>
    /// Holds the delegate types used to marshal UI calls onto the GUI thread, for example through
    /// Control.Invoke.
    /// </summary>
    public struct CCShowDelegate
    {
        /// <summary>
        /// This delegate can be used to execute 
        ///  Show of a MdiChild from a non-gui thread
        /// this prevent error in .NET 2.
        /// </summary>
        public delegate void DelegateShow(Control _Control);

        public delegate void DelegateShowDialog(Form _Form);
        /// <summary>
        /// Shows _Form modally with _FormParent as its owner.
        /// </summary>
        public delegate void DelegateShowDialogWithParent(Form _Form, Form _FormParent);

        public delegate void DelegateDo();
        public delegate void DelegateDoWithInt(int _Int);
        public delegate void DelegateDoWithString(string _String);
        public delegate void DelegateDoWithBool(bool _Bool);
        public delegate void DelegateDoWithObject(object _Object);
        public delegate void DelegateEvent(object sender, EventArgs e);
    }
}
