/*
 * A tree node with a type, an expanded flag and a replaceable child collection of the same
 * interface, so trees nest to any depth.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    public interface ICtrlCETreeNode
    {
        NodeType NodeType { get; }
        bool Expanded { get; set; }
        ObservableCollection<ICtrlCETreeNode> Children { get; set; }
    }

}
