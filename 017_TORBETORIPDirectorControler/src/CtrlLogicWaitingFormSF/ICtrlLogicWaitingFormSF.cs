/*
 * Declares the waiting-form view model, which reports progress over a set of operations. It
 * exposes pending, completed and total counts, a completion percentage and the operations
 * themselves.
 */
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using Colors = System.Windows.Media.Colors;
using Point = System.Windows.Point;
using Rectangle = System.Drawing.Rectangle;

namespace TORBETOR.IPDirector.Controler.CtrlLogicWaitingFormSF
{
    internal interface ICtrlLogicWaitingFormSF : IGfxViewModelSF
    {
        //Variables
        int NotRunOperationCount { get; }
        int AlreadyRunOperationCount { get; }
        int TotalOperationCount { get; }

        int PercentCompleted { get; }
        ObservableCollection<ICtrlOperation> Operations { get; }
    }
}
