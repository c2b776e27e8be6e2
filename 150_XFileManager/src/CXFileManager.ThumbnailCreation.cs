/*
 * Builds XML grab jobs that ask an X-file unit for JPEG thumbnails of asset items, and queues them
 * for sending. CreateThumbnail locks m_IpRemoteDb and reads the requested asset items from the
 * remote database. It can first widen that set to the clips ganged with them through a mix source
 * list. For each clip it loads the storage connection details, picks an accessible XML unit (the
 * current one or its fallback) and builds one job document. It pushes that document onto
 * m_XMLDocQueue, signals m_XMLDocEvent, and stamps ThumbnailLastQuery for explorer and playlist
 * requests. The CreateThumbnailForLog and CreateThumbnailForLogs overloads wrap their arguments
 * and forward to CreateThumbnailForLogs with the error flag set to true.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using System.Security;
using System.Data.SqlClient;
using System.Xml;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using TorvoLinReturnCode;
using IpdDataObject;
using CLog = Log.CLog;
using CIpDbParamManager;
using CIpRemoteDb;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using ErrorManager;
using RenlaNix;
using UserManager;
using MonitoringManager;

namespace XFileManager
{
    public partial class CXFileManager : IMonitorable
    {
        #region Thumbnails

        /// <summary>
        /// Builds and queues one thumbnail job per online clip found among _AssetItemIDs. When
        /// _GrabOnAllGangedClips is set, the clips ganged with them are included too. A null _TC
        /// means each clip takes its timecode from the database. _DestinationFile is used only for
        /// IP_PLAYER requests and _PlaylistElemID only for PLAYLIST requests. Failures are logged
        /// or reported through the error manager and never thrown, so a caller cannot tell whether
        /// any job was queued.
        /// </summary>
        private void CreateThumbnail(string _XFilesThumbnailsShareFolder, TimeCode _TC, CIPRemoteConstants.XFileThumbnailUnitType _Type, string _DestinationFile, int _JobID, bool _GrabOnAllGangedClips, int _PlaylistElemID, params int[] _AssetItemIDs)
		{
            // Held for the whole method, so every query, reader loop, queue push and update below
            // runs while no other code locking m_IpRemoteDb can use the connection.
            lock (m_IpRemoteDb)
			{
                // Declared outside the try so the finally block can close a reader left open when
                // an exception interrupts a read loop.
                SqlDataReader reader = null;
                try
                {
			        List<Clip> clips = new List<Clip>();
			        // IDs of ganged rows whose LsmID is 0 and whose MSListID is set. They are used
			        // later to mark those clips as linked even when the main query returns no
			        // MSListID for them.
			        List<int> linkedClips = new List<int>();

			        XmlDocument xmlDoc = null;
			        XmlElement jobListElement = null;
			        XmlElement jobElement = null;
			        XmlElement elemElement = null;
			        XmlElement IPClipIDElement = null;
			        XmlElement assetItemIDsElement = null;
			        XmlElement thumbnailJobTypeElement = null;
			        XmlElement thumbnailDestFileElement = null;
			        XmlElement PlaylistElemIDElement = null;
			
			        TimeSpan time;
			        // Epoch origin. Subtracting it from the current UTC time gives the Unix
			        // seconds written to Job_Creation_Time.
			        DateTime origine = new DateTime(1970, 1, 1);

			        string thumbnailDestFile;
			        // Grows into an SQL IN list that is appended after "AssetItem.ID" or "AI1.ID"
			        // in the queries below.
			        string where = " IN(";
			        string select;
			
			        int code = -1;

                    // Holds the same IDs as the IN list and is later joined into the AssetItems
                    // tag of every job.
                    List<int> assetItemIds = new List<int>();
                    // When the database is not connected, the method does nothing and logs
                    // nothing.
                    if (m_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        #region fill where statement
                        // Caches the storages already loaded, keyed by serial number. The
                        // dictionary is created on each call, so the cache only saves repeat loads
                        // among clips of this one request.
                        Dictionary<Int32, Storage> xtStorages = new Dictionary<Int32, Storage>();
                        // With IDs 5 and 9 the loop builds " IN(5,9,". The next statement drops
                        // the trailing comma and closes it as " IN(5,9)".
                        for (int i = 0; i < _AssetItemIDs.Length; i++)
                        {
                            where += _AssetItemIDs[i] + ",";
                            assetItemIds.Add(_AssetItemIDs[i]);
                        }
                        where = where.Remove(where.Length - 1, 1) + ")";
                        #endregion

                        #region if need AssetItemID on Other Gang Clip(s)
                        // Ganged expansion: finds the other clips that share a mix source list
                        // with any requested item.
                        if (_GrabOnAllGangedClips)
                        {
                            //we need the AssetItemID on all gang clip linked thrue MixSourceList
                            select = @"(SELECT AssetItem.ID, AssetItem.LsmID, a1.MSListID FROM AssetItem, Asset a1 WHERE AssetID=a1.ID AND AssetItem.Mode = @1 AND AssetItem.Type=@2 AND EXISTS
							(SELECT 0 FROM Asset a2, AssetItem WHERE AssetItem.Type=@2 AND AssetID=a2.ID AND AssetItem.ID " + where + @" AND a2.MSListID=a1.MSListID AND a2.MSListPos<>a1.MSListPos))
							UNION (SELECT AssetItem.ID, AssetItem.LsmID, s1.MSListID FROM AssetItem, Asset,Source s1, SourceItem, MediaItem WHERE AssetItem.LsmID=0 
                            AND AssetItem.Mode = @1 AND AssetItem.Type=@2 AND Asset.ID=AssetID AND MediaItem.ID=MediaItemID AND SourceItem.ID =SourceItemID AND SourceID=s1.ID AND EXISTS
							(	SELECT 0 FROM AssetItem, Asset,Source s2, SourceItem, MediaItem
                                WHERE AssetItem.LsmID=0 AND AssetItem.Type=@2 AND Asset.ID=AssetID 
                                AND MediaItem.ID=MediaItemID AND SourceItem.ID =SourceItemID AND SourceID=s2.ID AND AssetItem.ID " + where + @" AND 
								s1.MSListID=s2.MSListID AND s1.MSListPos<>s2.MSListPos))";
                            // The query's first half matches on Asset.MSListID. The half after
                            // UNION, limited to LsmID 0 items, matches on Source.MSListID. In both
                            // halves a row qualifies when some requested item sits in the same
                            // list at a different position. @1 is bound to the CLIP mode and @2 to
                            // the CLIP type. If the query fails, the original IN list and ID list
                            // are kept.
                            if (m_IpRemoteDb.Select(ref reader, select, (int)CIPRemoteConstants.AssetItemMode.CLIP, (int)CIPRemoteConstants.AssetItemType.CLIP) == TorvoLinReturnCode.General.Default.OK)
                            {
                                where = " IN(";
                                // Rebuilds the list from the requested IDs, so they stay first and
                                // the ganged IDs follow them.
                                assetItemIds.Clear();
                                for (int i = 0; i < _AssetItemIDs.Length; i++)
                                {
                                    where += _AssetItemIDs[i] + ",";
                                    assetItemIds.Add(_AssetItemIDs[i]);
                                }

                                // Each ganged row adds its ID to both the IN list and
                                // assetItemIds.
                                while (reader.Read())
                                {
                                    where += reader.GetInt32(0) + ",";
                                    assetItemIds.Add(reader.GetInt32(0));

                                    // Column 1 is LsmID and column 2 is MSListID.
                                    if (reader.GetInt16(1) == 0 && !reader.IsDBNull(2))
                                    {
                                        //linked clip list (already grabbed or not)
                                        linkedClips.Add(reader.GetInt32(0));
                                    }
                                }
                                // Closed and cleared before the reader variable is reused for the
                                // main query.
                                reader.Close();
                                reader = null;

                                where = where.Remove(where.Length - 1, 1) + ")";
                            }
                        }
                        #endregion

                        // Loads the online items named in the IN list that sit on storages whose
                        // State is not 1, with their storage address and login, media path and
                        // material IDs. The left join pulls DiffStatus from an item sharing the
                        // same MediaItemID whose IsMaster equals @3.
                        select = @"SELECT DISTINCT AI1.ID, AI1.ClipMaterialID, AI1.ClipLouthID, NumUser, AI1.LsmID, AI1.Camera, AI1.VideoFormat, AI1.AssetItemTodTCIn, AI1.ProtectOut, MSListID, 
                        AI1.AssetItemTodLimitIn, AI1.AssetItemTodLimitOut, Storage.IpAddress, Storage.Port, Storage.IpAddress2, Storage.Port2, Storage.[User], Storage.Pass, Storage.SerialNumber, 
                        AI1.[Type], MediaItem.FullPath, AI2.DiffStatus FROM AssetItem AI1 LEFT OUTER JOIN AssetItem AI2 ON AI1.MediaItemID=AI2.MediaItemID AND AI2.IsMaster=@3 , Storage, Asset, MediaItem 
                        WHERE AI1.AssetID = Asset.ID AND AI1.MediaItemID = MediaItem.ID AND AI1.StorageID = Storage.ID AND Storage.State != 1 AND AI1.Online = 1 AND AI1.ID " + where;

                        // @3 is bound to the FALSE master flag. The mode and type values are
                        // passed as @1 and @2 as well.
                        if (m_IpRemoteDb.Select(ref reader, select, (int)CIPRemoteConstants.AssetItemMode.CLIP, (int)CIPRemoteConstants.AssetItemType.CLIP, (byte)CIPRemoteConstants.ItemIsMasterFlag.FALSE) == TorvoLinReturnCode.General.Default.OK)
                        {
                            #region while (reader.Read())
                            while (reader.Read())
                            {
                                Clip clip = new Clip();

                                #region get value from reader
                                // Columns are read by position, so they must keep the order of the
                                // SELECT list above.
                                clip.IPClipID = reader.GetInt32(0);
                                if (!reader.IsDBNull(1))
                                    clip.ClipMaterialID = reader.GetString(1);
                                if (!reader.IsDBNull(2))
                                    clip.ClipLouthID = reader.GetString(2);
                                // A NULL NumUser becomes 0. It is later written as the user-number
                                // tags.
                                if (!reader.IsDBNull(3))
                                    clip.XTNumUser = reader.GetByte(3);
                                else
                                    clip.XTNumUser = 0;
                                if (!reader.IsDBNull(4))
                                    clip.LSMID = reader.GetInt16(4);
                                if (!reader.IsDBNull(5))
                                    clip.Camera = reader.GetString(5);
                                if (!reader.IsDBNull(6))
                                {
                                    clip.VideoFormat = reader.GetByte(6);
                                    // Keeps only the low three bits. A stored value of 0x0A gives
                                    // 0x02, which is then matched against the LSM_Video constants.
                                    clip.VideoFormat = (byte)(clip.VideoFormat & 0x07);
                                }
                                // Without a caller timecode, clips with a non-zero LsmID take
                                // their TC and limit points from columns 7, 10 and 11, decoded for
                                // the clip's own video format.
                                if (_TC.IsNull)
                                {
                                    if (clip.LSMID != 0)
                                    {
                                        clip.TC = new TimeCode(clip.VideoFormat);
                                        clip.TC.FromDB((ulong)reader.GetInt64(7));

                                        clip.LimitIn = new TimeCode(clip.VideoFormat);
                                        clip.LimitIn.FromDB((ulong)reader.GetInt64(10));

                                        clip.LimitOut = new TimeCode(clip.VideoFormat);
                                        clip.LimitOut.FromDB((ulong)reader.GetInt64(11));
                                    }
                                    else
                                    {
                                        // Clips with LsmID 0 get TimeCode.Empty, so no
                                        // Job_Src_Field_DTC tag is written for them.
                                        clip.TC = TimeCode.Empty;
                                    }
                                }
                                else
                                {
                                    // Each clip receives its own result of Clone, not the caller's
                                    // instance.
                                    clip.TC = (TimeCode)_TC.Clone();
                                }
                                // A clip counts as linked if the query returned an MSListID for it
                                // or the ganged query listed it in linkedClips.
                                if (reader.IsDBNull(9) && !linkedClips.Contains(clip.IPClipID))
                                    clip.HasLinkedClip = false;
                                else
                                    clip.HasLinkedClip = true;
                                // Columns 12 to 18 are storage connection details. Each one is set
                                // only when it is not NULL.
                                if (!reader.IsDBNull(12))
                                    clip.xtIPAddress1 = reader.GetString(12);
                                if (!reader.IsDBNull(13))
                                    clip.xtPort1 = reader.GetInt32(13);
                                if (!reader.IsDBNull(14))
                                    clip.xtIPAddress2 = reader.GetString(14);
                                if (!reader.IsDBNull(15))
                                    clip.xtPort2 = reader.GetInt32(15);
                                if (!reader.IsDBNull(16))
                                    clip.xtLogin = reader.GetString(16);
                                if (!reader.IsDBNull(17))
                                    clip.xtPassword = reader.GetString(17);
                                if (!reader.IsDBNull(18))
                                    clip.LsmSerialNum = reader.GetInt32(18);
                                if (!reader.IsDBNull(19))
                                    clip.AssetItemType = (CIPRemoteConstants.AssetItemType)reader.GetByte(19);
                                // Trimmed because the path becomes the text of Job_Src_File.
                                if (!reader.IsDBNull(20))
                                    clip.FullPath = reader.GetString(20).Trim();
                                if (!reader.IsDBNull(21))
                                    clip.DiffStatus = reader.GetByte(21);
                                #endregion

                                clips.Add(clip);
                            }
                            #endregion

                            reader.Close();
                            reader = null;
                        }
                        else
                        {
                            // After a failed query, clips stays empty and no job is queued.
                            Log.CLog.Log.AddError(m_LogType, "Failed to retreive clip list");
                        }
			
			            if (clips.Count > 0)
			            {
				            XMLUnit currentXMLUnit = null;
				            XMLUnit fallbackXMLUnit = null;

				            // If no thumbnail path or XML unit can be resolved, the method returns
				            // without logging anything here.
				            if (!GetThumbnailPath(_Type, out thumbnailDestFile, out currentXMLUnit))
					            return;

				            // IP_PLAYER jobs write to the caller's _DestinationFile, so the
				            // thumbnail folder is checked only for the other types. An unreachable
				            // folder aborts the whole request.
				            if ((_Type != CIPRemoteConstants.XFileThumbnailUnitType.IP_PLAYER) && (!CPing.Ping.DirectoryExist(thumbnailDestFile, true)))
					            {
					                ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_TARGETNOTACCESSIBLE");
					                return;
					            }

				            fallbackXMLUnit = GetFallbackXMLUnit(currentXMLUnit);
				            for (int i = 0; i < clips.Count; ++i)
				            {
					            // Each clip produces its own job document. A clip skipped with
					            // continue produces no job and no ThumbnailLastQuery update.
					            Clip clip = (Clip) clips[i];
					            Storage storage = null;

					            // Only non-FILE clips need a storage. For FILE clips it stays
					            // null.
					            if (clip.AssetItemType != CIPRemoteConstants.AssetItemType.FILE)
					            {
                                    lock (xtStorages)
						            {
							            // A repeated serial number reuses the storage already
							            // loaded in this call.
							            if (xtStorages.ContainsKey(clip.LsmSerialNum))
							            {
								            storage = (Storage)xtStorages[clip.LsmSerialNum];
							            }
							            else
							            {
								            // Loads the XTVISION storage matching the clip's
								            // serial number. It is cached only when the load
								            // succeeds.
								            storage = new Storage();
								            storage.SerialNumber.Value = clip.LsmSerialNum;
								            storage.Type.Value = CIPRemoteConstants.StorageType.XTVISION;
								            if (storage.LoadFromDB(false))
								            {
									            xtStorages.Add(clip.LsmSerialNum, storage);
								            }
								            else
								            {
									            Log.CLog.Log.AddError(m_LogType, "CXFileManager --- CreateThumbnail() --- Failed to retreive Storage where SerialNumber=" + clip.LsmSerialNum);
									            // A clip whose storage cannot be loaded is skipped
									            // and the remaining clips are still processed.
									            continue;
								            }
							            }
						            }
					            }
					            string XFilePrefix = string.Empty;
					            string XFileSuffix = string.Empty;
					            // With the QUDDRIGA_1 default no XT address tags are written. If
					            // currentXMLUnit is null, these defaults and an empty prefix are
					            // used.
					            CIPRemoteConstants.XFileBackupUnitType unitType = CIPRemoteConstants.XFileBackupUnitType.QUDDRIGA_1;

					            XMLUnit xmlUnit = null;				
                                if (currentXMLUnit != null)
                                {
                                    // Accessibility is checked for each clip against that clip's
                                    // storage, so one request can use different units for
                                    // different clips.
                                    if (IsXFileAccessible(currentXMLUnit, storage))
                                    {
                                        int id = currentXMLUnit.ID.Value;
                                        XFilePrefix = currentXMLUnit.BackupPath.Value;
                                        XFileSuffix = currentXMLUnit.XMLFilePrefix.Value;
                                        unitType = currentXMLUnit.BackupUnitType.Value;
                                        xmlUnit = currentXMLUnit;
                                    }
                                    else
                                    {
                                        // Reported again for every clip that cannot reach the
                                        // current unit.
                                        CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XFILENOTACCESSIBLE");

                                        // Looked up again here. The value read before the loop is
                                        // only kept until this point.
                                        fallbackXMLUnit = GetFallbackXMLUnit(currentXMLUnit);
                                        if (fallbackXMLUnit != null)
                                        {
                                            if (IsXFileAccessible(fallbackXMLUnit, storage))
                                            {
                                                int id = fallbackXMLUnit.ID.Value;
                                                XFilePrefix = fallbackXMLUnit.BackupPath.Value;
                                                XFileSuffix = fallbackXMLUnit.XMLFilePrefix.Value;
                                                unitType = fallbackXMLUnit.BackupUnitType.Value;
                                                xmlUnit = fallbackXMLUnit;
                                            }
                                            else
                                            {
                                                CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XMLUNITFALLBACKNOTACCESSIBLE", fallbackXMLUnit.Name.Value);
                                                // When neither unit is reachable, the clip is
                                                // skipped after both errors are reported.
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            // With no fallback unit configured, the clip is
                                            // skipped after only the first error.
                                            continue;
                                        }
                                    }
                                }

					            // The unit's XMLFilePrefix is placed in front of "grab_IPDP_" in
					            // the name handed to the queue.
					            string directionfile = XFileSuffix;
					            if (XFileSuffix != string.Empty)
						            directionfile = XFileSuffix;

					            // A fresh document per clip, because the queued element keeps a
					            // reference to it.
					            xmlDoc = new XmlDocument();

					            // Declares UTF-8 and places the declaration ahead of the root
					            // element.
					            XmlDeclaration declaration = xmlDoc.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null);
					            xmlDoc.InsertBefore(declaration, xmlDoc.DocumentElement);


					            // Fixed tag names: the root TORBETOR_XFile_Job_List holds a single
					            // TORBETOR_XFile_Job.
					            jobListElement = xmlDoc.CreateElement("TORBETOR_XFile_Job_List");
					            xmlDoc.AppendChild(jobListElement);
					
					            jobElement = xmlDoc.CreateElement("TORBETOR_XFile_Job");
					            jobListElement.AppendChild(jobElement);

                                // Job_Id is always "0". The caller's _JobID is passed to QueueData
                                // instead.
                                elemElement = xmlDoc.CreateElement("Job_Id");
                                elemElement.InnerText = "0";
                                jobElement.AppendChild(elemElement);

					            elemElement = xmlDoc.CreateElement("Job_Creation_Time");
					            // Whole seconds since the Unix epoch in UTC, with the fraction
					            // truncated. A time 90.7 seconds after the epoch gives "90".
					            time = DateTime.Now.ToUniversalTime() - origine;
					            elemElement.InnerText = ((long)time.TotalSeconds).ToString();
					            jobElement.AppendChild(elemElement);

					            elemElement = xmlDoc.CreateElement("Job_Type");
					            // The numeric byte of the stage constant is written. FILE items
					            // ask for a low-res SAN conform and other items for clip info.
					            if (clip.AssetItemType == CIPRemoteConstants.AssetItemType.FILE)
                                    elemElement.InnerText = ((byte)RenlaNix.CIPRemoteConstants.XFilePostStage2.LOW_RES_SAN_CONFORM).ToString();
                                else
                                    elemElement.InnerText = ((byte)RenlaNix.CIPRemoteConstants.XFilePostStage2.CLIP_INFO_LOUTH_QUDDRIGA).ToString(); 

					            jobElement.AppendChild(elemElement);	

					            // Material ID, Louth ID, user number, LsmID and camera are written
					            // only for non-FILE items.
					            if (clip.AssetItemType != CIPRemoteConstants.AssetItemType.FILE)
					            {
						            elemElement = xmlDoc.CreateElement("Job_Src_Id_Material");
						            elemElement.InnerText = clip.ClipMaterialID;
						            jobElement.AppendChild(elemElement);

						            elemElement = xmlDoc.CreateElement("Job_Src_Id");
						            elemElement.InnerText = clip.ClipLouthID;
						            jobElement.AppendChild(elemElement);                            

						            elemElement = xmlDoc.CreateElement("Job_Src_User_Nb");
						            elemElement.InnerText = clip.XTNumUser.ToString();
						            jobElement.AppendChild(elemElement);

						            elemElement = xmlDoc.CreateElement("Job_Src_Clip_Nb");
						            elemElement.InnerText = clip.LSMID.ToString();
						            jobElement.AppendChild(elemElement);

						            elemElement = xmlDoc.CreateElement("Job_Src_Cam");
						            elemElement.InnerText = clip.Camera;
						            jobElement.AppendChild(elemElement);
					            }

                                // The XT address and FTP login tags are written only when the
                                // chosen unit type is not QUDDRIGA_1.
                                if (unitType != CIPRemoteConstants.XFileBackupUnitType.QUDDRIGA_1)
                                {
                                    // The first address is preferred. The second address and port
                                    // are added only when both addresses exist.
                                    if (clip.xtIPAddress1 != "")
                                    {
                                        elemElement = xmlDoc.CreateElement("Job_Src_XT_IP_Address1");
                                        elemElement.InnerText = clip.xtIPAddress1;
                                        jobElement.AppendChild(elemElement);

                                        elemElement = xmlDoc.CreateElement("Job_Src_XT_Port1");
                                        elemElement.InnerText = clip.xtPort1.ToString();
                                        jobElement.AppendChild(elemElement);

                                        elemElement = xmlDoc.CreateElement("Job_Src_XT_FTP_Login");
                                        elemElement.InnerText = clip.xtLogin;
                                        jobElement.AppendChild(elemElement);

                                        elemElement = xmlDoc.CreateElement("Job_Src_XT_FTP_Password");
                                        elemElement.InnerText = clip.xtPassword;
                                        jobElement.AppendChild(elemElement);

                                        if (clip.xtIPAddress2 != "")
                                        {
                                            elemElement = xmlDoc.CreateElement("Job_Src_XT_IP_Address2");
                                            elemElement.InnerText = clip.xtIPAddress2;
                                            jobElement.AppendChild(elemElement);

                                            elemElement = xmlDoc.CreateElement("Job_Src_XT_Port2");
                                            elemElement.InnerText = clip.xtPort2.ToString();
                                            jobElement.AppendChild(elemElement);
                                        }

                                        elemElement = xmlDoc.CreateElement("Job_Src_XT_User_Nb");
                                        // Padded to two digits, so user 5 is written as "05".
                                        // Job_Src_User_Nb above carries the unpadded value.
                                        elemElement.InnerText = clip.XTNumUser.ToString("00");
                                        jobElement.AppendChild(elemElement);
                                    }
                                    else if (clip.xtIPAddress2 != "")
                                    {
                                        elemElement = xmlDoc.CreateElement("Job_Src_XT_IP_Address1");
                                        elemElement.InnerText = clip.xtIPAddress2;
                                        jobElement.AppendChild(elemElement);

                                        elemElement = xmlDoc.CreateElement("Job_Src_XT_Port1");
                                        elemElement.InnerText = clip.xtPort2.ToString();
                                        jobElement.AppendChild(elemElement);

                                        elemElement = xmlDoc.CreateElement("Job_Src_XT_FTP_Login");
                                        elemElement.InnerText = clip.xtLogin;
                                        jobElement.AppendChild(elemElement);

                                        elemElement = xmlDoc.CreateElement("Job_Src_XT_FTP_Password");
                                        elemElement.InnerText = clip.xtPassword;
                                        jobElement.AppendChild(elemElement);

                                        elemElement = xmlDoc.CreateElement("Job_Src_XT_User_Nb");
                                        elemElement.InnerText = clip.XTNumUser.ToString("00");
                                        jobElement.AppendChild(elemElement);
                                    }
                                }

					            // The DTC tag is added only for a real timecode, either from the
					            // caller or from the database for clips with a non-zero LsmID.
					            if (!clip.TC.IsNull && clip.TC != TimeCode.Empty)
					            {
                                    jobElement.AppendChild(clip.TC.ToXMLTagMediaTeam(xmlDoc, "Job_Src_Field_DTC", CIPRemoteConstants.TC_PRIMARY.TIMECODE));
					            }
                                
                                #region HiRes & Safety transfer
                                // FILE items carry the media file path as Job_Src_File.
                                if (clip.AssetItemType == RenlaNix.CIPRemoteConstants.AssetItemType.FILE)
                                {
                                    string mediaItemFullName = clip.FullPath;

                                    //50 Hz to 60 Hz -> get sandonline-nearline fullpath
                                    if ((clip.DiffStatus == (byte)CIPRemoteConstants.AssetItemDiffStatus.SAN_ONLINE_REQUIRED) || (clip.DiffStatus == (byte)CIPRemoteConstants.AssetItemDiffStatus.NEARLINE_REQUIRED))
                                    {
                                        string sanNearlinePostFix = string.Empty;
                                        if (storage != null)
                                        {
                                            sanNearlinePostFix = storage.SanNearlinePostfix.Value;
                                        }
                                        mediaItemFullName = MediaItem.GetSanNearlinePath(mediaItemFullName, sanNearlinePostFix);
                                    }
					                elemElement = xmlDoc.CreateElement("Job_Src_File");
                                    elemElement.InnerText = mediaItemFullName;
					                jobElement.AppendChild(elemElement);
				                }
                                #endregion

				                elemElement = xmlDoc.CreateElement("Job_Dest_File");

                                // Other types write into the unit's grab folder. With prefix "X:\"
                                // and clip 42 this gives "X:\Jobs_Done\Grab\IPDP_42.jpg".
                                if (_Type != CIPRemoteConstants.XFileThumbnailUnitType.IP_PLAYER)
						            elemElement.InnerText = XFilePrefix + "Jobs_Done\\Grab\\IPDP_" + clip.IPClipID + ".jpg";
                                else
                                {
                                    string destFile;
                                    // Ganged player grabs need one file per angle. "shot.jpg" for
                                    // camera B becomes "shot - CAMB.jpg" when LsmID is 0. A
                                    // non-zero LsmID 3 gives "shot - 3B.jpg". A name
                                    // without .jpg/.jpeg is used unchanged, so all angles write
                                    // the same file.
                                    if (_GrabOnAllGangedClips && clip.HasLinkedClip)
                                    {
                                        string s2 = "";

                                        destFile = _DestinationFile;
                                        // The lowercase check matches ".JPG" as well. A name
                                        // holding ".jpeg" does not contain ".jpg", so it takes the
                                        // five-character branch.
                                        if (destFile.ToLower().Contains(".jpg") || destFile.ToLower().Contains(".jpeg"))
                                        {
                                            if (destFile.ToLower().Contains(".jpg"))
                                            {
                                                destFile = destFile.Substring(0, destFile.Length - 4);
                                                s2 = ".jpg";
                                            }
                                            else
                                            {
                                                destFile = destFile.Substring(0, destFile.Length - 5);
                                                s2 = ".jpeg";
                                            }
                                            if (clip.LSMID == 0)
                                                destFile = destFile + " - CAM"+ clip.Camera + s2;
                                            else
                                                destFile = destFile + " - " + clip.LSMID.ToString() + clip.Camera.ToString() + s2;
                                        }
                                    }
                                    else
                                    {
                                        // A single clip, or a clip with no ganged partner, writes
                                        // to the caller's file name as given.
                                        destFile = _DestinationFile;
                                    }

                                    elemElement.InnerText = destFile;
                                }
					            jobElement.AppendChild(elemElement);
					
					            elemElement = xmlDoc.CreateElement("Job_Src_TC_System");
					            // PAL gives "3", NTSC "4" and HD "5". Any other format falls back
					            // to "3", the same as PAL.
					            switch (clip.VideoFormat)
					            {
						            case (byte)RenlaNix.CIPRemoteConstants.LSM_Video.PAL:
							            elemElement.InnerText = "3"; break;
						            case (byte)RenlaNix.CIPRemoteConstants.LSM_Video.HD:
							            elemElement.InnerText = "5"; break;
						            case (byte)RenlaNix.CIPRemoteConstants.LSM_Video.NTSC:
							            elemElement.InnerText = "4"; break;
						            default:
							            elemElement.InnerText = "3"; break;
					            }
					            jobElement.AppendChild(elemElement);

					            // Job_Src_App_Data holds the IDs and paths the application needs
					            // back from the job.
					            elemElement = xmlDoc.CreateElement("Job_Src_App_Data");
					            jobElement.AppendChild(elemElement);
					
					            // PlaylistElemID is written only for playlist requests, before the
					            // IPClipID tag.
					            if (_Type == CIPRemoteConstants.XFileThumbnailUnitType.PLAYLIST)
					            {
						            PlaylistElemIDElement = xmlDoc.CreateElement("PlaylistElemID");
						            PlaylistElemIDElement.InnerText = _PlaylistElemID.ToString();
						            elemElement.AppendChild(PlaylistElemIDElement);
					            }
					
					            IPClipIDElement = xmlDoc.CreateElement("IPClipID");
					            IPClipIDElement.InnerText = clip.IPClipID.ToString();
					            elemElement.AppendChild(IPClipIDElement);
					            thumbnailJobTypeElement = xmlDoc.CreateElement("ThumbnailJobType");
					            thumbnailJobTypeElement.InnerText = ((byte)_Type).ToString();
					            elemElement.AppendChild(thumbnailJobTypeElement);
					            assetItemIDsElement = xmlDoc.CreateElement("AssetItems");
					            // Joins every requested and ganged ID, so IDs 5, 9 and 12 give
					            // "5,9,12" in each clip's job.
					            assetItemIDsElement.InnerText = string.Join(",", assetItemIds.ConvertAll<string>(Convert.ToString).ToArray());
					            elemElement.AppendChild(assetItemIDsElement);

					            // With thumbnail path "T:\thumbs\" and clip 42 this gives
					            // "T:\thumbs\42.jpg".
					            if (_Type != CIPRemoteConstants.XFileThumbnailUnitType.IP_PLAYER)
					            {
						            thumbnailDestFileElement = xmlDoc.CreateElement("ThumbDestFile");
						            thumbnailDestFileElement.InnerText = thumbnailDestFile + clip.IPClipID.ToString() + ".jpg";
						            elemElement.AppendChild(thumbnailDestFileElement);
					            }

                                // xmlUnit is null here when no current unit was configured.
                                AddInitiatorDeviceTag(xmlUnit, xmlDoc, jobElement);

					            // IP_PLAYER jobs are pushed with priority 2 and all other types
					            // with 0. Both use the FILE_XLOAD selection queue type.
					            if (_Type == CIPRemoteConstants.XFileThumbnailUnitType.IP_PLAYER)
					            {
						            m_XMLDocQueue.Push(new PriorityQueueElement<QueueData>(2, (int)RenlaNix.CIPRemoteConstants.SelectionQueueType.FILE_XLOAD, new QueueData(xmlDoc, directionfile + "grab_IPDP_", XFilePrefix, QueueDataTypes.Xfile, _JobID, "THUMBNAILS CREATION")));
					            }
					            else
					            {
						            m_XMLDocQueue.Push(new PriorityQueueElement<QueueData>(0, (int)RenlaNix.CIPRemoteConstants.SelectionQueueType.FILE_XLOAD, new QueueData(xmlDoc, directionfile + "grab_IPDP_", XFilePrefix, QueueDataTypes.Xfile, _JobID, "THUMBNAILS CREATION")));
					            }
                    		
                                // Signals whatever waits on m_XMLDocEvent that a document was
                                // queued. This happens once per clip.
                                m_XMLDocEvent.Set();
                    		
					            // The queued element now holds the document. The local reference
					            // is dropped before the next clip.
					            xmlDoc = null;

					            // Runs inside the clip loop, so the timestamp update is repeated
					            // for each queued job. IP_PLAYER requests update nothing.
					            switch(_Type)
					            {
                                    case CIPRemoteConstants.XFileThumbnailUnitType.EXPLORER:
							            // Uses the final IN list, so the assets of the ganged
							            // items are stamped too.
							            select = "UPDATE Asset SET ThumbnailLastQuery = GetDate() WHERE ID IN (SELECT AssetID from AssetItem where ID " + where + ")";
                                        if (m_IpRemoteDb.Update(out code, select) != TorvoLinReturnCode.General.Default.OK)
								            Log.CLog.Log.AddError(m_LogType, "Failed to update ThumbnailLastQuery");
						            break;
                                    case CIPRemoteConstants.XFileThumbnailUnitType.PLAYLIST:
                                        {
                                            // Stamps only the caller's playlist element, whichever
                                            // clip was queued.
                                            select = "UPDATE PlaylistElem SET ThumbnailLastQuery = GetDate() WHERE ID =" + _PlaylistElemID;
                                            if (m_IpRemoteDb.Update(out code, select) != TorvoLinReturnCode.General.Default.OK)
                                                Log.CLog.Log.AddError(m_LogType, "Failed to update ThumbnailLastQuery");
                                        }
                                        break;
					            }
				            }
                        }
                    }
				}
				catch (Exception e)
                {
					// Any exception ends the request. Jobs already pushed stay queued and the
					// exception is logged.
					Log.CLog.Log.AddException(m_LogType, e);
				}
                finally
                {
                    try
                    {
                        // Closes a reader still open after an exception. Errors while closing are
                        // logged so they cannot escape the finally block.
                        if (reader != null)
                        {
                            reader.Close();
                            reader = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
		}
		
		/// <summary>
		/// Forwards with _launchXFileError set to true.
		/// </summary>
		public void CreateThumbnailForLog(IpdDataObject.Log _log, AssetItem _assetItem)
		{
			CreateThumbnailForLog(_log, _assetItem, true);
		}

        /// <summary>
        /// Wraps the single log and asset item pair in a one-entry dictionary so the batch method
        /// does the work. Exceptions from it are logged, not thrown.
        /// </summary>
        public void CreateThumbnailForLog(IpdDataObject.Log _log, AssetItem _assetItem, bool _launchXFileError)
        {
			try
			{
				Dictionary<IpdDataObject.Log, AssetItem> logs = new Dictionary<IpdDataObject.Log, AssetItem>();
				logs.Add(_log, _assetItem);
				CreateThumbnailForLogs(logs, _launchXFileError);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Forwards the batch with _launchXFileError set to true.
		/// </summary>
		public void CreateThumbnailForLogs(Dictionary<IpdDataObject.Log, AssetItem> _logs)
		{
			CreateThumbnailForLogs(_logs, true);
		}
        #endregion
    }
}
