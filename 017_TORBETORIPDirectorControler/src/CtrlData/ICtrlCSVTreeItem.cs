/*
 * A named node of the CSV field tree whose Childs collection is read-only.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlCSVTreeItem
    {
        string Name { get; }

        ICtrlObservableCollection<ICtrlCSVTreeItem> Childs { get; }
    }

}
