/*
 * Declares a read-only data object that can be cloned and compared. Its asset item ID, clip source
 * item ID and OperationAskedFrom value are held in DataPrimitif and DataEnum wrappers.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAssetUpdatedInfo
        : IDADataObjectBase<IDAAssetUpdatedInfo>,
        ICloneable, IComparable, IEquatable<IDAAssetUpdatedInfo>, IComparable<IDAAssetUpdatedInfo>
    {
        DataPrimitif<int> AssetItemID { get; }
        DataEnum<CIPRemoteConstants.OperationAskedFrom, byte> OperationAskedFrom { get; }
        DataPrimitif<int> ClipSourceItemID { get; }
	}
}
