/*
 * Declares the input GPI settings page: an apply command, a CtrlGpiTTL value, a storage list,
 * views of available storages and channels, and the GPI input info with its loaded flag.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlInputGPI : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        ICommand ApplyCommand { get; }
        CtrlGpiTTL GpiTTL { get; set; }
        /// <summary>
        /// Set-only, so callers can hand the storage list in but cannot read it back through this
        /// interface; AvailableXTs is the readable side.
        /// </summary>
        IList<ICtrlStorage> XTList { set; }
        ICollectionView AvailableXTs { get; }
        ObservableCollection<ICtrlChannelInfo> AvailableChannels { get; }
        ICtrlInfoGPIIns InfoGPIIns { get; }
        /// <summary>
        /// A settable flag beside the get-only InfoGPIIns, so the loaded state can change without
        /// replacing the info object.
        /// </summary>
        bool InfoGPIInsLoaded { get; set; }
    }
}
