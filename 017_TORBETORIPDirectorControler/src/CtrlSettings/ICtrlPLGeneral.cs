/*
 * Declares the general playlist settings: insert, remaining-time, font-size and split modes,
 * several bool options, a default time code, a default preroll duration and a start-on-time
 * warning delay.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlPLGeneral : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        ICtrlSettingBase<CtrlPlayListInsertMode> InsertMode { get; set; }
        ICtrlSettingBase<CtrlPlayListRemainingTime> RemainingTime { get; set; }
        ICtrlSettingBase<bool> NewPlAsDefPl { get; set; }
        ICtrlSettingBase<bool> DisableDoubleClick { get; set; }
        ICtrlSettingBase<bool> BackupValidateTcTrack { get; set; }
        /// <summary>
        /// DefaultTC uses ICtrlTimeSetting, while the preroll below uses ICtrlDurationSetting.
        /// </summary>
        ICtrlSettingBase<ICtrlTimeSetting> DefaultTC { get; set; }
        ICtrlSettingBase<ICtrlDurationSetting> DefaultPrerollDuration { get; set; }
        /// <summary>
        /// Typed as ICtrlTimeSetting, the same type as DefaultTC, not ICtrlDurationSetting.
        /// </summary>
        ICtrlSettingBase<ICtrlTimeSetting> StartOnTimeWarningDelayDuration { get; set; }
        ICtrlSettingBase<CtrlPlayListFontSizeType> PlayListFontSizeType { get; set; }
        ICtrlSettingBase<CtrlPlayListSplitMode> PlayListSplitMode { get; set; }
        /// <summary>
        /// PlayListInsertSloMo is a bool setting held in its own wrapper, like the other flags on
        /// this page.
        /// </summary>
        ICtrlSettingBase<bool> PlayListInsertSloMo { get; set; }
    }
}
