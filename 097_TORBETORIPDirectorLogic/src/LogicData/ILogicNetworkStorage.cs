/*
 * Describes a cloneable network storage: color, icon, ID, name, description, mode and role in Data
 * wrappers, plus settable ClonableList collections of storage nodes and nested sub-networks.
 */
using System;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicNetworkStorage : ICloneable
    {
        DataObject<ObjectWrapper<Color>> Color       { get; }
        DataPrimitif<string>             Description { get; }
        DataObject<ObjectWrapper<Image>> Icon        { get; }
        DataPrimitif<uint>               ID { get; }
        /// <summary>
        /// Mode and Role are enums stored as byte through DataEnum.
        /// </summary>
        DataEnum<CIPRemoteConstants.Mode, byte> Mode        { get; }
        DataPrimitif<string>             Name { get; }
        DataEnum<CIPRemoteConstants.Role, byte> Role { get; }
        ClonableList<ILogicStorageExtend>               StorageNodes        { get; set; }
        ClonableList<ILogicStorageExtend>               StorageNodesNoRight { get; set; }
        /// <summary>
        /// SubNetworks holds ILogicNetworkStorage itself, so networks can nest to any depth and
        /// walking them needs recursion.
        /// </summary>
        ClonableList<ILogicNetworkStorage>              SubNetworks { get; set; }
    }
}
