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
  /// Implementation of the Media class (DataObject super class Content blocks)
  /// </summary>
  [System.SerializableAttribute()]
  [TableDBName("Media")]
  public class Media : DataObjectBase, IEquatable<Media>
  {
    /// <summary>
    /// Mapped propeties of Media in DataObjectBase
    /// </summary>
    internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
    {
      // The binding maps are static, so every Media instance reads and writes the same
      // dictionaries.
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
      // The table name is static as well, so setting it on one instance changes it for all Media
      // objects.
      get { return s_TableName; }
      set { s_TableName = value; }
    }

    /// <summary>
    /// Mapped propeties of Media in DataObjectBase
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
    protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
    protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
    #endregion
    #region Properties
    [FieldDBName(true, "ID", true, false, true, false, true)]
    public DataPrimitif<int> ID { get { return m_ID; } }

    [FieldDBName(true, "Name", false, true, false, false, true)]
    public DataPrimitif<string> Name { get { return m_Name; } }

    [FieldDBName(true, "Description", false, true, false, false, false)]
    public DataPrimitif<string> Description { get { return m_Description; } }

    #endregion
    #endregion

    /// <summary>
    /// Constructor
    /// </summary>
    public Media()
      : base("Media")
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
    /// From a given byte[], override current value of this object (Foreced values)
    /// Inherited from DataObjectBase
    /// </summary>
    /// <param Name="_StartCounterSource">Index to use from _ByteData</param>
    /// <param Name="_ByteData">Array of byte to parse value from</param>
    /// <returns>The index used from _ByteData (never 0)</returns> 
    public override int FromByte(int _StartCounterSource, params byte[] _ByteData)
    {
      throw new System.Exception("The method or operation is not implemented.");
    }

    /// <summary>
    /// Defers to the object-level Equals on the base class, so equality follows DataObjectBase
    /// rules rather than comparing fields here.
    /// </summary>
    public bool Equals(Media other)
    {
      return base.Equals((object)other);
    }

    /// <summary>
    /// Returns true when at least one MediaItem of this media is marked SQL online; it returns
    /// false on any query failure or exception, so false does not prove the media is offline.
    /// </summary>
    public bool IsOnline()
    {

      bool result = false;

      // create a cIpRemotDB & set up the query values
      CIpRemoteDb.CIpRemoteDb remoteDB = null;
      try
      {
        // The connection is created inside the try so that a failing constructor is logged, and
        // the finally block only destroys it when it was actually built.
        remoteDB = new CIpRemoteDb.CIpRemoteDb("DataObjectBase", m_LogType);

        // check what online status the media has
        object scalar = 0;            
        // Counting rows avoids loading the items; one online item of any type is enough to count
        // as online.
        const string query = "SELECT COUNT(*) FROM MediaItem Where MediaItem.Online = @1 AND MediaItem.MediaID = @2";
        // The online status is passed as a byte so that it matches the type of the stored column.
        if (remoteDB.Scalar(ref scalar, query, (byte)CIPRemoteConstants.OnlineStatus.SQLONLINE, m_ID.Value) == TorvoLinReturnCode.General.Default.OK)
          result = (int)scalar > 0;
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
      finally
      {
        if (remoteDB != null)
        {
          // The connection is destroyed on every path, including after an exception.
          remoteDB.Destroy();
          remoteDB = null;
        }
      }
      return result;
    }

    /// <summary>
    /// only one asset should have the media as master source
    /// </summary>
    /// <returns></returns>
    public Asset GetAsset()
    {
      // The result stays null when nothing matches, when the query fails or when an exception is
      // logged.
      Asset result = null;
      try
      {
        Asset masterAsset = new Asset();
        List<Asset> assetList = new List<Asset>();
        // Only train assets linked through a media item whose LsmID is 0 qualify; any other asset
        // that uses this media is ignored.
        TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode sqlError = masterAsset.SelectFromDB<Asset>("SELECT Asset.* FROM Asset " +
                                                                                                  "JOIN AssetItem on AssetItem.AssetID = Asset.ID  " +
                                                                                                  "JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID  " +
                                                                                                  "WHERE MediaItem.MediaID = @1 " +
                                                                                                  "       AND IsTrain = 1 "+
                                                                                                  "       AND MediaItem.LsmID = 0 ", new object[] { this.ID.Value }, false, out assetList);
        if (sqlError == TorvoLinReturnCode.General.Default.OK)
        {
          // Only the first row is returned, with no ordering, so if several assets match, which
          // one comes back depends on the database.
          if (assetList.Count > 0)
            result = assetList[0];
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
      return result;
    }

    /// <summary>
    /// Fills the list with active, online media that have a video item whose source item Guid is in
    /// the list. A null Guid list returns NOT_OK and leaves the list untouched. An empty Guid list
    /// returns OK with the list created if it was null. A non-empty list returns OK only when at
    /// least one media is found.
    /// </summary>
    public static TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetMediaFromSourceItemGuids(ref List<Media> _MediaList, List<Guid> _SourceItemGuidList)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode result = TorvoLinReturnCode.General.Default.NOT_OK;
      string query = string.Empty;

      try
      {
        if (_SourceItemGuidList != null)
        {
          // The list is created before the query so that callers passing null still get a list
          // back on the empty-input path.
          if (_MediaList == null)
            _MediaList = new List<Media>();

          if (_SourceItemGuidList.Count > 0)
          {
            // DISTINCT is needed because one media can own several matching items and would
            // otherwise appear once per item.
            query = @"SELECT DISTINCT Media.* from Media,MediaItem " +
                    "WHERE Media.ID = MediaItem.MediaID " +
                    "AND MediaItem.Type = @1 " +
                    "AND MediaItem.Status = @2 " +
                    "AND MediaItem.Online = @3 " +
                    "AND MediaItem.SourceItemID IN " +
                    "( " +
                    "SELECT SourceItem.ID " +
                    "FROM SourceItem " +
                    "WHERE SourceItem.Guid IN ('" + _SourceItemGuidList[0].ToString() + "'";

            // The first Guid is written before the loop so that commas only go between values.
            // Three Guids give ('a', 'b', 'c').
            for (int i = 1; i < _SourceItemGuidList.Count; i++)
            {
              query += ", '" + _SourceItemGuidList[i].ToString() + "'";
            }

            // Closes both the IN list and the subquery.
            query += "))";

            Media temp = new Media();
            // The out argument replaces the caller's list, so a list passed in is discarded rather
            // than appended to.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode sqlError = temp.SelectFromDB<Media>(query, new object[] { CIPRemoteConstants.MediaItemType.VIDEO, CIPRemoteConstants.SQLStatus.ACTIVATED, CIPRemoteConstants.OnlineStatus.SQLONLINE }, false, out _MediaList);
            if (sqlError == TorvoLinReturnCode.General.Default.OK)
            {
              // A successful query with no rows still returns NOT_OK.
              if (_MediaList.Count > 0)
              {
                result = TorvoLinReturnCode.General.Default.OK;
              }
            }
          }
          else
          {
            result = TorvoLinReturnCode.General.Default.OK;
          }
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
      return result;
    }
  }
}
