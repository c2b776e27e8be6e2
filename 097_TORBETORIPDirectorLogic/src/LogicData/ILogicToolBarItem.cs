/*
 * Describes one toolbar item by wrapped ID, name, icon and description, plus int ToolBarID and
 * LayoutID values, with cloning and typed equality.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What ToolBarItem offers through this interface.
    /// </summary>
    internal interface ILogicToolBarItem
    {
        Infrastructure.InfraLibrary.DataPrimitif<int> ID { get; set; }
        Infrastructure.InfraLibrary.DataPrimitif<int> ToolBarID { get; set; }
        Infrastructure.InfraLibrary.DataPrimitif<int> LayoutID { get; set; }
        Infrastructure.InfraLibrary.DataPrimitif<string> Name { get; set; }
        Infrastructure.InfraLibrary.DataPrimitif<Infrastructure.InfraLibrary.ObjectWrapper<System.Drawing.Image>> Icon { get; set; }
        Infrastructure.InfraLibrary.DataPrimitif<string> Description { get; set; }
        /// <summary>
        /// From fills this object from an IDAToolBarItem and To builds one back. Any field added to
        /// the interface needs handling in both directions.
        /// </summary>
        void From(DataAccess.DADataObject.IDAToolBarItem _daObject);
        DataAccess.DADataObject.IDAToolBarItem To();
        object Clone();
        bool Equals(ILogicToolBarItem other);
    }
}
