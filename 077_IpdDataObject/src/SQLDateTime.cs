/*
 * Wraps a System.DateTime so it can be stored in a BigInt column. The value always travels as its
 * Ticks count, an Int64. That count goes to the database through ToDB/FromDB and to byte arrays
 * through ToByte/FromByte. ToDBMethod and FromDBMethod box and unbox the same long, so every path
 * shares one encoding. Implicit conversions let callers pass a DateTime where an SQLDateTime is
 * expected, and back. Only the DateTime setter marks the object changed; constructors clear the
 * flag and the load paths leave it untouched. Most methods log exceptions instead of throwing
 * them.
 */
using System;
using System.Collections.Generic;

namespace IpdDataObject
{
  /// <summary>
  /// Class for Manage a BigInt SQL field but use a DateTime Datas.
  /// </summary>
  [Serializable]
  public class SQLDateTime : DataObjectBase, IEquatable<SQLDateTime>, ICloneable, IDataObjectCompliant, IDataObjectDB
  {
    #region /* static property */
    /// <summary>
    /// The binding tables are static, so every SQLDateTime instance shares one dictionary through
    /// this override; it stays null until something assigns it.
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

    /// <summary>
    /// TableName is static too: setting it through one instance changes it for all of them.
    /// </summary>
    private static string s_TableName = "";
    public override string TableName
    {
      get { return s_TableName; }
      set { s_TableName = value; }
    }
    #region /* Private members */
    /// <summary>
    /// The only payload: ToByte, ToDB, Equals and GetHashCode all work from its Ticks.
    /// </summary>
    System.DateTime m_DateTime;
    #endregion

    #region /* Constructor */
    public SQLDateTime()
      : base("SQLDateTime", 0, 0)
    {
      m_DateTime = new DateTime(); m_WasChanged = false;
    }
    
    public SQLDateTime(SQLDateTime _sqlDateTime)
      : base("SQLDateTime", 0, 0)
    {
      // Copies only the date value; the source's null and changed flags are not carried over.
      m_DateTime = _sqlDateTime.m_DateTime;
      m_WasChanged = false; 
    }

    public SQLDateTime(System.DateTime _dateTime)
      : base("SQLDateTime", 0, 0)
    {
      m_DateTime = _dateTime; m_WasChanged = false;
    }

    public override byte[] ToByte()
    {
      byte[] result = null;

      try
      {
        // Serializes exactly 8 bytes, the Int64 tick count, which FromByte reads back; on failure
        // the result stays null.
        result = RenlaNix.CConvert.Converter.Int64ToByteArray(m_DateTime.Ticks);
      }
      catch (Exception ex)
      {
        global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
      }

      return result;
    }
    /// <summary>
    /// Convert Byte to Datas
    /// </summary>
    /// <param name="_ByteData">Datas</param>
    /// <returns>Actual position in Source</returns>
    public override int FromByte(params byte[] _ByteData)
    {
      return FromByte(0, _ByteData);
    }
    /// <summary>
    /// Returns the position after the consumed bytes so callers can chain reads: starting at 4 in a
    /// 12-byte array returns 12.
    /// </summary>
    public override int FromByte(int _StartCounterSource, byte[] _ByteData)
    {
      byte[] tmpByte = new byte[8];
      int i = _StartCounterSource;
      try
      {
        Array.Copy(_ByteData, _StartCounterSource, tmpByte, 0, 8);
        m_DateTime = new DateTime(RenlaNix.CConvert.Converter.ByteArrayToInt64(tmpByte));
        i += 8;
      }
      catch (Exception ex)
      {
        global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
        // On any failure the returned position jumps to the array length so a sequential reader
        // stops, and m_DateTime keeps its previous value. For example, starting at 4 in a 10-byte
        // array leaves too few bytes, so Array.Copy throws.
        i = _ByteData.Length;
      }
      return i;
    }
    #endregion
    #region /* Statics members function */
    /// <summary>
    /// Built once by the static constructor; MinValue and MaxValue hand out these same instances,
    /// so setting DateTime on one changes what every later caller sees.
    /// </summary>
    static readonly SQLDateTime m_MinValue;
    static readonly SQLDateTime m_MaxValue;

    static SQLDateTime()
    {
      try
      {
        m_MinValue = new SQLDateTime(DateTime.MinValue);
        m_MaxValue = new SQLDateTime(DateTime.MaxValue);
      }
      catch (Exception ex)
      {
        global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
      }
    }


