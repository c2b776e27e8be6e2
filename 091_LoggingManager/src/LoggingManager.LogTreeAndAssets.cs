/*
 * Links an asset to a logsheet, creates and renames logsheet tree nodes, and queues thumbnail
 * grabs for logs. The association path first finds or inserts the LogsheetRelevantMedia row for
 * the asset's media. It then checks for an existing link and may ask the user to confirm. Next it
 * writes LogsheetAsset and LogsheetAssetMaterielID rows, and on success records media item
 * history, raises RelevantRecorderChanged and marks protected status. Tree creation builds a
 * Logging-type Logsheet one level below its parent, inserts it into m_LogHierarchy, saves it with
 * owner access and broadcasts the creation. The database helpers each open their own CIpRemoteDb
 * and close the reader and destroy the connection in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security;

using ScreenManager;
using UserManager;
using ErrorManager;
using IPClipManager;
using KeywordOperations;
using CommandQueuing;
using PlayerControler;
using XFileManager;
using RecorderControler;
using JalreDor;

using IpdConnection;
using CIpRemoteDb;
using IpdDataObject;
using RenlaNix;
using TORVOLINMessageBox;
using System.Runtime.Remoting.Messaging;
using CLog = Log.CLog;
using CAVSP;
using Settings;

namespace LoggingManager
{
  public partial class LoggingManager : IDisposable
  {
    #region AssociateAssetToLogsheet

    /// <summary>
    /// _asset primary type needs to be loaded
    /// </summary>
    public bool AssociateAssetToLogsheet(int _AssetID, bool _isProtectMedia, Media _media, Asset _asset, Control _parent, Logsheet _logsheet, bool _forcePreview, bool _APIMode)
    {
      // ok starts true and each failing step sets it false; later steps test ok, so the first
      // failure skips the remaining work, and ok is the returned result.
      bool ok = true;
      // Declared outside the try so the finally block can close the reader and destroy the
      // connection on every exit path.
      CIpRemoteDb.CIpRemoteDb m_RemoteDB = null;
      SqlDataReader m_SqlReader = null;


      try
      {
        m_RemoteDB = new CIpRemoteDb.CIpRemoteDb("AssociateAssetToLogsheet", m_LogType);

        // The loop below looks for the logsheet's existing media row for _media; if several rows
        // match, the last one wins.
        List<LogsheetRelevantMedia> recorders = _logsheet.GetRelevantMedias();
        // A fresh object whose ID is null; when no existing row matches, it stays in this state
        // and the branch below fills and inserts it.
        LogsheetRelevantMedia newRelevantMedia = new LogsheetRelevantMedia();

        bool AlreadyHavePRA = false;

        foreach (LogsheetRelevantMedia recorder in recorders)
        {
          if (recorder.MediaID.Value == _media.ID.Value)
          {
            newRelevantMedia = recorder;
          }
        }

        // Only reached for a media not yet linked to the logsheet; an existing row is reused as
        // is, keeping its preview flag and association type.
        if (newRelevantMedia.ID.IsNull)
        {
          newRelevantMedia.LogsheetID.Value = _logsheet.ID.Value;
          newRelevantMedia.MediaID.Value = _media.ID.Value;
          // Example: an empty logsheet gives the new row IsPreview true and a Default type; a
          // second media gets IsPreview false and copies the first row's family.
          newRelevantMedia.IsPreview.Value = recorders.Count == 0;
          if (recorders.Count == 0)
          {
            // With no earlier media the family is Default: Braveren when the asset's primary type
            // is TC_PRIMARY.true, otherwise External, which is why the primary type must be
            // loaded.
            if (_asset.PrimaryType.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.@true)
            {
              newRelevantMedia.AssociationType.Value = CIPRemoteConstants.AssociationType.DefaultBraveren;
            }
            else
            {
              newRelevantMedia.AssociationType.Value = CIPRemoteConstants.AssociationType.DefaultExternal;
            }
          }
          else
          {
            // A new media takes the family (Default, Other or Ghost) of the logsheet's first
            // media. The asset's primary type only picks the Braveren or External variant of that
            // family.
            if (recorders[0].AssociationType.Value == CIPRemoteConstants.AssociationType.DefaultBraveren || recorders[0].AssociationType.Value == CIPRemoteConstants.AssociationType.DefaultExternal)
            {
              if (_asset.PrimaryType.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.@true)
              {
                newRelevantMedia.AssociationType.Value = CIPRemoteConstants.AssociationType.DefaultBraveren;
              }
              else
              {
                newRelevantMedia.AssociationType.Value = CIPRemoteConstants.AssociationType.DefaultExternal;
              }
            }
            else if (recorders[0].AssociationType.Value == CIPRemoteConstants.AssociationType.OtherBraveren || recorders[0].AssociationType.Value == CIPRemoteConstants.AssociationType.OtherExternal)
            {
              if (_asset.PrimaryType.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.@true)
              {
                newRelevantMedia.AssociationType.Value = CIPRemoteConstants.AssociationType.OtherBraveren;
              }
              else
              {
                newRelevantMedia.AssociationType.Value = CIPRemoteConstants.AssociationType.OtherExternal;
              }
            }
            else if (recorders[0].AssociationType.Value == CIPRemoteConstants.AssociationType.GhostBraveren || recorders[0].AssociationType.Value == CIPRemoteConstants.AssociationType.GhostExternal)
            {
              if (_asset.PrimaryType.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.@true)
              {
                newRelevantMedia.AssociationType.Value = CIPRemoteConstants.AssociationType.GhostBraveren;
              }
              else
              {
                newRelevantMedia.AssociationType.Value = CIPRemoteConstants.AssociationType.GhostExternal;
              }
            }
          }

          // The association steps below run only when newRelevantMedia.ID is non-null, so they
          // depend on this insert leaving the new row with its ID.
          if (!newRelevantMedia.InsertInDB(true))
          {
            CLog.Log.AddError(m_LogType, "DoDropAssetInLog - Unable to Add relevant recorders");
            ok = false;
          }
        }

        // recorders was read before the insert, so forced preview is applied only when the
        // logsheet already had medias; a first media already got IsPreview true above.
        if (ok && recorders.Count > 0)
        {
          if (_forcePreview == true)
          {
            try
            {
              int nbImpacted;
              // Two statements in one batch: clear the preview flag on every row of the logsheet,
              // then set it on the rows of this media. An exception is only logged and does not
              // change ok.
              string cmd = @"
              UPDATE LogsheetRelevantMedia SET IsPreview = 0 WHERE LogsheetID = @1;
              UPDATE LogsheetRelevantMedia SET IsPreview = 1 WHERE LogsheetID = @1 AND MediaID = @2;
            ";
              m_RemoteDB.Update(out nbImpacted, cmd, _logsheet.ID.Value, _media.ID.Value);
            }
            catch (Exception ex)
            {
              CLog.Log.AddException(m_LogType, ex);
            }
          }
        }

        if (ok && !newRelevantMedia.ID.IsNull)
        {
          // Get an associated asset
          List<Asset> assets = new List<Asset>();
          // Reads the asset IDs already linked through this media row; the count is used below to
          // decide whether confirmation is needed.
          if (_asset.SelectFromDB
              (
                "SELECT AssetID as ID FROM LogsheetAsset WHERE LogsheetRelevantMediaID = @1", 
                new object[] { newRelevantMedia.ID.Value }, 
                false, 
                out assets
              ) != TorvoLinReturnCode.General.Default.OK)
          {
            CLog.Log.AddError(m_LogType, "DoDropAssetInLog - Unable to get Protected Medias");
            ok = false;
          }

            // The association, its confirmation and the insert below all run only when the linked
            // assets of this media row were read.
            if (ok)
          {
            bool IAmOverrwitingsomeOne = false;
            // The out flag receives the ProtectedMedia value of the first existing LogsheetAsset
            // row for this asset in this logsheet.
            if (AssociatedAssetExistForAsset(_AssetID, _logsheet.ID.Value, out IAmOverrwitingsomeOne))
            {
              // Cases: an existing non-protected link with a protected request is replaced
              // (deleted below); an existing protected link, or any non-protected request, fails
              // with an error.
              if (IAmOverrwitingsomeOne == false && _isProtectMedia == true)
              {
                AlreadyHavePRA = true;
              }
              else
              {
                ok = false;
                ErrorManager.CErrorManager.ErrorManager.AddError(null, "LOGGING_ERROR_CLIPASSOCIATIONFAILEDALREADYASSOCIATED", _asset.Name.Value, _logsheet.Name.Value);
              }
            }

            if (ok)
            {
              // The asset's own link is left out of the count when it is being replaced. Example:
              // 2 linked assets and a replacement give 1, so the dialog runs; 1 linked asset and a
              // replacement give 0, so it does not.
              if (assets.Count - ((AlreadyHavePRA) ? 1 : 0) > 0)
              {
                // Do a confirmation dialog box
                string Message = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_INFOMSG_CONFIRM_ADDPM");
                string Caption = JallaDex.JallaDex.RsxMgr.GetString("WARNING");
                // Confirm stays true unless the dialog is shown and answered other than Yes. The
                // dialog appears only when the user setting does not suppress it, the request is
                // protected, and the call is not in API mode.
                bool Confirm = true;

                if (!UserManager.MUserSetting.Logge_NoWarningOnAddPM)
                {
                  if (_isProtectMedia && !_APIMode)
                  {
                    TORVOLINMessageBox.MessageBoxWithCheckBox Msg = new TORVOLINMessageBox.MessageBoxWithCheckBox();
                    Confirm = (Msg.ShowDialog((IWin32Window)_parent, Caption, Message) == DialogResult.Yes);

                    // Modify Option
                    if (Msg.DoNotDisplayAgain)
                    {
                      // Ticking the checkbox stores LOGGINGCLIENT_DONOTSHOWANYMORE_ADDPM as true,
                      // whatever answer was given.
                      Setting s = UserManager.MUserSetting.GetUserSettingNoDB(CSettingInfo.SettingsID.LOGGINGCLIENT_DONOTSHOWANYMORE_ADDPM);
                      s.Value = true;
                      UserManager.MUserSetting.UpdateUserSettingInDB(s);
                    }
                  }
                }
                if (Confirm == false)
                {
                  ok = false;
                }
              }
            }

            if (ok)
            {
              try
              {
                int nbImpacted = 0;

                if (AlreadyHavePRA == true)
                {
                  // Removes every LogsheetAsset row of this asset in this logsheet. A failure is
                  // only logged, and the insert below still runs.
                  if (m_RemoteDB.Delete(out nbImpacted, "DELETE From LogsheetAsset WHERE AssetID = @1 AND LogsheetID = @2 ", _AssetID, _logsheet.ID.Value) != TorvoLinReturnCode.General.Default.OK)
                  {
                    CLog.Log.AddError(m_LogType, "Unable to delete logsheetAsset AssetID = " + _AssetID + " LogsheetID = " + _logsheet.ID.Value);
                  }
                }

                

                // Only this insert's result decides between the error messages and the success
                // branch.
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode result = m_RemoteDB.Insert(out nbImpacted, "INSERT INTO LogsheetAsset (LogsheetID,AssetID,LogsheetRelevantMediaID, ProtectedMedia)  VALUES (@1,@2,@3,@4) ",  _logsheet.ID.Value, _AssetID, newRelevantMedia.ID.Value, _isProtectMedia);
                // Copies one ClipMaterialID from the asset's AssetItem rows (TOP 1 without ORDER
                // BY). It inserts nothing when none is non-null, runs whatever the first insert
                // returned, and its result is not checked.
                m_RemoteDB.Insert(out nbImpacted, @"
              INSERT INTO LogsheetAssetMaterielID (LogsheetID, AssetID, MaterielID, ProtectedMedia)
              SELECT TOP 1 @1, @2, ClipMaterialID, @3 FROM AssetItem WHERE AssetID = @2 AND ClipMaterialID IS NOT NULL
              ", _logsheet.ID.Value, _AssetID, _isProtectMedia);

                if (result != TorvoLinReturnCode.General.Default.OK)
                {
                  if (_isProtectMedia)
                  {
                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "LOGGING_ERROR_PMADDFAILED", _asset.Name.Value, _logsheet.Name.Value, result.Description);
                  }
                  else
                  {
                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "LOGGING_ERROR_CLIPASSOCIATIONFAILEDEVENTCLIPERROR", _asset.Name.Value, _logsheet.Name.Value);
                  }
                }
                else
                {
                  // Update on add association, indifferent of associated media state
                  string cmd = "SELECT ID, Type, MetadataSource FROM MediaItem WHERE ID in (SELECT MediaItemID FROM AssetItem WHERE AssetID=@1)";
                  // The reader is kept in m_SqlReader so that the outer finally closes it if an
                  // exception stops the loop.
                  if (m_RemoteDB.Select(ref m_SqlReader, cmd, _AssetID) == TorvoLinReturnCode.General.Default.OK)
                  {
                    List<MediaItemHistory> mediaItemHistoryList = new List<MediaItemHistory>();
                    while (m_SqlReader.Read())
                    {
                      // Keeps only rows whose Type, read as a byte, is Video and whose
                      // MetadataSource, read as a byte, is present and not MATINFO. Each kept row
                      // becomes an Add history entry marked Success for user SynchroDB.
                      if (!m_SqlReader.IsDBNull(1)
                     && m_SqlReader.IsDBNull(1) != true && (Int32)m_SqlReader.GetByte(1) == (Int32)RenlaNix.CIPRemoteConstants.MediaType.Video
                     && !m_SqlReader.IsDBNull(2)
                     && m_SqlReader.IsDBNull(2) != true && (Int32)m_SqlReader.GetByte(2) != (Int32)RenlaNix.CIPRemoteConstants.MediaMetadataSource.MATINFO)
                      {
                        MediaItemHistory mediaItemHistory = new MediaItemHistory();
                        mediaItemHistory.MediaItemID.Value = m_SqlReader.GetInt32(0);
                        mediaItemHistory.Operation.Value = RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.Add;
                        mediaItemHistory.AssetItemGuid.Value = Guid.Empty;
                        mediaItemHistory.Status.Value = RenlaNix.CIPRemoteConstants.XmlUpdateOperationStatus.Success;
                        mediaItemHistory.ModifiedInRevision.Value = 0;// unknown - see Xml_MediaItem.UpdateOneMediaItem
                        mediaItemHistory.Username.Value = "SynchroDB";
                        mediaItemHistoryList.Add(mediaItemHistory);
                      }
                    }
                    // Set to null after closing so the finally block does not close it a second
                    // time.
                    m_SqlReader.Close(); m_SqlReader = null;
                    if (mediaItemHistoryList.Count > 0)
                    {
                      // All collected entries are written in one call, and the call is skipped
                      // when nothing matched.
                      MediaItemHistory.AddOperation(m_RemoteDB, mediaItemHistoryList, true);
                    }
                  }

                  // Refresh_ALL_Views
                  if (RelevantRecorderChanged != null)
                  {
                    // RelevantRecorderChanged is invoked asynchronously with the logsheet ID, so the views refresh
                    // without blocking this call.
                    StaticMatrixFunction.DoBeginInvoke(RelevantRecorderChanged, new object[] { _logsheet.ID.Value });
                  }

                  // If PM --> Status(PointA | PointB | CompletePlayable"
                  if (_isProtectMedia == true)
                  {
                    // User rights
                    if (UserManager.CanI(ASSET.PROTECT_ON_AIR, _asset.ID.Value))
                    {
                      // Context
                      bool ExcludeProtectMediaAsset = false;
                      List<AssetItem> PM = new List<AssetItem>();
                      AssetItem sp = new AssetItem();
                      // Loads every AssetItem of the asset; the return code is discarded, so a
                      // failed load leaves PM as SelectFromDB set it.
                      _ = sp.SelectFromDB<AssetItem>("SELECT * FROM AssetItem WHERE AssetID = @1", new object[] { _asset.ID.Value }, true, out PM);
                      foreach (AssetItem item in PM)
                      {
                        // On-air items get the ON_LOGGING bit ORed into ProtectedStatus, so their
                        // other bits are kept, and each is saved on its own. Any item not on air
                        // sets the flag checked below.
                        if (item.Status.Value == CIPRemoteConstants.SQLStatus.ON_AIR)
                        {
                          item.ProtectedStatus.Value = (Int16)(item.ProtectedStatus.Value | (int)CIPRemoteConstants.ClipProtectedStatus.ON_LOGGING);
                          item.SaveIntoDB(true);
                        }
                        else
                        {
                          ExcludeProtectMediaAsset = true;
                        }
                      }

                      // If any item was not on air, the asset-level protected status is set to
                      // ON_LOGGING through a short-lived CIPClipManager that is disposed right
                      // after use. With no items at all, nothing is changed.
                      if (ExcludeProtectMediaAsset == true)
                      {
                        IPClipManager.CIPClipManager cm = new IPClipManager.CIPClipManager(null, SystemInformation.ComputerName + @"\\" + Application.ProductName, "");

                        cm.SetAssetProtectedStatus(_asset.ID.Value, (short)CIPRemoteConstants.ClipProtectedStatus.ON_LOGGING);
                        cm.Dispose();
                      }
                    }

                    // Both success messages are added for a protected request even when the user
                    // lacks PROTECT_ON_AIR and no status was changed.
                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "LOGGING_ERROR_PMADDED", _asset.Name.Value, _logsheet.Name.Value, _media.Name.Value);
                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "LOGGING_ERROR_CLIPASSOCIATIONPMSUCCESS", _asset.Name.Value, _logsheet.Name.Value);
                  }
                  else
                  {
                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "LOGGING_ERROR_CLIPASSOCIATIONPCSUCCESS", _asset.Name.Value, _logsheet.Name.Value);
                  }
                }

                // Runs after the insert whether it succeeded or not, as long as no exception was
                // thrown earlier in this try.
                UpdateLogsheetNbRelevantMedia(_logsheet);
              }
              catch (Exception ex)
              {
                CLog.Log.AddException(m_LogType, ex);
              }

              // Reached whenever ok held at the confirmation stage, even if the insert returned an
              // error or the inner catch logged an exception.
              CreateAssociation(AssociationType.LOGSHEET, _logsheet.ID.Value);
              // The ID from GetOneAssetItemID is what CheckAssociatedKeyword receives.
              int AssetItemID = _asset.GetOneAssetItemID();
              CheckAssociatedKeyword(AssetItemID);
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Only exceptions reaching this outer catch set ok to false; those caught by the inner
        // catch leave it unchanged.
        CLog.Log.AddException(m_LogType, ex);
        ok = false;
      }
      finally
      {
        // Cleanup has its own try so that a failure while closing is logged rather than thrown.
        // The reader is closed before the connection is destroyed.
        try
        {
          if (m_SqlReader != null)
          {
            m_SqlReader.Close(); m_SqlReader = null;
          }
          if (m_RemoteDB != null)
          {
            m_RemoteDB.Destroy(); m_RemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          CLog.Log.AddException(m_LogType, ex);
        }
      }

      return ok;
    }

    /// <summary>
    /// Same as the four-argument overload with preview forcing off.
    /// </summary>
    public bool AssociateAssetToLogsheet(int _AssetID, bool _isProtectMedia, Logsheet _logsheet)
    {
      return AssociateAssetToLogsheet(_AssetID, _isProtectMedia, _logsheet, false);
    }

    /// <summary>
    /// Loads the asset and its media, then runs the full association with no parent window and API
    /// mode off. CreateAssociation is called here whatever ok is.
    /// </summary>
    public bool AssociateAssetToLogsheet(int _AssetID, bool _isProtectMedia, Logsheet _logsheet, bool _forcePreview)
    {
      bool ok = false;

      try
      {
        Asset asset = new Asset();
        Media media = new Media();

        // When loading fails, the short-circuit below skips the association, and false is
        // returned.
        ok = LoadAssetData(_AssetID, out media, out asset);
        ok = ok && AssociateAssetToLogsheet(_AssetID, _isProtectMedia, media, asset, null, _logsheet, _forcePreview, false);
        CreateAssociation(AssociationType.LOGSHEET, _logsheet.ID.Value);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
      return ok;
    }
    /// <summary>
    /// Returns true when at least one LogsheetAsset row for the asset and logsheet joins to a
    /// relevant media row, and sets the out flag from the first row read. A failed select or an
    /// exception returns false with the flag false, so the caller treats the asset as not yet
    /// linked.
    /// </summary>
    private bool AssociatedAssetExistForAsset(int _AssetID, int _LogSheetID, out bool _IsProtectMedia)
    {
      bool Exist = false;
      _IsProtectMedia = false;
      CIpRemoteDb.CIpRemoteDb m_RemoteDB = null;
      SqlDataReader m_SqlReader = null;

      try
      {
        m_RemoteDB = new CIpRemoteDb.CIpRemoteDb("AssociatedAssetExistForAsset", m_LogType);
        string sql2 = @"SELECT LogsheetAsset.AssetID, LogsheetAsset.ProtectedMedia FROM LogsheetAsset " +
                          " JOIN LogsheetRelevantMedia ON LogsheetAsset.LogsheetRelevantMediaID = LogsheetRelevantMedia.ID " +
                          "  WHERE LogsheetAsset.AssetID = @1 AND " +
                          " LogsheetAsset.LogsheetID = @2";
        if (m_RemoteDB.Select(ref m_SqlReader, sql2, _AssetID, _LogSheetID) != TorvoLinReturnCode.General.Default.OK)
        {
          CLog.Log.AddError(m_LogType, "AssociatedAssetExistForAsset - Select failed ");
        }
        else
        {
          if (m_SqlReader.Read())
          {
            Exist = true;
            _IsProtectMedia = m_SqlReader.GetBoolean(1);
          }
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (m_SqlReader != null)
          {
            m_SqlReader.Close(); m_SqlReader = null;
          }
          if (m_RemoteDB != null)
          {
            m_RemoteDB.Destroy(); m_RemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          CLog.Log.AddException(m_LogType, ex);
        }
      }

      return Exist;
    }

    #endregion AssociateAssetToLogsheet

    /// <summary>
    ///  Lorsqu'un eirge fait un asset alors c'est le premier de la liste 
    /// </summary>
    public Int32 GetAssociatedAsset(int _logId)
    {
      // Returns the first non-null AssetID among LogAsset rows of the log whose ProtectedMediaID
      // is null. It returns -1 when there is no such row, the select fails, or an exception is
      // thrown.
      CIpRemoteDb.CIpRemoteDb remote = null;
      SqlDataReader sql = null;
      try
      {
        remote = new CIpRemoteDb.CIpRemoteDb("GetAssociatedAssetItem", m_LogType);
        string cmd = "Select AssetID from LogAsset where LogID = @1 and ProtectedMediaID is null";
        if (remote.Select(ref sql, cmd, _logId) == TorvoLinReturnCode.General.Default.OK && sql != null)
        {
          while (sql.Read())
          {
            if (!sql.IsDBNull(0))
            {
              // Returning from inside the loop still runs the finally block, so the reader and
              // connection are released.
              return sql.GetInt32(0);
            }
          }
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
        return -1;
      }
      finally
      {
        try
        {
          if (sql != null)
          {
            sql.Close(); sql = null;
          }
          if (remote != null)
          {
            remote.Destroy(); remote = null;
          }
        }
        catch (Exception ex)
        {
          CLog.Log.AddException(m_LogType, ex);
        }
      }
      return -1;
    }

    /// <summary>
    /// Rename the specified logTree
    /// No access control
    /// </summary>
    private bool RenameLogTree(Logsheet _logsheet, string _newName)
    {
      // The new name is set on the object before saving, so it stays in memory even when the save
      // fails. On success the logsheet is reloaded and the update is broadcast.
      bool ok = false;

      try
      {
        _logsheet.Name.Value = _newName;

        ok = _logsheet.SaveIntoDB(false);
        if (ok)
        {
          // Reloading before the broadcast makes the sent object carry the values stored in the
          // database.
          _ = _logsheet.LoadFromDB(false);
          m_IPDConnection.pAVSP.IpClientLoggingNotify.BroadCasteventUpdated(_logsheet.ID.Value, _logsheet);
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }

      return ok;
    }

    /// <summary>
    /// A parent ID of zero or less leaves Parent.ID null and creates a root node. A positive ID
    /// must load, otherwise no dialog is shown and 0 is returned. The result is the new node's ID
    /// or 0.
    /// </summary>
    public int DoCreateLogTree(int _ParentID, Control _parent)
    {
      int status = 0;

      try
      {

        Logsheet Parent = new Logsheet();
        if (_ParentID > 0)
        {
          Parent.ID.Value = _ParentID;
        }
        // The short-circuit skips loading for a root.
        if (Parent.ID.IsNull == true || Parent.LoadFromDB(false) == true)
        {
          frmInputData m_InputName = new frmInputData(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_LOGTREENAME"), JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_LOGTREENAME_TITLE"), JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DEFAULTLOGTREE"), true, 24);
          ScreenManager.ScreenManager.SetFormLocation(m_InputName, _parent);
          DialogResult result = m_InputName.ShowDialog(_parent);
          if (result == DialogResult.OK)
          {
            status = CreateLogTree(Parent, m_InputName.Output);

            // CreateLogTree returns 0 when the parent is rejected or an exception is caught, so
            // that case reports an error here.
            if (status <= 0)
            {
              CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTCREATELOGTREE");
            }
          }
          // The form is disposed after either answer, but not when an exception was thrown before
          // this line.
          m_InputName.Dispose();
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }

      return status;
    }

    /// <summary>
    /// Create a New Event Tree
    /// </summary>
    /// <param name="_parentLogsheet">a null value if this is the root</param>
    public int CreateLogTree(Logsheet _parentLogsheet, string _name)
    {
      return CreateLogTree(_parentLogsheet, _name, false);
    }
    /// <summary>
    /// Creates a node only under no parent, a parent without ID, or a Logging-type parent;
    /// otherwise it returns 0. A null _name makes Trim throw, which is logged, and 0 is returned.
    /// </summary>
    public int CreateLogTree(Logsheet _parentLogsheet, string _name, bool _insertInMemory)
    {
      int id = 0;

      try
      {
        if (_parentLogsheet == null || _parentLogsheet.ID.IsNull || _parentLogsheet.Type.Value == CIPRemoteConstants.EventType.Logging)
        {
          _name = _name.Trim();
          Logsheet newEvent = new Logsheet();

          newEvent.Type.Value = CIPRemoteConstants.EventType.Logging;
          newEvent.Name.Value = _name;
          newEvent.Date.Value = DateTime.Now;
          newEvent.Description.Value = "Default";
          newEvent.Offset.Value = 0;
          // Example: a parent at level 2 gives level 3, and a null parent gives level 0.
          newEvent.Level.Value = (byte)((_parentLogsheet == null) ? 0 : _parentLogsheet.Level.Value + 1);

          if (_parentLogsheet != null && !_parentLogsheet.ID.IsNull)
          {
            newEvent.NParentID.Value = _parentLogsheet.ID.Value;
          }

          // A save error is only logged; the returned ID is still read from newEvent afterwards.
          string saveError = SaveLogTree(ref newEvent, _name, _insertInMemory);
          if (saveError != string.Empty)
          {
            CLog.Log.AddError(m_LogType, "frmSelectEventParent, CreateNewLogTreeItem : Logical error : " + saveError);
          }
          id = (int)newEvent.ID;
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }

      return id;
    }
    /// <summary>
    /// Applies the same parent rules as the int overload. It returns OK, a code built from the save
    /// error text, or NOT_OK when the parent is rejected or an exception is caught. _Result is set
    /// only when a node was built.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreateLogTree(ref Guid _Result, Logsheet _parentLogsheet, string _name, bool _insertInMemory)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode id = TorvoLinReturnCode.General.Default.NOT_OK;

      try
      {
        if (_parentLogsheet == null || _parentLogsheet.ID.IsNull || _parentLogsheet.Type.Value == CIPRemoteConstants.EventType.Logging)
        {
          _name = _name.Trim();
          Logsheet newEvent = new Logsheet();

          newEvent.Type.Value = CIPRemoteConstants.EventType.Logging;
          newEvent.Name.Value = _name;
          newEvent.Date.Value = DateTime.Now;
          newEvent.Description.Value = "Default";
          newEvent.Offset.Value = 0;
          newEvent.Level.Value = (byte)((_parentLogsheet == null) ? 0 : _parentLogsheet.Level.Value + 1);

          if (_parentLogsheet != null && !_parentLogsheet.ID.IsNull)
          {
            newEvent.NParentID.Value = _parentLogsheet.ID.Value;
          }

          string saveError = SaveLogTree(ref newEvent, _name, false);
          if (saveError != string.Empty)
          {
            id = new TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode(saveError);
          }
          else
          {
            id = TorvoLinReturnCode.General.Default.OK;
          }
          _Result = newEvent.Guid.Value;
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }

      return id;
    }

    /// <summary>
    /// Returns an empty string on success or an error message. The hierarchy insert comes first,
    /// and the in-memory insert is done only when that insert succeeds and was requested.
    /// </summary>
    private string SaveLogTree(ref Logsheet _Logsheet, string _Name, bool _InsertInMemory)
    {
      string strError = string.Empty;
      try
      {
        if (m_LogHierarchy.Insert(_Logsheet, _Logsheet.NParentID.Value))
        {
          if (_InsertInMemory)
          {
            m_LogHierarchy.InsertInMemory(_Logsheet, _Logsheet.NParentID.Value);
          }
        }

        // Save to DB, update access
        if (!_Logsheet.SaveIntoDBEx(true, UserManager.UserID))
          strError = "Error to insert the Event (value=" + _Name + ") in the database";
        else
        {
          int nbImpacted = -1;
          CIpRemoteDb.CIpRemoteDb remoteDB = null;
          try
          {
            // An owner access row is added only for a positive UserID and only after the DB save
            // succeeded; its insert result is ignored.
            if (UserManager.UserID > 0)
            {
              remoteDB = new CIpRemoteDb.CIpRemoteDb("Create Log Tree", m_LogType);
              _ = remoteDB.Insert(out nbImpacted, "INSERT INTO LogsheetAccess(LogsheetID,UserID,IsProprio) VALUES(@1,@2,@3)",
                  _Logsheet.ID.Value, UserManager.UserID, true);
            }
          }
          catch (Exception ex)
          {
            CLog.Log.AddException(m_LogType, ex);
          }
          finally
          {
            try
            {
              if (remoteDB != null)
              {
                remoteDB.Destroy(); remoteDB = null;
              }
            }
            catch (Exception ex)
            {
              CLog.Log.AddException(m_LogType, ex);
            }
          }
        }


        // The creation is broadcast whether or not the database save succeeded.
        m_IPDConnection.pAVSP.IpClientLoggingNotify.BroadCasteventCreated(_Logsheet.ID.Value, _Logsheet.NParentID.Value, _Logsheet);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }

      return strError;
    }

    /// <summary>
    /// Returns at once; the grab runs later on the global command queue, and the delegate holds the
    /// same list object, so the list's content when the command runs is what gets processed.
    /// </summary>
    public void DoGrabThumbnail(List<int> _Ids, int _MediaID)
    {
      try
      {
        // Queue
        CommandQueue.GlobalInstance.Enqueue(new Command("GrabThumbnail", m_LogType, delegate () { GrabThumbnail(_Ids, _MediaID); }, null));
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }
    /// <summary>
    /// Each log ID is loaded and paired with its first protected asset item. Logs without one are
    /// logged and skipped, and all pairs then go to one CreateThumbnailForLogs call.
    /// </summary>
    public void GrabThumbnail(List<int> _Ids)
    {
      try
      {
        Dictionary<IpdDataObject.Log, AssetItem> DictionariesToProcess = new Dictionary<IpdDataObject.Log, AssetItem>();

        foreach (int id in _Ids)
        {
          IpdDataObject.Log L = new IpdDataObject.Log();
          L.ID.Value = id;
          _ = L.LoadFromDB(false);

          List<AssetItem> kss = GetAllLogProtectedAssetItem(id, false);
          if (kss != null && kss.Count > 0)
          {
            DictionariesToProcess.Add(L, kss[0]);
          }
          else
          {
            CLog.Log.AddError(m_LogType, "No valid ProtectMedia for Log " + L.ID.Value);
          }
        }

        XFileManager.CXFileManager.XFileManager.CreateThumbnailForLogs(DictionariesToProcess, false);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }
    /// <summary>
    /// Forwards to the three-argument overload with true as the last argument.
    /// </summary>
    public void GrabThumbnail(List<int> _Ids, int _MediaID)
    {
      GrabThumbnail(_Ids, _MediaID, true);
    }
  }
}
