/*
 * Declares the VTR controller module contract. It exposes the recorder and VTR logic objects, a
 * command plus a property and a setter method for the current layout stage, and an event that
 * carries the controller and the new VtrControlerLayout value. VtrUIElementToSelect names four
 * target fields, and VtrControlerLayout has three stages: collapsed, horizontal and full.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF;
using TORBETOR.IPDirector.Controler.CtrlLogicVTRControllerSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlVtrControler
{
    public enum VtrUIElementToSelect { ClipName, TapeId, TCIn, TCOut} 
    internal enum VtrControlerLayout { Collapsed, Horizontal, Full }

    internal interface ICtrlVtrControler : IGfxWPFModuleController
    {
        ICtrlLogicRecorderSF CtrlLogicRecorderSF { get; }
        ICtrlLogicVTRControllerSF CtrlLogicVTRControllerSF { get; }
        ICommand ChangeLayoutStageCommand { get; }
        VtrControlerLayout LayoutStage { get; set; }
        void SetLayoutStage(VtrControlerLayout _layout);

        event IPEvent<ICtrlVtrControler, VtrControlerLayout>.IPEventEventHandler eLayoutStageChanged;
    }
}
