/*
 * Declares the view-model contract for a growing-clip dialog. It has Apply and Cancel commands,
 * plus a SpecificDuration flag next to a SpecifiedDuration timecode, on top of the shared view
 * interfaces.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    interface ICtrlGrowingClip : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        #region public Commands

        #region Interface

        // ICommands you want to use
        System.Windows.Input.ICommand ApplyCommand { get; }
        System.Windows.Input.ICommand CancelCommand { get; }

        TimeCodeGlobalInfo SpecifiedDuration { get; set; }
        bool SpecificDuration { get; set; }

        #endregion Interface

        #endregion public Commands
    }
}
