using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;


namespace TORBETOR.IPDirector.Controler.CtrlUserManager
{
    /// <summary>
    /// View-model contract of the change password dialog. The dialog collects the old password, the
    /// new password and its confirmation.
    /// </summary>
    internal interface ICtrlChangePassword : ICtrlLogicActionView, IGfxViewModelView
    {
        #region Properties

        /// <summary>
        /// Gets or sets the OldPassword.
        /// </summary>
        /// <value>The old password.</value>
        string OldPassword
        {
            // OKCommand is expected to compare NewPassword and ConfirmPassword. Nothing in this
            // contract enforces that match.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the NewPassword.
        /// </summary>
        /// <value>The new password.</value>
        string NewPassword
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ConfirmPassword.
        /// </summary>
        /// <value>The confirm new password.</value>
        string ConfirmPassword
        {
            get;
            set;
        }

        #endregion Properties

        #region ICommand

        /// <summary>
        /// Gets OKCommand.
        /// </summary>
        ICommand OKCommand 
        { 
            get; 
        }

        /// <summary>
        /// Gets CancelCommand.
        /// </summary>
        ICommand CancelCommand 
        { 
            get; 
        }
        #endregion ICommand
    }
}
