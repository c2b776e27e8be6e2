/*
 * Internal asset-item contract that joins the public item with the gang and data-object members,
 * and adds a StorageTypeForEDL lookup driven by one detection flag.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateAssetItem : IDAAssetItem, IDAGangable<IDAAssetItem>, IDAGangable, IDAPrivateDataObject<IDAAssetItem>, IDADataObjectBase<IDAAssetItem>, ICloneable, IComparable, IEquatable<IDAAssetItem>, IComparable<IDAAssetItem>
  {
    ReturnCodeGeneric<CIPRemoteConstants.StorageTypeForEDL> GetStorageType(bool _storageDetectedByIpdDrive);
  }
}
