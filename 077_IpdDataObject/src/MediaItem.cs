using System;
using System.Collections.Generic;
using TorvoLinReturnCode;
using RenlaNix;
using CLog = global::Log.CLog;
using CIpRemoteDb;
using System.Xml.XPath;
using System.Text.RegularExpressions;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
  /// <summary>
  /// Implementation of the MediaItem class (DataObject super class Content blocks)
  /// </summary>
  [System.SerializableAttribute()]
  [TableDBName("MediaItem")]
  public class MediaItem : DataObjectBase
  {
    /// <summary>
    /// Mapped propeties of MediaItem in DataObjectBase
    /// </summary>
    internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
    {
      // As with Media, the binding maps and the table name are shared by all MediaItem instances.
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
    /// Mapped propeties of MediaItem in DataObjectBase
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
    protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
    protected DataPrimitif<int> m_MediaID = new DataPrimitif<int>();
    protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
    protected DataEnum<CIPRemoteConstants.MediaItemType, byte> m_Type = new DataEnum<CIPRemoteConstants.MediaItemType, byte>();
    protected DataEnum<CIPRemoteConstants.SQLStatus, byte> m_Status = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();
    protected DataPrimitif<byte> m_Role = new DataPrimitif<byte>();
    protected DataEnum<CIPRemoteConstants.OnlineStatus, byte> m_Online = new DataEnum<CIPRemoteConstants.OnlineStatus, byte>();
    protected DataPrimitif<string> m_Codec = new DataPrimitif<string>();
    protected DataPrimitif<int> m_LsmSerialNum = new DataPrimitif<int>();
    protected DataPrimitif<short> m_LsmID = new DataPrimitif<short>();
    protected DataPrimitif<char> m_Camera = new DataPrimitif<char>();
    protected DataPrimitif<string> m_LouthID = new DataPrimitif<string>();
    protected DataPrimitif<string> m_FullPath = new DataPrimitif<string>();
    protected DataPrimitif<string> m_FileName = new DataPrimitif<string>();
    protected DataPrimitif<int> m_DirectoryID = new DataPrimitif<int>();
    protected DataPrimitif<int> m_SourceItemID = new DataPrimitif<int>();
    protected DataPrimitif<int> m_StorageID = new DataPrimitif<int>();
    protected DataPrimitif<string> m_MaterialID = new DataPrimitif<string>();
    protected DataPrimitif<long> m_FileSize = new DataPrimitif<long>();
    protected DataObject<TimeCode> m_AssetItemTodLimitIn = new DataObject<TimeCode>();
    protected DataObject<TimeCode> m_AssetItemTodLimitOut = new DataObject<TimeCode>();
    protected DataPrimitif<DateTime> m_MaterialCreationDate = new DataPrimitif<DateTime>();
    protected DataPrimitif<DateTime> m_FileCreationDate = new DataPrimitif<DateTime>();
    protected DataEnum<CIPRemoteConstants.Mode, byte> m_Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();
    protected DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> m_NbChannelAV = new DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte>();
    protected DataPrimitif<byte> m_AspectRatio = new DataPrimitif<byte>();
    protected DataPrimitif<byte> m_VideoFormat = new DataPrimitif<byte>();
    protected DataPrimitif<int> m_IpdVideoFormat = new DataPrimitif<int>();
    protected DataPrimitif<byte> m_VideoCompressionType = new DataPrimitif<byte>();
    protected DataPrimitif<byte> m_VideoCompressionRatio = new DataPrimitif<byte>();
    protected DataPrimitif<byte> m_VideoFrequency = new DataPrimitif<byte>();
    protected DataPrimitif<byte> m_AudioType = new DataPrimitif<byte>();
    protected DataPrimitif<int> m_FileWrapper = new DataPrimitif<int>();
    protected DataEnum<CIPRemoteConstants.MediaMetadataSource, byte> m_MetadataSource = new DataEnum<CIPRemoteConstants.MediaMetadataSource, byte>();
    protected DataEnum<CIPRemoteConstants.MediaImportStatus, byte> m_ImportStatus = new DataEnum<CIPRemoteConstants.MediaImportStatus, byte>();
    protected DataPrimitif<string> m_ErrorMessage = new DataPrimitif<string>();
    protected DataPrimitif<int> m_ErrorCode = new DataPrimitif<int>();
    protected DataPrimitif<int> m_XMLRevision = new DataPrimitif<int>();
    protected DataPrimitif<byte> m_XMLImportRetryLeft = new DataPrimitif<byte>();
    protected DataPrimitif<byte> m_XMLUpdateRetryLeft = new DataPrimitif<byte>();
    protected DataPrimitif<int> m_XMLUpdateErrorCode = new DataPrimitif<int>();
    protected DataPrimitif<string> m_XMLUpdateErrorCodeArg = new DataPrimitif<string>();
    protected DataPrimitif<DateTime> m_XMLLastUpdate = new DataPrimitif<DateTime>();
    protected DataPrimitif<DateTime> m_XMLUpdateLastTry = new DataPrimitif<DateTime>();
    protected DataPrimitif<byte> m_AudioCodec = new DataPrimitif<byte>();
    #endregion
    #region Properties
    [FieldDBName(true, "ID", true, false, true, false, true)]
    public DataPrimitif<int> ID { get { return m_ID; } }
    [FieldDBName(true, "MediaID", false, false, false, false, true)]
    public DataPrimitif<int> MediaID { get { return m_MediaID; } }
    [FieldDBName(true, "Name", false, true, false, false, true)]
    public DataPrimitif<string> Name { get { return m_Name; } }
    [FieldDBName(true, "Type", false, true, false, true, true)]
    public DataEnum<CIPRemoteConstants.MediaItemType, byte> Type { get { return m_Type; } }
    [FieldDBName(true, "Status", false, true, false, false, false)]
    public DataEnum<CIPRemoteConstants.SQLStatus, byte> Status { get { return m_Status; } }
    [FieldDBName(true, "Role", false, true, false, false, false)]
    public DataPrimitif<byte> Role { get { return m_Role; } }
    [FieldDBName(true, "Online", false, false, false, false, false)]
    public DataEnum<CIPRemoteConstants.OnlineStatus, byte> Online { get { return m_Online; } }
    [FieldDBName(true, "Codec", false, true, false, false, false)]
    public DataPrimitif<string> Codec { get { return m_Codec; } }
    [FieldDBName(true, "LsmSerialNum", false, true, false, true, false)]
    public DataPrimitif<int> LsmSerialNum { get { return m_LsmSerialNum; } }
    [FieldDBName(true, "LsmID", false, true, false, false, true)]
    public DataPrimitif<short> LsmID { get { return m_LsmID; } }
    [FieldDBName(true, "Camera", false, true, false, false, true)]
    public DataPrimitif<char> Camera { get { return m_Camera; } }
    [FieldDBName(true, "LouthID", false, true, false, true, false)]
    public DataPrimitif<string> LouthID { get { return m_LouthID; } }
    [FieldDBName(true, "FullPath", false, true, false, false, false)]
    public DataPrimitif<string> FullPath { get { return m_FullPath; } }
    [FieldDBName(true, "FileName", false, true, false, false, false)]
    public DataPrimitif<string> FileName { get { return m_FileName; } }
    [FieldDBName(true, "DirectoryID", false, true, false, false, false)]
    public DataPrimitif<int> DirectoryID { get { return m_DirectoryID; } }
    [FieldDBName(true, "SourceItemID", false, true, false, false, false)]
    public DataPrimitif<int> SourceItemID { get { return m_SourceItemID; } }
    [FieldDBName(true, "StorageID", false, true, false, false, false)]
    public DataPrimitif<int> StorageID { get { return m_StorageID; } }
    [FieldDBName(true, "MaterialID", false, true, false, false, false)]
    public DataPrimitif<string> MaterialID { get { return m_MaterialID; } }
    [FieldDBName(true, "FileSize", false, true, false, false, false)]
    public DataPrimitif<long> FileSize { get { return m_FileSize; } }
    [FieldDBName(true, "AssetItemTodLimitIn", false, true, false, false, false)]
    public DataObject<TimeCode> AssetItemTodLimitIn { get { return m_AssetItemTodLimitIn; } }
    [FieldDBName(true, "AssetItemTodLimitOut", false, true, false, false, false)]
    public DataObject<TimeCode> AssetItemTodLimitOut { get { return m_AssetItemTodLimitOut; } }
    [FieldDBName(true, "MaterialCreationDate", false, true, false, false, false)]
    public DataPrimitif<DateTime> MaterialCreationDate { get { return m_MaterialCreationDate; } }
    [FieldDBName(true, "FileCreationDate", false, true, false, false, false)]
    public DataPrimitif<DateTime> FileCreationDate { get { return m_FileCreationDate; } }
    [FieldDBName(true, "Mode", false, true, false, false, false)]
    public DataEnum<CIPRemoteConstants.Mode, byte> Mode { get { return m_Mode; } }
    [FieldDBName(true, "NbChannelAV", false, true, false, false, false)]
    public DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> NbChannelAV { get { return m_NbChannelAV; } }
    [FieldDBName(true, "AspectRatio", false, true, false, false, false)]
    public DataPrimitif<byte> AspectRatio { get { return m_AspectRatio; } }
    [FieldDBName(true, "VideoFormat", false, true, false, false, false)]
    public DataPrimitif<byte> VideoFormat { get { return m_VideoFormat; } }
    [FieldDBName(true, "IpdVideoFormat", false, true, false, false, false)]
    public DataPrimitif<int> IpdVideoFormat { get { return m_IpdVideoFormat; } }
    [FieldDBName(true, "VideoCompressionType", false, true, false, false, false)]
    public DataPrimitif<byte> VideoCompressionType { get { return m_VideoCompressionType; } }
    [FieldDBName(true, "VideoCompressionRatio", false, true, false, false, false)]
    public DataPrimitif<byte> VideoCompressionRatio { get { return m_VideoCompressionRatio; } }
    [FieldDBName(true, "VideoFrequency", false, true, false, false, false)]
    public DataPrimitif<byte> VideoFrequency { get { return m_VideoFrequency; } }
    [FieldDBName(true, "AudioType", false, true, false, false, false)]
    public DataPrimitif<byte> AudioType { get { return m_AudioType; } }
    [FieldDBName(true, "FileWrapper", false, true, false, false, false)]
    public DataPrimitif<int> FileWrapper { get { return m_FileWrapper; } }
    [FieldDBName(true, "MetadataSource", false, true, false, false, false)]
    public DataEnum<CIPRemoteConstants.MediaMetadataSource, byte> MetadataSource { get { return m_MetadataSource; } }
    [FieldDBName(true, "ImportStatus", false, true, false, false, false)]
    public DataEnum<CIPRemoteConstants.MediaImportStatus, byte> ImportStatus { get { return m_ImportStatus; } }
    [FieldDBName(true, "ErrorMessage", false, true, false, false, false)]
    public DataPrimitif<string> ErrorMessage { get { return m_ErrorMessage; } }
    [FieldDBName(true, "ErrorCode", false, true, false, false, false)]
    public DataPrimitif<int> ErrorCode { get { return m_ErrorCode; } }
    [FieldDBName(true, "XMLRevision", false, true, false, false, false)]
    public DataPrimitif<int> XMLRevision { get { return m_XMLRevision; } }
    [FieldDBName(true, "XMLImportRetryLeft", false, true, false, false, false)]
    public DataPrimitif<byte> XMLImportRetryLeft { get { return m_XMLImportRetryLeft; } }
    [FieldDBName(true, "XMLUpdateRetryLeft", false, true, false, false, false)]
    public DataPrimitif<byte> XMLUpdateRetryLeft { get { return m_XMLUpdateRetryLeft; } }
    [FieldDBName(true, "XMLUpdateErrorCode", false, true, false, false, false)]
    public DataPrimitif<int> XMLUpdateErrorCode { get { return m_XMLUpdateErrorCode; } }
    [FieldDBName(true, "XMLUpdateErrorCodeArg", false, true, false, false, false)]
    public DataPrimitif<string> XMLUpdateErrorCodeArg { get { return m_XMLUpdateErrorCodeArg; } }
    [FieldDBName(true, "XMLLastUpdate", false, true, false, false, false)]
    public DataPrimitif<DateTime> XMLLastUpdate { get { return m_XMLLastUpdate; } }
    [FieldDBName(true, "XMLUpdateLastTry", false, true, false, false, false)]
    public DataPrimitif<DateTime> XMLUpdateLastTry { get { return m_XMLUpdateLastTry; } }
    [FieldDBName(true, "AudioCodec", false, true, false, false, false)]
    public DataPrimitif<byte> AudioCodec { get { return m_AudioCodec; } }
    #endregion
    #endregion
    /// <summary>
    /// Gets the master asset item if the dataObject is loaded.
    /// </summary>
    public AssetItem MasterAssetItem
    {
      get
      {
        try
        {
          // An unloaded item has no ID, so there is nothing to look up.
          if (ID.IsNull)
            return null;
          // The lookup is done by example: a template AssetItem with MediaItemID and the MASTER
          // flag set is used as the filter.
          AssetItem tmpAssetItem = new AssetItem() { MediaItemID = { Value = ID.Value }, IsMaster = { Value = CIPRemoteConstants.AssetItemMaster.MASTER } };
          List<AssetItem> list = tmpAssetItem.SelectFromDB<AssetItem>(false);
          // Exactly one master is required; zero or several matches return null in the same way as
          // an error does.
          if(list != null && list.Count==1)
          {
            return list[0];
          }
        }
        catch (Exception ex)
        {
          CLog.Log.AddException(m_LogType, ex);
        }
        return null;
      }
    }
    /// <summary>
    /// Constructor
    /// </summary>
    public MediaItem()
      : base("MediaItem")
    {
    }

    /// <summary>
    /// Return a byte[] that reprents this (containing only present information, and according to selector)
    /// Inherited from DataObjectBase
    /// </summary> 
    /// <returns>byte[] represetation of this. (Null if error, not supported)</returns> 
    public override byte[] ToByte()
    {
      throw new System.Exception("The method or operation is not implemented.");
    }

    /// <summary>
    /// From a given byte[], override current value of this object (Forced values)
    /// Inherited from DataObjectBase
    /// </summary>
    /// <param Name="_ByteData">Array of byte to parse value from</param>
    /// <returns>Tho old number of byte expecting to be use, read write</returns> 
    public override int FromByte(params byte[] _ByteData)
    {
      throw new System.Exception("The method or operation is not implemented.");
    }

    /// <summary>
    /// From a given byte[], override current value of this object (Forced values)
    /// Inherited from DataObjectBase
    /// </summary>
    /// <param Name="_StartCounterSource">Index to use from _ByteData</param>
    /// <param Name="_ByteData">Array of byte to parse value from</param>
    /// <returns>The index used from _ByteData (never 0)</returns> 
    public override int FromByte(int _StartCounterSource, params byte[] _ByteData)
    {
      throw new System.Exception("The method or operation is not implemented.");
    }

    #region Util
    /// <summary>
    /// Return a Sanard Nearline path
    /// </summary>
    /// <returns>SAN Nerline path of the media item</returns>
    /// <remarks>
    /// The postfix of the Sanard nearline path is based on the media item ID
    /// </remarks>
    public string GetSanNearlinePath()
    {
      try
      {
        // The postfix comes from the storage layer and is derived from this item's ID. Any
        // exception yields an empty string, unlike the overload, which falls back to the postfix.
        return GetSanNearlinePath(Storage.GetSanNearlinePostfix(this.ID.Value));
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
      return string.Empty;
    }
    
    /// <summary>
    /// Return the Sanard nearline path with a given postfix
    /// </summary>
    /// <param Name="_postfix">Sanard nearline postfix</param>
    /// <returns>SAN Nerline path of the media item with a given postfix</returns>
    /// <remarks>
    /// The SAN Nerline path life line is 
    /// [StockPart]\[Any dir]\[Any dir]\...\drive1\directory\file.xxx
    /// and it is changed to (with a postfix per example)
    /// [StockPart]\0001-E\[Any dir]\...\drive1\directory\file.xxx
    /// </remarks>
    public string GetSanNearlinePath(string _postfix)
    {
      // If the call fails, the bare postfix is returned rather than the full path.
      string result = _postfix;
      try
      {
        result = GetSanNearlinePath(this.FullPath.Value, _postfix);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
      return result;
    }


    /// <summary>
    /// Return the Sanard nearline path with a given postfix
    /// </summary>
    /// <param Name="_fullPath"></param>
    /// <param Name="_postfix">Sanard nearline postfix</param>
    /// <returns>SAN Nerline path of the media item with a given postfix</returns>
    /// <remarks>
    /// The SAN Nerline path life line is "[StockPart]\[Any dir]\[Any dir]\...\drive1\directory\file.xxx";
    /// and it is changed to (with a postfix per example) "[StockPart]\0001-E\[Any dir]\...\drive1\directory\file.xxx"
    /// </remarks>
    public static string GetSanNearlinePath(string _fullPath, string _postfix)
    {
      // The result starts as the postfix, so a failure such as a null path (Regex.Replace throws
      // on null input) returns just the postfix.
      string result = _postfix;
      try
      {
        // The prefix is the UNC server and share, "\\server\share", and the suffix is the rest
        // starting at the next backslash. The postfix goes between them, so "\\srv\stock\a\b.mxf"
        // with "\0001-E" becomes "\\srv\stock\0001-E\a\b.mxf". A path that does not match, such as
        // a local or single-level path, comes back unchanged. The postfix must carry its own
        // leading backslash.
        Regex pathPrefix = new Regex(@"(?<prefix>^\\{2}[^\\]+\\[^\\]+)(?<suffix>\\.+$)");
        // The postfix is added as plain text, but any "$" in it would be read as a substitution by
        // Replace.
        result = pathPrefix.Replace(_fullPath, @"${prefix}" + _postfix + @"${suffix}");
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
      return result;
    }
    #endregion

    /// <summary>
    /// Will update MediaItem(n) where Type = Media Item Type, and SourceItemID = _SourceItemID, to the Online status wanted.
    /// </summary>
    /// <param Name="_SourceItemID">The SourceItemID used to get the MediaItem to update</param>
    /// <param Name="_OnlineStatus">Status to change the MediaItems online SQL attribute to</param>
    /// <param Name="_Type">Type of media item. VIDEO, AUDIO or DATA</param>
    /// <returns></returns>
    public static bool UpdateMediaItemOnlineStatusFromSourceItemID(int _SourceItemID, CIPRemoteConstants.OnlineStatus _OnlineStatus, CIPRemoteConstants.MediaItemType _Type)
    {
      // Returns true only when at least one row changed. A non-positive ID, no matching rows and
      // any error all give false.
      bool result = false;

      CIpRemoteDb.CIpRemoteDb remoteDB = null;
      string query = string.Empty;
      int modifiedRow = 0;

      try
      {
        // IDs of zero or below are skipped without touching the database.
        if (_SourceItemID > 0)
        {
          remoteDB = new CIpRemoteDb.CIpRemoteDb("UpdateMediaItemStatusFromSourceItemID", DataObjectBase.m_LogType);

          // Type is bracketed because it is also a SQL keyword. Every item of this type with that
          // source item is updated, not just one.
          query = "UPDATE MediaItem SET Online = @1 WHERE [Type] = @2 AND SourceItemID = @3";
          if (remoteDB.Update(out modifiedRow, query, _OnlineStatus, _Type, _SourceItemID) == TorvoLinReturnCode.General.Default.OK)
          {
            if (modifiedRow > 0)
              result = true;
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(DataObjectBase.m_LogType, e);
      }
      finally
      {
        // Destroy has its own try so that a failure during cleanup is logged and never escapes
        // from the finally block.
        try
        {
          if (remoteDB != null)
          {
            remoteDB.Destroy();
            remoteDB = null;
          }
        }
        catch (Exception e)
        {
          CLog.Log.AddException(DataObjectBase.m_LogType, e);
        }
      }

      return result;
    }

    /// <summary>
    /// Gets the metadata source (ex BSC, XML) from the DB
    /// </summary>
    /// <param Name="_MediaItemID">ID of the MediaItem</param>
    /// <returns></returns>
    public static CIPRemoteConstants.MediaMetadataSource GetMetadataSource(int _MediaItemID)
    {
      CIpRemoteDb.CIpRemoteDb remoteDB = null;
      object value = null;
      // BSC is the default returned when the row is missing, the value is NULL, the value is not a
      // byte or the query fails.
      CIPRemoteConstants.MediaMetadataSource mediaMetadataSource = CIPRemoteConstants.MediaMetadataSource.BSC;
      try
      {
        remoteDB = new CIpRemoteDb.CIpRemoteDb("GetMetadataSource", DataObjectBase.m_LogType);
        if (remoteDB.Scalar(ref value, "SELECT MetadataSource FROM MediaItem WHERE ID=@1", _MediaItemID) == TorvoLinReturnCode.General.Default.OK)
        {
          // The value is unboxed to an enum only when it is a byte, because unboxing another
          // integer type to this byte-based enum would throw.
          if (value != null && value != DBNull.Value && value is byte)
          {
            mediaMetadataSource = (CIPRemoteConstants.MediaMetadataSource)value;
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(DataObjectBase.m_LogType, e);
      }
      finally
      {
        try
        {
          if (remoteDB != null)
          {
            remoteDB.Destroy();
            remoteDB = null;
          }
        }
        catch (Exception e)
        {
          CLog.Log.AddException(DataObjectBase.m_LogType, e);
        }
      }
      return mediaMetadataSource;
    }
  }

}
