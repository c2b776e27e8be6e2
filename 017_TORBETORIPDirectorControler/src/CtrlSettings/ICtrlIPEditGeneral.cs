/*
 * Declares the general IP edit settings view. It covers what each corner of a clip shows, how the
 * timeline displays growing clips and video previews, the volume automation range and the initial
 * TC. It also holds the transition effect type, duration and position for the general, manual,
 * video and audio cases. Every member except TransitionEffectMode is wrapped in ICtrlSettingBase,
 * so each value comes with the setting behaviour that wrapper defines.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using System.ComponentModel;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    interface ICtrlIPEditGeneral : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        //Properties
        #region ICtrlIPEditGeneral member

        ICtrlSettingBase<CtrlClipDisplay> ClipDisplayTopLeft { get; set; }
        ICtrlSettingBase<CtrlClipDisplay> ClipDisplayTopRight { get; set; }
        ICtrlSettingBase<CtrlClipDisplay> ClipDisplayBottomLeft { get; set; }
        ICtrlSettingBase<CtrlClipDisplay> ClipDisplayBottomRight { get; set; }
        ICtrlSettingBase<CtrlTimelineGrowingClipDisplayType> TimelineGrowingClipDisplayType { get; set; }
        ICtrlSettingBase<CtrlTimelineVideoPreviewDisplayType> TimelineVideoPreviewDisplayType { get; set; }

        /// <summary>
        /// The upper and lower bounds of the volume automation range are two separate int settings.
        /// </summary>
        ICtrlSettingBase<int> MaximumVolumeAutomationRange { get; set; }
        ICtrlSettingBase<int> MinimumVolumeAutomationRange { get; set; }

        /// <summary>
        /// Held as an ICtrlTimeSetting, the same type as the edit-to-air Threshold.
        /// </summary>
        ICtrlSettingBase<ICtrlTimeSetting> InitialTC { get; set; }

        // TE General
        ICtrlSettingBase<CtrlTransitionEffectType> TimelineTEType { get; set; }
        /// <summary>
        /// Each transition effect group has its own type, duration and position, so general,
        /// manual, video and audio can each differ.
        /// </summary>
        ICtrlSettingBase<ICtrlDurationSetting> TimelineTEDuration { get; set; }
        ICtrlSettingBase<CtrlTransitionEffectPosition> TimelineTEPosition { get; set; }

        // TE Manual
        ICtrlSettingBase<CtrlTransitionEffectType> TimelineTEManualType { get; set; }
        ICtrlSettingBase<ICtrlDurationSetting> TimelineTEManualDuration { get; set; }
        ICtrlSettingBase<CtrlTransitionEffectPosition> TimelineTEManualPosition { get; set; }

        // TE Video
        ICtrlSettingBase<CtrlTransitionEffectType> TimelineTEVideoType { get; set; }
        ICtrlSettingBase<ICtrlDurationSetting> TimelineTEVideoDuration { get; set; }
        ICtrlSettingBase<CtrlTransitionEffectPosition> TimelineTEVideoPosition { get; set; }

        // TE Audio
        ICtrlSettingBase<ICtrlDurationSetting> TimelineTEAudioDuration { get; set; }
        ICtrlSettingBase<CtrlTransitionEffectPosition> TimelineTEAudioPosition { get; set; }
        /// <summary>
        /// Get-only, unlike every other member here, so the audio effect type cannot be replaced
        /// through this interface.
        /// </summary>
        ICtrlSettingBase<CtrlTransitionEffectType> TimelineTEAudioType { get; }

        // TE Options
        CtrlTransitionEffectMode TransitionEffectMode { get; set; }
        #endregion
    }
}
