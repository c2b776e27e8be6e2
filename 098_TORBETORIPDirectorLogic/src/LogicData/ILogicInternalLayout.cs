/*
 * Describes a screen layout as a settable list of forms plus wrapped identity, date, description,
 * type, colour, icon and owner fields. From and To convert it to and from the data-access layout,
 * with Clone and a typed Equals beside them. IconPath, LayoutPath and ToImport are plain values
 * rather than wrappers.
 */
using System.Collections.Generic;
using System.Drawing;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What Layout offers through this interface.
    /// </summary>
    internal interface ILogicInternalLayout : ILogicLayout
    {
        List<ILogicLayoutForm> Forms { get; set; }
        DataPrimitif<DateTime> Date { get; set; }
        DataPrimitif<bool> IsFixed { get; set; }
        DataPrimitif<int> ID { get; set; }
        DataPrimitif<string> Description { get; set; }
        DataPrimitif<byte> Type { get; set; }
        DataPrimitif<string> Name { get; set; }
        /// <summary>
        /// ButtonColor is held as an int rather than a Color.
        /// </summary>
        DataPrimitif<int> ButtonColor { get; set; }
        DataPrimitif<ObjectWrapper<Image>> Icon { get; set; }
        DataPrimitif<string> Owner { get; set; }
        string IconPath { get; set; }
        string LayoutPath { get; set; }
        bool ToImport { get; set; }
        void From(IDALayout _daObject);
        IDALayout To();
        object Clone();
        bool Equals(ILogicLayout other);
    }
}
