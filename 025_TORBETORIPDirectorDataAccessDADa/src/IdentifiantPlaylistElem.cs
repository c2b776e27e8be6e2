/*
 * Maps one IdentifiantPlaylistElem row to a data object and converts it to and from a flat byte
 * layout. The layout is a 4-byte PlaylistElemID, the 16 Guid bytes, the VarID string, the
 * ClipLouthID string and a 4-byte Index. ToByte and FromByte must keep this field order in step.
 * FromByte walks the buffer with a running offset and returns where it stopped, so a caller can
 * read several records from one array. The binding dictionaries and the table name are static, so
 * all instances share them.
 */
#region using

using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	#region IdentifiantPlaylistElem class

	/// <summary>IdentifiantPlaylistElem class
	/// </summary>
  [Serializable,TableDBName("IdentifiantPlaylistElem")]
	internal class IdentifiantPlaylistElem : DataObjectBase<IDAIdentifiantPlaylistElem, IdentifiantPlaylistElem>,
                                           IDAPrivateIdentifiantPlaylistElem
	{
    #region Class internal

    /// <summary>
    /// Gives positions 0 and 1 to varID and louthId, the two string fields; the constructor passes
    /// a unicode flag length of 1.
    /// </summary>
    internal class UNICODE_FLAGS_POS_V1
    {
      public const int varID = 0;
      public const int louthId = 1;
    }

    #endregion

		#region Private attributs		

    /// <summary>
    /// Static, so one set of bindings serves the whole class through the overridden properties
    /// below.
    /// </summary>
    static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
    static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
    static string s_TableName = String.Empty;
		
    internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }		
		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
		public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

		#endregion	//Private attributs

    #region Public accessors

    [FieldDBName(true, "PlaylistElemID", true, false, false, false, true)]
    public DataPrimitif<int> PlaylistElemID { get { return m_PlaylistElemID; } }
    [FieldDBName(true, "AssetGuid", false, true, false, false, false)]
    public DataPrimitif<Guid> AssetGuid { get { return m_AssetGuid; } }
    [FieldDBName(true, "VarID", false, true, false, false, true)]
    public DataPrimitif<string> VarID { get { return m_VarID; } }
    [FieldDBName(true, "ClipLouthID", false, true, false, false, true)]
    public DataPrimitif<string> ClipLouthID { get { return m_ClipLouthID; } }
    [FieldDBName(true, "Index", true, false, false, true, true)]
    public DataPrimitif<int> Index { get { return m_Index; } }

		#endregion	//Public accessors

		#region Protected attributs

    protected DataPrimitif<int> m_PlaylistElemID = new DataPrimitif<int>();
    protected DataPrimitif<Guid> m_AssetGuid = new DataPrimitif<Guid>();
    protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
    protected DataPrimitif<string> m_ClipLouthID = new DataPrimitif<string>();
    protected DataPrimitif<int> m_Index = new DataPrimitif<int>();

		#endregion	//Protected attributs		

		#region Constructors
		
		/// <summary>
		/// Passes the class name, a field selector length of 4 and a unicode flag length of 1 to
		/// the base.
		/// </summary>
		public IdentifiantPlaylistElem()
      : this("IdentifiantPlaylistElem", 4, 1)
		{
    }

    /// <summary>
    /// Protected, so a subclass can supply its own name and lengths.
    /// </summary>
    protected IdentifiantPlaylistElem(string _ClassName, int _FieldSelectorLenght, int _UnicodeFlagLength)
      : base(_ClassName, _FieldSelectorLenght, _UnicodeFlagLength)
    {
    }

    #endregion	//Constructors

    #region public override Object Methods

    /// <summary>
    /// IEquatable
    /// </summary>
    /// <param name="other"></param>
    /// <returns>bool</returns>
    public override bool Equals(IDAIdentifiantPlaylistElem other)
    {
      // Forwards to the object overload from the base class, so both equality paths apply one
      // rule.
      return Equals((object)other);
    }

    public override byte[] ToByte()
    {
      string fieldText = string.Empty;

      List<byte> bytes = new List<byte>();


      try
      {      

        // Offsets for a record that starts at 0: PlaylistElemID fills bytes 0 to 3 and the Guid
        // fills 4 to 19, so VarID starts at 20.
        bytes.AddRange(m_PlaylistElemID.Value.IPD_ToByteArray());
        bytes.AddRange(m_AssetGuid.Value.ToByteArray());
        // A null VarID is written as an empty string and any other value is trimmed. So " A1 "
        // round-trips as "A1", and null comes back as empty.
        if (!m_VarID.IsNull && m_VarID.Value != null)
        {
          fieldText = m_VarID.Value.Trim();
        }
        else
        {
          fieldText = string.Empty;
        }
        bytes.AddRange(fieldText.IPD_ToByteArray());
        if (!m_ClipLouthID.IsNull && m_ClipLouthID.Value != null)
        {
          fieldText = m_ClipLouthID.Value.Trim();
        }
        else
        {
          fieldText = string.Empty;
        }
        bytes.AddRange(fieldText.IPD_ToByteArray());
        bytes.AddRange(m_Index.Value.IPD_ToByteArray());
      }
      catch (Exception e)
      {
        // On failure the bytes gathered so far are still returned, giving a truncated record
        // rather than an exception.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }//try/catch
      return bytes.ToArray();
    }

    public override int FromByte(params byte[] _ByteData)
    {
      return FromByte(0, _ByteData);
    }

    public override int FromByte(int _StartCounterSource, byte[] _ByteData)
    {
      int iCount = _StartCounterSource;
      string fieldText = null;

      try
      {        
        // Four bytes are copied out by index; a buffer shorter than the offset plus 4 throws and
        // lands in the catch.
        m_PlaylistElemID.ForceValue = m_PlaylistElemID.ForceValue.IPD_FromByteArray(new byte[] { _ByteData[iCount], _ByteData[iCount+1], _ByteData[iCount+2], _ByteData[iCount+3] });
        iCount += 4;
        // The sixteen bytes are read in the order Guid.ToByteArray wrote them, so new Guid
        // rebuilds the same value. Each iCount++ advances the offset by one.
        m_AssetGuid.ForceValue = new Guid(new byte[]{
                                                 _ByteData[iCount++], _ByteData[iCount++], _ByteData[iCount++], _ByteData[iCount++],
                                                 _ByteData[iCount++], _ByteData[iCount++], _ByteData[iCount++], _ByteData[iCount++],
                                                 _ByteData[iCount++], _ByteData[iCount++], _ByteData[iCount++], _ByteData[iCount++],
                                                 _ByteData[iCount++], _ByteData[iCount++], _ByteData[iCount++], _ByteData[iCount++],
                                               });

        // IPD_ToString returns the offset just past the string it read, and that offset becomes
        // the start of the next field.
        iCount = _ByteData.IPD_ToString(iCount, out fieldText);
        m_VarID.ForceValue = fieldText;

        iCount = _ByteData.IPD_ToString(iCount, out fieldText);
        m_ClipLouthID.ForceValue = fieldText;

        m_Index.ForceValue = m_Index.ForceValue.IPD_FromByteArray(new byte[] { _ByteData[iCount], _ByteData[iCount+1], _ByteData[iCount+2], _ByteData[iCount+3] });
        iCount += 4;
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        // On any failure the offset jumps to the end of the buffer, so a caller reading several
        // records stops instead of parsing from a wrong position. Fields read before the error
        // keep their new values.
        iCount = _ByteData.Length;
      }//try/catch

      return iCount;
    }

    /// <summary>
    /// ICloneable
    /// </summary>
    /// <returns></returns>
    public override Object Clone()
    {
      IdentifiantPlaylistElem copiedObj = null;

      try
      {
        copiedObj = new IdentifiantPlaylistElem();
        // Each field is copied through ForceValue into a fresh instance. If an exception occurs,
        // the returned copy may be partly filled, or null if construction itself failed.
        copiedObj.PlaylistElemID.ForceValue = PlaylistElemID.Value;
        copiedObj.AssetGuid.ForceValue = this.AssetGuid.Value;
        copiedObj.VarID.ForceValue = this.VarID.Value;
        copiedObj.ClipLouthID.ForceValue = this.ClipLouthID.Value;
        copiedObj.Index.ForceValue = this.Index.Value;
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }//try/catch

      return copiedObj;
    }

    #endregion public override Object Methods
	}//IdentifiantPlaylistElem

	#endregion IdentifiantPlaylistElem class
}//TORBETOR.IPDirector.DataAccess.DADataObject
