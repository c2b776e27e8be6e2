/*
 * Contract for an action view holding background and foreground colors as WPF SolidColorBrush
 * values, with commands to define each one and to close or cancel.
 */
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlKeywordGrid
{
    interface ICtrlKWColors : ICtrlLogicActionView
    {
        SolidColorBrush BackColor { get; set; }
        SolidColorBrush ForeColor { get; set; }
        ICommand CancelCommand { get; }
        ICommand CloseCommand { get; }
        ICommand DefineBackgroundCommand { get; }
        ICommand DefineForegroundCommand { get; }
    }
}
