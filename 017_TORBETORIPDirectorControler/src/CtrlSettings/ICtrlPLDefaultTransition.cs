/*
 * Declares the default transition page for playlists: element speed, video and audio effect types,
 * default still, start and font-size modes, an effect duration, a still-mode timer duration, a
 * start time code, and the list of available speed settings.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlPLDefaultTransition : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        /// <summary>
        /// Holds an ICtrlFFSpeedSetting, the same element type that AvailableSpeedSettings lists.
        /// </summary>
        ICtrlSettingBase<ICtrlFFSpeedSetting> EltSpeed { get; set; }
        /// <summary>
        /// Both effect types are enums nested in CIPRemoteConstants.
        /// </summary>
        ICtrlSettingBase<CIPRemoteConstants.VideoFX> VideoFxType { get; set; }
        ICtrlSettingBase<CIPRemoteConstants.AudioFX> AudioFxType { get; set; }
        ICtrlSettingBase<CtrlPlayListDefTransport> DefaultStillMode { get; set; }
        ICtrlSettingBase<CtrlPlayListStartMode> DefaultStartMode { get; set; }
        ICtrlSettingBase<CtrlPlayListFontSizeType> DefaultFontSizeType { get; set; }
        ICtrlSettingBase<ICtrlDurationSetting> VideoFxDuration { get; set; }
        ICtrlSettingBase<ICtrlDurationSetting> StillModeLastFirstTimerDuration { get; set; }
        /// <summary>
        /// An ICtrlTimeSetting rather than a duration, unlike the two settings above it.
        /// </summary>
        ICtrlSettingBase<ICtrlTimeSetting> StartModeOnTimeTimeCode { get; set; }

        /// <summary>
        /// Get-only, so the collection can change only through its own add and remove calls, which
        /// raise change notifications.
        /// </summary>
        ObservableCollection<ICtrlFFSpeedSetting> AvailableSpeedSettings { get; }
    }
}
