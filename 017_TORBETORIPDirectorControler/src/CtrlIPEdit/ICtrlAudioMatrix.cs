/*
 * Declares the view-model contract for an audio matrix dialog. It holds track, offset, transition
 * and overwrite options, a matrix and a parameter array as raw bytes, enable flags for its
 * controls, and output and source counts, plus Init and BuildTagParams.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    interface ICtrlAudioMatrix : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        #region public Commands

        #region Interface

        System.Windows.Input.ICommand ApplyCommand { get; }
        System.Windows.Input.ICommand CancelCommand { get; }

        int Track { get; set; }
        bool TransDefinedAtInOut { get; set; }
        bool TransDefinedAtNL { get; set; }
        ushort SwapMixDuration { get; set; }
        bool BetweenMarks { get; set; }
        bool Overwrite { get; set; }
        int Offset { get; set; }

        /// <summary>
        /// Raw byte arrays whose length the interface does not fix; nothing here ties their size to
        /// Outputs or Sources.
        /// </summary>
        byte[] Matrix { get; set; }

        byte[] ParamArray { get; set; }
        bool PanelVisible { get; set; }

        bool ApplyEnabled { get; set; }
        bool OverwriteEnabled { get; set; }
        /// <summary>
        /// Get-only on this interface, unlike ApplyEnabled and OverwriteEnabled, so callers holding
        /// this interface cannot set it.
        /// </summary>
        bool DurationEnabled { get; }

        int Outputs { get; set; }
        int Sources { get; set; }
        bool Global { get; set; }

        byte [] BuildTagParams();

        void Init(bool _withByteArrayParam, bool _reinitSwapAudio);

        #endregion Interface

        #endregion public Commands

    }
}
