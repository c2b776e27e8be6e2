/*
 * Extends ICtrlStorage with Page and Bank numbers and a settable Childs collection of the same
 * type, so entries can nest to any depth.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlStorageExtend : ICtrlStorage
    {
        int Page { get; set; }
        int Bank { get; set; }
        ICtrlObservableCollection<ICtrlStorageExtend> Childs { get; set; }
    }
}
