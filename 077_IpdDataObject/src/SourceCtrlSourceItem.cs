/*
 * Data object for a source of type SourceCtrlSource, extending SourceItem with growing-asset,
 * recorder status, gang and list fields, each exposed read-only and tagged with FieldDBName. Clone
 * builds on the base clone, replacing several field objects and copying values across. LoadFromDB
 * runs the base load first. Only when that succeeds for a SourceCtrlSource item does it query the
 * latest recording's video format and call SetDefaultName, which builds a display name from the
 * matching LSM storage row. GetCorrespondingMediaID and GetCorrespondingMediaItemID each open
 * their own CIpRemoteDb connection, return -1 when nothing fits, and destroy the connection in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RenlaNix;

using RecorderControler;
using IpdDataObject.Classes;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
  [Serializable]
  public class SourceCtrlSourceItem : SourceItem
  {
    #region /* static property */
    /// <summary>
    /// Static per class: every SourceCtrlSourceItem instance shares these binding tables, which
    /// stay null until assigned.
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
    /// The table name is likewise static and shared by all instances.
    /// </summary>
    private static string s_TableName = "";
    public override string TableName
    {
      get { return s_TableName; }
      set { s_TableName = value; }
    }
    #region ** Property **
    [FieldDBName(false, "AssetItemIDGrowing", false, false, true, false, true)]
    public DataPrimitif<int> AssetItemIDGrowing { get { return m_AssetItemIDGrowing; } }
    protected DataPrimitif<int> m_AssetItemIDGrowing = new DataPrimitif<int>();

    [FieldDBName(false, "AssetIDGrowing", false, false, true, false, true)]
    public DataPrimitif<int> AssetIDGrowing { get { return m_AssetIDGrowing; } }
    protected DataPrimitif<int> m_AssetIDGrowing = new DataPrimitif<int>();

    [FieldDBName(false, "AssetItemIDNotOnDisk", false, false, true, false, true)]
    public List<int> AssetItemIDNotOnDisk { get { return m_AssetItemIDNotOnDisk; } }
    /// <summary>
    /// The getter hands out the list object itself, so callers fill or change it in place rather
    /// than through a setter.
    /// </summary>
    private List<int> m_AssetItemIDNotOnDisk = new List<int>();

    [FieldDBName(false, "GrowingAssetName", false, false, true, false, true)]
    public DataPrimitif<string> GrowingAssetName { get { return m_GrowingAssetName; } }
    protected DataPrimitif<string> m_GrowingAssetName = new DataPrimitif<string>();

    [FieldDBName(false, "GrowingAssetGroupGuid", false, false, true, false, true)]
    public DataPrimitif<string> GrowingAssetGroupGuid { get { return m_GrowingAssetGroupGuid; } }
    protected DataPrimitif<string> m_GrowingAssetGroupGuid = new DataPrimitif<string>();

    [FieldDBName(false, "CorrespondingSourceID", false, false, true, false, true)]
    public DataPrimitif<int> CorrespondingSourceID { get { return m_CorrespondingSourceID; } }
    protected DataPrimitif<int> m_CorrespondingSourceID = new DataPrimitif<int>();

    [FieldDBName(false, "Cdm2EncStatus", false, false, true, false, true)]
    public DataEnum<Cdm2EncStatus, byte> Cdm2EncStatus { get { return m_Cdm2EncStatus; } }
    protected DataEnum<Cdm2EncStatus, byte> m_Cdm2EncStatus = new DataEnum<Cdm2EncStatus, byte>();

    [FieldDBName(false, "Cdm2SrvStatus", false, false, true, false, true)]
    public DataEnum<Cdm2SrvStatus, byte> Cdm2SrvStatus { get { return m_Cdm2SrvStatus; } }
    protected DataEnum<Cdm2SrvStatus, byte> m_Cdm2SrvStatus = new DataEnum<Cdm2SrvStatus, byte>();

    /// <summary>
    /// This field and DefaultName, CanControl, CanIngest, HasControl and LockType use a different
    /// FieldDBName argument pattern from the others: true in the fourth position and false in the
    /// fifth.
    /// </summary>
    [FieldDBName(false, "OCRecStatus", false, true, false, false, true)]
    public DataPrimitif<CydaRiaRecStatus> OCRecStatus { get { return m_OCRecStatus; } }
    protected DataPrimitif<CydaRiaRecStatus> m_OCRecStatus = new DataPrimitif<CydaRiaRecStatus>();

    /// <summary>
    /// Has no public property or FieldDBName attribute; in this class it is only read and written
    /// by Clone.
    /// </summary>
    protected DataEnum<StateRecorder, byte> m_StateRecorder = new DataEnum<StateRecorder, byte>();

    [FieldDBName(false, "StreamStatus", false, false, true, false, true)]
    public DataEnum<CIPRemoteConstants.XFileBackupStatus, byte> StreamStatus { get { return m_StreamStatus; } }
    protected DataEnum<CIPRemoteConstants.XFileBackupStatus, byte> m_StreamStatus = 
      new DataEnum<CIPRemoteConstants.XFileBackupStatus, byte>();

    [FieldDBName(false, "VideoFormat", false, false, true, false, true)]
    public DataEnum<CIPRemoteConstants.LSM_Video, byte> VideoFormat { get { return m_VideoFormat; } }
    protected DataEnum<CIPRemoteConstants.LSM_Video, byte> m_VideoFormat = new DataEnum<CIPRemoteConstants.LSM_Video, byte>();

    [FieldDBName(false, "DefaultName", false, true, false, false, true)]
    public DataPrimitif<string> DefaultName { get { return m_DefaultName; } }
    protected DataPrimitif<string> m_DefaultName = new DataPrimitif<string>();

    [FieldDBName(false, "CanControl", false, true, false, false, true)]
    public DataPrimitif<bool> CanControl { get { return m_CanControl; } }
    protected DataPrimitif<bool> m_CanControl = new DataPrimitif<bool>();

    [FieldDBName(false, "CanIngest", false, true, false, false, true)]
    public DataPrimitif<bool> CanIngest { get { return m_CanIngest; } }
    protected DataPrimitif<bool> m_CanIngest = new DataPrimitif<bool>();

    [FieldDBName(false, "IsGanged", false, false, true, false, true)]
    public DataPrimitif<bool> IsGanged { get { return m_IsGanged; } }
    protected DataPrimitif<bool> m_IsGanged = new DataPrimitif<bool>();

    [FieldDBName(false, "MSListIDList", false, false, true, false, true)]
    public List<int> MSListIDList { get { return m_MSListIDList; } }
    private List<int> m_MSListIDList = new List<int>();

    [FieldDBName(false, "MSListPosList", false, false, true, false, true)]
    public List<byte> MSListPosList { get { return m_MSListPosList; } }
    private List<byte> m_MSListPosList = new List<byte>();

    [FieldDBName(false, "GangGuidList", false, false, true, false, true)]
    public List<Guid> GangGuidList { get { return m_GangGuidList; } }
    private List<Guid> m_GangGuidList = new List<Guid>();

    [FieldDBName(false, "SourceMSListID", false, false, true, false, true)]
    public DataPrimitif<int> SourceMSListID { get { return m_SourceMSListID; } }
    protected DataPrimitif<int> m_SourceMSListID = new DataPrimitif<int>();

    [FieldDBName(false, "CurrentMediaItemID", false, false, true, false, true)]
    public DataPrimitif<int> CurrentMediaItemID { get { return m_CurrentMediaItemID; } }
    protected DataPrimitif<int> m_CurrentMediaItemID = new DataPrimitif<int>();

    [FieldDBName(false, "TargetID", false, false, true, false, true)]
    public DataPrimitif<int> TargetID { get { return m_TargetID; } }
    protected DataPrimitif<int> m_TargetID = new DataPrimitif<int>();

    [FieldDBName(false, "NearlineID", false, false, true, false, true)]
    public DataPrimitif<int> NearlineID { get { return m_NearlineID; } }
    protected DataPrimitif<int> m_NearlineID = new DataPrimitif<int>();

    [FieldDBName(false, "AssetItemIDGrowingInError", false, false, true, false, true)]
    public DataPrimitif<int> AssetItemIDGrowingInError { get { return m_AssetItemIDGrowingInError; } }
    protected DataPrimitif<int> m_AssetItemIDGrowingInError = new DataPrimitif<int>();

    [FieldDBName(false, "GrowingAssetNameInError", false, false, true, false, true)]
    public DataPrimitif<string> GrowingAssetNameInError { get { return m_GrowingAssetNameInError; } }
    protected DataPrimitif<string> m_GrowingAssetNameInError = new DataPrimitif<string>();

    [FieldDBName(false, "HasControl", false, true, false, false, true)]
    public DataPrimitif<bool> HasControl { get { return m_HasControl; } }
    protected DataPrimitif<bool> m_HasControl = new DataPrimitif<bool>();

    [FieldDBName(false, "HasControl", false, true, false, false, true)]
    public DataEnum<CIPRemoteConstants.SourceControlerLockType, byte> LockType { get { return m_LockType; } }
    protected DataEnum<CIPRemoteConstants.SourceControlerLockType, byte> m_LockType =
        new DataEnum<CIPRemoteConstants.SourceControlerLockType, byte>();

    [FieldDBName(false, "AssetItemVideoBitRate", false, false, true, false, true)]
    public DataPrimitif<int> AssetItemVideoBitRate { get { return m_AssetItemVideoBitRate; } }
    protected DataPrimitif<int> m_AssetItemVideoBitRate = new DataPrimitif<int>();


    #endregion

    /// <summary>
    /// Passes this type name to the base constructor; every field object is already created by the
    /// initializers above.
    /// </summary>
    public SourceCtrlSourceItem()
      : base("SourceCtrlSourceItem", 0, 0)
    {
    }

    public override object Clone()
    {
      SourceCtrlSourceItem source = null;

      try
      {

        // Starts from the base clone, then gives the copy new objects for these fields so that the
        // values copied below are held in objects of its own.
        source = (SourceCtrlSourceItem)base.Clone();
        source.m_AssetItemIDGrowing.Value = m_AssetItemIDGrowing.Value;
        source.m_AssetIDGrowing = new DataPrimitif<int>();
        // A new empty list, so the AddRange further down fills only the copy.
        source.m_AssetItemIDNotOnDisk = new List<int>();
        source.m_GrowingAssetName = new DataPrimitif<string>();
        source.m_GrowingAssetGroupGuid = new DataPrimitif<string>();
        source.m_CorrespondingSourceID = new DataPrimitif<int>();
        source.m_Cdm2EncStatus = new DataEnum<Cdm2EncStatus, byte>();
        source.m_Cdm2SrvStatus = new DataEnum<Cdm2SrvStatus, byte>();
        source.m_StateRecorder = new DataEnum<StateRecorder, byte>();
        source.m_StreamStatus = new DataEnum<CIPRemoteConstants.XFileBackupStatus, byte>();
        source.m_DefaultName = new DataPrimitif<string>();

        // MinLBT Copy
        source.m_AssetItemIDGrowing.Value = m_AssetItemIDGrowing.Value;
        source.m_AssetIDGrowing.Value = m_AssetIDGrowing.Value;
        // Values copied into the new objects above are what the copy ends up holding.
        source.m_AssetItemIDNotOnDisk.AddRange(m_AssetItemIDNotOnDisk);
        source.m_GrowingAssetName.Value = m_GrowingAssetName.Value;
        source.m_GrowingAssetGroupGuid.Value = m_GrowingAssetGroupGuid.Value;
        source.m_CorrespondingSourceID.Value = m_CorrespondingSourceID.Value;
        source.m_Cdm2EncStatus.Value = m_Cdm2EncStatus.Value; ;
        source.m_Cdm2SrvStatus.Value = m_Cdm2SrvStatus.Value;
        source.m_StateRecorder.Value = m_StateRecorder.Value;
        source.m_StreamStatus.Value = m_StreamStatus.Value;
        source.m_VideoFormat.Value = m_VideoFormat.Value;
        source.m_DefaultName.Value = m_DefaultName.Value;
        source.m_CanControl.Value = m_CanControl.Value;
        source.m_CanIngest.Value = m_CanIngest.Value;
        source.m_IsGanged.Value = m_IsGanged.Value;
        source.m_MSListIDList.AddRange(m_MSListIDList);
        source.m_MSListPosList.AddRange(m_MSListPosList);
        // Each Guid is rebuilt from its 16 bytes into a fresh list, giving equal values while
        // adding or removing gangs on the copy leaves the original's list alone.
        source.m_GangGuidList = new List<Guid>();
        foreach (Guid element in m_GangGuidList)
          source.m_GangGuidList.Add(new Guid(element.ToByteArray()));
        source.m_SourceMSListID.Value = m_SourceMSListID.Value;
        source.m_CurrentMediaItemID.Value = m_CurrentMediaItemID.Value;
        source.m_TargetID.Value = m_TargetID.Value;
        source.m_NearlineID.Value = m_NearlineID.Value;
        source.m_AssetItemIDGrowingInError.Value = m_AssetItemIDGrowingInError.Value;
        source.m_GrowingAssetNameInError.Value = m_GrowingAssetNameInError.Value;
        source.m_HasControl.Value = m_HasControl.Value;
        source.m_LockType.Value = m_LockType.Value;
        source.m_AssetItemVideoBitRate.Value = m_AssetItemVideoBitRate.Value;
      }
      catch (Exception ex)
      {
        global::Log.CLog.Log.AddException(m_LogType, ex);
        // Any failure yields null rather than a half-filled copy.
        source = null;
      }

      return source;
    }

    public override bool LoadFromDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _SetWasChanged)
    {
      bool result = false;
      object scalar = null;
      String sqlRq = "";

      try
      {
        // Everything after this depends on the base load. If it fails, or the item is another
        // source type, neither VideoFormat nor DefaultName is touched. The method's result is
        // always the base result alone.
        result = base.LoadFromDB(_IpRemoteDb, _SetWasChanged);
        if (result && this.Type.Value == CIPRemoteConstants.SourceItemType.SourceCtrlSource)
        {
          // Picks the newest (highest ID) online IpRemoteRecording asset item with LsmID 0 whose
          // media item belongs to this source and is online; @2 is used for both online checks.
          sqlRq = "SELECT TOP 1 VideoFormat FROM AssetItem WHERE MediaItemID IN(" +
                     "SELECT ID FROM MediaItem WHERE SourceItemID=@1 AND Online=@2) " +
                     "AND Online=@2 AND LsmID=@3 AND Type=@4 order by ID Desc";
          // The four values are given in the order of the placeholders @1 to @4.
          if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)_IpRemoteDb.Scalar(ref scalar, sqlRq,
                                                     new object[] { this.ID.Value, CIPRemoteConstants.SourceItemState.ONLINE, 0, CIPRemoteConstants.AssetItemType.IpRemoteRecording })
          == TorvoLinReturnCode.General.Default.OK)
          {
            // Only a boxed byte is accepted; null, DBNull or a value of another numeric type
            // leaves VideoFormat as it was.
            if ((scalar != null) && (scalar != DBNull.Value) && (scalar is byte))
            {
              // Only the low three bits are kept: a stored 0x0D (13) gives 13 & 0x07 = 5.
              this.VideoFormat.Value = (CIPRemoteConstants.LSM_Video)((byte)scalar & 0x07);
            }
          }

          // Runs even if the format query failed or found nothing, as long as the base load
          // succeeded.
          SetDefaultName();
        }
      }
      catch (Exception ex)
      {
        global::Log.CLog.Log.AddException(m_LogType, ex);
      }

      return result;
    }

    /// <summary>
    /// Set default name using LSM or recorder name
    /// </summary>
    public void SetDefaultName()
    {
      CIpRemoteDb.CIpRemoteDb ipRemote = null;
      System.Data.SqlClient.SqlDataReader localDataReader = null;

      try
      {
        // Opens a connection of its own instead of taking one as a parameter, so it can be called
        // outside LoadFromDB; finally destroys it.
        ipRemote = new CIpRemoteDb.CIpRemoteDb("SetDefaultName", m_LogType);

        // get Storage Name
        String sqlRq = "SELECT Name, NumUser FROM Storage WHERE Type = @1 AND State != @2 ";
        sqlRq += " AND SerialNumber = @3 ";

        // The name is built only when a non-offline LSM storage with this source's serial number
        // is found and its NumUser column is not null. Only the first row is read. Otherwise
        // DefaultName keeps its previous value.
        if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)ipRemote.Select(ref localDataReader, sqlRq,
                              new object[]{
                                CIPRemoteConstants.StorageType.LSM,
                                CIPRemoteConstants.StorageState.OFFLINE,
                                this.LsmSerialNum.Value})
        == TorvoLinReturnCode.General.Default.OK && localDataReader.Read() && !localDataReader.IsDBNull(1))
        {
          // Builds NumUser, storage name and recorder number: NumUser 3, storage name ' LSM A '
          // and Num 2 give 03_LSM A_REC2. NumUser is read as a byte, so it runs 0 to 255, and
          // values of 10 or more get no leading zero. A column of another type makes GetByte
          // throw; that is logged with DefaultName left empty.
          DefaultName.Value = "";
          if (localDataReader.GetByte(1) < 10)
            DefaultName.Value = "0";
          DefaultName.Value += localDataReader.GetByte(1) + "_";

          // A null storage name falls back to the LSM serial number.
          if (localDataReader.IsDBNull(0))
            DefaultName.Value += this.LsmSerialNum.Value;
          else
            DefaultName.Value += localDataReader.GetString(0).Trim();

          DefaultName.Value += "_REC" + this.Num.Value;
        }
      }
      catch (Exception ex)
      {
        global::Log.CLog.Log.AddException(m_LogType, ex);
      }
      finally
      {
        // Cleanup errors are logged here instead of escaping the finally block.
        try
        {
          if(localDataReader != null)
          {
            localDataReader.Close();
            localDataReader = null;
          }

          if (ipRemote != null)
          {
            ipRemote.Destroy();
            ipRemote = null;
          }
        }
        catch (Exception ex)
        {
          global::Log.CLog.Log.AddException(m_LogType, ex);
        }
      }
    }

    /// <summary>
    /// Using the DataBase try to find MediaID
    /// </summary>
    /// <returns>MediaID or -1</returns>
    public int GetCorrespondingMediaID()
    {
      CIpRemoteDb.CIpRemoteDb ipRemote = null;
      System.Data.SqlClient.SqlDataReader localDataReader = null;
      int mediaID = -1;
      object scalar = null;
      string sqlRq = "";

      try
      {
        // With a null ID the database is not contacted and -1 is returned.
        if (!this.ID.IsNull)
        {
          ipRemote = new CIpRemoteDb.CIpRemoteDb("GetCorrespondingMediaID", m_LogType);

          // Finds the MediaID of an online simple media item of this source that has an online
          // IpRemoteRecording asset item with LsmID 0.
          sqlRq = "SELECT MediaID FROM MediaItem WHERE SourceItemID=@4 AND " +
                  "Online=@1 AND Type=@2 AND EXISTS(SELECT 0 FROM AssetItem WHERE LsmID=0 AND Type=@3 AND Online=@1 AND MediaItemID=MediaItem.ID)";

          // Values are listed in placeholder order @1 to @4, which is why the ID comes last here
          // while the other queries put it first.
          if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)ipRemote.Scalar(ref scalar, sqlRq,
                                                                            new object[]{
                                                                            CIPRemoteConstants.SourceItemState.ONLINE,
                                                                            CIPRemoteConstants.MediaItemType.Simple,
                                                                            CIPRemoteConstants.AssetItemType.IpRemoteRecording,
                      this.ID.Value})
          == TorvoLinReturnCode.General.Default.OK // succces the request
          && scalar != null && scalar != DBNull.Value && scalar is int)
          {
            // Only a boxed int counts; null, DBNull or another type leaves -1.
            mediaID = (int)scalar;
          }
        }
      }
      catch (Exception ex)
      {
        global::Log.CLog.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (localDataReader != null)
          {
            localDataReader.Close();
            localDataReader = null;
          }

          if (ipRemote != null)
          {
            ipRemote.Destroy();
            ipRemote = null;
          }
        }
        catch (Exception ex)
        {
          global::Log.CLog.Log.AddException(m_LogType, ex);
        }
      }

      return mediaID;
    }

    /// <summary>
    /// Using the DataBase try to find MediaItem
    /// </summary>
    /// <returns>MediaItemID or -1</returns>
    public int GetCorrespondingMediaItemID()
    {
      CIpRemoteDb.CIpRemoteDb ipRemote = null;
      System.Data.SqlClient.SqlDataReader localDataReader = null;
      int mediaID = -1;

      object scalar = null;
      string sqlRq = "";

      bool foundOnline = false;

      try
      {
        if (!this.ID.IsNull)
        {
          ipRemote = new CIpRemoteDb.CIpRemoteDb("GetCorrespondingMediaID", m_LogType);

          // First choice: the newest online media item of this source.
          sqlRq = "SELECT Top 1 ID FROM MediaItem WHERE SourceItemID=@1 AND " +
                  "Online=@2 order by id desc";

          if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)ipRemote.Scalar(ref scalar, sqlRq,
                                            new object[]{this.ID.Value,
                                            CIPRemoteConstants.SourceItemState.ONLINE})
          == TorvoLinReturnCode.General.Default.OK // succces the request
          && scalar != null && scalar != DBNull.Value && scalar is int)
          {
            mediaID = (int)scalar;
            foundOnline = true;
          }

          // Fallback: the newest media item of this source in any state. Example: with item 10
          // online and item 12 offline, the first query gives 10. With none online, this query
          // gives 12. With no items at all, the result is -1.
          if (!foundOnline)
          {
            sqlRq = "SELECT Top 1 ID FROM MediaItem WHERE SourceItemID=@1 " +
                    "order by id desc";

            // Reuses scalar from the first query, which this call overwrites; only a boxed int
            // result updates mediaID.
            if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)ipRemote.Scalar(ref scalar, sqlRq,
                                              new object[]{this.ID.Value})
            == TorvoLinReturnCode.General.Default.OK // succces the request
            && scalar != null && scalar != DBNull.Value && scalar is int)
            {
              mediaID = (int)scalar;
            }
          }
        }
      }
      catch (Exception ex)
      {
        global::Log.CLog.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (localDataReader != null)
          {
            localDataReader.Close();
            localDataReader = null;
          }

          if (ipRemote != null)
          {
            ipRemote.Destroy();
            ipRemote = null;
          }
        }
        catch (Exception ex)
        {
          global::Log.CLog.Log.AddException(m_LogType, ex);
        }
      }

      return mediaID;
    }
  }
}
