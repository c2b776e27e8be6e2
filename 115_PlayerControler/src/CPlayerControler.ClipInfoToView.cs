/*
 * Gathers database details about the clip the player has loaded and hands them to the channel
 * view. It also builds drag-and-drop payloads that describe that clip, or a set of clip IDs, for
 * the playlist control. SendClipIPInfoToView runs a chain of queries on one CIpRemoteDb connection
 * and fills a new m_clipIPInfos. It then passes that object to m_ChannelView.ClipIPInfoChanged
 * through StaticMatrixFunction.DoBeginInvoke. Event_IpClientUserNotify reruns that refresh when a
 * storage-list or job notification names the current user. GetLinkedClips queries related clips
 * and resolves their source names, and each database method creates its own connection and
 * destroys it in a finally block.
 */
using TorvoLinErrorCode = TorvoLinReturnCode.General.Default;
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using MonitoringManager;
using MMEPlayerWrapper;
using IpdDataObject;
using Log;
using CIpRemoteDb;
using TorvoLinReturnCode;
using RenlaNix;
using System.Windows.Forms;
using UserManager;
using ErrorManager;
using ShuttlePro;
using PlaylistControler;
using PriorityManager;
using System.Data.SqlClient;
using DragDropManager;



namespace PlayerControler
{
    public partial class CPlayerControler : IMonitorable
    {
        /// <summary>
        /// Takes the full query path only when notifications are on, the player is ready and the
        /// current item is not a train. Otherwise it sends a minimal info object holding only
        /// keywords, the ID and the train flag. Every exception is logged and never rethrown, so a
        /// failure partway through means the view gets no update from this call.
        /// </summary>
        private void SendClipIPInfoToView()
        {
            // Both handles are declared outside the try so the finally block can close the reader
            // and destroy the connection even when a query throws partway through.
            CIpRemoteDb.CIpRemoteDb cDb = null;
            SqlDataReader cDbReader = null;

            try
            {
                // A new connection is opened for every refresh, labelled with the calling method
                // so log entries can be traced back to it. The finally block destroys it.
                cDb = new CIpRemoteDb.CIpRemoteDb("PlayerControler - SendClipIPInfoToView", m_LogType);
                if (m_NotifyClipIPInfo && IsPlayerReady && !m_Player.CurrentAssetItem.IsTrain)//Ligne modifiée le 27/04/15 (Cf PB reboot cause : Le PC jouait sur un train aucun interet étant donné que l'on a pas forcement chargé le train car le play est dispo et si le train est chargé il y a le bordeaux + le nom du train, enfin voilà)
                {
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode cCode;
                    // These defaults act as "not found" markers. An empty path skips the thumbnail
                    // load, and -1 with Guid.Empty means no list or fill/key link, which skips the
                    // linked-clip query further down.
                    string strThumbnailPath = "";
                    int FillAndKeyMSListID = -1;
                    Guid FillAndKeyID = Guid.Empty;

                    // A new info object is built on every refresh, so lists such as Keywords or
                    // Transferts never carry entries over from the previous clip. Clearing
                    // m_clipIPInfoUpdatable here drops any object set through
                    // SendClipIPInfoUpdatable before this refresh.
                    m_clipIPInfos = new CClipIPInfos();
                    m_clipIPInfoUpdatable = null;
                    m_clipIPInfos.IPClipID = m_Player.CurrentAssetItem.ID.Value;
                    // The column order of this SELECT fixes the ordinals 0 to 10 read below, so
                    // adding or moving a column means renumbering every GetXxx(n) call. EXPR1
                    // finds another item whose FillAndKeyLouthID points at this clip's
                    // ClipLouthID.
                    string query = "SELECT Asset.ThumbnailTCRefPath, MediaItem.LouthID, ";
                    query += "AssetItem.MaterialCreationDate, Asset.FillAndKeyType, Asset.InterestLevel, ";
                    query += "Asset.MSListID, AssetItem.FillAndKeyLouthID, ";
                    query += "(SELECT TOP 1 ClipLouthID FROM AssetItem WHERE FillAndKeyLouthID = @2) AS EXPR1, AssetItem.ProtectedStatus, AssetItem.IsTrain, Asset.FillAndKeyGuid ";
                    query += "FROM AssetItem,Asset,MediaItem ";
                    query += "WHERE AssetItem.ID = @1 AND AssetItem.AssetID = Asset.ID and AssetItem.MediaItemID = MediaItem.ID";
                    string strLouth = "";

                    // Following the ordering used by this class, the item ID fills @1 and the
                    // ClipLouthID, sent as a string, fills @2 of the subquery.
                    cCode = cDb.Select(ref cDbReader, query, m_Player.CurrentAssetItem.ID.Value, m_Player.CurrentAssetItem.ClipLouthID.Value.ToString());
                    // Only the first row is read. A failed select or an empty result leaves every
                    // field at its default, and the method still goes on to the following queries.
                    if (cCode == TorvoLinErrorCode.OK && cDbReader.Read())
                    {
                        if (!cDbReader.IsDBNull(0))
                            strThumbnailPath = cDbReader.GetString(0);

                        if (!cDbReader.IsDBNull(1))
                            strLouth = cDbReader.GetString(1);

                        // Ordinals 2 and 3 are read with no null check, so these columns are
                        // expected to hold values. If one is null, the exception ends the method
                        // through the outer catch.
                        m_clipIPInfos.CreationDate = cDbReader.GetDateTime(2);
                        m_clipIPInfos.FillKeyType = (CIPRemoteConstants.FillAndKeyType)cDbReader.GetByte(3);

                        // The link is taken from the item's own FillAndKeyLouthID first. Only when
                        // that is empty after trimming does it fall back to ordinal 7, the
                        // ClipLouthID of an item that points back at this one, so the link is
                        // found from either side.
                        if (!cDbReader.IsDBNull(6))
                            m_clipIPInfos.FillAndKeyLouthID = cDbReader.GetString(6).Trim();
                        if (m_clipIPInfos.FillAndKeyLouthID.Length == 0 && !cDbReader.IsDBNull(7))
                            m_clipIPInfos.FillAndKeyLouthID = cDbReader.GetString(7).Trim();

                        // Reading ordinal 4 after 6 and 7 is allowed because the reader is used in
                        // its default, non-sequential mode.
                        m_clipIPInfos.InterestLevel = cDbReader.GetByte(4);

                        if (!cDbReader.IsDBNull(5))
                            FillAndKeyMSListID = cDbReader.GetInt32(5);

                        if (!cDbReader.IsDBNull(8))
                            m_clipIPInfos.ProtectedStatus = cDbReader.GetInt16(8);

                        // The train flag is copied from the row, so the view gets the stored value
                        // together with the other clip details.
                        if (!cDbReader.IsDBNull(9))
                            m_clipIPInfos.IsTrain = cDbReader.GetBoolean(9);//Ajouté ce 27/04/15 (Cf la remarque faites à l'endroit où est appelée cette méthode car on teste la propriété du fameux train alors qu'on avait pas encore cette valeur)

                        if (!cDbReader.IsDBNull(10))
                            FillAndKeyID = cDbReader.GetGuid(10);
                    }

                    // The reader is closed before the next Select reuses the variable, since a
                    // connection without MARS allows only one open reader. Setting it to null
                    // keeps the finally block from closing it twice.
                    if (cDbReader != null)
                    {
                        cDbReader.Close();
                        cDbReader = null;
                    }

                    if (strThumbnailPath != "")
                    {
                        try
                        {
                            // A missing or unreadable image file only loses the thumbnail. The
                            // exception is logged and the rest of the info is still gathered and
                            // sent.
                            m_clipIPInfos.Thumbnail = new Bitmap(strThumbnailPath);
                        }
                        catch (Exception ex)
                        {
                            CLog.Log.AddException(m_LogType, ex); 
                        }
                    }

                    //Récupérer le nom de la source
                    query = "select VirtualSourceName from AssetItem, Asset WHERE AssetItem.ID=@1 and Asset.Id = AssetId";
                    // SourceName is set only when the asset row exists and VirtualSourceName is
                    // not null. Otherwise it keeps the value that SourceInfo starts with.
                    cCode = cDb.Select(ref cDbReader, query, m_Player.CurrentAssetItem.ID.Value);
                    if (cCode == TorvoLinErrorCode.OK && cDbReader.Read())
                    {
                        if (!cDbReader.IsDBNull(0))
                            m_clipIPInfos.SourceInfo.SourceName = cDbReader.GetString(0).Trim();
                    }
                    if (cDbReader != null)
                    {
                        cDbReader.Close();
                        cDbReader = null;
                    }
                    //On récupère le storage
                    query = "SELECT Name From Storage WHERE ID = (SELECT StorageID FROM AssetItem WHERE ID=@1)";
                    // The storage name comes from a subquery on the item's StorageID and is stored
                    // as XTName. No row leaves it unset.
                    cCode = cDb.Select(ref cDbReader, query, m_Player.CurrentAssetItem.ID.Value);
                    if (cCode == TorvoLinErrorCode.OK && cDbReader.Read())
                    {
                        if (!cDbReader.IsDBNull(0))
                            m_clipIPInfos.SourceInfo.XTName = cDbReader.GetString(0).Trim();
                    }
                    if (cDbReader != null)
                    {
                        cDbReader.Close();
                        cDbReader = null;
                    }

                    //Liste des mots clés de l'item
                    m_clipIPInfos.Keywords.AddRange(m_Player.CurrentAssetKeywords);


                    //User proprio et user propriétaire
                    query = "SELECT Login, Name, Surname FROM Users WHERE ID =(SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@1 AND IsProprio=1)";
                    // Only the first row is read for the owner, which is the access row flagged
                    // IsProprio=1.
                    if (cDb.Select(ref cDbReader, query, m_Player.CurrentAssetItem.ID.Value) == TorvoLinErrorCode.OK && cDbReader.Read())
                    {
                        if (!cDbReader.IsDBNull(0))
                            m_clipIPInfos.OwnerLogin = cDbReader.GetString(0).Trim();

                        // Name and surname must both be non-null, and the comma is added only when
                        // both are non-empty. For example, "Martin" and "Paul" give "Martin,
                        // Paul", while "" and "Paul" give "Paul".
                        if (!cDbReader.IsDBNull(1) && !cDbReader.IsDBNull(2))
                        {
                            m_clipIPInfos.OwnerName = cDbReader.GetString(1).Trim();
                            if (m_clipIPInfos.OwnerName != "" && cDbReader.GetString(2).Trim() != "")
                                m_clipIPInfos.OwnerName += ", ";
                            m_clipIPInfos.OwnerName += cDbReader.GetString(2).Trim();
                        }
                    }
                    if (cDbReader != null)
                    {
                        cDbReader.Close();
                        cDbReader = null;
                    }

                    //Liste des idgroupe des groupe ayant accés à l'élément
                    query = "SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@1 AND IsProprio=0";
                    // Each non-owner access row adds its UserID to PublishedGroupIDs in the order
                    // returned. No rows leaves the list empty.
                    if (cDb.Select(ref cDbReader, query, m_Player.CurrentAssetItem.ID.Value) == TorvoLinErrorCode.OK)
                    {
                        while (cDbReader.Read())
                            m_clipIPInfos.PublishedGroupIDs.Add(cDbReader.GetInt32(0));                        
                    }
                    if (cDbReader != null)
                    {
                        cDbReader.Close();
                        cDbReader = null;
                    }

                    //Liste de clips liés
                    if (FillAndKeyID != System.Guid.Empty || FillAndKeyMSListID>-1)
                    {
                        //cut-> remplissage/clé (uniquement les clips dont l'utilisateur courant a accés sur  le storage liée ou distant)
                        //source line->  (uniquement les clips dont l'utilisateur courant a accés sur  le storage liée ou distant)
                        query = "SELECT AssetItem.ID, AssetItem.Name, Asset.TCDuration, AssetItem.VideoFormat, AssetItem.DisplayLsmKey, Asset.ThumbnailTCRefPath, AssetItem.LsmSerialNum, AssetItem.Camera, AssetItem.LsmID, Asset.VirtualDisplayLsmKey, Asset.VirtualLsmSerialNum, Asset.VirtualCamera, Asset.VirtualLsmID FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID AND (AssetItem.ID != @1 AND ((Asset.FillAndKeyGuid = @3 AND Asset.FillAndKeyGuid is not null AND Asset.FillAndKeyGuid != @4) OR Asset.MSListID = @2) ) AND " + CUserManager.UserManager.AssetItemClause + " ORDER BY MSListPos ";
                        // @1 leaves out the current item, @2 matches the same list, and @3 matches
                        // the same fill/key GUID. @4 = Guid.Empty stops assets with an empty GUID
                        // from linking to each other. For example, with FillAndKeyID empty and
                        // list 12, @3 equals @4, so only the MSListID = 12 branch can match.
                        // AssetItemClause limits rows to items the current user can reach, and
                        // rows come back ordered by MSListPos.
                        if (cDb.Select(ref cDbReader, query, m_Player.CurrentAssetItem.ID.Value, FillAndKeyMSListID, FillAndKeyID, Guid.Empty) == TorvoLinErrorCode.OK)
                        {
                            while (cDbReader.Read())
                            {
                                CClipSummary cSum = new CClipSummary();

                                // Ordinals 0 to 3 are read with no null check. ClipName is trimmed
                                // only at the end.
                                cSum.IPClipID = cDbReader.GetInt32(0);
                                cSum.ClipName = cDbReader.GetString(1).TrimEnd();
                                cSum.Duration = cDbReader.GetInt32(2);
                                cSum.VideoFormat = cDbReader.GetByte(3);

                                // Each linked clip's thumbnail has its own try, so one bad image
                                // file only leaves that clip without a picture and the loop goes
                                // on.
                                try
                                {
                                    if (!cDbReader.IsDBNull(5) && cDbReader.GetString(5).Trim() != "")
                                    {
                                        strThumbnailPath = cDbReader.GetString(5).Trim();
                                        cSum.Thumbnail = new Bitmap(strThumbnailPath);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    CLog.Log.AddException(m_LogType, ex);
                                }

                                // The mode is asked again for each row. Virtual mode reads the
                                // Virtual* columns 9 to 12, and any other mode reads the physical
                                // columns 4, 6, 7 and 8. Ordinal 5, the thumbnail path, sits
                                // between them.
                                CUserManager.LsmIDMode cMode = CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.PrimaryCodec);
                                if (cMode == CUserManager.LsmIDMode.Virtual)
                                {
                                    if (!cDbReader.IsDBNull(9))
                                        cSum.DisplayLsmKey = cDbReader.GetString(9).Trim();
                                    if (!cDbReader.IsDBNull(10))
                                        cSum.LsmSerialNum = cDbReader.GetInt32(10);
                                    if (!cDbReader.IsDBNull(11))
                                        cSum.Camera = cDbReader.GetString(11);
                                    if (!cDbReader.IsDBNull(12))
                                        cSum.LsmID = cDbReader.GetInt16(12);
                                }
                                else
                                {
                                    if (!cDbReader.IsDBNull(4))
                                        cSum.DisplayLsmKey = cDbReader.GetString(4).Trim();
                                    if (!cDbReader.IsDBNull(6))
                                        cSum.LsmSerialNum = cDbReader.GetInt32(6);
                                    if (!cDbReader.IsDBNull(7))
                                        cSum.Camera = cDbReader.GetString(7);
                                    if (!cDbReader.IsDBNull(8))
                                        cSum.LsmID = cDbReader.GetInt16(8);
                                }

      
                                m_clipIPInfos.LinkedClips.Add(cSum);
                            }
                        }
                        if (cDbReader != null)
                        {
                            cDbReader.Close();
                            cDbReader = null;
                        }
                    }

                    //Recherche de telecharg. lancés sur l'asset
                    query = "SELECT TargetHistoryJob.ID, Status, ErrorMsg, Target.[Type], Target.[Name], CreationDate, LastUpdate FROM TargetHistoryJob left outer Join Target on TargetID=Target.ID WHERE ElementID=@1 AND UserID=@2 AND TargetHistoryJob.ElementType=@3";
                    // This lists transfer jobs on this asset started by the current user. The left
                    // outer join keeps jobs whose target row is missing, which is why target type
                    // and name are null-checked below.
                    if (cDb.Select(ref cDbReader, query, m_Player.CurrentAssetItem.ID.Value, CUserManager.UserManager.UserID, CIPRemoteConstants.DragDropItemType.Asset) == TorvoLinErrorCode.OK)
                    {
                        while (cDbReader.Read())
                        {
                            CTransfertInfo cInfo = new CTransfertInfo();
                            cInfo.JobID = cDbReader.GetInt32(0);

                            // The job-history status byte is mapped onto the backup status enum
                            // the view uses. SLEEPING and ERROR both become ERROR, and a value not
                            // listed in the switch leaves cInfo.Status at its default.
                            CIPRemoteConstants.TargetJobHistoryStatus eStatut=(CIPRemoteConstants.TargetJobHistoryStatus)cDbReader.GetByte(1);

                            switch ( eStatut)
                            {
                                case CIPRemoteConstants.TargetJobHistoryStatus.TARGET_JOB_FORCING_REQUEUE:
                                    { cInfo.Status = CIPRemoteConstants.XFileBackupStatus.XFILE_BACKUP_STATUS_REQUEUE; break; }
                                case CIPRemoteConstants.TargetJobHistoryStatus.TARGET_JOB_RUNNING:
                                    { cInfo.Status = CIPRemoteConstants.XFileBackupStatus.XFILE_BACKUP_STATUS_RUNNING; break; }
                                case CIPRemoteConstants.TargetJobHistoryStatus.TARGET_JOB_QUEUED:
                                    { cInfo.Status = CIPRemoteConstants.XFileBackupStatus.XFILE_BACKUP_STATUS_TOBEDONE; break; }
                                case CIPRemoteConstants.TargetJobHistoryStatus.TARGET_JOB_CANCELLED:
                                    { cInfo.Status = CIPRemoteConstants.XFileBackupStatus.XFILE_BACKUP_STATUS_CANCELED; break; }
                                case CIPRemoteConstants.TargetJobHistoryStatus.TARGET_JOB_SLEEPING:
                                    { cInfo.Status = CIPRemoteConstants.XFileBackupStatus.XFILE_BACKUP_STATUS_ERROR; break; }
                                case CIPRemoteConstants.TargetJobHistoryStatus.TARGET_JOB_ERROR:
                                    { cInfo.Status = CIPRemoteConstants.XFileBackupStatus.XFILE_BACKUP_STATUS_ERROR; break; }
                            }

                            if (!cDbReader.IsDBNull(2))
                                cInfo.ErrorMsg = cDbReader.GetString(2).Trim();

                            if (!cDbReader.IsDBNull(3))
                                cInfo.TargetType = (CIPRemoteConstants.XFileBackupType)cDbReader.GetByte(3);

                            if (!cDbReader.IsDBNull(4))
                                cInfo.TargetName = cDbReader.GetString(4).Trim();

                            // The creation date is read with no null check and becomes the
                            // transfer start time.
                            cInfo.StartTime = cDbReader.GetDateTime(5);
                            // A null LastUpdate is turned into DateTime.MinValue, so that null and
                            // a stored minimum date are both handled by the test below.
                            if (!cDbReader.IsDBNull(6))
                                cInfo.EndTime = cDbReader.GetDateTime(6);
                            else
                                cInfo.EndTime = DateTime.MinValue;

                            //SQL server donne 0 au lieu de null pour une DateTime...???
                            if (cInfo.EndTime == DateTime.MinValue)
                                cInfo.Duration = TimeSpan.MinValue;
                            else
                                cInfo.Duration = cInfo.EndTime - cInfo.StartTime;
                            
                            // TimeSpan.MinValue marks a job without an end time. Otherwise
                            // Duration is end minus start, so 10:00:00 to 10:02:30 gives 00:02:30.
                            m_clipIPInfos.Transferts.Add(cInfo);
                        }                        
                    }
                    if (cDbReader != null)
                    {
                        cDbReader.Close();
                        cDbReader = null;
                    }

                    // The view receives the very object held in m_clipIPInfos. Each refresh builds
                    // a new one instead of changing this one.
                    StaticMatrixFunction.DoBeginInvoke(new DelegateClipIPInfoChanged(m_ChannelView.ClipIPInfoChanged), m_clipIPInfos);
                }
                else
                {
                    // This branch handles notifications being off, the player not being ready, or
                    // a train item. It still sends a fresh object with the keywords so the view is
                    // cleared of the previous clip's details.
                    m_clipIPInfos = new CClipIPInfos();
                    m_clipIPInfos.Keywords.AddRange(m_Player.CurrentAssetKeywords);
                    // The ID and train flag are copied only when the current item and its ID are
                    // present. Otherwise the view gets an object with default values for them.
                    if (m_Player != null && m_Player.CurrentAssetItem != null && !m_Player.CurrentAssetItem.ID.IsNull)
                    {
                        m_clipIPInfos.IPClipID = m_Player.CurrentAssetItem.ID.Value;
                        m_clipIPInfos.IsTrain = m_Player.CurrentAssetItem.IsTrain.Value;//ligne ajoutée ce 09/04/15 pour les notifs train qui utilisent un flex display sur la dernière colonne qui permet de gérer un bouton transfert si le clip n'est pas un train, ce flex étant trop long à s'afficher, j'ai rajouté le test de IsTrain dans les triggers s'y rapportant qui ne dont faire l'appel que lorsque le player envoie sa notification
                    }
                    StaticMatrixFunction.DoBeginInvoke(new DelegateClipIPInfoChanged(m_ChannelView.ClipIPInfoChanged), m_clipIPInfos);
                }
            }
            catch (Exception er)
            {
                // Any exception from a query, a cast or a null column is logged here. If it
                // happened before the invoke, the view keeps its previous info.
                CLog.Log.AddException(m_LogType, er);
            }
            finally
            {
                // This releases whatever the try left open, whether it ended normally or through
                // an exception.
                if (cDbReader != null)
                {
                    cDbReader.Close();
                    cDbReader = null;
                }
                if (cDb != null)
                {
                    cDb.Destroy();
                    cDb = null;
                }
            }

            return ;
        }

