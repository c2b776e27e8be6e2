/*
 * Extends ILogicGridManagedData with the fields of a node in a row tree: an Id, a level with its
 * position and ID, a son count and son type, and a Father link. It also holds a hide flag and a
 * payload kept both as a Hashtable and as a single object, plus a hash key, per-row-type flags,
 * cloning and IDAGridManagedData mapping.
 */
using System.Collections;
using System;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What GridManagedData offers through this interface.
    /// </summary>
    internal interface ILogicGridManagedDataInternal : ILogicGridManagedData
    {
        Int32 Id { get; set; }
        Int32 Level { get; set; }
        Hashtable Datas { get; set; }
        Object Data { get; set; }
        Int32 LevelPosition { get; set; }
        Int32 LevelID { get; set; }
        Int32 SonNumber { get; set; }
        LogicElementType Type { get; set; }
        LogicElementType SonType { get; set; }
        /// <summary>
        /// Father has the same public type as the node, so nodes can form a parent chain.
        /// </summary>
        ILogicGridManagedData Father { get; set; }
        bool HideInDataGrid { get; set; }
        string GetHashKey();
        /// <summary>
        /// GetStatus and SetStatus both take a LogicRowType key with a bool value, giving one flag
        /// per row type.
        /// </summary>
        bool GetStatus(LogicRowType _type);
        void SetStatus(LogicRowType _type, bool value);
        object Clone();
        void From(IDAGridManagedData _obj);
        IDAGridManagedData To();
    }
}
