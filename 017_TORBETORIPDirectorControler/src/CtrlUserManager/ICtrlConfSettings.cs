using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;


namespace TORBETOR.IPDirector.Controler.CtrlUserManager
{
    /// <summary>
    /// View-model contract of the profile settings dialog. It holds the profile name and
    /// description plus one command per settings page.
    /// </summary>
    internal interface ICtrlConfSettings : ICtrlLogicActionView, IGfxViewModelView
    {
        #region Properties

        /// <summary>
        /// Gets or sets the Profile Name.
        /// Used in the User Profile Mode 
        /// </summary>
        /// <value>The profile name.</value>
        string ProfileName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Profile Description.
        /// Used in the User Profile Mode 
        /// </summary>
        /// <value>The profile description.</value>
        string ProfileDescription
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

        /// <summary>
        /// Gets RestoreFactorySettingsCommand.
        /// </summary>
        ICommand RestoreFactorySettingsCommand 
        {
            // Restores the factory values of the profile settings.
            get; 
        }

        /// <summary>
        /// Gets GeneralSettingsCommand.
        /// </summary>
        ICommand GeneralSettingsCommand
        {
            get;
        }

        /// <summary>
        /// Gets TransportSettingsCommand.
        /// </summary>
        ICommand TransportSettingsCommand 
        { 
            get;
            
        }

        /// <summary>
        /// Gets ClipCreationSettingsCommand.
        /// </summary>
        ICommand ClipCreationSettingsCommand
        {
            get;
        }

        /// <summary>
        /// Gets TakeSettingsCommand.
        /// </summary>
        ICommand TakeSettingsCommand
        {
            get;
        }
        /// <summary>
        /// Gets PlaylistSettingsCommand.
        /// </summary>
        ICommand PlaylistSettingsCommand
        {
            get;
        }

        /// <summary>
        /// Opens the ingest scheduler settings page, like the other page commands.
        /// </summary>
        ICommand IngestSchedulerSettingsCommand
        {
            get;
        }

        /// <summary>
        /// Opens the logger settings page.
        /// </summary>
        ICommand IPLoggerSettingsCommand
        {
            get;
        }

        /// <summary>
        /// Opens the edit settings page.
        /// </summary>
        ICommand IPEditSettingsCommand
        {
            get;
        }
        #endregion ICommands
    }
}