    public static SQLDateTime MinValue
    {
      get { return m_MinValue; }
    }

    public static SQLDateTime MaxValue
    {
      get { return m_MaxValue; }
    }
    #endregion
    #region /* Methodes */
    public long ToDB()
    {
      long result = 0;
      try
      {
        // DateTime.MinValue is stored as 0, and larger dates give larger counts, so ordering by
        // the column orders by date.
        result = m_DateTime.Ticks;
      }
      catch (Exception ex)
      {
        global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
      }
      return result;
    }

    public void FromDB(long _sqlDateTime)
    {
      try
      {
        // A tick count below 0 or above DateTime.MaxValue.Ticks makes this constructor throw; the
        // error is logged and the old value kept. Unlike the DateTime setter, this does not mark
        // the object changed.
        m_DateTime = new System.DateTime(_sqlDateTime);
      }
      catch (Exception ex)
      {
        global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
      }
    }

    #endregion

    #region /* Properties */
    // Generic overloading
    public DateTime DateTime
    {
      get
      {
        return m_DateTime;
      }

      set
      {
        m_DateTime = value;
        m_WasChanged = true;
      }
    }
    #endregion

    #region IEquatable<SQLDateTime> Members

    public bool Equals(SQLDateTime other)
    {
      bool result = false;
      try
      {
        if (other != null)
        {
          // Compares only the date values, since DateTime equality ignores Kind; a null other
          // gives false.
          result = (other.m_DateTime == m_DateTime);
        }
      }
      catch (Exception ex)
      {
        global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
      }
      return result;
    }

    public override bool Equals(object obj)
    {
      return (obj is SQLDateTime && this.Equals((SQLDateTime)obj));
    }

    public override int GetHashCode()
    {
      // Keeps the low 32 bits of Ticks in the default unchecked context; equal dates have equal
      // ticks, so this agrees with Equals.
      return (int)m_DateTime.Ticks;
    }
    #endregion

    #region ICloneable Members

    public override object Clone()
    {
      object clone = null;
      try
      {
        // MemberwiseClone gives an independent copy here because the date and both flags are value
        // types; null is returned if it fails.
        clone = (SQLDateTime)MemberwiseClone();
      }
      catch (Exception ex)
      {
        global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
      }
      return clone;
    }
    #endregion

    #region overload % operator
    /// <summary>
    /// Implicit convertie System.DateTime en SQLDateTime
    /// </summary>
    /// <param name="_sql">System.DateTime</param>
    /// <returns>SQLDateTime</returns>
    public static implicit operator SQLDateTime(System.DateTime _sql)
    {
      return new SQLDateTime(_sql);
    }

    /// <summary>
    /// Implicit convertie SQLDateTime en System.DateTime
    /// </summary>
    /// <param name="_sql">SQLDateTime</param>
    /// <returns>System.DateTime</returns>
    public static implicit operator System.DateTime(SQLDateTime _sql)
    {
      // Dereferences _sql, so converting a null SQLDateTime throws NullReferenceException.
      return _sql.DateTime;
    }

    #endregion

    #region Members de IDataObjectCompliant

    /// <summary>
    /// Explicit implementations expose the flags only through IDataObjectCompliant; setting
    /// WasChanged here is how the mark left by the DateTime setter gets cleared.
    /// </summary>
    bool IDataObjectCompliant.IsNull
    {
      get { return m_IsNull; }
      set { m_IsNull = value; }
    }

    bool IDataObjectCompliant.WasChanged
    {
      get { return m_WasChanged; }
      set { m_WasChanged = value; }
    }

    /// <summary>
    /// Member of DataObjectDB interface. This methode is used to return this 
    /// objectdata to be stored in the database.
    /// </summary>
    /// <returns>datas</returns>
    public object ToDBMethod()
    {
      return ToDB();
    }

    /// <summary>
    /// Member of DataObjectDB interface. This methode is used to get the data
    /// from the database.
    /// </summary>
    /// <param name="_Value">datas</param>
    public void FromDBMethod(object _Value)
    {
      try
      {
        // Convert.ToInt64 turns null into 0, which loads DateTime.MinValue. DBNull or a
        // non-numeric value throws; the error is logged and the date is left unchanged.
        FromDB(Convert.ToInt64(_Value));
      }
      catch (Exception ex)
      {
        global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
      }
    }

    bool m_WasChanged = false;
    bool m_IsNull = false;
    #endregion
  }
}
