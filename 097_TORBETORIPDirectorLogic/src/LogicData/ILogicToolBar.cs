/*
 * Describes a toolbar by wrapped ID, name and date values that From and To convert to and from an
 * IDAToolBar, with cloning and typed equality.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What ToolBar offers through this interface.
    /// </summary>
    internal interface ILogicToolBar
    {
        Infrastructure.InfraLibrary.DataPrimitif<DateTime> Date { get; set; }
        Infrastructure.InfraLibrary.DataPrimitif<int> ID { get; set; }
        Infrastructure.InfraLibrary.DataPrimitif<string> Name { get; set; }
        void From(DataAccess.DADataObject.IDAToolBar _daObject);
        DataAccess.DADataObject.IDAToolBar To();
        object Clone();
        bool Equals(ILogicToolBar other);
    }
}
