/*
 * Extends ICtrlCSVTreeItemStatic with two factories shaped like FactoryMethod<T,V>. Each takes a
 * creator string and a logic column or tree item and returns the matching Ctrl object.
 */
using TORBETOR.IPDirector.Logic.LogicData;

#pragma warning disable 109
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlCSVTreeItemInternalStatic : ICtrlCSVTreeItemStatic
    {
        ICtrlCSVColumn CSVColumnFactory(string _creator, ILogicCSVColumn _ObjectOnWichFromWillBeMadeAfter);
        ICtrlCSVTreeItem CSVTreeItemFactory(string _creator, ILogicCSVTreeItem _ObjectOnWichFromWillBeMadeAfter);
    }       
}
#pragma warning restore
