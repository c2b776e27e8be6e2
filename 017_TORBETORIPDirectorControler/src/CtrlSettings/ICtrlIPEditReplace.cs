/*
 * Declares the edit-replace settings page: audio and video delays, mute flags, GPI numbering,
 * offsets and types, pulse and roll durations, four swap-matrix strings and a command for audio
 * configuration. Each value is wrapped in ICtrlSettingBase<T> with both get and set, so a caller
 * can replace the whole wrapper and not only the value inside it. The page shares its five base
 * interfaces with every other settings page declared here.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlIPEditReplace : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        /// <summary>
        /// Both delays are plain int settings; this contract fixes no unit or range for them.
        /// </summary>
        ICtrlSettingBase<int> AudioDelay { get; set; }
        ICtrlSettingBase<int> VideoDelay { get; set; }
        
        /// <summary>
        /// MuteFollow stands apart from the four numbered flags MuteG1 to MuteG4.
        /// </summary>
        ICtrlSettingBase<bool> MuteFollow { get; set; }
        ICtrlSettingBase<bool> MuteG1 { get; set; }
        ICtrlSettingBase<bool> MuteG2 { get; set; }
        ICtrlSettingBase<bool> MuteG3 { get; set; }
        ICtrlSettingBase<bool> MuteG4 { get; set; }

        /// <summary>
        /// GPI in and out numbers use CtrlGPINbrOnMark rather than int, and each has a matching int
        /// offset and CtrlGPIType below.
        /// </summary>
        ICtrlSettingBase<CtrlGPINbrOnMark> NumGPIIn { get; set; }
        ICtrlSettingBase<CtrlGPINbrOnMark> NumGPIOut { get; set; }
        
        ICtrlSettingBase<int> OffsetIn { get; set; }
        ICtrlSettingBase<int> OffsetOut { get; set; }

        ICtrlSettingBase<CtrlGPIType> TypeGpiIn { get; set; }
        ICtrlSettingBase<CtrlGPIType> TypeGpiOut { get; set; }
        /// <summary>
        /// Pulse and roll lengths are ICtrlDurationSetting objects held inside a setting wrapper.
        /// </summary>
        ICtrlSettingBase<ICtrlDurationSetting> PulseIn { get; set; }
        ICtrlSettingBase<ICtrlDurationSetting> PulseOut { get; set; }
        ICtrlSettingBase<ICtrlDurationSetting> PreRoll { get; set; }
        ICtrlSettingBase<ICtrlDurationSetting> PostRoll { get; set; }

        /// <summary>
        /// The swap matrices are free strings; nothing in this contract parses or checks their
        /// format.
        /// </summary>
        ICtrlSettingBase<string> SwapMatrix1 { get; set; }
        ICtrlSettingBase<string> SwapMatrix2 { get; set; }
        ICtrlSettingBase<string> SwapMatrix3 { get; set; }
        ICtrlSettingBase<string> SwapMatrix4 { get; set; }

        /// <summary>
        /// Get-only, so a view can bind to the command but cannot replace it.
        /// </summary>
        ICommand ConfigAudioCommand { get; }
    }
}
