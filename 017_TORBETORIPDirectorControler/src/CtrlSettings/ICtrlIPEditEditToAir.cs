/*
 * Declares the edit-to-air settings view of IP edit, which holds a single Threshold time setting
 * on top of the shared action view and view model contracts.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using System.ComponentModel;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    interface ICtrlIPEditEditToAir : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        //Properties
        #region ICtrlIPEditEditToAir member

        ICtrlSettingBase<ICtrlTimeSetting> Threshold { get; set; }
        #endregion
    }
}
