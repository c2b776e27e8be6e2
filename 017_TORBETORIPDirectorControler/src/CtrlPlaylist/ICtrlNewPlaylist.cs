/*
 * Declares a trigger enum, a callback delegate that takes an ICtrlNewPlaylist, and an OK/cancel
 * contract for choosing a GPI held as a string.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{    
    /// <summary>
    /// Values are set explicitly, so each member keeps its integer, and None is 0, the default of
    /// an unset field of this type.
    /// </summary>
    public enum CtrlTriggerCombo
    {
        None = 0,
        Pulse_Rising_Edge = 1,
        Pulse_Falling_Edge = 2,
        Level_High = 3,
        Level_Low = 4
    }

    internal delegate void DelegateCreatePlaylistApplied(ICtrlNewPlaylist _Ctrl);

    internal interface ICtrlGPI : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }

        string SelectedGPI { get; set; }

    }
}
