/*
 * Holds an instance number and an edit-in and edit-out pair, with no database table behind it, and
 * converts them to and from bytes. FromByte reads one byte for NumInstance, then four each for
 * EditIn and EditOut. It starts at a given offset and returns the offset after the block, so it
 * can be called in sequence over a larger buffer.
 */
#region using

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{

  #region InfoInstance class

  /// <summary>
  /// </summary>
  [Serializable,TableDBName("NO_TABLE")]
  internal class InfoInstance : DataObjectBase<IDAInfoInstance, InfoInstance>, IDAInfoInstance
  {
    #region Private attributs

    /// <summary>
    /// Static, so all instances share these bindings through the overrides below.
    /// </summary>
    static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
    static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		static String s_TableName = String.Empty;
		
    internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }		
		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
		public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

		#endregion	//Private attributs

    #region Public accessors

    public DataPrimitif<Byte> NumInstance
		{ 
			get { return m_NumInstance; } 
      set { m_NumInstance = value; }
    }
    public DataPrimitif<UInt32> EditIn
    { 
      get { return m_EditIn; }
      set { m_EditIn = value; }
    }
    public DataPrimitif<UInt32> EditOut
    { 
      get { return m_EditOut; } 
      set { m_EditOut = value; }
    }

    #endregion	//Public accessors

    #region Protected attributs

		protected DataPrimitif<Byte> m_NumInstance = new DataPrimitif<Byte>();
    protected DataPrimitif<UInt32> m_EditIn = new DataPrimitif<UInt32>();
    protected DataPrimitif<UInt32> m_EditOut = new DataPrimitif<UInt32>();

    #endregion	//Protected attributs

		#region Constructors

    /// <summary>
    /// Passes zero for both the field selector length and the unicode flag length, where
    /// IdentifiantPlaylistElem passes 4 and 1.
    /// </summary>
    public InfoInstance()
      : base("InfoInstance", 0, 0)
		{      
    }

		#endregion	//Constructors


    #region public override Object Methods

    public override byte[] ToByte()
    {
      List<byte> bytes = new List<byte>();

      try
      {
        // FromByte expects 1 + 4 + 4 = 9 bytes. IPD_ToByteArray must therefore yield 4 bytes for
        // each UInt32, or the two methods fall out of step.
        bytes.Add((byte)m_NumInstance);
        bytes.AddRange(m_EditIn.Value.IPD_ToByteArray());
        bytes.AddRange(m_EditOut.Value.IPD_ToByteArray());
      }
      catch (Exception e)
      {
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

      try
      {    
        // Example: called with offset 10 on a buffer of at least 19 bytes, this reads byte 10,
        // then bytes 11 to 14 for EditIn and 15 to 18 for EditOut, and returns 19.
        m_NumInstance.Value = _ByteData[iCount];
        iCount++;
        
        m_EditIn.Value = m_EditIn.Value.IPD_FromByteArray(new byte[] { _ByteData[iCount], _ByteData[iCount+1], _ByteData[iCount+2], _ByteData[iCount+3] });
        iCount += 4;
        m_EditOut.Value = m_EditOut.Value.IPD_FromByteArray(new byte[] { _ByteData[iCount], _ByteData[iCount+1], _ByteData[iCount+2], _ByteData[iCount+3] });
        iCount += 4;
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        // A short buffer throws inside the try. The offset is then set to the buffer length so
        // sequential readers stop, and fields already read keep their new values.
        iCount = _ByteData.Length;
      }//try/catch

      return iCount;
    }

    #endregion public override Object Methods

  }//InfoInstance

  #endregion InfoInstance class

}//TORBETOR.IPDirector.DataAccess.DADataObject
