/*
 * Maps one row of the StoragePriority table to an object with five columns, each held in a
 * DataPrimitif wrapper, exposed through a getter-only property and tagged with FieldDBName. The
 * binding dictionaries and table name are kept in static fields, so every instance shares one
 * copy, and a value set through any instance is seen by all.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  [Serializable]
  [TableDBName("StoragePriority")]
  class StoragePriority : DataObjectBase<IDAStoragePriority, StoragePriority>, IDAStoragePriority
  {
    /// <summary>
    /// Reads and writes the static s_PropertiesBinding, so all instances share the same dictionary;
    /// it stays null until something assigns it.
    /// </summary>
    internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

    public override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

    public override string TableName { get { return s_TableName; } set { s_TableName = value; } }


    /// <summary>
    /// Only ID passes true as the third FieldDBName argument; the other four columns pass false
    /// there.
    /// </summary>
    [FieldDBName(true, "ID", true, false, true, false, false)]
    public DataPrimitif<Int32> ID { get { return m_ID; } }
    [FieldDBName(true, "Priority", false, false, false, false, false)]
    public DataPrimitif<Int32> Priority { get { return m_Priority; } }
    [FieldDBName(true, "ActionType", false, false, false, false, false)]
    public DataPrimitif<byte> ActionType { get { return m_ActionType; } }
    [FieldDBName(true, "Storage", false, false, false, false, false)]
    public DataPrimitif<byte> Storage { get { return m_Storage; } }
    [FieldDBName(true, "Mode", false, false, false, false, false)]
    public DataPrimitif<byte> Mode { get { return m_Mode; } }
    
    
    /// <summary>
    /// Each wrapper is created along with the object, so the property getters do not return null
    /// after construction.
    /// </summary>
    protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
    protected DataPrimitif<Int32> m_Priority = new DataPrimitif<Int32>();
    protected DataPrimitif<byte> m_ActionType = new DataPrimitif<byte>();
    protected DataPrimitif<byte> m_Storage = new DataPrimitif<byte>();
    protected DataPrimitif<byte> m_Mode = new DataPrimitif<byte>();

    /// <summary>
    /// Constructeur de DataObject
    /// A noter: ne pas faire appel a Initialize a cet endroit du fait que
    ///          le contructeur de StoragePriority pourrait etre appele avant
    ///          le constructeur de datObject - protections dans
    ///          Initialize - OnVarChanged() - OnVarChanging()
    /// </summary>
    public StoragePriority()
      : base("StoragePriority")
    {
    }

    /// <summary>
    /// Returns an empty string for every instance, whatever the field values are.
    /// </summary>
    public override string ToString()
    {
      return String.Empty;
    }

    /// <summary>
    /// Shared by all StoragePriority instances and null until assigned through PropertiesBinding.
    /// </summary>
    private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
    private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
    private static string s_TableName = String.Empty;

  }
}
