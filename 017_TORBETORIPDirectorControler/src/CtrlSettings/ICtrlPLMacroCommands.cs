/*
 * Declares the playlist macro commands page: a settable ObservableCollection of ICtrlMacroCommande
 * entries and a get-only ActionChangedCommand.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlPLMacroCommands : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        ICommand ActionChangedCommand { get; }
        ObservableCollection<ICtrlMacroCommande> MacroCommandes { get; set; }
    }
}
