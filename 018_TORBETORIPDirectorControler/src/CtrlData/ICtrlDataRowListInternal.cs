/*
 * Internal row list face: an observable collection of ICtrlDataRow whose From takes grid data and
 * column definitions but no position.
 */
using System.Collections.Generic;

using TORBETOR.IPDirector.Logic.LogicData;
#pragma warning disable 109
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDataRowListInternal : ICtrlDataRowList, ICtrlObservableCollection<ICtrlDataRow>
    {
        void From(List<ILogicGridManagedData> _listData, List<ICtrlColumnDefinitions> _listColumn);
    }
}
#pragma warning restore