        /// <summary>
        /// Stores the caller's object as is. The next full refresh in SendClipIPInfoToView resets
        /// it to null, so it only lasts until that refresh.
        /// </summary>
        public void SendClipIPInfoUpdatable(CClipIPInfosUpdatable _ClipInfo)
        {
            try
            {
                m_clipIPInfoUpdatable = _ClipInfo;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex); 
            }            
        }

        /// <summary>
        /// Refreshes the clip info only for the two notification kinds checked below, and only when
        /// the notifying user is the current user. Train items and disabled notifications are
        /// ignored.
        /// </summary>
        private void Event_IpClientUserNotify(object sender, EventArgs e)
        {
            try
            {
                if (m_NotifyClipIPInfo && !m_Player.CurrentAssetItem.IsTrain)
                {
                    CEventData pEventData;
                    int UserId;                    

                    pEventData = (CEventData)e;
                    // Convert.ToInt32 turns each enum member into its underlying number so it can
                    // be compared with the integer command code of the event.
                    if (pEventData.intCommande == System.Convert.ToInt32(CIPRemoteConstants.USER_NOTIFY_SENSITIVE.USER_NOTIFY_SENSITIVE_STORAGE_LIST_CHANGED) ||
                        (pEventData.intCommande == System.Convert.ToInt32(CIPRemoteConstants.USER_NOTIFY_SENSITIVE.USER_NOTIFY_SENSITIVE_JOB_CHANGED)))
                    {
                        // The user ID is expected at objParameters[1][0] as a boxed Int32. A
                        // different shape throws InvalidCastException or IndexOutOfRangeException,
                        // which the catch logs.
                        UserId = (Int32)((object[])((object[])pEventData.objParameters)[1])[0];
                        if (UserId == CUserManager.UserManager.UserID)
                            SendClipIPInfoToView();

                    }
                }
            }
            catch (Exception er)
            {
                CLog.Log.AddException(m_LogType, er);
            }
        }


