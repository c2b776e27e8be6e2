/*
 * Declares the general clip settings view. It holds flags, including ones for creating, creating
 * subclips and trimming on all ganged items, and a mode id. It also holds guard band, default,
 * pre-mark and post-mark durations, and a restore storage picked from an XT list.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using System.ComponentModel;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    interface ICtrlClipGeneral : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        //Properties
        #region ICtrlClipGeneral member
        ICtrlSettingBase<bool> SaveClipWdn { get; set; }
        ICtrlSettingBase<bool> CreateOnAllGanged { get; set; }
        ICtrlSettingBase<CtrlModeId> ModeId { get; set; }
        ICtrlSettingBase<string> RestoreStorageSerialNumber { get; set; }
        /// <summary>
        /// Each duration is an ICtrlDurationSetting wrapped in the setting base, like the three
        /// durations that follow.
        /// </summary>
        ICtrlSettingBase<ICtrlDurationSetting> GuardBandsDuration { get; set; }
        ICtrlSettingBase<ICtrlDurationSetting> DefaultDuration { get; set; }
        ICtrlSettingBase<ICtrlDurationSetting> PreMark { get; set; }
        ICtrlSettingBase<ICtrlDurationSetting> PostMark { get; set; }
        ICtrlSettingBase<bool> CreateSublipsOnAllGanged { get; set; }
        ICtrlSettingBase<bool> TrimOnAllGanged { get; set; }
        /// <summary>
        /// XTList and RestoreStorage are plain properties, not settings, and sit beside the
        /// RestoreStorageSerialNumber string setting.
        /// </summary>
        IList<ICtrlStorage> XTList { get; set; } 
        ICtrlStorage RestoreStorage { get; set; } 
        #endregion
    }
}
