/*
 * Declares the playlist OSD page: a set-only storage list, views of available storages and
 * channels, an apply command, a settable ICtrlPLOSDConfig, and an apply method callable directly.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlPLOSD : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        IList<ICtrlStorage> XTList { set; }
        ICollectionView AvailableXTs { get; }
        ICollectionView AvailableChannels { get; }

        ICommand ApplyCommand { get; }
        ICtrlPLOSDConfig PLOSDConfig { get; set; }
        /// <summary>
        /// Takes the storage to apply to, so code can call it directly instead of going through the
        /// ApplyCommand ICommand.
        /// </summary>
        void ExecuteApplyCommand(ICtrlStorage _param);
    }
}
