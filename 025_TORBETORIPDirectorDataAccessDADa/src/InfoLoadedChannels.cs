/*
 * Holds a list of loaded channel objects, with no database table behind it, and serializes the
 * list as a one-byte count followed by each channel's own bytes. FromByte reads the count, creates
 * each channel through DAFactory and lets it parse itself from the running offset. The list layout
 * therefore depends on each channel's ToByte and FromByte staying in step.
 */
#region using

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{

  #region InfoLoadedChannels class

  /// <summary>
  /// </summary>
  [Serializable,TableDBName("NO_TABLE")]
  internal class InfoLoadedChannels : DataObjectBase<IDAInfoLoadedChannels, InfoLoadedChannels>, IDAInfoLoadedChannels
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

    [FieldDBName(false)]
    public ClonableList<DataObject<IDAInfoLoadedChannel>> InfoLoadedChannelList { get { return m_InfoLoadedChannelList; } }

    #endregion	//Public accessors

    #region Protected attributs

    /// <summary>
    /// Created in the constructor and exposed through a get-only property, so callers add to this
    /// same list instance.
    /// </summary>
    protected ClonableList<DataObject<IDAInfoLoadedChannel>> m_InfoLoadedChannelList = null;

    #endregion	//Protected attributs

		#region Constructors

    /// <summary>
    /// Hands a field selector length of 1 and a unicode flag length of 0 to the base.
    /// </summary>
    public InfoLoadedChannels()
      : base("InfoLoadedChannels", 1, 0)
		{
      m_InfoLoadedChannelList = new ClonableList<DataObject<IDAInfoLoadedChannel>>();
    }

		#endregion	//Constructors


    #region public override Object Methods

    public override byte[] ToByte()
    {
      List<byte> bytes = new List<byte>();

      try
      {
        // The count is cast to a byte, so it can express only 0 to 255 entries; FromByte reads it
        // back as the loop bound.
        bytes.Add((byte)m_InfoLoadedChannelList.Count);
        for (int i = 0; i < m_InfoLoadedChannelList.Count; i++)
        {
          // Each element is cast to reach its IDAInfoLoadedChannel value, and that value's own
          // ToByte bytes are appended in list order.
          bytes.AddRange(((IDADataObjectBase<IDAInfoLoadedChannel>)((DataPrimitif<IDAInfoLoadedChannel>)m_InfoLoadedChannelList[i]).Value).ToByte());
        }//for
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
        // Example: reading from offset 0 a count byte of 2 followed by two 3-byte channels places
        // the channels at bytes 1 to 3 and 4 to 6, and the method returns 7.
        byte iSize = _ByteData[iCount++];

        for (;iSize > 0; iSize--)
        {
          DataObject<IDAInfoLoadedChannel> infoLoadedChannel  = new DataObject<IDAInfoLoadedChannel>();
          infoLoadedChannel.Value = (IDAInfoLoadedChannel)DAFactory.Instance.CreateIDAInfoLoadedChannel("InfoLoadedChannels");
          iCount = ((IDADataObjectBase<IDAInfoLoadedChannel>)infoLoadedChannel.Value).FromByte(iCount, _ByteData);
          // Channels are appended to whatever the list already holds; it is not cleared before
          // reading.
          m_InfoLoadedChannelList.Add(infoLoadedChannel);
        }//for
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        // On failure the offset jumps to the end of the buffer, and channels parsed before the
        // error stay in the list.
        iCount = _ByteData.Length;
      }//try/catch

      return iCount;
    }

    #endregion public override Object Methods

  }//InfoLoadedChannels

  #endregion InfoLoadedChannels class

}//TORBETOR.IPDirector.DataAccess.DADataObject
