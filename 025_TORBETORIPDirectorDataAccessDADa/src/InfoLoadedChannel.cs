/*
 * Holds a channel id and a channel number, with no database table behind it, and converts them to
 * and from a 3-byte block. The block is two bytes for the Int16 ChannelId followed by one byte for
 * ChannelNum. FromByte starts at a given offset and returns the offset after the block, so calls
 * can be chained over one buffer, as InfoLoadedChannels does through the IDAInfoLoadedChannel
 * interface.
 */
#region using

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{

  #region InfoLoadedChannel class

  /// <summary>
  /// </summary>
  [Serializable,TableDBName("NO_TABLE")]
  internal class InfoLoadedChannel : DataObjectBase<IDAInfoLoadedChannel, InfoLoadedChannel>, IDAInfoLoadedChannel
  {
    #region Private attributs

    /// <summary>
    /// Static, so all instances share these bindings.
    /// </summary>
    static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
    static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		static String s_TableName = String.Empty;
		
    internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }		
		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
		public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

		#endregion	//Private attributs

    #region Public accessors

    /// <summary>
    /// Both properties are get-only, so values change through ForceValue on the returned
    /// DataPrimitif or through FromByte.
    /// </summary>
    [FieldDBName(false)]
    public DataPrimitif<System.Int16> ChannelId
		{ 
			get { return m_ChannelId; } 
    }
    [FieldDBName(false)]
    public DataPrimitif<System.Byte> ChannelNum
    { 
      get { return m_ChannelNum; }
    }

    #endregion	//Public accessors

    #region Protected attributs

		protected DataPrimitif<Int16> m_ChannelId = new DataPrimitif<Int16>();
    protected DataPrimitif<Byte> m_ChannelNum = new DataPrimitif<Byte>();

    #endregion	//Protected attributs

		#region Constructors

    /// <summary>
    /// Passes zero for both the field selector length and the unicode flag length.
    /// </summary>
    public InfoLoadedChannel()
      : base("InfoLoadedChannel", 0, 0)
		{
    }

		#endregion	//Constructors


    #region public override Object Methods

    public override byte[] ToByte()
    {
      List<byte> bytes = new List<byte>();

      try
      {
        // Copies the id bytes one by one; FromByte expects exactly 2 of them before the channel
        // number byte.
        foreach (byte b in ChannelId.Value.IPD_ToByteArray())
        {
          bytes.Add(b);
        }//foreach
        bytes.Add(m_ChannelNum.Value);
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
        // Example: from offset 5, bytes 5 and 6 form ChannelId, byte 7 is ChannelNum, and 8 is
        // returned.
        ChannelId.ForceValue = ChannelId.ForceValue.IPD_FromByteArray(new byte[] { _ByteData[iCount], _ByteData[iCount + 1] });
        iCount += 2;
        m_ChannelNum.ForceValue = _ByteData[iCount];
        iCount++;
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        // On a short buffer the offset jumps to the end. ChannelId may already hold its new value
        // when reading ChannelNum fails.
        iCount = _ByteData.Length;
      }//try/catch

      return iCount;
    }

    #endregion public override Object Methods

  }//InfoLoadedChannel

  #endregion InfoLoadedChannel class

}//TORBETOR.IPDirector.DataAccess.DADataObject
