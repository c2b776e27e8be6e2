/*
 * Contract for one bin panel in the browse view. All of its members are settable: the bin, its
 * targets and selected targets, a TimeCode duration, and a collection of target history jobs.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlIPBrowse
{
    interface ICtrlIPBrowseBinPanelContent : IGfxWPFModuleController, IGfxViewModelBase
    {
        ICtrlBin Bin { get; set; }
        ICtrlObservableCollection<ICtrlTarget> Targets { get; set; }
        ICtrlObservableCollection<ICtrlTarget> SelectedTargets { get; set; }
        TimeCode BinDuration { get; set; }
        ObservableCollection<ICtrlTargetHistoryJob> BinJobs { get; set; }
    }
}
