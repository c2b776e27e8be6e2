/*
 * Declares the video panel module contract: it exposes the panel's logic object and an
 * eForceLinkToAVH event whose handler receives the panel and a bool.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicVideoPanelSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.ComponentModel;

namespace TORBETOR.IPDirector.Controler.CtrlVideoPanel
{
    internal interface ICtrlVideoPanel : IGfxWPFModuleController, INotifyPropertyChanged
    {
        ICtrlLogicVideoPanelSF CtrlLogicVideoPanelSF { get; }
        event IPEvent<ICtrlVideoPanel, bool>.IPEventEventHandler eForceLinkToAVH;
    }
}
