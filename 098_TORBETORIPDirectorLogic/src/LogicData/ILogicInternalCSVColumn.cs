/*
 * Internal CSV column and tree item, equatable with a string, that exposes its StorageValue.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicInternalCSVColumn : ILogicCSVColumn, ILogicCSVTreeItem, ICloneable, IEquatable<String>
    {
        string StorageValue { get; }
    }
}
