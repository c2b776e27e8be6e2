/*
 * View contract for choosing a parent logsheet from a read-only nested-set tree, with OK and
 * Cancel commands.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlSelectParent : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }

        ICommand OKCommand { get; }

        ICtrlNestedSetTree<ICtrlLogsheet> LogsheetTreeHierarchy { get; }

        ICtrlLogsheet SelectedItem { get; set; }

        /// <summary>
        /// Reports its outcome as a ReturnCode, which callers need to check to learn whether the
        /// logsheet was placed in the tree.
        /// </summary>
        ReturnCode SetLogDirectoryInTree(ICtrlLogsheet _logsheet);
    }
}
