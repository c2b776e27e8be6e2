/*
 * Declares the output GPI settings page. It has the same shape as the input GPI page but no
 * channel collection: an apply command, a CtrlGpiTTL value, a storage list and its view, and the
 * GPI output info with its loaded flag.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlOutputGPI : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        ICommand ApplyCommand { get; }
        CtrlGpiTTL GpiTTL { get; set; }
        /// <summary>
        /// Set-only; the storages are read back only through AvailableXTs.
        /// </summary>
        IList<ICtrlStorage> XTList { set; }
        ICollectionView AvailableXTs { get; }
        ICtrlInfoGPIOuts InfoGPIOuts { get; }
        bool InfoGPIOutsLoaded { get; set; }
    }
}
