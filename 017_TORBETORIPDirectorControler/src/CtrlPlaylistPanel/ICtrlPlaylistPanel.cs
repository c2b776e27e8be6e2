/*
 * Declares a playlist panel controller that is also a view model, a WPF module controller, a
 * disposable object and a key handler, so one implementation serves the view, the module host and
 * key input. It links to a playlist logic object by Guid and exposes that object through
 * CtrlLogicPlaylistSF.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.ComponentModel;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSF;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylistPanel
{
    interface ICtrlPlaylistPanel : IGfxWPFModuleController, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable, ICtrlExchangeKeyHandler
    {
        #region events

        /// <summary>
        /// Carries a CtrlLockType, with the panel as sender.
        /// </summary>
        event IPEvent<ICtrlPlaylistPanel, CtrlLockType>.IPEventEventHandler eLockChanged;
        event IPEvent<ICtrlPlaylistPanel, string>.IPEventEventHandler eSelectLiveFeed;

        #endregion

        #region target values

        ICommand LockCommand { get; }
        bool Locked { get; set; }
        CtrlLockType Lock { get; }
        ICtrlLogicPlaylistSF CtrlLogicPlaylistSF { get; }
        bool DisableKeyUp { get; set; }

        #endregion

        void LinkToCtrlLogicPlaylistSF(Guid _NewCtrlLogicPlaylistSFGuid);
    }
}
