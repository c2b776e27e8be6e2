/*
 * View contract for a yes/no prompt about deleting a group, with a settable DeleteUsers flag
 * beside the Yes and No commands.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlUserManager
{
    interface ICtrlQuestionDeleteGroup : ICtrlLogicActionView
    {
        ICommand NoCommand { get; }
        bool DeleteUsers { get; set; }
        ICommand YesCommand { get; }
    }
}
