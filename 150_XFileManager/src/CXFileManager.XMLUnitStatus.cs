using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Xml;
using System.IO;
using System.Text;
using System.Security.Permissions;
using System.Data.SqlClient;
using Microsoft.Win32;
using JallaDex;
using ErrorManager;
using CLog = Log.CLog;
using TorvoLinReturnCode;
using TorvoLinReturnCode.General;
using MonitoringManager;
using IpdDataObject;
using CIpRemoteDb;
using CIpDbParamManager;
using RenlaNix;
using CAVSP;
using IpdUtilities;
using ScreenManager;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using JalreDor;
using PlayerControler;
using static RenlaNix.CIPRemoteConstants;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

namespace XFileManager
{
    #region IpXFileManager
    /// <summary>
    /// CXFileManager class
    /// Provide acces to XFile Communication for IP family. Handle Clip download and Thumbnail Jobs
    /// It inherit from IMonitorable interface to allow CMonitoringManager to handle this object as a service
    /// </summary>
    public partial class CXFileManager : IMonitorable
    {
        #region Thumbnail Management

        /// <summary>
        ///CreateThumbnailForLogs
        ///Create (In grabbing Directory) and Send to XFile Xml File. These Xml will start Thumbnail Creation (Grabing)
        /// </summary>
        /// <param name="_logs">Log and their Associated Asset, which need thumbnail creation</param> 
		public void CreateThumbnailForLogs(Dictionary<IpdDataObject.Log, AssetItem> _logs, bool _launchXFileError)
        {
            try
            {
                Storage storage = null;
                XmlDocument XmlDoc = null;
                XmlElement XmlJobLst = null, XmlJob = null, XmlTag = null, log_id = null, thumbjobtype = null, thumbdestfile=null ;
                TimeSpan ts;
                DateTime utcTime = new DateTime(1970, 01, 01);
                string Request;
                int returnVal;
                string strLogList=" IN( ";
                Dictionary<int, Storage> storageDictionnary =null;

                if (_logs.Count > 0)
                {
                    String xfilePath = "";
                    XMLUnit xmlUnit = null, fallbackXmlUnit = null;

                    String BackupPath = String.Empty, XMLFilePrefix = String.Empty;
                    XFileBackupUnitType BackupUnitType = XFileBackupUnitType.SAN;

                    XMLUnit finalXmlUnit = null;
                    // If the grab path cannot be resolved, no job is built for any log.
                    if(!this.GetThumbnailPath(XFileThumbnailUnitType.GRAB,out xfilePath, out xmlUnit))
                    {
                        if (_launchXFileError)
                        {
                            CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XFILENOTACCESSIBLE");                            
                        }
                        else
                        {
                            CLog.Log.AddError(m_LogType, CErrorManager.ErrorManager.GetMessage("XFILEMANAGER_ERROR_XFILENOTACCESSIBLE"));
                        }
                        return ;
                    }
                    // The fallback is looked up even when GetThumbnailPath returned no main unit,
                    // so the per-log fallback branch can still be used.
                    fallbackXmlUnit = GetFallbackXMLUnit(xmlUnit); //Gets fallbackXMLunit even if the main XMLUnit is (xmlUnit == null)

                    //check directory availability
                    if (!CPing.Ping.DirectoryExist(xfilePath, true))
                    {
                        if (_launchXFileError)
                        {
                            CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XFILENOTACCESSIBLE");                            
                        }
                        else
                        {
                            CLog.Log.AddError(m_LogType, CErrorManager.ErrorManager.GetMessage("XFILEMANAGER_ERROR_XFILENOTACCESSIBLE"));
                        }
                        return ;
                    }
                    storageDictionnary = new Dictionary<int, Storage>();
					AssetItem assetItem = new AssetItem();
                    
                    foreach (KeyValuePair<IpdDataObject.Log,AssetItem> pair in _logs)
                    {
                        // creation du document XML
                        XmlDoc = new XmlDocument();
                        XmlDeclaration xmldecl = XmlDoc.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.BodyName, null);
                        XmlDoc.InsertBefore(xmldecl, XmlDoc.DocumentElement);
                        XmlJobLst = XmlDoc.CreateElement("TORBETOR_XFile_Job_List");
                        XmlDoc.AppendChild(XmlJobLst);

                        //Setting log = pair.Key element containing Thumbnail Creation Information like castor number, mouth of media when thumbnail was launched...
                        IpdDataObject.Log log = pair.Key;
                        //Setting Associated AssetItem to the log thanks to Dictionnary pair.Value 
                        AssetItem asset = pair.Value;
                        
                        //This storage is the storage where resides Media file to grab attached to current log
                        storage = null;
                        // Only non media item assets need a storage. For media items, storage
                        // stays null and the later storage.NumUser and storage.IpAddress reads are
                        // inside a non media item branch.
                        if (asset.Type.Value != AssetItemType.MediaItem)
                        {
                            lock (storageDictionnary)
                            {
                                // The cache is keyed by LsmSerialNum, so logs on the same server
                                // load the storage from the database only once per call. A storage
                                // that fails to load is not cached, so it is loaded again for the
                                // next log on that server.
                                if (storageDictionnary.ContainsKey(asset.LsmSerialNum.Value))
                                {
                                    storage = storageDictionnary[asset.LsmSerialNum.Value];
                                }
                                else
                                {
                                    storage = new Storage();
                                    storage.SerialNumber.Value = asset.LsmSerialNum.Value;
                                    storage.Type.Value = StorageType.Storage;
                                    if (storage.LoadFromDB(m_IpRemoteDb))
                                    {
                                        storageDictionnary.Add(asset.LsmSerialNum.Value, storage);
                                    }
                                    else
                                    {
                                        CLog.Log.AddError(m_LogType, "CXFileManager --- CreateThumbnailForLogs() --- Failed to retreive Storage where SerialNumber=" + asset.LsmSerialNum);
                                        // If the storage cannot be loaded, this log gets no job
                                        // and its ID stays out of the UPDATE list.
                                        continue;
                                    }
                                }
                            }
                        }

                        //Gives log, asset, and storage(Media item associated Storage, particpating to Thumbnail creation) to check if main XMlUnit is accessible for this log
                        if (IsXFileAccessible(xmlUnit, storage))
                        {
                            BackupPath = xmlUnit.BackupPath.Value;
                            XMLFilePrefix = xmlUnit.XMLFilePrefix.Value;
                            BackupUnitType = xmlUnit.BackupUnitType.Value;
                            finalXmlUnit = xmlUnit;
                        }
                        else //Error message display for main XMLUnit X-File unreachable
                        {
                            if (_launchXFileError)
                            {
                                CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XFILENOTACCESSIBLE");
                            }
                            else
                            {
                                CLog.Log.AddError(m_LogType, CErrorManager.ErrorManager.GetMessage("XFILEMANAGER_ERROR_XFILENOTACCESSIBLE"));
                            }

                            //Is There a fallback XMLUnit?
                            if (fallbackXmlUnit != null)
                            {
                                //Yes : Checks if Fallback XMLUnit is available
                                if (IsXFileAccessible(fallbackXmlUnit, storage))
                                {
                                    BackupPath = fallbackXmlUnit.BackupPath.Value;
                                    XMLFilePrefix = fallbackXmlUnit.XMLFilePrefix.Value;
                                    BackupUnitType = fallbackXmlUnit.BackupUnitType.Value;
                                    finalXmlUnit = fallbackXmlUnit;
                                }
                                else //Error message display for fallback XMLUnit X-File unreachable
                                {
                                    if (_launchXFileError)
                                    {
                                        CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XMLUNITFALLBACKNOTACCESSIBLE", fallbackXmlUnit.Name.Value);                                        
                                    }
                                    else
                                    {
                                        CLog.Log.AddError(m_LogType, JallaDex.JallaDex.RessourceManager.GetString("XFILEMANAGER_ERROR_FALLBACKNOTACCESSIBLE"));
                                    }
                                    // When both units are unreachable, the log is skipped after
                                    // both errors have been reported.
                                    continue;
                                }
                            }
                            else //No : no Fallback XMLUnit available
                            {
                                continue;
                            }
                        }

                        //Thumbnail Creation
                        //We have to grab in media item
                        //fake media item attached to thumbnail X-File in Database
                        
                        {
                            
                            // The ID is added to the UPDATE list only once this log has got past
                            // the storage lookup and the XMLUnit checks. Logs skipped with
                            // continue keep their old ThumbnailLastQuery.
                            strLogList += String.Format("{0},",log.ID.Value);
                            // element principal
                            XmlJob = XmlDoc.CreateElement("TORBETOR_XFile_Job");

                            // Job Id
                            XmlTag = XmlDoc.CreateElement("Job_Id");
                            //Value=0 : No specified ID
                            //X-File will generate a Job Id for the XML document
                            XmlTag.InnerText = "0";
                            XmlJob.AppendChild(XmlTag);

                            // Heure de cr閍tion du pb
                            var universalTime = DateTime.Now;
                            XmlTag = XmlDoc.CreateElement("Job_Creation_Time");
                            // The creation time is a count of whole seconds since 1970-01-01 UTC.
                            // DateTime.Now is converted to UTC first, so the local time zone does
                            // not shift the value. The cast drops fractions: 1.9 s gives 1.
                            ts = universalTime.ToUniversalTime() - utcTime;
                            XmlTag.InnerText = ((long)(ts.TotalSeconds)).ToString();
                            XmlJob.AppendChild(XmlTag);

                            // type de problem
                            XmlTag = XmlDoc.CreateElement("Job_Type");
                            // Media items are grabbed from a file (Job_Src_File). Other assets are
                            // grabbed online from the server by user, clip and camera number.
                            if(asset.Type.Value == AssetItemType.MediaItem)
                            {
                                XmlTag.InnerText = ((int)XFileJobType.XT_TN_OP_GRAB_TN).ToString("D");
                            }
                            else
                            {
                                XmlTag.InnerText = ((int)XFileJobType.XT_ONLINE_GRAB_LSM).ToString("D");
                            }
                            XmlJob.AppendChild(XmlTag);

                            if (asset.Type.Value != AssetItemType.MediaItem)
                            {
                                //le num貌 de series si il y en a un est galement marqu茅 dans la base de donn茅es
                                if (asset.LsmID.Value != 0)
                                {
                                    XmlTag = XmlDoc.CreateElement("Job_Src_Id_Material");
                                    XmlTag.InnerText = asset.ClipMaterialID.Value; //utile uniquement dans le cas (avec sticky) ou un XT est rout senza Storage
                                    XmlJob.AppendChild(XmlTag);
                                    XmlTag = XmlDoc.CreateElement("Job_Src_Id");
                                    XmlTag.InnerText = asset.ClipLouthID.Value; //utile uniquement dans le cas (avec sticky) ou un XT est rout senza Storage
                                    XmlJob.AppendChild(XmlTag);
                                }

                                XmlTag = XmlDoc.CreateElement("Job_Src_User_Nb");
                                XmlTag.InnerText = storage.NumUser.Value.ToString();
                                XmlJob.AppendChild(XmlTag);

                                XmlTag = XmlDoc.CreateElement("Job_Src_Clip_Nb");
                                XmlTag.InnerText = asset.LsmID.Value.ToString();
                                XmlJob.AppendChild(XmlTag);

                                XmlTag = XmlDoc.CreateElement("Job_Src_Cam");
                                XmlTag.InnerText = asset.Camera.Value.ToString();
                                XmlJob.AppendChild(XmlTag);

                                //If Storage sending server exists
                                if (BackupUnitType != XFileBackupUnitType.SAN)
                                {
                                    if (storage.IpAddress.Value != String.Empty)
                                    {
                                        //Main IP address
                                        XmlTag = XmlDoc.CreateElement("Job_Src_XT_IP_Address1");
                                        XmlTag.InnerText = storage.IpAddress.Value;
                                        XmlJob.AppendChild(XmlTag);

                                        XmlTag = XmlDoc.CreateElement("Job_Src_XT_Port1");
                                        XmlTag.InnerText = storage.Port.Value.ToString();
                                        XmlJob.AppendChild(XmlTag);

                                        XmlTag = XmlDoc.CreateElement("Job_Src_XT_FTP_Login");
                                        XmlTag.InnerText = storage.User.Value;
                                        XmlJob.AppendChild(XmlTag);

                                        XmlTag = XmlDoc.CreateElement("Job_Src_XT_FTP_Password");
                                        XmlTag.InnerText = storage.Pass.Value;
                                        XmlJob.AppendChild(XmlTag);

                                        //Addresse IP dans le cas d'une release double玫
                                        if (storage.IpAddress2.Value != String.Empty)
                                        {
                                            XmlTag = XmlDoc.CreateElement("Job_Src_XT_IP_Address2");
                                            XmlTag.InnerText = storage.IpAddress2.Value;
                                            XmlJob.AppendChild(XmlTag);

                                            XmlTag = XmlDoc.CreateElement("Job_Src_XT_Port2");
                                            XmlTag.InnerText = storage.Port2.Value.ToString();
                                            XmlJob.AppendChild(XmlTag);
                                        }
                                    }
                                    else if (storage.IpAddress2.Value != String.Empty)//Case where main IP addres is not defined but  is 2nd ip Address is
                                    {
                                        //Addresse IP dans le cas d'une release double 7009
                                        XmlTag = XmlDoc.CreateElement("Job_Src_XT_IP_Address1");
                                        XmlTag.InnerText = storage.IpAddress2.Value;
                                        XmlJob.AppendChild(XmlTag);

                                        XmlTag = XmlDoc.CreateElement("Job_Src_XT_Port1");
                                        XmlTag.InnerText = storage.Port2.Value.ToString();
                                        XmlJob.AppendChild(XmlTag);

                                        XmlTag = XmlDoc.CreateElement("Job_Src_XT_FTP_Login");
                                        XmlTag.InnerText = storage.User.Value;
                                        XmlJob.AppendChild(XmlTag);

                                        XmlTag = XmlDoc.CreateElement("Job_Src_XT_FTP_Password");
                                        XmlTag.InnerText = storage.Pass.Value;
                                        XmlJob.AppendChild(XmlTag);
                                    }
                                }
                            }//fi type==MediaItem

                            // uint.MaxValue from ToIRQ is treated as an invalid timecode, so no
                            // timecode tag is added. The element created just below is not the one
                            // appended; the appended element comes from ToXMLTagMediaTeam.
                            if (!pair.Key.TimeCodeTod.IsNull && pair.Key.TimeCodeTod.Value.ToIRQ() != uint.MaxValue)
                            {
                                XmlTag = XmlDoc.CreateElement("Job_Src_Field_TC");
                                XmlJob.AppendChild(pair.Key.TimeCodeTod.Value.ToXMLTagMediaTeam(XmlDoc, "Job_Src_Field_DTC", TC_PRIMARY.VITC ));
                            }

                            if (asset.Type.Value == AssetItemType.MediaItem)
                            {
                                string mediaPath = String.Empty;
                                MediaItem itm = new MediaItem();
                                itm.ID.Value = asset.MediaItemID.Value;
                                if (itm.LoadFromDB(false))
                                {
                                    mediaPath = itm.FullPath.Value;
                                    // For SAN assets the path is rewritten to the nearline form.
                                    // Storage is always null for media items here, so the postfix
                                    // stays empty.
                                    if (((DiffStatus)asset.DiffStatus.Value == DiffStatus.SAN)
                                        || ((DiffStatus)asset.DiffStatus.Value == DiffStatus.SANinArchive))
                                    {
                                        String postFix = String.Empty;
                                        if (storage != null)
                                        {
                                            postFix = storage.SanNearlinePostfix.Value;
                                        }
                                        mediaPath = MediaItem.GetSanNearlinePath(mediaPath, postFix);
                                    }
                                }
                                // If the media item fails to load, Job_Src_File is still written
                                // but left empty.
                                XmlTag = XmlDoc.CreateElement("Job_Src_File");
                                XmlTag.InnerText = mediaPath;
                                XmlJob.AppendChild(XmlTag);
                            }

                            XmlTag = XmlDoc.CreateElement("Job_Dest_File");
                            // Job_Dest_File is built on the backup side of the unit in use.
                            // ThumbDestFile, in the application data, is built on the local grab
                            // path instead. For log 42 the file name is IPDP_42.jpg in the first
                            // and 42.jpg in the second.
                            XmlTag.InnerText = BackupPath + "\\Jobs_Done\\Grab\\IPDP_" + log.ID.Value + ".jpg";
                            XmlJob.AppendChild(XmlTag);

                            XmlTag = XmlDoc.CreateElement("Job_Src_TC_System");

                            // A log without a timecode is treated as NTSC. NTSC gives "3",
                            // NTSC drop frame gives "5", PAL gives "4", and any other format gives
                            // "3".
                            switch (pair.Key.TimeCodeTod.IsNull ? LSM_Video.NTSC : pair.Key.TimeCodeTod.Value.VideoFormat)
                            {
                                case LSM_Video.NTSC:
                                    {
                                        XmlTag.InnerText = "3";
                                        break;
                                    }
								case LSM_Video.NTSC_DF:
                                    {
                                        XmlTag.InnerText = "5";
                                        break;
                                    }
							   case LSM_Video.PAL:		
									{
										XmlTag.InnerText = "4";
										break;
									}										
                               default:
                                    {
                                        XmlTag.InnerText = "3";
                                        break;
                                    }
                            }
                            XmlJob.AppendChild(XmlTag);

                            // application data
                            XmlTag = XmlDoc.CreateElement("Job_Src_App_Data");
                            XmlJob.AppendChild(XmlTag);

                            // id de log dans le tag applicatif
                            log_id = XmlDoc.CreateElement("LogID");
                            log_id.InnerText = log.ID.Value.ToString();
                            XmlTag.AppendChild(log_id);

                            // type de thumnail creation
                            thumbjobtype = XmlDoc.CreateElement("ThumbnailJobType");
                            thumbjobtype.InnerText = ((int)XFileThumbnailUnitType.LOGGER).ToString();
                            XmlTag.AppendChild(thumbjobtype);

                            //Destination file for Thumbnail created for Log

                            thumbdestfile = XmlDoc.CreateElement("ThumbDestFile");
                            // xfilePath is joined directly to the ID with no separator, so it must
                            // already end with one.
                            thumbdestfile.InnerText = String.Format("{0}{1}.jpg", xfilePath, log.ID.Value);
                            XmlTag.AppendChild(thumbdestfile);

                            // The initiator tag comes from whichever unit, main or fallback,
                            // passed the check for this log.
                            AddInitiatorDeviceTag(finalXmlUnit, XmlDoc,XmlJob);

                            // mise en queue 鄑 d'ensuite 的re transmis au X-File
                            XmlJobLst.AppendChild(XmlJob);
                            // Each log is queued as its own single-job document at priority 0, and
                            // the event wakes the sender thread that writes queued documents to
                            // the backup path. The file name places XMLFilePrefix both before and
                            // after "grab_Log_".
                            m_XMLDocQueue.Push(new PriorityQueueElement<QueueData>(0, 2, new QueueData(XmlDoc, XMLFilePrefix + "grab_Log_" + XMLFilePrefix, BackupPath, QueueDataTypes.Xfile)));
                            m_XMLDocEvent.Set();
                        }

                    }

                    // The list ends with a comma only when at least one job was queued. When every
                    // log was skipped, the list stays " IN( " and no UPDATE is sent.
                    if (strLogList.EndsWith(","))
                    {
                        // Dropping the trailing comma closes the list. With IDs 12 and 15 the
                        // clause becomes "WHERE ID  IN( 12,15)".
                        strLogList = strLogList.Substring(0, strLogList.Length - 1) + ")";

                        //Updating Database
                        Request = "UPDATE Log SET ThumbnailLastQuery = GetDate() WHERE ID " + strLogList;
                        if (m_IpRemoteDb.Update(out returnVal, Request) != Default.OK)
                        {
                            CLog.Log.AddError(m_LogType, "Failed to update ThumbnailLastQuery");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception stops the rest of the batch. Jobs already queued stay queued, but
                // ThumbnailLastQuery is not updated for them.
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region Stream Management

        /// <summary>
        /// CXFileManager::GetXFileForStream
        /// Retreive the correct XMLUnit to use for stream
        /// </summary>
        /// <param name="_xmlUnit">XMLUnit to use for stream</param>
        /// <returns>[OUT] TorvoLinReturnCode::OK or TorvoLinReturnCode::NOT_OK</returns>
        public TorvoLinCode GetXFileForStream(out XMLUnit _xmlUnit)
        {
            try
            {
                XMLUnit unit = new XMLUnit();
                List<XMLUnit> lstUnit;
                // Only units with stream support that report themselves alive are candidates.
                if (unit.SelectFromDB<XMLUnit>("SELECT * FROM XMLUnit WHERE FunctStream=1 AND XFileAlive=1", new object[0], false, out lstUnit) == Default.OK)
                {
                    // Starting at -1 means even a unit with 0 % available is chosen. With units at
                    // 20 % and 35 %, the 35 % unit wins. On a tie, the first unit listed is kept.
                    int maxStreamAvail = -1;
                    XMLUnit selectedUnit = null;
                    for (int i = 0; i < lstUnit.Count; i++)
                    {
                        int streamedAvail = lstUnit[i].GetPercentageStreamAvailable();
                        if (streamedAvail > maxStreamAvail)
                        {
                            maxStreamAvail = streamedAvail;
                            selectedUnit = lstUnit[i];
                        }
                    }
                    // OK with a null unit means the query worked but no unit can stream right now.
                    // Callers must check for null as well as the return code.
                    _xmlUnit = selectedUnit;
                    return Default.OK;
                }
                else
                {
                    _xmlUnit = null;
                    return Default.NOT_OK;
                }
            }
            catch (Exception e)
            {
                _xmlUnit = null;
                CLog.Log.AddException(m_LogType, e);
                return Default.NOT_OK;
            }
        }

        #endregion

        /// <summary>
        /// CXFileManager::GetXFileStatus
        /// Retreive the status of a XMLUnit service
        /// </summary>
        /// <param name="_xmlUnitID">Target XMLUnit ID</param>
        /// <param name="_alive">XMLUnit status</param>
        /// <param name="_streamCapacity">[OUT] XMLUnit stream capacity (-1 if no stream functionnality available)</param>
        /// <param name="_lastStatusUpdate">[OUT] XMLUnit status reply datestamp</param>
        /// <returns>TorvoLinReturnCode::OK or TorvoLinReturnCode::NOT_OK</returns>
        public TorvoLinCode GetXFileStatus(int _xmlUnitID, out bool _alive, out int _streamCapacity, out DateTime _lastStatusUpdate)
        {
            try
            {
                // Only the ID is set here. The other overload loads the rest of the unit from the
                // database.
                XMLUnit xmlUnit = new XMLUnit();
                xmlUnit.ID.Value = _xmlUnitID;
                return GetXFileStatus(xmlUnit, out _alive, out _streamCapacity, out _lastStatusUpdate);
            }
            catch (Exception e)
            {
                _alive = false;
                _streamCapacity = -1;
                _lastStatusUpdate = DateTime.MinValue;
                CLog.Log.AddException(m_LogType, e);
                return Default.NOT_OK;
            }
        }

        /// <summary>
        /// CXFileManager::GetXFileStatus
        /// Retreive the status of a XMLUnit service
        /// </summary>
        /// <param name="_xmlUnit">XMLUnit</param>
        /// <param name="_alive">XMLUnit status</param>
        /// <param name="_streamCapacity">[OUT] XMLUnit stream capacity (-1 if no stream functionnality available)</param>
        /// <param name="_lastStatusUpdate">[OUT] XMLUnit status reply datestamp</param>
        /// <returns>TorvoLinReturnCode::OK or TorvoLinReturnCode::NOT_OK</returns>
        public TorvoLinCode GetXFileStatus(XMLUnit _xmlUnit, out bool _alive, out int _streamCapacity, out DateTime _lastStatusUpdate)
        {
            try
            {
                // A unit without an ID gives NOT_OK with a stream capacity of 0. An exception
                // gives -1 instead.
                if(_xmlUnit!=null && !_xmlUnit.ID.IsNull)
                {
                    // The unit passed in is reloaded and overwritten with the database values. Its
                    // LoadFromDB result is not checked, so a missing row still returns OK with the
                    // values it already held.
                    _xmlUnit.LoadFromDB();
                    if (!_xmlUnit.XFileAlive.IsNull)
                    {
                        _alive = _xmlUnit.XFileAlive.Value;
                    }
                    else
                    {
                        _alive = false;
                    }

                    _streamCapacity = _xmlUnit.GetPercentageStreamAvailable();

                    if (!_xmlUnit.XFileLastStatusUpdate.IsNull)
                    {
                        _lastStatusUpdate = _xmlUnit.XFileLastStatusUpdate.Value;
                    }
                    else
                    {
                        _lastStatusUpdate = DateTime.MinValue;
                    }
                    return Default.OK;
                }
                else
                {
                    _alive = false;
                    _streamCapacity = 0;
                    _lastStatusUpdate = DateTime.MinValue;
                    return Default.NOT_OK;
                }
            }
            catch (Exception e)
            {
                _alive = false;
                _streamCapacity = -1;
                _lastStatusUpdate = DateTime.MinValue;
                CLog.Log.AddException(m_LogType, e);
                return Default.NOT_OK;
            }
        }

		/// <summary>
		/// CXFileManager::GetXMLUnitWarning
		/// Retreive the Warning of the XMLUnit(s) Connectec to XT(s)
		/// can be used from GUI
		/// </summary>
		/// <param name="_LSMSerialNum">XT serial number</param>
		/// <param name="_online">[Out] XT status</param>
		/// <param name="_warnings">[Out] XT warning</param>
		/// <returns>true when the warnings could be evaluated, false otherwise</returns>
        public  Boolean GetXMLUnitWarning(UInt32 _LSMSerialNum, out Boolean _online , out SourceItemWarning _warnings)
        {
            return GetXMLUnitWarning(_LSMSerialNum, null, out _online, out _warnings);
        }
		/// <summary>
		/// CXFileManager::GetTargetXMLUnitAliveStatus
		/// Retreive Alive status for an existing target
		/// 
		/// </summary>
		/// <param name="_SourceItemMode">Source video version queried (versio HiRes or Lores)</param>
		/// <param name="_TargetID">The target to query</param>
		/// <param name="_Alive">[Out]Resulting main/fallback XMLUnit alive status associated to the Target</param>
		/// <returns>TorvoLinReturnCode::OK or TorvoLinReturnCode::NOT_OK</returns>
		public TorvoLinCode GetTargetXMLUnitAliveStatus(Mode _SourceItemMode, Int32 _TargetID, out Boolean _Alive)
        {
            try
            {
                _Alive = false;
                Target target = new Target();
                target.ID.Value = _TargetID;
                if (target.LoadFromDB())
                {
                    return GetTargetXMLUnitAliveStatus(_SourceItemMode, target, out _Alive);
                }
                return Default.NOT_OK;
            }
            catch (Exception e)
            {
                _Alive = false;
                CLog.Log.AddException(m_LogType, e);
                return Default.NOT_OK;
            }
        }

		/// <summary>
		/// CXFileManager::GetTargetXMLUnitAliveStatus
		/// Retreive Alive status for an existing target
		///
		/// Get the value for ONLY 1 VIDEO VERSION because LOW RES can be controlled from any Xfile so it isn't taken
		/// into account.
		/// for backup nearlines, the probe (the file existance + its size)don't use the XFile to check the availability
		/// 
		/// </summary>
		/// <param name="_SourceItemMode">Source video version queried (version HiRes or Lores)</param>
		/// <param name="_Target">The target to query</param>
		/// <param name="_Alive">[Out]The first main/fallback XMLUnit alive status associated to the Target in his toLowRes/toHighRes version</param>
		/// <returns>TorvoLinReturnCode::OK or TorvoLinReturnCode::NOT_OK</returns>
		/// 
		/// REQ 2.1 HD TGT XMLUNIT
        public TorvoLinCode GetTargetXMLUnitAliveStatus(Mode _SourceItemMode, Target _Target, out Boolean _Alive)
        {
            try
            {
                /** <member name="LvLogicalMemberVariable">
                * <summary> 
                * Track the request for an XMLUnit (HiRes)
                * </summary> 
                * </member> */
                Boolean isHighRes = false;
                /** <member name="LvLogicalMemberVariable">
                * <summary> 
                * Track the request for an XMLUnit (LoRes)
                * </summary> 
                * </member> */
                Boolean isLowRes = false;

                /** <member name="LvLogicalMemberVariable">
                * <summary> 
                * Track the status of the target
                * the XMLUnit alive status could be true
                * the aliveness status of the XMLUnit can be validated by the alive status of the fallback XMLUnit of the streaming server
                * </summary> 
                * </member> */
                Boolean aliveStatus = false;

                _Alive = false;
                /** <member name="LvLogicalMemberVariable">
                * <summary> 
                * entiere to scale the dedectiojn of the Xfile (called XMLUnit in all the interface of this Manager) status
                 * </summary> 
                * </member> */
                Int32 streamCapacity;
                DateTime lastStatusUpdate;

                //Parameter control and error management
                switch (_SourceItemMode)
                {
                    case Mode.HiRes:
                        {
                            if (!_Target.XMLUnitID.IsNull)
                            {
                                isHighRes = true;
                            }
                            else
                            {
                                return Default.NOT_OK;
                            }
                            break;
                        }
                    case Mode.LoRes:
                        {
                            if (!_Target.XMLUnitLoResID.IsNull)
                            {
                                isLowRes = true;
                            }
                            else
                            {
                                return Default.NOT_OK;
                            }
                            break;
                        }
                    case Mode.Both:
                        {
                            if (!_Target.XMLUnitID.IsNull)
                            {
                                isHighRes = true;
                            }
                            if (!_Target.XMLUnitLoResID.IsNull)
                            {
                                isLowRes = true;
                            }
                            if (!isHighRes && !isLowRes)
                            {
                                return Default.NOT_OK;
                            }
                            break;
                        }
                }

                //Retreive status for main XMLUnit(s) (LowRes and/or HighRes) and fallback XMLUnit(s)
                if (isHighRes)
                {
                    // High resolution is checked first. The fallback is asked only when the main
                    // unit reports itself not alive.
                    if (this.GetXFileStatus(_Target.XMLUnitID.Value, out aliveStatus, out streamCapacity, out lastStatusUpdate) == Default.OK)
                    {
                        if (aliveStatus)
                        {
                            _Alive = true;
                        }
                        else
                        {
                            XMLUnit xmlMain = new XMLUnit();
                            xmlMain.ID.Value = _Target.XMLUnitID.Value;
                            if (xmlMain.LoadFromDB() && !xmlMain.FallbackXFile.IsNull)
                            {
                                if (this.GetXFileStatus(xmlMain.FallbackXFile.Value, out aliveStatus, out streamCapacity, out lastStatusUpdate) == Default.OK)
                                {
                                    if (aliveStatus)
                                    {
                                        _Alive = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A failed status read returns NOT_OK at once, even in Both mode where the
                        // low resolution unit could still be checked.
                        return Default.NOT_OK;
                    }
                }

                // The low resolution unit is checked only when high resolution did not already
                // report alive, so in Both mode either one being alive is enough.
                if (isLowRes && !_Alive)
                {
                    if (this.GetXFileStatus(_Target.XMLUnitLoResID.Value, out aliveStatus, out streamCapacity, out lastStatusUpdate) == Default.OK)
                    {
                        if (aliveStatus)
                        {
                            _Alive = true;
                        }
                        else
                        {
                            XMLUnit xmlMain = new XMLUnit();
                            xmlMain.ID.Value = _Target.XMLUnitLoResID.Value;
                            if (xmlMain.LoadFromDB() && !xmlMain.FallbackXFile.IsNull)
                            {
                                if (this.GetXFileStatus(xmlMain.FallbackXFile.Value, out aliveStatus, out streamCapacity, out lastStatusUpdate) == Default.OK)
                                {
                                    if (aliveStatus)
                                    {
                                        _Alive = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        return Default.NOT_OK;
                    }
                }
                return Default.OK;
            }
            catch (Exception e)
            {
                _Alive = false;
                CLog.Log.AddException(m_LogType, e);
                return Default.NOT_OK;
            }
        }

		/// <summary>
		/// CXFileManager::GetNearLineXMLUnitAliveStatus
		/// Retreive XMLUnit Alive status for a Directory Nearline XMLUnitID For BOTH hires and lowres files
		/// 
		/// </summary>
		/// <param name="_DirectoryID">The Directory ID to query</param>
		/// <param name="_Alive">[Out]Resulting main/fallback XmlUnit alive status associated to the Directory Nearline targets</param>
		/// <returns>TorvoLinReturnCode::OK or TorvoLinReturnCode::NOT_OK</returns>
        public TorvoLinCode GetNearLineXMLUnitAliveStatus(Int32 _DirectoryID, out Boolean _Alive)
        {
            Int32 storageBackupType = -1;
            try
            {
                _Alive = false;
                // The Target is loaded again by ID in the overload, and storageBackupType is not
                // used afterwards.
                Target target = GetTargetForNearLine(_DirectoryID, true, out storageBackupType);
                if (target != null)
                {
                    // A nearline counts as alive if its high or its low resolution unit, main or
                    // fallback, is alive.
                    return GetTargetXMLUnitAliveStatus(Mode.Both, target.ID.Value, out _Alive);
                }
                return Default.NOT_OK;
            }
            catch (Exception e)
            {
                _Alive = false;
                CLog.Log.AddException(m_LogType, e);
                return Default.NOT_OK;
            }
        }

        ////////////////////////////////////////////////////
        // AVS_5.1
        //retourne la liste des SN des XT ayant une interface GBEthernet
        /// <summary>
        /// GetXTSerialNumHavingAGbEhtInterface
        /// Retreive the serial numbers of the connected XTs having an IP address
        /// </summary>
        /// <returns>List of the XT serial numbers</returns>
        public static List<UInt32> GetXTSerialNumHavingAGbEhtInterface()
        {
            CIpRemoteDb.CIpRemoteDb dbConnection = null;
            SqlDataReader dataReader = null;
            string query;
            List<UInt32> snList = new List<uint>();
            try
            {
                dbConnection = new CIpRemoteDb.CIpRemoteDb("GetXTSerialNumHavingABbEhtInterface", (int)(EnumLog.Database));
                // The query lists connected servers with at least one IP address. On an error the
                // list comes back empty, not null.
                query = "SELECT SerialNumber FROM Storage WHERE Type=@1 AND State = @2 AND (IpAddress is not null OR IpAddress2 is not null)";
                if (dbConnection.Select(ref dataReader, query, (byte)CIPRemoteConstants.StorageType.Storage, (byte)CIPRemoteConstants.StorageState.Connected) == Default.OK)
                {
                    while (dataReader.Read())
                    {
                        // The serial number is read as a signed int and then cast to uint, so
                        // negative stored values would wrap to large unsigned numbers.
                        snList.Add((uint)dataReader.GetInt32(0));
                    }
                    // The reader is closed and set to null here, so the finally block only closes
                    // a reader that was left open by an exception.
                    dataReader.Close();
                    dataReader = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException((int)(EnumLog.Database), e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (dbConnection != null)
                    {
                        dbConnection.Destroy();
                        dbConnection = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException((int)(EnumLog.Database), e);
                }
            }
            return snList;
        }
        //Returns the SN List of the XT having a XMLUnit Type IP reaching the XTs
        //finds out the list of the XTs which can play the LsmSerialNum as a source.
        //The LsmSerialnum as to be XMLUnit alive.
        //
        public static List<UInt32> GetXMLUnitTypeIPIsXTWithGbEth(UInt32 _LsmSerialNum)
        {
            CIpRemoteDb.CIpRemoteDb dbConnection = null;
            SqlDataReader dataReader = null;
            string query;
            List<UInt32> snList = new List<uint>();
            try
            {
                dbConnection = new CIpRemoteDb.CIpRemoteDb("GetXTSerialNumHavingABbEhtInterface", (int)(EnumLog.Database));
                // If the given serial number is a connected server with an IP address, the query
                // returns the serial numbers of every alive FTP unit. Otherwise it returns
                // nothing. The given serial number acts only as a filter in the EXISTS clause.
                query = "Select LSMSerialNum From XMLUnit x INNER JOIN XMLUnitSerialNum xsn ON xsn.XMLUnitID=x.ID " +
                    "WHERE x.BackupUnitType=@3 AND XFileAlive=1 AND  Exists(SELECT 0 FROM Storage WHERE SerialNumber =@4 AND Type=@1 AND State = @2 AND (IpAddress is not null OR IpAddress2 is not null))";
                if (dbConnection.Select(ref dataReader, query, (byte)CIPRemoteConstants.StorageType.Storage, (byte)CIPRemoteConstants.StorageState.Connected, (byte)CIPRemoteConstants.XFileBackupUnitType.FTP, (int)_LsmSerialNum) == Default.OK)
                {
                    while (dataReader.Read())
                    {
                        snList.Add((uint)dataReader.GetInt32(0));
                    }
                    dataReader.Close();
                    dataReader = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException((int)(EnumLog.Database), e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                
                    if (dbConnection != null)
                    {
                        dbConnection.Destroy();
                        dbConnection = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException((int)(EnumLog.Database), e);
                }
            }
            return snList;
        }

        
		/// <summary>
		/// CXFileManager::GetXMLUnitWarning
		/// Retreive the Warning of the XMLUnit(s) Connectec to XT(s) 
		/// can be used from GUI
		/// </summary>
		/// <param name="_LSMSerialNum">XT serial number</param>
		/// <param name="_xmlUnit">XMLUnit (null for a Nearline source item)</param>
		/// <param name="_online">[Out] XT status</param>
		/// <param name="_warnings">[Out] XT warning</param>
		/// <returns>true when the warnings could be evaluated, false otherwise</returns>
        public Boolean GetXMLUnitWarning(UInt32 _LSMSerialNum, XMLUnit _xmlUnit, out Boolean _online , out SourceItemWarning _warnings)
        {
            _online = false;
            _warnings = SourceItemWarning.NoWarnings;

            try
            {
                //job 869
                Boolean ThisXMLIsResponding ;
                // The physical network list and the list of serial numbers reachable through FTP
                // are merged, and duplicates are kept. AddRange runs before the null check, so a
                // null list would throw and the method would return false.
                List<UInt32> snList = SdtiNetworkClient.Instance.GetPhysicalNetwork(_LSMSerialNum,true);  //returns physical networks including the ones reaching the LSM throught XTs
                snList.AddRange(GetXMLUnitTypeIPIsXTWithGbEth(_LSMSerialNum));
                if (snList != null)
                {
                    // For a given unit, its serial numbers must meet the reachable list. If none
                    // do, the method returns false without checking warnings.
                    if (_xmlUnit != null) //Not from a Nearline Source Item
                    {
                        //job 869 add the XT having AGbEthInterface
                        List<XMLUnitSerialNumber> snlist = _xmlUnit.GetSerialNumbers();
                        ThisXMLIsResponding = false;
                        foreach (XMLUnitSerialNumber xsn in snlist)
                        {
                            if (snList.Contains(xsn.LSMSerialNum.Value))
                            {
                                ThisXMLIsResponding = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        ThisXMLIsResponding = true; //Nearline case return true to proceed check for the XTs //job 872
                    }
                    //end job869
                    if (ThisXMLIsResponding && snList.Count > 0)
                    {
                        //Construct sn list string
                        String snString = " IN (" + snList[0];
                        for (int i = 1; i < snList.Count; i++)
                        {
                            snString += "," + snList[i];
                        }
                        snString += ") ";

                        //Retreive XMLUnit for the main device site
                        XMLUnit tempXmlUnit = new XMLUnit();
                        List<XMLUnit> lstXmlUnit;
                        if (tempXmlUnit.SelectFromDB<XMLUnit>("SELECT * FROM XMLUnit x INNER JOIN XMLUnitSerialNum xsn ON xsn.XMLUnitID=x.ID WHERE xsn.LSMSerialNum" + snString + " AND FunctStream=1 AND XFileAlive = 1", new object[0], false, out lstXmlUnit) == Default.OK)
                        {
                            if (lstXmlUnit.Count > 0)
                            {
                                _online = true;
                                // Starting from All and ANDing every alive streaming unit's flags
                                // keeps only the warnings that all of them share. One unit with no
                                // warnings clears the result.
                                _warnings = SourceItemWarning.All;
                                foreach (XMLUnit xmlUnit in lstXmlUnit)
                                {
                                    _warnings = _warnings & xmlUnit.XFileStreamWarnings.Value;
                                }
                            }
                        }
                        // True means the check could be done. If no alive streaming unit matched,
                        // _online stays false and _warnings stays NoWarnings.
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }
        /// <summary>
        /// CXFileManager::GetAllXMLUnitAliveStatus
        /// Retreive the alive status of every XMLUnit and of the default XMLUnit
        /// </summary>
        /// <param name="_XMLUnitAliveStatus">[Out] alive status by XMLUnit ID</param>
        /// <param name="_DefaultXMLUnitAliveStatus">[Out] alive status of the default XMLUnit (null if none)</param>
        public static TorvoLinCode GetAllXMLUnitAliveStatus(out Dictionary<int, Boolean> _XMLUnitAliveStatus, out Boolean? _DefaultXMLUnitAliveStatus)
        {
            try
            {
                _XMLUnitAliveStatus = new Dictionary<int, Boolean>();
                _DefaultXMLUnitAliveStatus = null;
                XMLUnit xmlUnit = new XMLUnit();
                List<XMLUnit> lstXMLUnit = null;
                lstXMLUnit = xmlUnit.SelectFromDB<XMLUnit>();
                if (lstXMLUnit != null && lstXMLUnit.Count > 0)
                {
                    foreach (XMLUnit unit in lstXMLUnit)
                    {
                        // If more than one unit is marked Default, the last one listed wins. If
                        // none is, the default status stays null.
                        if (unit.Default.Value)
                        {
                            _DefaultXMLUnitAliveStatus = unit.XFileAlive.Value;
                        }
                        // Duplicate IDs would throw here, and the catch would return NOT_OK with
                        // null outputs.
                        _XMLUnitAliveStatus.Add(unit.ID.Value, unit.XFileAlive.Value);
                    }
                }
                return Default.OK;
            }
            catch (Exception e)
            {
                _XMLUnitAliveStatus = null;
                _DefaultXMLUnitAliveStatus = null;
                CLog.Log.AddException((int)(EnumLog.Database),e);
                return Default.NOT_OK;
            }
        }
    }

    #endregion
}
