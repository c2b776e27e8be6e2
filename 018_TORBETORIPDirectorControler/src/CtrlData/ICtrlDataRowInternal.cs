/*
 * Internal row face: From takes grid data, column definitions and a position, and returns an int,
 * unlike the void From of other faces.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicData;

#pragma warning disable 109
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDataRowInternal : ICtrlDataRow
    {
        int From(List<ILogicGridManagedData> _listData, List<ICtrlColumnDefinitions> _listColumnView, int position);
    }
}
#pragma warning restore
