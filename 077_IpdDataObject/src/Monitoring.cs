using System;
using System.Collections.Generic;
using TorvoLinReturnCode;
using RenlaNix;
using CLog = global::Log.CLog;
using CIpRemoteDb;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
  /// <summary>
  /// Implementation of the Monitoring class (DataObject super class Content Blocks)
  /// </summary>
  [System.SerializableAttribute()]
  public class Monitoring : DataObjectBase, IEquatable<Monitoring>
  {
    /// <summary>Bits of the field selector: which values the byte form carries, in this order.</summary>
    [Flags]
    public enum HowToUse { Monitor = 0x01, Gain = 0x02 }

    /// <summary>
    /// Mapped propeties of Monitoring in DataObjectBase
    /// </summary>
    internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
    {
      // As in the other classes, the bindings and the table name are static and shared by all
      // Monitoring objects.
      get { return s_PropertiesBinding; }
      set { s_PropertiesBinding = value; }
    }

    /// <summary>
    /// Mapped DB fields in DataObjectBase
    /// </summary>
    internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
    {
      get { return s_DBPropertiesBinding; }
      set { s_DBPropertiesBinding = value; }
    }

    /// <summary>
    /// Name of the mapped table in dataBase
    /// </summary>
    public override string TableName
    {
      get { return s_TableName; }
      set { s_TableName = value; }
    }

    /// <summary>
    /// Mapped propeties of Monitoring in DataObjectBase
    /// </summary>
    private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

    /// <summary>
    /// Mapped DB fields in DataObjectBase
    /// </summary>
    private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

    /// <summary>
    /// Name of the mapped table in dataBase
    /// </summary>
    private static string s_TableName = "";

    #region Mapped Variables
    #region Private Variables
    protected DataPrimitif<byte> m_Gain = new DataPrimitif<byte>();
    protected DataPrimitif<byte> m_Monitor = new DataPrimitif<byte>();
    #endregion
    #region Properties
    /// <summary>
    /// Neither property is mapped to a database field; they only take part in byte packing.
    /// </summary>
    [FieldDBName(false, "", false, false, false, false, false)]
    public DataPrimitif<byte> Monitor { get { return m_Monitor; } }
    [FieldDBName(false, "", false, false, false, false, false)]
    public DataPrimitif<byte> Gain { get { return m_Gain; } }
    #endregion
    #endregion

    /// <summary>
    /// Constructor
    /// </summary>
    public Monitoring()
      : base("Monitoring")
    {
    }

    /// <summary>
    /// Return a byte[] that reprents this (containing only present information, and according to selector)
    /// Inherited from DataObjectBase
    /// </summary> 
    /// <returns>byte[] represetation of this. (Null if error, not supported)</returns> 
    public override byte[] ToByte()
    {
      // Returns null only when an exception was logged; a selector with no bits set gives an empty
      // array.
      byte[] result = null;
      try
      {

        System.Collections.ArrayList local = new System.Collections.ArrayList();
        // Only the first selector entry is read. The fields are packed in a fixed order, Monitor
        // then Gain, so with both bits set the array is [Monitor, Gain], and with only Gain set it
        // is [Gain]. FromByte must keep this same order.
        int currentSelector = System.Convert.ToInt32(m_FieldSelector[0]);
        if ((currentSelector & (int)HowToUse.Monitor) != 0)
          local.Add(this.Monitor.Value);

        if ((currentSelector & (int)HowToUse.Gain) != 0)
          local.Add(this.Gain.Value);

        result = new byte[local.Count];
        // The ArrayList holds boxed bytes, and CopyTo unboxes them into the byte array.
        local.CopyTo(0, result, 0, local.Count);

      }
      catch (Exception ex)
      {
        CLog.Log.AddException(DataObjectBase.m_LogType, ex);
      }
      return result;
    }

    /// <summary>
    /// From a given byte[], override current value of this object (forced values)
    /// Inherited from DataObjectBase
    /// </summary>
    /// <param Name="_ByteData">Array of byte to parse value from</param>
    /// <returns>Tho old number of byte expecting to use, read write</returns> 
    public override int FromByte(params byte[] _ByteData)
    {
      // Parsing starts at index 0.
      return FromByte(0, _ByteData);
    }

    /// <summary>
    /// From a given byte[], override current value of this object (forced values)
    /// Inherited from DataObjectBase
    /// </summary>
    /// <param Name="_StartCounterSource">Index to use from _ByteData</param>
    /// <param Name="_ByteData">Array of byte to parse value from</param>
    /// <returns>The index used from _ByteData (never 0)</returns> 
    public override int FromByte(int _StartCounterSource, params byte[] _ByteData)
    {
      int currentSelector;
      // The returned value is the index just after the last byte read. It equals the start index
      // when no selector bit is set, so it can be 0 for a start of 0.
      int currentArrayCounter = _StartCounterSource;
      try
      {

        currentSelector = System.Convert.ToInt32(m_FieldSelector[0]);
        if ((currentSelector & (int)HowToUse.Monitor) != 0)
        {
          // ForceValue is used so that the parsed value replaces the current one unconditionally.
          Monitor.ForceValue = _ByteData[currentArrayCounter];
          currentArrayCounter++;
        }

        if ((currentSelector & (int)HowToUse.Gain) != 0)
        {
          Gain.ForceValue = _ByteData[currentArrayCounter];
          currentArrayCounter++;
        }

      }
      catch (Exception ex)
      {
        CLog.Log.AddException(DataObjectBase.m_LogType, ex);
        // On failure, such as a short array, the whole buffer is reported as consumed so that
        // callers stop parsing. A null array would throw again here.
        currentArrayCounter = _ByteData.Length;
      }
      return currentArrayCounter;
    }

    public bool Equals(Monitoring other)
    {
      // Defers to object-level Equals, which the shown code does not override, so the result
      // depends on the base class.
      return this.Equals((object)other);
    }
    
  }
}
