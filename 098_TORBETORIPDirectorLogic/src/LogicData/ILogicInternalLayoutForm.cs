/*
 * Describes one form placed in a layout: its position and size, a second set of normal position
 * and size values, and its window state, title bar, index, weight and grid identifier, plus its
 * list of tags. Only the tag list can be replaced; every other field is a get-only wrapper. From
 * and To reach the data-access form through the DA namespace alias.
 */
using DA = TORBETOR.IPDirector.DataAccess;
using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What LayoutForm offers through this interface.
    /// </summary>
    internal interface ILogicInternalLayoutForm : ILogicLayoutForm
    {
        List<ILogicLayoutTag> Tag { get; set; }
        DataPrimitif<int> ID { get; }
        DataPrimitif<int> LayOutID { get; }
        DataPrimitif<int> Type { get; }
        DataPrimitif<int> LocX { get; }
        DataPrimitif<int> LocY { get; }
        DataPrimitif<int> SizeH { get; }
        DataPrimitif<int> SizeW { get; }
        DataPrimitif<int> NormalLocX { get; }
        DataPrimitif<int> NormalLocY { get; }
        DataPrimitif<int> NormalSizeH { get; }
        DataPrimitif<int> NormalSizeW { get; }
        DataPrimitif<int> WindowState { get; }
        DataPrimitif<bool> HasTittleBar { get; }
        DataPrimitif<int> Index { get; }
        DataPrimitif<int> Weight { get; }
        DataPrimitif<Guid> DataGridGuid { get; }
        DataPrimitif<bool> IsMaximized { get; }
        void From(DA.DADataObject.IDALayOutForm _daObject);
        DA.DADataObject.IDALayOutForm To();
        object Clone();
        bool Equals(ILogicLayoutForm other);
    }
}
