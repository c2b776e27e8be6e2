/*
 * Describes a storage network as a tree. Each node lists sub-networks of its own type and storage
 * nodes split across two ClonableList collections, and carries a wrapped Color and Image. A
 * separate static contract looks up a network's Mode, either by id or by serial number.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDANetworkStorage : IDADataObjectBase<IDANetworkStorage>, ICloneable, IComparable, IEquatable<IDANetworkStorage>, IComparable<IDANetworkStorage> {
        
        /// <summary>
        /// SubNetworks holds IDANetworkStorage itself, so walking the whole hierarchy means
        /// recursing through this property.
        /// </summary>
        ClonableList<IDANetworkStorage> SubNetworks {
            get;
        }
        
        ClonableList<IDAStorage> StorageNodes {
            get;
        }
        
        ClonableList<IDAStorage> StorageNodesNoRight {
            get;
        }
        
        DataPrimitif<uint> ID {
            get;
        }
        
        DataPrimitif<string> Name {
            get;
        }
        
        DataPrimitif<string> Description {
            get;
        }
        
        DataEnum<CIPRemoteConstants.Mode, byte> Mode {
            get;
        }
        
        DataEnum<CIPRemoteConstants.Role, byte> Role {
            get;
        }
        
        DataObject<ObjectWrapper<Color>> Color {
            get;
        }
        
        DataObject<ObjectWrapper<Image>> Icon {
            get;
        }
    }
    
    
    internal interface IDANetworkStorageStatic {
        
        /// <summary>
        /// Both lookups return a nullable Mode inside ReturnCodeGeneric, so callers must handle a
        /// null value as well as the return code.
        /// </summary>
        ReturnCodeGeneric<CIPRemoteConstants.Mode?> GetModeFromLsmSerialNum(uint _lsmSerialNum);
        
        ReturnCodeGeneric<CIPRemoteConstants.Mode?> GetMode(uint _id);
    }
}
