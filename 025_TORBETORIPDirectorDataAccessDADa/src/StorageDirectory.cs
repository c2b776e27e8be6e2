/*
 * Data object for one row of StorageDirectoryNestedView: TableDBName names the source and each
 * FieldDBName attribute binds a property to the column of the same name for the DataObjectBase
 * base class. RowType is stored as an int and exposed as eRowType. The class is marked
 * Serializable.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  [TableDBName("StorageDirectoryNestedView")]
  [Serializable]
  internal class StorageDirectory : DataObjectBase<IDAStorageDirectory, StorageDirectory>, IDAStorageDirectory
  {
    #region(PROPRIETES)
    [FieldDBName(true, "Guid")]
    public DataPrimitif<Guid> Guid { get; private set; }

    [FieldDBName(true, "Id")]
    public DataPrimitif<int> Id { get; private set; }

    [FieldDBName(true, "Left")]
    public DataPrimitif<int> Left { get; private set; }

    [FieldDBName(true, "Name")]
    public DataPrimitif<string> Name { get; private set; }

    [FieldDBName(true, "Right")]
    public DataPrimitif<int> Right { get; private set; }

    [FieldDBName(true, "RowType")]
    public DataEnum<eRowType, int> RowType { get; private set; }

    [FieldDBName(true, "StorageId")]
    public DataPrimitif<int> StorageId { get; private set; }    
    #endregion

    #region (OVERRIDE)
    /// <summary>
    /// These overrides are plain auto-properties with no logic of their own, and nothing in this
    /// class sets them.
    /// </summary>
    public override string TableName { get; set; }
    internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get; set; }
    public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get; set; }
    #endregion
  }
}
