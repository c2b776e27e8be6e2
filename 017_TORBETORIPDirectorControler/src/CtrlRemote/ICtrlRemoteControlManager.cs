/*
 * Declares the remote control manager view: a close command, the list of RemoteB configs and a
 * list of remotes for display.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using System.Windows.Input;
using System.ComponentModel;

namespace TORBETOR.IPDirector.Controler.CtrlRemote
{
    internal interface ICtrlRemoteControlManager : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        //Properties
        #region ICtrlRemoteControlManager member

        ICommand CloseCommand { get; }
        List<ICtrlRemoteBConfig> RemoteConfigs { get; set; }
        /// <summary>
        /// Items are typed as Object, so consumers must cast each one before use.
        /// </summary>
        ObservableCollection<Object> RemotesList { get; set; }
        #endregion
    }
}
