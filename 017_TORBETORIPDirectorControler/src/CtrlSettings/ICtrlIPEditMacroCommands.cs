/*
 * Declares the IP edit macro commands settings view: a collection of macro commands and a command
 * tied to action changes.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using System.Windows.Input;
using System.ComponentModel;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    interface ICtrlIPEditMacroCommands : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        //Properties
        #region ICtrlIPEditMacroCommands member

        ICommand ActionChangedCommand { get; }
        ObservableCollection<ICtrlMacroCommande> MacroCommandes { get; set; }
        #endregion
    }
}
