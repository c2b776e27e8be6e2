/*
 * Declares the control panel settings view: fast forward, fast rewind and variable play speeds, an
 * auto-play-on-load flag, the choice of last created clips list, and the speeds on offer.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.ComponentModel;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    interface ICtrlControlPanel : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        //Properties
        #region ICtrlControlPanel member
        ICtrlSettingBase<ICtrlFFSpeedSetting> FastForwardSpeed { get; set; }
        ICtrlSettingBase<ICtrlFFSpeedSetting> FastRewindSpeed { get; set; }
        ICtrlSettingBase<ICtrlFFSpeedSetting> VarPlaySpeed { get; set; }
        ICtrlSettingBase<bool> AutoPlayLoad { get; set; }
        ICtrlSettingBase<CtrlClipToSeeChoice> LastClipsCreatedList { get; set; }
        /// <summary>
        /// A get-only list of ICtrlFFSpeedSetting, the same type the three speed settings hold, so
        /// it can supply their choices.
        /// </summary>
        ObservableCollection<ICtrlFFSpeedSetting> AvailableSpeedSettings { get; }
        #endregion
    }
}
