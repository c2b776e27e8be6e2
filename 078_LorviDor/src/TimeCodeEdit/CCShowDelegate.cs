/*
 * Groups delegate types for calling an action with no argument, with one bool, int, string,
 * object, Control or Form, with a Form and its parent form, or with the event signature; the
 * struct holds no data and only scopes these types.
 */
using System;
using System.Windows.Forms;

namespace LorviDor.TimeCodeEdit
{
    /// <summary>
    /// Structure contenant les Delegates gérant la fonction Show d'un control
    /// </summary>
    internal struct CCShowDelegate
    {
        public delegate void DelegateShow(Control _Control);
        public delegate void DelegateDoWithBool(bool _Bool);
        public delegate void DelegateDoWithInt(int _Int);
        public delegate void DelegateDoWithString(string _String);
        public delegate void DelegateDoWithObject(object _Object);
        public delegate void DelegateEvent(object sender, EventArgs e);
        public delegate void DelegateShowDialog(Form _Form);
        public delegate void DelegateShowDialogWithParent(Form _Form, Form _FormParent);
        public delegate void DelegateDo();
    }
}
