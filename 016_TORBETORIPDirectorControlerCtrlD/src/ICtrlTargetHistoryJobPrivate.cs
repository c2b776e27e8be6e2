/*
 * Merges the internal and public target history job contracts into one assembly-internal
 * interface.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlTargetHistoryJobPrivate : ICtrlTargetHistoryJobInternal, ICtrlTargetHistoryJob
    {
        /// <summary>
        /// Getter and setter are both declared, so holders can replace the ILogicTargetHistoryJob.
        /// </summary>
        ILogicTargetHistoryJob SourceObj { get; set; }
    }
}
