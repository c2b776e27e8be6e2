/*
 * Dialog for naming a clip: the view edits Name and closes through OKCommand or CancelCommand.
 * Unlike the context menus, it extends only the logic action view.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlControlPanel
{
    internal interface ICtrlClipName : ICtrlLogicActionView
    {

        #region Commands
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        #endregion Commands

        #region Properties
        string Name { get; set; }
        #endregion Properties
    }
}
