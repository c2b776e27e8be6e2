/*
 * Declares the data contract for one saved grid column, each persisted field read-only through
 * DataPrimitif or DataEnum wrappers. Every enum field is stored as a byte. A second interface
 * holds operations that act on many records at once: saving a list in one call, and removing
 * metadata columns for a given _UFID.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAFilter;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Extends IDADataObjectBase with itself as the type argument, so base members typed by that
    /// parameter work directly with IDAColumnSaved.
    /// </summary>
    internal interface IDAColumnSaved : IDADataObjectBase<IDAColumnSaved>
    {
        DataPrimitif<int> BinID { get; }

        DataPrimitif<string> Condition { get; }

        DataPrimitif<Guid> DataGridGuid { get; }

        DataPrimitif<string> FilterData { get; }

        DataPrimitif<string> FilterDataDisplay { get; }
        DataPrimitif<string> FilterDataSQL { get; }

        /// <summary>
        /// Element and container types are separate enums, each stored as a byte.
        /// </summary>
        DataEnum<DAElementType, byte> GridElementType { get; }
        DataEnum<DAGridContainerType, byte> GridContainerType { get; }

        DataPrimitif<int> ID { get; }

        DataPrimitif<int> Level { get; }

        DataEnum<CIPRemoteConstants.ColumnOrder, byte> Order { get; }

        DataEnum<CIPRemoteConstants.ColumnSavedOrigin, byte> Origin { get; }

        DataEnum<CIPRemoteConstants.PluginGridType, byte> PluginGridType { get; }

        DataPrimitif<int> Position { get; }

        DataPrimitif<int> SavedFilterID { get; }

        DataEnum<CIPRemoteConstants.ColumnSavedType, byte> Type { get; }

        DataPrimitif<int> TypeID { get; }

        DataPrimitif<int> UserID { get; }

        DataPrimitif<bool> Visible { get; }

        DataPrimitif<int> Width { get; }
    }

    internal interface IDAColumnSavedStatic
    {
        void RemoveMetadataColumn(int _UFID);
        /// <summary>
        /// Takes the whole list in one call and returns a single ReturnCode for all of it, not one
        /// per item.
        /// </summary>
        ReturnCode InsertInDB(List<IDAColumnSaved> _ListToSave);
    }
}