        /// <summary>
        /// Starts a drag toward the playlist control carrying one exchange object for the current
        /// item. That object holds its timecode, video format and a playlist element whose in and
        /// out points come from the marks. Nothing happens unless the player is ready and the
        /// channel view is a Control.
        /// </summary>
        public void DragDropAsked()
        {
            try
            {
                if (IsPlayerReady && m_ChannelView is Control)
                {
                    CExchangeObjects cObjs = new CExchangeObjects((Control)m_ChannelView);
                    cObjs.SourceComponent = m_ChannelView.DragDropComponent;

                    CExchangeObject pObject = new CExchangeObject();
                    pObject.Type = ExchangeObjectType.AssetItem;
                    pObject.PrimaryKey = m_Player.CurrentAssetItem.ID.Value;
                    // A live player sends an empty timecode. Otherwise the last time-of-day
                    // timecode recorded in m_OldTc is used.
                    if (m_Player.StatePlayer == enumStatePlayer.PLAYING_LIVE)
                        pObject.TimeCode = TimeCode.Empty;
                    else
                        pObject.TimeCode = m_OldTc.TOD.Value;
                    pObject.VideoFormat = m_OldVideoFormat;
                    // This flag is set only for a Player.PlayerOCX instance.
                    if (m_Player is Player.PlayerOCX)
                        pObject.DragDropAskedFromSoftwarePlayer = true;
                    cObjs.Add(pObject);

                    PlaylistCtrlPlaylistElem pPlaylistElem = new PlaylistCtrlPlaylistElem();

                    // The playlist element ID is copied only when it is positive. Otherwise the
                    // element keeps its default ID.
                    if (m_Player.CurrentElemPlaylistID > 0)
                        pPlaylistElem.ID.Value = m_Player.CurrentElemPlaylistID;

                    #region In et Out
                    // Super méthode pour similier in et out
                    // On prend en premier les field, si OK on prend le TC,
                    // si KO on calcule le TC par rapport au champs
                    // si KO on prend la valeur de l'asset 
                    //

                    if (!m_TcIn.IsNull)
                    {
                        // A marked TC in wins. With no field stored, the field is computed from
                        // the TC, the item's camera and serial number, and the display TC mode. A
                        // nonzero m_FieldIn is used directly for both audio and video.
                        if (m_FieldIn == 0)
                        {
                            pPlaylistElem.AudioBorneIn.Value = CPlaylistControler.ConvertTCToField(m_Player.CurrentAssetItem.Camera.Value, m_Player.CurrentAssetItem.LsmSerialNum.Value, m_TcIn, m_Player.TCToDisplay);
                            pPlaylistElem.VideoBorneIn.Value = pPlaylistElem.AudioBorneIn.Value;
                        }
                        else
                        {
                            pPlaylistElem.AudioBorneIn.Value = m_FieldIn;
                            pPlaylistElem.VideoBorneIn.Value = m_FieldIn;
                        }
                    }
                    else if( m_Player.CurrentAssetItem.BorneIn.Value > 0)
                    {
                        // With no in mark, the item's own BorneIn is used when it is positive.
                        pPlaylistElem.AudioBorneIn.Value = m_Player.CurrentAssetItem.BorneIn.Value;
                        pPlaylistElem.VideoBorneIn.Value = m_Player.CurrentAssetItem.BorneIn.Value;
                    }
                    else if (m_OldSpeedN * 100 / m_OldSpeedD == 0)//Si pas de vitesse on envoie la position courante
                    {
                        // If the player is moving and nothing else applies, the in fields keep
                        // their default. The stopped test uses integer division: N=0 gives 0, and
                        // so does N=1, D=200, since 100/200 = 0. The current field is rounded down
                        // to even, so 1001 becomes 1000.
                        pPlaylistElem.AudioBorneIn.Value = m_Player.InfoPlayer.Field.Value;
                        if (pPlaylistElem.AudioBorneIn.Value % 2 != 0)//Si c'est impair
                            --pPlaylistElem.AudioBorneIn.Value;//On décrémente pour rendre pair
                        pPlaylistElem.VideoBorneIn.Value = pPlaylistElem.AudioBorneIn.Value;//On traite en audio comme en video
                    }

                    if (!m_TcOut.IsNull)
                    {

                        // The out point follows the same order as the in point: marked field, then
                        // TC converted to field, then the item's BorneOut when positive.
                        if (m_FieldOut == 0)
                        {
                            pPlaylistElem.VideoBorneOut.Value = CPlaylistControler.ConvertTCToField(m_Player.CurrentAssetItem.Camera.Value, m_Player.CurrentAssetItem.LsmSerialNum.Value, m_TcOut, m_Player.TCToDisplay);
                            pPlaylistElem.AudioBorneOut.Value = pPlaylistElem.VideoBorneOut.Value;
                        }
                        else
                        {
                            pPlaylistElem.VideoBorneOut.Value = m_FieldOut;
                            pPlaylistElem.AudioBorneOut.Value = m_FieldOut;
                        }
                    }
                    else if (m_Player.CurrentAssetItem.BorneOut.Value > 0)
                    {
                        pPlaylistElem.VideoBorneOut.Value = m_Player.CurrentAssetItem.BorneOut.Value;
                        pPlaylistElem.AudioBorneOut.Value = m_Player.CurrentAssetItem.BorneOut.Value;
                    }
                    //Si pas de out et que ce n'est pas un train, on envoie 2 max values pour ne pas causer de pb de rallongement en cut
                    else if (!m_Player.CurrentAssetItem.IsTrain.Value)
                    {
                        // Both out values are set to uint.MaxValue. For a train, this branch is
                        // skipped and the out values stay at their default until the train check
                        // below.
                        pPlaylistElem.VideoBorneOut.Value = uint.MaxValue;
                        pPlaylistElem.AudioBorneOut.Value = uint.MaxValue;
                    }

                    #endregion
                          
                    #region TCIn et TCOut
                    // With no TC in and a stopped player, the player's current primary TC becomes
                    // the TC in, to match the field taken above. Otherwise m_TcIn is sent even
                    // when it is empty.
                    if (m_TcIn == TimeCode.Empty && m_OldSpeedN * 100 / m_OldSpeedD == 0)//Si pas de vitesse on envoie la position courante
                    {
                        pPlaylistElem.VideoTCInPrimary.Value = m_Player.InfoPlayer.Tc.Value.PrimaryTc.Value;
                        pPlaylistElem.AudioTCInPrimary.Value = m_Player.InfoPlayer.Tc.Value.PrimaryTc.Value;
                    }
                    else
                    {
                        pPlaylistElem.VideoTCInPrimary.Value = m_TcIn;
                        pPlaylistElem.AudioTCInPrimary.Value = m_TcIn;
                    }

                    // The TC out is always the mark, even when empty. Only the field out values
                    // get fallbacks.
                    pPlaylistElem.AudioTCOutPrimary.Value = m_TcOut;
                    pPlaylistElem.VideoTCOutPrimary.Value = m_TcOut;
                    #endregion
                    #region Protections
                    // The protection values are copied from the current item onto the playlist
                    // element.
                    pPlaylistElem.ProtectIn.Value = m_Player.CurrentAssetItem.ProtectIn.Value;
                    pPlaylistElem.ProtectOut.Value = m_Player.CurrentAssetItem.ProtectOut.Value;
                    #endregion

                    pPlaylistElem.AssetItemID.Value = m_Player.CurrentAssetItem.ID.Value;

                    if (m_Player.CurrentAssetItem.IsTrain.Value)
                    {
                        pPlaylistElem.isTrain.Value = true;
                        // This applies only when out is not after in. With no out mark, out
                        // becomes MaxValue. For example, in 5000 from the current position with
                        // out left at 0 gives out = MaxValue. With no in mark, in is reset to 0
                        // instead.
                        if (m_TcOut.IsNull && pPlaylistElem.VideoBorneOut.Value <= pPlaylistElem.VideoBorneIn.Value)
                        {
                            pPlaylistElem.VideoBorneOut.Value = uint.MaxValue;//Pas d'autre choix que de mettre un MaxValue car ici on n'a pas la durée totale du train
                            pPlaylistElem.AudioBorneOut.Value = uint.MaxValue;
                        }
                        else if (m_TcIn.IsNull && pPlaylistElem.VideoBorneOut.Value <= pPlaylistElem.VideoBorneIn.Value)
                        {
                            pPlaylistElem.VideoBorneIn.Value = 0;
                            pPlaylistElem.AudioBorneIn.Value = 0;
                        }
                    }

                    pObject.PlayListItem_item = pPlaylistElem;
                    // The payload goes to the drag manager with the channel view as the drag
                    // source and PlaylistCtrl as the target component.
                    DragDropManager.CDragDropManager.Instance.DoDragDrop(m_ChannelView as Control, DragDropComponent.PlaylistCtrl, cObjs, DragDropEffects.All);
                }
            }
            catch (Exception er)
            {
                CLog.Log.AddException(m_LogType, er);
            }
        }

