/*
 * Internal network-storage view: get-only wrappers for the stored fields, plus settable lists of
 * storage nodes and nested sub-networks.
 */
using System.Drawing;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What NetworkStorage offers through this interface.
    /// </summary>
    internal interface ILogicNetworkStorageInternal : ILogicNetworkStorage
    {
        DataObject<ObjectWrapper<Color>> Color { get; }
        DataPrimitif<String> Description { get; }
        DataPrimitif<uint> ID { get; }
        DataObject<ObjectWrapper<Image>> Icon { get; }
        DataEnum<CIPRemoteConstants.Mode, byte> Mode { get; }
        DataPrimitif<String> Name { get; }
        DataEnum<CIPRemoteConstants.Role, byte> Role { get; }
        /// <summary>
        /// Nodes are held in two separate lists, StorageNodes and StorageNodesNoRight, both typed
        /// to ILogicStorageExtend. Nothing in this interface keeps them in step.
        /// </summary>
        ClonableList<ILogicStorageExtend> StorageNodes { get; set; }
        ClonableList<ILogicStorageExtend> StorageNodesNoRight { get; set; }
        /// <summary>
        /// SubNetworks holds the public interface of this same type, so networks can nest to any
        /// depth.
        /// </summary>
        ClonableList<ILogicNetworkStorage> SubNetworks { get; set; }
        object Clone();
    }
}
