/*
 * Declares the view-model contract for making a clip, together with the callback type it reports
 * through. The caller sets CallBackApply, and the details reach it as an
 * ICtrlDataTimelineTleMakeClipInfo, the same type as the TleMakeClipInfo property. Commands cover
 * start, cancel, protect and two view modes.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    ///<summary>
    /// Callback used to pass informations from ICtrlMakeClipFromTL to the caller
    /// input 1   ICtrlDataTimelineTleMakeClipInfo instance
    ///</summary>
    delegate void DelegateTLMakeClipApplied(ICtrlDataTimelineTleMakeClipInfo _TleMakeClipInfo);

    interface ICtrlMakeClipFromTL : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        #region public Commands

        #region Interface

        // ICommands you want to use

        System.Windows.Input.ICommand CancelCommand { get; }
        System.Windows.Input.ICommand StartCommand { get; }
        System.Windows.Input.ICommand ViewMode1Command { get; }
        System.Windows.Input.ICommand ViewMode2Command { get; }
        System.Windows.Input.ICommand ProtectCommand { get; }

        // Properties
        ICtrlClip Clip { get; set; }

        /// <summary>
        /// Typed as the LSM_Video enum, unlike the byte VideoFormat on the GPI dialog.
        /// </summary>
        CIPRemoteConstants.LSM_Video VideoFormat { get; set; }

        DelegateTLMakeClipApplied CallBackApply { get; set; }

        ICtrlDataTimelineTleMakeClipInfo TleMakeClipInfo { get; set; }

        void Init();

        #endregion Interface

        #endregion public Commands

    }
}