        /// <summary>
        /// Builds one exchange object per ID, with only type and key, no timecode and no playlist
        /// element, and drags them all toward the playlist control. A null or empty array does
        /// nothing, and duplicate IDs are added as they are.
        /// </summary>
        public void DragDropAsked(int[] _IpClipIDs)
        {
            try
            {
                if (IsPlayerReady && _IpClipIDs != null && _IpClipIDs.Length > 0 && m_ChannelView is Control)
                {
                    CExchangeObjects cObjs = new CExchangeObjects((Control)m_ChannelView);

                    for (int i = 0; i < _IpClipIDs.Length; i++)
                    {
                        CExchangeObject pExcangeObject = new CExchangeObject();
                        pExcangeObject.Type = ExchangeObjectType.AssetItem;
                        pExcangeObject.PrimaryKey = _IpClipIDs[i];

                        cObjs.Add(pExcangeObject);
                    }

                    DragDropManager.CDragDropManager.Instance.DoDragDrop(m_ChannelView as Control, DragDropComponent.PlaylistCtrl, cObjs, DragDropEffects.All);
                }
            }
            catch (Exception er)
            {
                CLog.Log.AddException(m_LogType, er);
            }

        }

        /// <summary>
        /// Keeps a single monitoring form. A new one is created, shown and owned by the parent form
        /// when none exists or the last was disposed. Otherwise the existing one gets focus.
        /// </summary>
        public void ShowDebugScreen()
        {
            try
            {
                if (m_Monitoring == null || m_Monitoring.IsDisposed)
                {
                    m_Monitoring = new MonitoringForm(MonitorManager.Instance.GetID(this), MonitorManager.Instance.GetLocalObject(this));
                    m_Monitoring.Show(GetParentForm());
                }
                else
                    m_Monitoring.Focus();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex); 
            }
        }

        /// <summary>
        /// Returns true in every case, without looking at any state.
        /// </summary>
        internal bool CheckIfAnUpdateWasNotInProgress()
        {
            return true;
        }

        /// <summary>
        /// Returns the list-linked clips, not the fill/key ones. If anything escapes the inner
        /// method, it is logged and an empty array is returned instead.
        /// </summary>
        public CClipSummary[] GetLinkedClips()
        {
            try
            {
                return GetLinkedClips(false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return new CClipSummary[] { };
        }

        /// <summary>
        /// In fill/key mode it returns items whose ClipLouthID matches the current item's
        /// FillAndKeyLouthID, or whose FillAndKeyLouthID matches its ClipLouthID. Otherwise it
        /// returns media-mode items of other assets in the same technical list. Both modes filter
        /// by AssetItemClause, sort by MSListPos and then try to resolve a source name for each
        /// clip.
        /// </summary>
        public CClipSummary[] GetLinkedClips(bool _GetFillOrKeyLinkedClip)
        {
            List<CClipSummary> pListLinkedClips = new List<CClipSummary>();
            CIpRemoteDb.CIpRemoteDb cDbLinkedClips = null;
            SqlDataReader cDbReader = null;
            
            try
            {
                cDbLinkedClips = new CIpRemoteDb.CIpRemoteDb("PlayerControler - GetLinkedClips", m_LogType);

                string strQuerySelect = "";
                if (_GetFillOrKeyLinkedClip)
                {
                    // The fill/key query has ten columns like the list query, but the ninth is
                    // NULL, so SourceLouthID is never read in this mode.
                    strQuerySelect += "SELECT AssetItem.ID,"; // Id de l'AssetItem
                    strQuerySelect += "AssetItem.Name,";     // Nom du media
                    strQuerySelect += "Asset.TCDuration,";   // Durée du media
                    strQuerySelect += "AssetItem.VideoFormat,";  // Format vidéo du media
                    strQuerySelect += "AssetItem.DisplayLsmKey,";    // Driver de lecture
                    strQuerySelect += "AssetItem.LsmSerialNum,"; // Serial number du lecteur
                    strQuerySelect += "AssetItem.Camera,";        // Camera du media
                    strQuerySelect += "AssetItem.LsmID,";         // ID du lecteur
                    strQuerySelect += "NULL,";                    // Pas de numéro source
                    strQuerySelect += "Asset.PrimaryType ";         // Type du timecode de base
                    strQuerySelect += "FROM AssetItem,Asset ";
                    strQuerySelect += "WHERE ";
                    strQuerySelect += "AssetItem.AssetID = Asset.ID ";
                    strQuerySelect += "AND ";
                    strQuerySelect += "((AssetItem.ClipLouthID=(SELECT FillAndKeyLouthID FROM AssetItem WHERE ID=@1)) ";
                    strQuerySelect += "OR ";
                    strQuerySelect += "(FillAndKeyLouthID=(SELECT ClipLouthID FROM AssetItem WHERE ID=@1))) ";
                    strQuerySelect += "AND ";
                    strQuerySelect += CUserManager.UserManager.AssetItemClause + " ";
                    strQuerySelect += "ORDER BY ";
                    strQuerySelect += "MSListPos "; // Tri sur la Position dans la Liste Technique
                }
                else
                {
                    // AssetItem.AssetID != @1 compares against the asset ID, so every item of the
                    // current asset is left out, not just the loaded item.
                    strQuerySelect = "SELECT AssetItem.ID, AssetItem.Name,Asset.TCDuration,AssetItem.VideoFormat,AssetItem.DisplayLsmKey,AssetItem.LsmSerialNum,AssetItem.Camera,AssetItem.LsmID,MediaItem.LouthID, Asset.PrimaryType ";
                    strQuerySelect += " FROM AssetItem,Asset, MediaItem";
                    strQuerySelect += " WHERE AssetItem.AssetId=Asset.ID AND AssetItem.MediaItemID = MediaItem.ID AND AssetItem.AssetID!=@1 AND Asset.MSListID = @2 AND AssetItem.Mode=@3 AND ";
                    strQuerySelect += CUserManager.UserManager.AssetItemClause;
                    strQuerySelect += " ORDER BY ";
                    strQuerySelect += "MSListPos"; // Tri sur la Position dans la Liste Technique
                }

                //Si on demande les clips liés avec remplissages, ou que l'asset est dans une liste

                if (m_Player.CurrentAsset.MSListID.Value > 0 || _GetFillOrKeyLinkedClip)
                {
                    // Positional parameters: @1 is the current AssetItem ID for the fill/key query
                    // and the current AssetID otherwise, @2 the list ID, @3 the media item mode.
                    // The fill/key query uses only @1.
                    if (cDbLinkedClips.Select(ref cDbReader, strQuerySelect, _GetFillOrKeyLinkedClip ? (object)m_Player.CurrentAssetItem.ID.Value : (object)m_Player.CurrentAssetItem.AssetID.Value, m_Player.CurrentAsset.MSListID.Value, (byte)CIPRemoteConstants.AssetItemMode.AIM_MEDIA) == TorvoLinErrorCode.OK)
                    {
                        // Récupérer les media (la liste peut être vide)
                        while (cDbReader.Read())
                        {
                            // Columns 0, 2 and 3 are read with no null check, while name and
                            // player fields keep their defaults when null.
                            CClipSummary pClip = new CClipSummary();

                            pClip.IPClipID = cDbReader.GetInt32(0);
                            if (!cDbReader.IsDBNull(1))
                                pClip.ClipName = cDbReader.GetString(1).TrimEnd();

                            pClip.Duration = cDbReader.GetInt32(2);
                            pClip.VideoFormat = cDbReader.GetByte(3);

                            if (!cDbReader.IsDBNull(4))
                                pClip.DisplayLsmKey = cDbReader.GetString(4).Trim();
                            if (!cDbReader.IsDBNull(5))
                                pClip.LsmSerialNum = cDbReader.GetInt32(5);
                            if (!cDbReader.IsDBNull(6))
                                pClip.Camera = cDbReader.GetString(6);
                            if (!cDbReader.IsDBNull(7))
                                pClip.LsmID = cDbReader.GetInt16(7);
                            if (!cDbReader.IsDBNull(8))
                                pClip.SourceLouthID = cDbReader.GetString(8);
                            // The primary TC type byte is cast straight to TC_PRIMARY.
                            if (!cDbReader.IsDBNull(9))
                                pClip.PrimaryTcType = (CIPRemoteConstants.TC_PRIMARY)cDbReader.GetByte(9);

                            pListLinkedClips.Add(pClip);
                        }
                    }
                    if (cDbReader != null)
                    {
                        cDbReader.Close();
                        cDbReader = null;
                    }
                }

                //Récup diffusion 
                for (int i = 0; i < pListLinkedClips.Count; i++)
                {
                    // For each clip with a source ID, the first AssetItem on a matching storage
                    // serial gives an ID that GetClipName turns into SourceName. With no match,
                    // iSourceId stays -1 and SourceName is left unchanged.
                    if (pListLinkedClips[i].SourceLouthID != "")
                    {
                        strQuerySelect = "SELECT AssetItem.ID,Storage.Name FROM AssetItem,Storage WHERE ClipLouthID=@1 AND Storage.SerialNumber=AssetItem.LsmSerialNum";
                        int iSourceId = -1;// Si iSourceId vaut -1 alors on affichera un message derrière qui est le mot "Enregistreur"
                        if (cDbLinkedClips.Select(ref cDbReader, strQuerySelect, pListLinkedClips[i].SourceLouthID) == TorvoLinErrorCode.OK)
                        {
                            if (cDbReader.Read())
                            {
                                iSourceId = cDbReader.GetInt32(0);
                            }
                        }
                        if (cDbReader != null)
                        {
                            cDbReader.Close();
                            cDbReader = null;
                        }

                        if (iSourceId != -1)
                        {
                            pListLinkedClips[i].SourceName = this.GetClipName(iSourceId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The list is declared outside the try and returned after the finally block, so
                // clips read before an exception are still returned.
                CLog.Log.AddException(m_LogType, ex); 
            }
            finally
            {
                if (cDbReader != null)
                {
                    cDbReader.Close();
                    cDbReader = null;
                }
                if (cDbLinkedClips != null)
                {
                    cDbLinkedClips.Destroy();
                    cDbLinkedClips = null;
                }
            }

            // Returns an empty array when the asset is in no list and fill/key mode was not asked
            // for, since no query runs in that case.
            return pListLinkedClips.ToArray();
        }
    }
}
