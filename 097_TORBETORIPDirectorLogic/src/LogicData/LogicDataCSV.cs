/*
 * Declares CSV contracts: a named profile with an ApplyTo enum, a tree item, and a playlist item
 * that is both a CSV column and a tree node.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicCSVProfile : ICloneable
    {
        DataPrimitif<String> Name { get; }
        DataEnum<CIPRemoteConstants.CsvProfileApplyToType, Byte> ApplyTo { get; }
    }

    internal interface ILogicCSVTreeItem : ICloneable
    {
        String Name { get; set; }
        /// <summary>
        /// Get-only, so the list reference cannot be replaced, but List&lt;T&gt; still lets callers
        /// add and remove children.
        /// </summary>
        List<ILogicCSVTreeItem> Childs { get; }
    }

    /// <summary>
    /// Equatable against a plain string rather than against another item.
    /// </summary>
    internal interface ILogicCsvPlaylistItem : ILogicCSVColumn, ILogicCSVTreeItem, ICloneable, IEquatable<string>
    {
        CIPRemoteConstants.PlaylistColumnsType ColumnType { get; set; }

        Int32 PlID { get; set; }
    }
}
