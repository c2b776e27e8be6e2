/*
 * Creates clips around a log entry's preload timecode, records links between asset items and
 * logsheets in the database, and loads the media behind an asset. DoCreateClipForLog builds one
 * clip per chosen asset item and passes it to a CIPClipManager, either through a metadata form or
 * through a direct makeClip request that returns tickets. When a clip-save notification arrives,
 * ProcessSaveClipNotify looks up its ticket in m_aBackupTrains and links the clip to the logsheet
 * through AssociateAssetItemToLogsheet. Once no ticket for that logsheet is left,
 * NotifyEndOfPMCreation raises the logsheet version, optionally exports it and broadcasts the
 * update. AssociateAssetItemToLogsheet finishes by calling the asset/logsheet overload of
 * CreateAssociation, and all three association methods send checkAssociation over m_IPDConnection
 * and log a non-OK code. Each method here catches and logs exceptions through CLog rather than
 * throwing them.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using CLog = Log.CLog;
using RenlaNix;
using DragDropManager;
using KeywordOperations;
using IpdDataObject;
using LorviDor;
using IpdDataGridControl;


using LoggingManager;
using StatusPollingII;

using PlayerControler;

using ScreenManager;

using System.Data.SqlClient;


using CIpRemoteDb;




using System.Data;
using UserManager;
using RecorderControler;
using MetadataUI;

using USER = UserManager.CUserManager;
using IPClipManager;
using IpdConnection;
using CIpDbParamManager;
using ErrorManager;
using XFileManager;



using MetadataII;
using ComponentManager;
using System.Linq;

namespace LoggingManager
{
    public partial class LoggingManager : IDisposable
    {
        #region Clips


        /// <summary>
        /// Picks the asset items for the log. For each one it builds a clip whose in and out points
        /// lie around the log's preload timecode, offset by the user's pre-mark and post-mark, and
        /// passes it to the clip manager with the single bin _binID. _SaveWindow chooses the
        /// form-based makeClipWithForm path; otherwise makeClip is called. The try block encloses
        /// the whole loop, so an exception stops the loop: items after a failing one get no clip,
        /// and the exception is only logged.
        /// </summary>
        public List<int> DoCreateClipForLog(int _logID, int _binID, bool _AllRecorders,bool _SaveWindow, AssetItem _AssetItemLoadedOnPlayer)
        {
            List<int> aIPClipID = new List<int>();
            IPClipManager.CIPClipManager m_IPClipManager = null;

            try
            {
                // One clip manager serves every item in the loop, and the finally block disposes
                // of it whether or not creation succeeded.
                m_IPClipManager = new IPClipManager.CIPClipManager(this, "LoggingManager", "");;

                IpdDataObject.Clip aClip;
                LsmSerialNum LSM;
                byte cameraIndex;

                List<IDLSMEx> lLSMEx = new List<IDLSMEx>();
                uint[] uiTickets = null;

                byte SwMcoa = 0;

                List<AssetItem> lAssetItem = new List<AssetItem>();

                LSM = new LsmSerialNum();

 
                IpdDataObject.Log logItem = new IpdDataObject.Log();
                logItem.ID.Value = _logID;
                // The log is loaded by ID alone. Its LogsheetID and the log object itself feed the
                // logsheet load, the protected asset-item lookups and GetPreloadTypes below.
                logItem.LoadFromDB(false);

                Logsheet logsheetItem = new Logsheet();
                logsheetItem.ID.Value = logItem.LogsheetID.Value;
                logsheetItem.LoadFromDB(false);

                List<LogsheetRelevantMedia> rMedias = logsheetItem.GetRelevantMedias();

                LogsheetRelevantMedia rMedia = rMedias.Find(delegate(LogsheetRelevantMedia _m) { return _m.IsPreview.Value; });


                // Three cases. If _AllRecorders is false and a player item with a set ID is given,
                // only that item is used. If _AllRecorders is true, every protected asset item of
                // the log is used, even when a player item is given. Otherwise the single
                // protected item of the log is looked up. For example, _AllRecorders=false with
                // _AssetItemLoadedOnPlayer=null leads to GetLogProtectedAssetItem(logItem, false).
                if (!_AllRecorders && _AssetItemLoadedOnPlayer != null && !_AssetItemLoadedOnPlayer.ID.IsNull)
                {
                    lAssetItem.Add(_AssetItemLoadedOnPlayer);
                }
                else
                {
                    if (_AllRecorders)
                        lAssetItem = GetAllLogProtectedAssetItem(_logID, false);
                    else
                        lAssetItem.Add(GetLogProtectedAssetItem(logItem, false));
                }

                if (lLSMEx != null && lLSMEx.Count > 1)
                    _SaveWindow = false;

                foreach (AssetItem aAssetItem in lAssetItem)
                {
                    aClip = new IpdDataObject.Clip();
                    TimeCode tcPreload = new TimeCode();
                    RenlaNix.CIPRemoteConstants.TC_PRIMARY aPreloadType = 0;
                    // Per asset, GetPreloadTypes supplies the timecode the clip is built around
                    // and the primary timecode type, which is stored on the clip.
                    GetPreloadTypes(logItem, aAssetItem.AssetID.Value, out tcPreload, out aPreloadType);

                    
                    // SwMcoa is recomputed for each item: 1 when the asset item's LsmID is 0 and 0
                    // otherwise. Only the form path passes it on.
                    if (aAssetItem.LsmID.Value == 0)
                    {
                        SwMcoa = 1;
                    }
                    else
                    {
                        SwMcoa = 0;
                    }

                    TimeCode postMark = this.UserManager.MUserSetting.Clip_PostMark;
                    TimeCode preMark = this.UserManager.MUserSetting.Clip_PreMark;
                    // Worked example: preload 10:00:00:00, pre-mark 00:00:02:00 and post-mark
                    // 00:00:03:00 give an in point of 09:59:58:00 and an out point of 10:00:03:00.
                    // Both marks come from the current user's settings, so every item in the loop
                    // uses the same offsets.
                    TimeCode tcDebut = TimeCode.SubTimeCode(tcPreload, preMark);
                    TimeCode tcFin = TimeCode.AddTimeCode(tcPreload, postMark);

                    aClip.PrimaryType.Value = aPreloadType;

                    // This happens when both marks are zero, because in and out then both equal
                    // the preload point. The out point is then moved one step past the in point.
                    if (tcDebut == tcFin)
                    {
                        tcFin = tcDebut + 1; // Clip tcIn und tcOut dürfen nicht gleich sein! (ergibt ev. VVDM im VTR)
                    }

                    LSM.SerialNum.Value = aAssetItem.LsmSerialNum.Value;
                    // The camera index for the form path is derived from the asset item's camera
                    // character by CConvert.
                    cameraIndex = CConvert.Converter.GetCameraIndex(aAssetItem.Camera.Value);

                    TimeCode guardBandsTC = this.UserManager.MUserSetting.Clip_GuardBands;


                    aClip.TCIn.Value = tcDebut;
                    aClip.TCOut.Value = tcFin;

                    // The limits widen the in/out range by the guard band on each side. For
                    // example, in 09:59:58:00 and out 10:00:03:00 with a 00:00:01:00 band give
                    // limits 09:59:57:00 and 10:00:04:00.
                    aClip.LimitIn.Value = TimeCode.SubTimeCode(tcDebut, guardBandsTC);
                    aClip.LimitOut.Value = TimeCode.AddTimeCode(tcFin, guardBandsTC);

                    aClip.LsmSerialNum.Value = (int)aAssetItem.LsmSerialNum.Value;
                    aClip.Camera.Value = (char)aAssetItem.Camera.Value;

                    // Naming order. Without the save window, an autoname from the channel source
                    // item is tried first. If that yields nothing, the trimmed asset item name is
                    // used. On the form path the autoname step is skipped and only the asset item
                    // name can set IPClipName.
                    string SelectedClipName = "";
                    if (!_SaveWindow)
                    {
                        SourceCtrlSourceItem lSourceItem = new SourceCtrlSourceItem();
                        lSourceItem.LsmSerialNum.Value = aClip.LsmSerialNum.Value;
                        lSourceItem.Num.Value = CConvert.Converter.GetCamNum(aClip.Camera.ToString());
                        lSourceItem.Type.Value = CIPRemoteConstants.SourceItemType.CHANNEL;

                        // The source item is looked up as a CHANNEL with this LSM serial and
                        // camera number. If it is not found, no autoname is made and the name
                        // stays empty, which leads to the asset-name fallback.
                        if (lSourceItem.LoadFromDB(false))
                            SelectedClipName = IpdUtilities.CAutoname.Instance().Autoname(aClip, lSourceItem, IpdUtilities.CAutoname.Autoname_Type.ClipName);
                        else SelectedClipName = "";

                        aClip.IPClipName.Value = SelectedClipName;
                    }
                    // If the asset item name is also null or blank, IPClipName keeps whatever it
                    // already has: an empty string on the direct path, or its earlier value on the
                    // form path.
                    if (SelectedClipName.Length == 0)
                    {
                        if (!aAssetItem.Name.IsNull)
                            SelectedClipName = aAssetItem.Name.Value.Trim();

                        if (SelectedClipName.Length > 0)
                            aClip.IPClipName.Value = SelectedClipName;
                    } 

                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retVal_DoMakeClip = TorvoLinReturnCode.General.Default.NOT_OK;

                    //Ce flag est a true si on vient du log par rapport a la fenetre de loggain
                    m_IPClipManager.MakeClipIsWithForm = (byte)(_SaveWindow ? 1 : 0);
                    // On the form path the metadata controller is loaded with the current user's
                    // clip profile and its current values before the call. The clip is made
                    // without ganging, whatever the user's Clip_CreateOnAllGanged setting is.
                    if (_SaveWindow)
                    {

                        MetadataController m =
                            new MetadataController();
                        m.LoadCurrentProfile(this.UserManager.UserID, CIPRemoteConstants.ProfileType.Clip);
                        //Forcément un profil clip! car on l'accès depuis le logging
                        m.LoadCurrentValues();

                        m_IPClipManager.makeClipWithForm(aAssetItem.ID.Value,
                                                          LSM, cameraIndex,
                                                          SwMcoa,
                                                          (byte)tcDebut.VideoFormat,
                                                          aClip, m,
                                                          false, // bGanged
                                                          new int[] { _binID }); // BinIds

                        m = null;
                    }
                    else
                    {
                        m_IPClipManager.MakeClipIsWithForm = 0;
                        // On the direct path, ganging follows the user's Clip_CreateOnAllGanged
                        // setting, the clip is embedded, ingest is 0, and the tickets returned by
                        // the manager are written to uiTickets.
                        m_IPClipManager.makeClip(aAssetItem.ID.Value,
                                                  (byte)tcDebut.VideoFormat,
                                                  aClip,
                                                  this.UserManager.MUserSetting.Clip_CreateOnAllGanged, // bGanged
                                                  true, // bEmbed
                                                  0,    // bIngest
                                                  out uiTickets,
                                                  new int[] { _binID });

                    }
                }

            }
            catch (Exception e)
            {
                // The exception is only logged, so the caller still receives the list and cannot
                // tell how many clips were requested.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Disposal has its own try block, so a failure here is logged and does not escape
                // to the caller.
                try
                {
                    if (m_IPClipManager != null)
                    {
                        m_IPClipManager.Dispose();
                        m_IPClipManager = null;
                    }



                }

                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return aIPClipID;
        }

        #endregion

        #region Public

        #region Associations



        /// <summary>
        /// Asks the server, over the logging command channel, to check the association of kind
        /// _type for log _logID on this machine, using the camera element type. The returned ticket
        /// is not kept, and only a non-OK return code is logged, so the caller never learns the
        /// outcome.
        /// </summary>
        public void CreateAssociation(AssociationType _type, int _logID)
        {
            try
            {
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retVal_CheckAssociations =
                    TorvoLinReturnCode.General.Default.NOT_OK;
                uint uiTicket = 0;

                retVal_CheckAssociations =
                    m_IPDConnection.pAVSP.IpClientLoggingCommand.checkAssociation(
                        m_IPDConnection.pAVSP.MyMachineID,
                        (byte) CIPRemoteConstants.REMOTE_ELEMENT_TYPE.ipdtId_Camera,
                        (byte) _type,
                        _logID,
                        out uiTicket);

                if (retVal_CheckAssociations !=
                    TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType,
                                      "CLogging, CreateAssociation: Cannot create the clip association");
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        




        /// <summary>
        /// Sends the same request through the checkAssociation overload that takes an asset ID and
        /// a logsheet ID instead of an association kind. AssociateAssetItemToLogsheet calls it once
        /// it has read the asset item's AssetID.
        /// </summary>
        public void CreateAssociation(Int32 _AssetID, Int32 _logSheetID)
        {
            try
            {
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retVal_CheckAssociations =
                    TorvoLinReturnCode.General.Default.NOT_OK;
                uint uiTicket = 0;

                retVal_CheckAssociations =
                    m_IPDConnection.pAVSP.IpClientLoggingCommand.checkAssociation(
                        m_IPDConnection.pAVSP.MyMachineID,
                        (byte) CIPRemoteConstants.REMOTE_ELEMENT_TYPE.ipdtId_Camera,
                        _AssetID, _logSheetID,                        
                        out uiTicket);

                if (retVal_CheckAssociations !=
                    TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType,
                                      "CLogging, CreateAssociation: Cannot create the clip association");
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Runs the association check of kind CLIP for a single IP clip ID. Results are handled as
        /// in CreateAssociation: the ticket is dropped and only a non-OK code is logged.
        /// </summary>
        public void CheckAssociatedKeyword(int _IPClipID)
        {
            try
            {
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retVal_CheckAssociations =
                    TorvoLinReturnCode.General.Default.NOT_OK;
                uint uiTicket = 0;

                retVal_CheckAssociations =
                    m_IPDConnection.pAVSP.IpClientLoggingCommand.checkAssociation(
                        m_IPDConnection.pAVSP.MyMachineID,
                        (byte) CIPRemoteConstants.REMOTE_ELEMENT_TYPE.ipdtId_Camera,
                        (byte) AssociationType.CLIP, _IPClipID, out uiTicket);

                if (retVal_CheckAssociations !=
                    TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType,
                                      "CLogging, CheckAssociatedKeyword: Cannot create the clip association");
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region Notify

        /// <summary>
        /// Handles the end of one clip save. m_aBackupTrains maps make-clip tickets to logsheet
        /// IDs, and only tickets found there are handled. A ticket is removed once its notification
        /// arrives. When no remaining ticket points at the same logsheet, that logsheet's
        /// end-of-creation notification is sent.
        /// </summary>
        private void ProcessSaveClipNotify(int _IPClipID, uint _ticketMakeClip)
        {
            try
            {                
               
                // With no ticket map, every notification is ignored.
                if (this.m_aBackupTrains !=null)
                {
                    int log = 0;
                    if (this.m_aBackupTrains.TryGetValue(_ticketMakeClip, out log))
                    {
                        // A clip ID of 0 or less skips the link, but the ticket is still removed
                        // below. A failed clip therefore still counts toward finishing its
                        // logsheet.
                        if (_IPClipID > 0)
                        {
                            // The IP clip ID is passed as the asset item ID of the link.
                            this.AssociateAssetItemToLogsheet(log, _IPClipID);
                        }
                        this.m_aBackupTrains.Remove(_ticketMakeClip);
                        // Example: tickets 5 and 6 both map to logsheet 40. The notification for 5
                        // removes it, but 6 still maps to 40, so nothing is sent. The notification
                        // for 6 empties the map of 40 and triggers NotifyEndOfPMCreation(40).
                        if (!this.m_aBackupTrains.ContainsValue(log))
                        {
                            NotifyEndOfPMCreation(log);
                        }
                        
                        
                    }
                }      


            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Marks a logsheet as changed after its clips are created. It reloads the logsheet, raises
        /// its version, saves it, exports it if automatic export is set, broadcasts the update to
        /// other clients and raises the local logsheet-updated event.
        /// </summary>
        private void NotifyEndOfPMCreation(int logsheetID)
        {
            try
            {
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode utRetVal_CEventNotificationNotify =
                    TorvoLinReturnCode.General.Default.NOT_OK;
            

                IpdDataObject.Logsheet m_LastModifiedLogsheet = new Logsheet();
                m_LastModifiedLogsheet.ID.Value = logsheetID;

                m_LastModifiedLogsheet.LoadFromDBEx(false);

                // The version is raised by one and saved under the current user before the
                // broadcast, so the logsheet object sent out carries the new version.
                m_LastModifiedLogsheet.Version.Value = m_LastModifiedLogsheet.Version.Value + 1;
                m_LastModifiedLogsheet.SaveIntoDBEx(false, UserManager.UserID);

                // Export happens before the broadcast and uses the logsheet object as just saved.
                if (m_LastModifiedLogsheet.AutomaticExport.Value)
                    AutoExportLogsheet(m_LastModifiedLogsheet);


                utRetVal_CEventNotificationNotify =
                            m_IPDConnection.pAVSP.IpClientLoggingNotify.
                                BroadCasteventUpdated(logsheetID, m_LastModifiedLogsheet);


                CEventData anEvt_UpdatedClipsLog;
                // Local listeners receive an insert command whose payload is the clip element type
                // followed by the logsheet ID.
                anEvt_UpdatedClipsLog = new CEventData((int)CIPRemoteConstants.REMOTE_ELEMENT_COMMAND.ipdcmdInsert,
                                                       new object[]
                                                           {(int) CIPRemoteConstants.REMOTE_ELEMENT_TYPE.ipdtId_Clip,
                                                               logsheetID});

                if (m_EventLogsheetUpdatedAPI != null)
                {
                    this.m_EventLogsheetUpdatedAPI(this, anEvt_UpdatedClipsLog);
                }

                // The broadcast result is checked only after the local event, so local listeners
                // are notified even when the broadcast failed.
                if (
                    utRetVal_CEventNotificationNotify !=
                    TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType,
                                      "CLogging, ProcessSaveClipNotify: Cannot notify Action. Error:" +
                                      utRetVal_CEventNotificationNotify);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }





        #endregion



        #endregion

        #region Private


        /// <summary>
        /// Links an asset item to a logsheet. First it publishes the logsheet's clip groups on the
        /// item. Then it makes sure a relevant-media row ties the item's media to the logsheet. It
        /// writes LogsheetAsset and LogsheetAssetMaterielID rows, may queue a MediaItem history
        /// operation, and ends with an association request for the item's asset. Steps run in that
        /// order because the link rows need the relevant-media row's ID.
        /// </summary>
        public void AssociateAssetItemToLogsheet(int _logsheetID, int _assetItemID)
        {
            CIpRemoteDb.CIpRemoteDb m_IPRDB = null;
            SqlDataReader aDataReader = null;
            object oRowsAffected = null;
            try
            {
                //force permissions to be published on assetitem
                int[] groupsIds = this.UserManager.GetPublishedGroupIDs(Elements.Clip, _logsheetID);
               
                // Publishing is skipped when the logsheet has no published clip groups. Otherwise
                // those group IDs are applied to this one asset item.
                if (groupsIds != null && groupsIds.Length>0)
                {
                    var allClipsIDs = new List<Int32>();
                    allClipsIDs.Add(_assetItemID);
                    
                    this.UserManager.ApplyPublish(Elements.AssetItem, groupsIds, m_IPDConnection.pAVSP, allClipsIDs.ToArray());
                }
                
                // This database object serves every insert and select below, and the finally block
                // destroys it.
                m_IPRDB = new CIpRemoteDb.CIpRemoteDb("AssociateAssetItemToLogsheet", m_LogType);
                //Add relevant Media to the logsheet

                LogsheetRelevantMedia tmpRelevant = new LogsheetRelevantMedia();
                List<LogsheetRelevantMedia> tmpRelevants;
                // The first query looks for an existing relevant-media row of this logsheet whose
                // media backs the asset item through SourceLouthID and LouthID. If this query
                // itself fails, tmpRelevant stays a new object without an ID and the link rows
                // below are skipped.
                if (tmpRelevant.SelectFromDB<LogsheetRelevantMedia>(
                                    @"SELECT LogsheetRelevantMedia.* FROM LogsheetRelevantMedia JOIN MediaItem ON MediaItem.MediaID = LogsheetRelevantMedia.MediaID "+
                                    @" JOIN AssetItem ON MediaItem.LouthID = AssetItem.SourceLouthID" +
                                    @" WHERE AssetItem.ID = @1 AND LogsheetRelevantMedia.LogsheetID = @2 "
                                , new object[] { _assetItemID, _logsheetID }, false, out tmpRelevants)
                                == TorvoLinReturnCode.General.Default.OK) //Media already there
                {
                    //contains all complete media
                    if (tmpRelevants.Count > 0)
                    {
                        // Only the first match is used. Its DisplayForPreview flag is turned on
                        // and saved only when it was off, so an already-flagged row is not written
                        // again.
                        tmpRelevant = tmpRelevants[0];
                        if (!tmpRelevant.DisplayForPreview.Value)
                        {
                            tmpRelevant.DisplayForPreview.Value = true;
                            tmpRelevant.SaveIntoDB(false);
                        }
                    }
                    else
                    {
                        //Media not there, insert it
                        if (tmpRelevant.SelectFromDB<LogsheetRelevantMedia>(
                                        @"SELECT MediaID "+
                                        @" FROM MediaItem " +
                                        @"  JOIN AssetItem ON MediaItem.LouthID = AssetItem.SourceLouthID" +
                                        @" WHERE AssetItem.ID = @1 " +
                                        @" "                                        
                                    , new object[] { _assetItemID }, false, out tmpRelevants)
                                    == TorvoLinReturnCode.General.Default.OK )
                        {
                            // The MediaID comes from the first MediaItem matched through LouthID.
                            // The new relevant-media row is saved for this logsheet as non-preview
                            // but displayed for preview.
                            if(tmpRelevants.Count>0) //les proxy peuvent déjà être associatés au log
                            {
                                tmpRelevant.MediaID.Value = tmpRelevants[0].MediaID.Value;
                                tmpRelevant.LogsheetID.Value = _logsheetID;
                                tmpRelevant.IsPreview.Value = false;
                                tmpRelevant.DisplayForPreview.Value = true;
                                tmpRelevant.SaveIntoDB(false);
                            }
                            else
                            {
                                 // Fallback when no media is found through LouthID: the asset
                                 // item's own MediaItemID link is tried, and a match is saved with
                                 // the same row values.
                                 if (tmpRelevant.SelectFromDB<LogsheetRelevantMedia>(
                                        @"SELECT MediaID " +
                                        @" FROM MediaItem " +
                                        @"  JOIN AssetItem ON MediaItem.ID = AssetItem.MediaItemID" +
                                        @" WHERE AssetItem.ID = @1 " +
                                        @" "
                                    , new object[] { _assetItemID }, false, out tmpRelevants)
                                   == TorvoLinReturnCode.General.Default.OK 
                                   && tmpRelevants.Count > 0)
                                {
                                    tmpRelevant.MediaID.Value = tmpRelevants[0].MediaID.Value;
                                    tmpRelevant.LogsheetID.Value = _logsheetID;
                                    tmpRelevant.IsPreview.Value = false;
                                    tmpRelevant.DisplayForPreview.Value = true;
                                    tmpRelevant.SaveIntoDB(false);
                                }
                            }
                        }
                    }
                }


                int rowsAffected = 0;
                
                // The link rows are written only when tmpRelevant has an ID. If no media was found
                // by any query, both inserts and the history step are skipped, but the logsheet
                // association below still runs.
                if (!tmpRelevant.ID.IsNull)
                {
                    // Both inserts select from AssetItem, so an asset item ID with no row inserts
                    // nothing. The asset is marked as protected media (1) in each table.
                    m_IPRDB.Insert(out rowsAffected,

                                    @"INSERT INTO LogsheetAsset(LogsheetID, AssetID,LogsheetRelevantMediaID, ProtectedMedia) " +
                                    @" SELECT @1,AssetItem.AssetID,@2,1 " +
                                    @"FROM AssetItem WHERE AssetItem.ID = @3",
                                    _logsheetID,tmpRelevant.ID.Value, _assetItemID
                    );

                    // The second table stores the asset item's ClipMaterialID for the same
                    // logsheet and asset.
                    m_IPRDB.Insert(
                                    out rowsAffected,

                                    @"INSERT INTO LogsheetAssetMaterielID(LogsheetID, AssetID, MaterielID, ProtectedMedia) " +
                                    @" SELECT @1,AssetItem.AssetID, AssetItem.ClipMaterialID,1" +
                                    @" FROM AssetItem WHERE AssetItem.ID = @2",
                                    _logsheetID , _assetItemID
                      );

                     //MAJ MetadataSource de la mediaItem liée
            String sqlRequest = @"SELECT ID, Type, MetadataSource FROM MediaItem WHERE ID=(SELECT MediaItemID FROM AssetItem WHERE ID=@1)";
                    
            // Reads the MediaItem the asset item points to, in order to decide whether an MCOA
            // update must be queued for it.
            if (m_IPRDB.Select(ref aDataReader, sqlRequest, _assetItemID) == TorvoLinReturnCode.General.Default.OK)
            {
                            List<MediaItemHistory> mediaItemHistories = new List<MediaItemHistory>();
                // A history entry is queued only when the MediaItem's type byte is 3 and its
                // metadata source byte is other than 2. A null in either column, or no row at all,
                // skips it.
                if (aDataReader.Read() && !aDataReader.IsDBNull(1) && aDataReader.GetByte(1) == 3 && !aDataReader.IsDBNull(2) && aDataReader.GetByte(2) != 2)
                {
                                MediaItemHistory mediaItemHistory = new MediaItemHistory();
                    mediaItemHistory.MediaItemID.Value = aDataReader.GetInt32(0);
                    mediaItemHistory.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.updateMCOA;
                    mediaItemHistory.AssetItemGuid.Value = Guid.Empty;
                    mediaItemHistory.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.New;
                    mediaItemHistory.ModifiedInRevision.Value = 0;
                    mediaItemHistory.Username.Value = "SynchroDB";
                                mediaItemHistories.Add(mediaItemHistory);
                }
                            // The reader is closed and set to null here, so the finally block does
                            // not close it again, and it is closed before AddOperation receives
                            // the same m_IPRDB.
                            aDataReader.Close();
                            aDataReader = null;
                            if (mediaItemHistories.Count > 0)
                            {
                                // At most one row is read, so at most one operation is added.
                                MediaItemHistory.AddOperation(m_IPRDB, mediaItemHistories, true);
                }
            }
        }
                            

                    IpdDataObject.Logsheet ls = new Logsheet();
                    ls.ID.Value = _logsheetID;
                    // The association request runs only if the logsheet loads. The asset item's
                    // AssetID must come back as a non-null Int32; otherwise nothing is sent.
                    bool bRetVal = ls.LoadFromDB(false);
                    if (bRetVal)
                    {
                        if (m_IPRDB.Scalar(ref oRowsAffected,
                                           "SELECT AssetID FROM AssetItem WHERE ID=@1",
                                           _assetItemID) == TorvoLinReturnCode.General.Default.OK)
                        {
                            if (oRowsAffected != null && oRowsAffected != DBNull.Value && oRowsAffected is Int32)
                            {
                                CreateAssociation((int)oRowsAffected, _logsheetID);
                            }
                        }
                    }
               
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // Closes the reader only when an early exception left it open; the normal path
                    // has already closed it and set it to null.
                    if (aDataReader != null)
                    {
                        aDataReader.Close();
                        aDataReader = null;
            }


                    // Destroy runs on every path that created the database object, and the nested
                    // try keeps a failure here from escaping.
                    if (m_IPRDB != null)
                    { 
                        m_IPRDB.Destroy();
                        m_IPRDB = null;

            
                }
                }
                
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
        }
        }
        }


        /// <summary>
        /// Loads the asset and finds one Media for it, trying up to three queries in turn and, as a
        /// last resort, creating a low-res Media and MediaItem from the asset's type-2 asset item.
        /// Returns false if a lookup fails, no type-2 item exists, an insert fails or an exception
        /// occurs.
        /// </summary>
        public bool LoadAssetData(int _AssetID, out Media _media, out Asset _asset)
        {
            bool bRetVal = true;
            // Both out parameters get new objects before anything can fail, so callers receive
            // non-null values even when false is returned.
            _asset = new Asset();
            _media = new Media();
            try
            {
                // Load la bobine
                _asset.ID.Value = _AssetID;
                // The load result is not checked; the return value reflects only the media search.
                _asset.LoadFromDB(false);

                List<Media> aMediaList = new List<Media>();
                // Step 1: media reached through SourceLouthID and LouthID, excluding the MediaClip
                // type. TOP 1 with ORDER BY Mode, Online picks the row with the lowest
                // AssetItem.Mode, then the lowest Online value.
                if (_media.SelectFromDB<Media>(
                                                            @"SELECT TOP 1 Media.*  FROM AssetItem "
                                                            + @"JOIN MediaItem ON AssetItem.SourceLouthID = MediaItem.LouthID "
                                                            + @" JOIN Media ON Media.ID = MediaItem.MediaID"
                                                            + @" WHERE AssetItem.AssetID = @1 "
                                                            + @" AND MediaItem.Type <> @2 "
                                                            + @" ORDER by AssetItem.Mode , MediaItem.Online"
                                                            , new object[] { _AssetID, CIPRemoteConstants.MediaItemType.MediaClip }, false
                                                            , out aMediaList) != TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "LoadAssetData - can't select media for asset ");
                    bRetVal = false;
                }
                // Step 2 runs only if step 1 succeeded but found nothing. It follows the asset
                // item's MediaItemID link and excludes the MxfClip and SgClip types, with the same
                // ordering.
                if (bRetVal && aMediaList.Count == 0)
                {
                    if (_media.SelectFromDB<Media>(
                                                            @"SELECT TOP 1 Media.*  FROM AssetItem "
                                                            + @"JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID "
                                                            + @" JOIN Media ON Media.ID = MediaItem.MediaID"
                                                            + @" WHERE AssetItem.AssetID = @1 "
                                                            + @" AND MediaItem.Type <> @2"
                                                            + @" AND MediaItem.Type <> @3 "
                                                            + @" ORDER by AssetItem.Mode , MediaItem.Online"
                                                            , new object[] { _AssetID,CIPRemoteConstants.MediaItemType.MxfClip, CIPRemoteConstants.MediaItemType.SgClip}, false
                                                            , out aMediaList) != TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "LoadAssetData - can't select media for asset ");
                        bRetVal = false;
                    }
                }

                if (bRetVal)
                {
                    //logsheet (Xms) item case
                    if (aMediaList.Count == 0)
                    {
                        // Step 3 looks for the MediaLowRes type through LouthID. A failed query
                        // counts the same as an empty result and leads to the creation path, not
                        // to a false return.
                        if (_media.SelectFromDB<Media>(
                                                            @"SELECT TOP 1 Media.* FROM AssetItem"
                                                            + @" JOIN MediaItem on MediaItem.LouthID = AssetItem.SourceLouthID "
                                                            + @" JOIN Media ON Media.ID = MediaItem.MediaID"
                                                            + @" WHERE AssetItem.AssetID = @1 "
                                                            + @" AND  MediaItem.Type = @2 "
                                                            + @" ORDER by AssetItem.Mode , MediaItem.Online"
                                                            , new object[] { _AssetID, CIPRemoteConstants.MediaItemType.MediaLowRes }, false
                                                            , out aMediaList) != TorvoLinReturnCode.General.Default.OK || aMediaList.Count == 0)

                        {
                            AssetItem aAssetItem = new AssetItem();
                            List<AssetItem> l = new List<AssetItem>();
                            // The last resort uses the first asset item of the asset whose Type is
                            // 2. Its name and SourceLouthID become the new media's name and
                            // LouthID.
                            if (aAssetItem.SelectFromDB<AssetItem>("select top 1 * from AssetItem WHERE AssetID=@1 AND Type=@2", new object[] { _AssetID, (byte)2 }, false, out l) == TorvoLinReturnCode.General.Default.OK)
            {
                                if (l.Count > 0)
                                {
                                    aAssetItem = l[0];
                                    CIpRemoteDb.CIpRemoteDb m_IPRDB = null;
                                    try
                {
                                        m_IPRDB = new CIpRemoteDb.CIpRemoteDb("LoadAssetData", m_LogType);
                                        // The Media and MediaItem inserts share one transaction,
                                        // so either both are committed or the finally block rolls
                                        // both back.
                                        m_IPRDB.BeginTransaction(IsolationLevel.ReadUncommitted);
                                        MediaItem mi = new MediaItem();
                                        _media.Name.Value = aAssetItem.Name.Value;
                                        _media.Description.Value = "";
                        //construction de la media
                                        if (_media.InsertInDB(m_IPRDB, false))
                    {
                                            // The MediaItem is tied to the Media through the ID
                                            // that the Media insert left on _media. On success
                                            // _media is that new Media object.
                                            mi.MediaID.Value = _media.ID.Value;
                                            mi.Name.Value = aAssetItem.Name.Value;
                                            mi.Online.Value = CIPRemoteConstants.OnlineStatus.Offline;
                                            mi.Status.Value = CIPRemoteConstants.SQLStatus.Pending;
                                            mi.Type.Value = CIPRemoteConstants.MediaItemType.MediaLowRes;
                                            mi.LouthID.Value = aAssetItem.SourceLouthID.Value;
                                            // The MediaItem is created offline, pending and
                                            // low-res. Only when its insert also succeeds is the
                                            // transaction committed.
                                            if (mi.InsertInDB(m_IPRDB, false))
                        {
                                                m_IPRDB.CommitTransaction();
                                            }
                                            else
                                            {
                                                CLog.Log.AddError(m_LogType, "LoadAssetData - can't select media for asset ");
                                                bRetVal = false;
                                            }

                                        }
                                        else
                                        {
                                            CLog.Log.AddError(m_LogType, "LoadAssetData - can't select media for asset ");
                                            bRetVal = false;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // An exception while creating is logged and makes the
                                        // method return false.
                                        CLog.Log.AddException(m_LogType, e);
                                        bRetVal = false;
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            if (m_IPRDB != null)
                                            {
                                                // Reached with an open transaction only when an
                                                // insert failed or an exception was thrown, so the
                                                // partial Media insert is undone.
                                                if (m_IPRDB.IsTransactionOpened)
                                                {
                                                    m_IPRDB.RollBackTransaction();
                                                }
                                                m_IPRDB.Destroy();
                                                m_IPRDB = null;
                                            }

                                        }

                                        catch (Exception e)
                                        {
                                            CLog.Log.AddException(m_LogType, e);
                                        }
                                    }


                                }
                                else
                                {
                                    CLog.Log.AddError(m_LogType, "LoadAssetData - can't select media for asset ");
                                    bRetVal = false;

                                }
                            }
                            else
                            {
                                CLog.Log.AddError(m_LogType, "LoadAssetData - can't select media for asset ");
                                bRetVal = false;
                                
                            }
                            

                        }
                        else
                        {
                            // TOP 1 means the list holds at most one row, and that row becomes
                            // _media.
                            _media = aMediaList[0];
                        }
                    }
                    else
                    {
                        // The media from step 1 or step 2 is taken as is; no low-res lookup or
                        // creation happens in this case.
                        _media = aMediaList[0];
                    }
                }
                aMediaList = null;

            }

            catch (Exception e)
            {
                // Any exception, including one from an earlier query, makes the method return
                // false, and _media may then still be the empty object created at the start.
                CLog.Log.AddException(m_LogType, e);
                bRetVal = false;
            }
            return bRetVal;
        }



        #endregion
    }
}
