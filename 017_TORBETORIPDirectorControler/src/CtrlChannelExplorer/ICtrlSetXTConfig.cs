/*
 * Defines a dialog controller for choosing a server configuration from an ICtrlXTServerConfigList
 * for a given storage. It has Init and commands to cancel, to set a configuration as default, or
 * to select it and restart the server.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;


namespace TORBETOR.IPDirector.Controler.CtrlChannelExplorer
{
    //==================================================================================================
    internal interface ICtrlSetXTConfig
    : ICtrlLogicActionView
    {
        #region Methods

        void Init();

        #endregion
        #region Properties

        ICtrlXTServerConfigList ConfigList { get; set; }
        ICtrlStorage XT { get; set; }
        /// <summary>
        /// ServerName has only a getter, unlike ConfigList and XT, so callers cannot assign it.
        /// </summary>
        string ServerName { get; }

        #endregion

        #region Commands

        System.Windows.Input.ICommand CancelCommand { get; }
        System.Windows.Input.ICommand SelectAndRestartServerCommand { get; }
        System.Windows.Input.ICommand SetAsDefaultCommand { get; }

        #endregion
    }
}
