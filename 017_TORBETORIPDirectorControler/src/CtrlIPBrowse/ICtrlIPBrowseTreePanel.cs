/*
 * Declares the module controller contract for a browse panel that holds two nested-set trees, one
 * of logsheets and one of bins, and raises a separate bool-carrying event for each tree's update.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlIPBrowse
{
    internal interface ICtrlIPBrowseTreePanel : IGfxWPFModuleController
    {
        ICtrlNestedSetTree<ICtrlLogsheet> LogsheetTreeHierarchy { get; }
        ICtrlNestedSetTree<ICtrlBin> BinTreeHierarchy{ get; }

        event IPEvent<ICtrlIPBrowseTreePanel, bool>.IPEventEventHandler eBinTreePanelUpdated;
        event IPEvent<ICtrlIPBrowseTreePanel, bool>.IPEventEventHandler eLogsheetTreePanelUpdated;
    }
}
