/*
 * Declares a page built around one ICtrlMacroCommandeReplace: OK, Cancel and audio-configuration
 * commands, and a settable MCReplace property.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlMacroCommandeReplaceConfig : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        ICommand ConfigAudioCommand { get; }
        /// <summary>
        /// Settable, so a caller can hand in the replace object this page works on.
        /// </summary>
        ICtrlMacroCommandeReplace MCReplace { get; set; }
    }
}
