/*
 * Declares the ingest scheduler capacity settings: CtrlCapacityUnit and CtrlCapacityType enums for
 * the capacity, plus a warning made of a CtrlTimeUnit and an int value.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlIngestSchedulerCapacity : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        ICtrlSettingBase<CtrlCapacityUnit> CapacityUnit { get; set; }
        ICtrlSettingBase<CtrlCapacityType> CapacityType { get; set; }
        /// <summary>
        /// The warning unit and its value are separate settings, so reading the warning takes both
        /// of them, and each can be replaced on its own.
        /// </summary>
        ICtrlSettingBase<CtrlTimeUnit> CapacityWarningTimeUnit { get; set; }
        ICtrlSettingBase<int> CapacityWarningValue { get; set; }
    }
}
