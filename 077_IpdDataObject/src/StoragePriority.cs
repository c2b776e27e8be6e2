/*
 * Data object mapped through TableDBName to the StoragePriority table with five columns: ID,
 * Priority, ActionType, Storage and Mode. Binding tables and the table name are static and shared
 * by every instance. The fields are exposed read-only as DataPrimitif wrappers, whose values
 * callers set. It has no byte serialization: ToByte and both FromByte overloads throw.
 */
using System;
using System.Collections.Generic;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
  [Serializable]
  [TableDBName("StoragePriority")]

  public class StoragePriority : DataObjectBase
  {
    #region /* static property */
    /// <summary>
    /// Static, so every StoragePriority instance shares one dictionary; it stays null until
    /// assigned.
    /// </summary>
    private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
    internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
    {
      get { return s_PropertiesBinding; }
      set { s_PropertiesBinding = value; }
    }

    private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
    internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
    {
      get { return s_DBPropertiesBinding; }
      set { s_DBPropertiesBinding = value; }
    }
    #endregion

    private static string s_TableName = "";
    public override string TableName
    {
      get { return s_TableName; }
      set { s_TableName = value; }
    }
    #region ** Property **
    /// <summary>
    /// ID differs from the other four columns in the third FieldDBName argument, which is true only
    /// here.
    /// </summary>
    [FieldDBName(true, "ID", true, false, true, false, false)]
    public DataPrimitif<int> ID { get { return m_ID; } }
    protected DataPrimitif<int> m_ID = new DataPrimitif<int>();

    [FieldDBName(true, "Priority", false, false, false, false, false)]
    public DataPrimitif<int> Priority { get { return m_Priority; } }
    protected DataPrimitif<int> m_Priority = new DataPrimitif<int>();

    [FieldDBName(true, "ActionType", false, false, false, false, false)]
    public DataPrimitif<byte> ActionType { get { return m_ActionType; } }
    protected DataPrimitif<byte> m_ActionType = new DataPrimitif<byte>();

    [FieldDBName(true, "Storage", false, false, false, false, false)]
    public DataPrimitif<byte> Storage { get { return m_Storage; } }
    protected DataPrimitif<byte> m_Storage = new DataPrimitif<byte>();

    [FieldDBName(true, "Mode", false, false, false, false, false)]
    public DataPrimitif<byte> Mode { get { return m_Mode; } }
    protected DataPrimitif<byte> m_Mode = new DataPrimitif<byte>();

    #endregion

    public StoragePriority()
      : base("StoragePriority", 0, 0)
    {
    }

    #region * Abstract class members *
    /// <summary>
    /// All three byte methods throw a plain Exception instead of returning, so any code that
    /// converts data objects to or from bytes fails on this type.
    /// </summary>
    public override byte[] ToByte()
    {
      throw new Exception("The method or operation is not implemented.");
    }

    public override int FromByte(params byte[] _ByteData)
    {
      throw new Exception("The method or operation is not implemented.");
    }

    public override int FromByte(int _StartCounterSource, byte[] _ByteData)
    {
      throw new Exception("The method or operation is not implemented.");
    }
    #endregion

    /// <summary>
    /// Returns an empty string whatever the field values are.
    /// </summary>
    public override string ToString()
    {
      string result = "";
      return result;
    }
  }
}
