/*
 * Declares the view-model contract for a GPI settings dialog. It holds Apply and Cancel commands,
 * selected and total tracks, the tags to modify, the GPI outputs and a video format byte. Init
 * comes in two overloads: one takes no input, and the other takes an existing ICtrlTleClipGPI. The
 * get-only NewSettings has that same type.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    interface ICtrlGPI : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        #region public Commands

        #region Interface

        System.Windows.Input.ICommand ApplyCommand { get; }
        System.Windows.Input.ICommand CancelCommand { get; }

        bool EditMode { get; set; }

        ICtrlTleTagSelection[] ModifyArray { get; set; }

        ushort SelectedTracks { get; set; }

        int TotalTracks { get; set; }

        void Init();
        void Init(ICtrlTleClipGPI _GPI);

        ICtrlTleClipGPI NewSettings { get; }
        ICtrlDataTimelineInfoGPIOuts GPIOuts { get; set; }

        byte VideoFormat { get; set; }

        #endregion Interface

        #endregion public Commands
    }
}
