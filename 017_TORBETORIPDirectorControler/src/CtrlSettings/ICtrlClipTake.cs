/*
 * Declares the clip take settings view: default video and audio effect types from
 * CIPRemoteConstants and their default durations, each wrapped in ICtrlSettingBase.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.ComponentModel;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    interface ICtrlClipTake : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        //Properties
        #region ICtrlClipTake member
        ICtrlSettingBase<CIPRemoteConstants.VideoFX> DefaultVideoFxType { get; set; }
        ICtrlSettingBase<CIPRemoteConstants.AudioFX> DefaultAudioFxType { get; set; }
        /// <summary>
        /// Video and audio each have their own ICtrlDurationSetting, so the two durations can
        /// differ.
        /// </summary>
        ICtrlSettingBase<ICtrlDurationSetting> DefaultVideoFxDuration { get; set; }
        ICtrlSettingBase<ICtrlDurationSetting> DefaultAudioFxDuration { get; set; }
        #endregion
    }
}
