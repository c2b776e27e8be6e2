/*
 * Internal tree-node contract for column selection: an IsContainer flag, a container name, a
 * column, a list of child nodes of the same type, a visibility flag, and AddParent, which takes
 * another node.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using System.Collections.Generic;
    using CtrlLogicAction;

    internal interface ICtrlColumnSelectionExtend : ICtrlLogicActionBase
    {
        bool IsContainer { get; set; }
        ICtrlColumn Column { get; set; }
        List<ICtrlColumnSelectionExtend> Childs { get; set; }
        string ContainerName { get; set; }
        bool IsVisible { get; set; }
        void AddParent(ICtrlColumnSelectionExtend _Column);

    }
}
