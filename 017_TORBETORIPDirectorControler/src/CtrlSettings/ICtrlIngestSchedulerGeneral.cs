/*
 * Declares the general ingest scheduler settings: five CtrlInfoField choices, one per named
 * position, and an AutoNameAssets flag.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlIngestSchedulerGeneral : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        /// <summary>
        /// Five positions, four corners and the centre, each holding its own CtrlInfoField
        /// independently of the others.
        /// </summary>
        ICtrlSettingBase<CtrlInfoField> InfoFieldTopLeft { get; set; }
        ICtrlSettingBase<CtrlInfoField> InfoFieldTopRight { get; set; }
        ICtrlSettingBase<CtrlInfoField> InfoFieldCenter { get; set; }
        ICtrlSettingBase<CtrlInfoField> InfoFieldBottomLeft { get; set; }
        ICtrlSettingBase<CtrlInfoField> InfoFieldBottomRight { get; set; }
        
        /// <summary>
        /// The only bool on this page, held in a wrapper like the field choices.
        /// </summary>
        ICtrlSettingBase<bool> AutoNameAssets { get; set; }
    }
}
