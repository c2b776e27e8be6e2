using System.Windows.Forms;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Places the user manager's dialogs on screen.
    /// </summary>
    internal class ScreenManager
    {
        /// <summary>
        /// Centres the dialog over the form that holds the calling control; without one, over the screen.
        /// </summary>
        public static void SetFormLocation(Form _frm, Control _ParentCtrl)
        {
            Control parent = _ParentCtrl == null ? null : (_ParentCtrl.TopLevelControl ?? _ParentCtrl);
            if (parent == null)
            {
                _frm.StartPosition = FormStartPosition.CenterScreen;
                return;
            }
            _frm.StartPosition = FormStartPosition.Manual;
            _frm.Location = new System.Drawing.Point(parent.Left + (parent.Width - _frm.Width) / 2, parent.Top + (parent.Height - _frm.Height) / 2);
        }
    }
}
