/*
 * Each requested asset item is restored onto one destination storage by recording a restore job in
 * the database and queuing an XML job description for it. RestoreThread receives
 * ArchiveThreadParameters and loads the destination storage and the user number. For each asset
 * item it checks permissions and duplicates, picks an XML unit or its fallback, and inserts a
 * TargetHistoryJob row. It then builds a TORBETOR_XFile_Job document, pushes it onto m_XMLDocQueue
 * and signals m_XMLDocEvent. The row must be inserted before the XML is built, because its ID
 * becomes Job_Id. When both timecodes are given, the destination in/out is widened by a guardband
 * and clamped to the item's limits; GetStorageXMLUnitID and GetXTNumUser read the Storage table on
 * their own short-lived connections.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using System.Data.SqlClient;

using CIpRemoteDb;
using RenlaNix;

using IpdDataObject;
using CAVSP;
using Log;

using CLog = Log.CLog;
using System.Windows.Forms;

using ErrorManager;
using MonitoringManager;
using StatusPollingII;
using UserManager;
using BinManager;

namespace XFileManager
{
	public partial class CXFileManager : IMonitorable
	{
		#region private methods

		#region restore threads
		/// <summary>
		/// Restore one or more clips on one or more XFile Units.
		/// </summary>
		/// <param name="_oParameter"></param>
		private void RestoreThread(Object _oParameter)
		{
			CIpRemoteDb.CIpRemoteDb oIpRemoteDb = null;
			SqlDataReader oReader = null;
			try
			{
				// The cast throws if the thread was started with another parameter type; the outer
				// catch logs this and the thread ends without restoring anything.
				ArchiveThreadParameters oArchiveThreadparameters = (ArchiveThreadParameters)_oParameter;
				// Either timecode may be null or IsNull. When both are set and differ from the
				// item's own TC in/out, the restore is partial, and the destination IDs, GUIDs and
				// metadata tags are left out below.
				TimeCode oTcIn = oArchiveThreadparameters.TcIn;
				TimeCode oTcOut = oArchiveThreadparameters.TcOut;

				//Get UserNumber.
				//----------------
				Byte byUserNum = GetXTNumUser(oArchiveThreadparameters.DestinationLsmID.LsmSerialNum);

				//Load the destination XT.
				//------------------------
				Storage oStorageDestination = new Storage();
				// The destination is looked up by serial number and forced to the XTAM storage
				// type before LoadFromDB.
				oStorageDestination.SerialNumber.Value = oArchiveThreadparameters.DestinationLsmID.LsmSerialNum;
				oStorageDestination.Type.Value = CIPRemoteConstants.StorageType.XTAM;
				// Only GLOBAL mode turns on the per-item check for restore jobs that are already
				// running or scheduled.
				bool RestoreAssetMode = false;
				if (oArchiveThreadparameters.RestoreAssetMode == CIPRemoteConstants.RestoreAssetMode.GLOBAL)
					RestoreAssetMode = true;

				// Without the destination record, no item is processed at all; the thread returns
				// after logging.
				if (!oStorageDestination.LoadFromDB())
				{
					CLog.Log.AddError(m_LogType, "CXFileManager --- RestoreThread() --- Failed to retreive Storage where SerialNumber=" + oArchiveThreadparameters.DestinationLsmID.LsmSerialNum);
					return;
				}

				//Get Current User.
				//-----------------
				if (UserManager.CUserManager.UserManager.IsUserAuthentified &&
					!UserManager.CUserManager.UserManager.CanI(XTOPERATION.XT_TRANSFER,
					oArchiveThreadparameters.AssetIDs))
				{
					// Rights are checked only when a user is authenticated. Otherwise the restore
					// goes ahead, and the job later takes its UserID from the parameters. A
					// refusal ends the thread before any item is handled.
					CLog.Log.AddError(m_LogType, "CXFileManager --- RestoreThread() --- Cannot restore on a XT - user has not the right");
					return;
				}

				//Load One source asset item and add a XFile job for this Asset Item from one XT to another with FULL LSM ID provided.
				//--------------------------------------------------------------------------------------------------------------------
				for (int nAssetID = 0; nAssetID < oArchiveThreadparameters.AssetIDs.Length; nAssetID++)
				{
					AssetItem oAssetItemXT = new AssetItem();
					// Each asset ID is handled on its own. Most failures skip to the next ID, but
					// a missing usable XML unit breaks out of the whole loop.
					oAssetItemXT.ID.Value = oArchiveThreadparameters.AssetIDs[nAssetID];

					if (!oAssetItemXT.LoadFromDB())
					{
						CLog.Log.AddError(m_LogType, "Failed to load the Clip Element : " + oArchiveThreadparameters.AssetIDs[nAssetID]);
						continue;
					}


					//Get AssetItem already existing on the destination.
					//----------------------------------------------------
					AssetItem oExistingAssetItem = GetAssetItem(oAssetItemXT.AssetID.Value, oStorageDestination.Mode.Value, CIPRemoteConstants.AssetItemType.XT);

					// If an XT-type asset item already exists in the destination storage's mode,
					// the restore is refused unless RestoreInAnotherAsset is set.
					if (oExistingAssetItem != null && !oArchiveThreadparameters.RestoreInAnotherAsset)
					{
						ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_CLIPALREADYONXNNET");
						continue;
					}


					//Get AssetItem in the same or different Asset on the destination, depending on whether or not AssetItemRestoreID is provided.
					//----------------------------------------------------------------------------------------------------------------------------
					oAssetItemXT = GetAssetItem(oAssetItemXT.AssetID.Value, oStorageDestination.Mode.Value, CIPRemoteConstants.AssetItemType.DB, true, oAssetItemXT.ID.Value);
					// oAssetItemXT is now replaced by the DB-type item returned by GetAssetItem.
					// Every later field (name, media item, timecodes, IDs, GUID) comes from this
					// item, not from the one loaded above.
					if (oAssetItemXT == null)
					{
						ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_NOFILETORESTORE");
						continue;
					}

					// if global restore, check if a job is not already running / scheduled.
					if (RestoreAssetMode)
					{
						TargetHistoryJob oRunningTargetHistoryJob = new TargetHistoryJob();
						List<TargetHistoryJob> oTargetHistoryJobList = null;
						string strQuery = "SELECT * FROM TargetHistoryJob " +
							"WHERE ElementID=@1 AND TargetType=@2 AND TransfertType=@3 AND DestinationSerialNum=@4 AND ( Status IN (@5,@6,@7,@8) )";

						// The query matches restore jobs for this element and destination serial
						// whose status is processing, pending, waiting or scheduled. A failed
						// query is only logged: the list can stay null and the restore then goes
						// ahead.
						if (oRunningTargetHistoryJob.SelectFromDB<TargetHistoryJob>(strQuery,
												new object[] { oAssetItemXT.ID.Value, 
												(Byte)CIPRemoteConstants.XFileBackupType.UPDATE, 
												(Byte)CIPRemoteConstants.TargetJobHistoryType.RESTORE,
												oStorageDestination.SerialNumber.Value,
												(Byte)CIPRemoteConstants.TargetJobHistoryStatus.PROCESSING,
												(Byte)CIPRemoteConstants.TargetJobHistoryStatus.PENDING,
												(Byte)CIPRemoteConstants.TargetJobHistoryStatus.WAITING,
												(Byte)CIPRemoteConstants.TargetJobHistoryStatus.SCHEDULED,
												oAssetItemXT.AssetID.Value,
												(Byte)CIPRemoteConstants.AssetItemType.XT,
												(Byte)CIPRemoteConstants.TypeMedium.XFile}, false, out oTargetHistoryJobList) != (int)TorvoLinReturnCode.General.Default.OK)
						{
							CLog.Log.AddError(m_LogType, "RestoreThread: Failed to check for duplicate : " + oAssetItemXT.ID.Value);
						}

						// a job is already running to restore this element
						if (oTargetHistoryJobList != null && oTargetHistoryJobList.Count > 0)
						{
							// An existing matching job makes this item be skipped with a log
							// entry, not an error.
							CLog.Log.AddLog(m_LogType, String.Format("Ignored restore for AssetItem:{0} because a Job is already exist or an XT Assetitem already exists", oAssetItemXT.ID.Value));
							continue;
						}
					}

					// Captured now, this GUID is later sent as AssetItemGuid in the app data for a
					// clip update.
					Guid AssetItemXTDestinationGuid = oAssetItemXT.Guid.Value;

					//Get Asset that the AssetItem is linked to.
					//------------------------------------------
					Asset oAsset = new Asset();
					oAsset.ID.Value = oAssetItemXT.AssetID.Value;
					// Failing to load the Asset is not fatal; the Guid built here is kept and
					// still written later.
					Guid AssetItemXTAssetGuid = new Guid();
					if (oAsset.LoadFromDB())
						AssetItemXTAssetGuid = oAsset.Guid.Value;

					//Load the XT source AssetItem's MediaItem.
					//-----------------------------------------
					MediaItem oMediaItem = new MediaItem();
					oMediaItem.ID.Value = oAssetItemXT.MediaItemID.Value;
					// The media item supplies the storage ID used to find the XML unit, and the
					// source path recorded in the job.
					if (!oMediaItem.LoadFromDB())
					{
						CLog.Log.AddError(m_LogType, "Failed to load media item : " + oAssetItemXT.MediaItemID.Value);
						continue;
					}
					//Get a XFileUnit for this storage.
					//---------------------------------
					int nStorageXMLUnit = GetStorageXMLUnitID(oMediaItem.StorageID.Value);

					XMLUnit oXMLUnit;
					// -1 from GetStorageXMLUnitID means the storage has no XML unit, so the
					// default unit is used.
					if (nStorageXMLUnit == -1)
						oXMLUnit = GetDefaultXMLUnit();

					else
					{
						oXMLUnit = new XMLUnit();
						oXMLUnit.ID.Value = nStorageXMLUnit;
						// A linked unit that cannot be loaded also falls back to the default unit.
						if (!oXMLUnit.LoadFromDB(true))
							oXMLUnit = GetDefaultXMLUnit();
					}

					//Get backup path and prefix file.
					//--------------------------------
					int nDeviceUnitID = -1;
					string strBackupPath = "";
					string strPrefix = "";
					// If oXMLUnit is null, these keep their initial values: the job row gets
					// XMLUnitID -1, the XML is queued with an empty backup path, and no
					// destination IP tags are added because the unit type stays 0.
					CIPRemoteConstants.XFileBackupUnitType BackupUnitType = 0;
					XMLUnit oUsedXMLUnit = null;

					// The fallback is computed up front but only used when the primary unit is not
					// accessible.
					XMLUnit oFallbackXml = GetFallbackXMLUnit(oXMLUnit);

					// we found an XMLdevice associated to the XT
					if (oXMLUnit != null)
					{
						if (IsXFileAccessible(oXMLUnit, oStorageDestination))
						{
							nDeviceUnitID = oXMLUnit.ID.Value;
							strBackupPath = oXMLUnit.BackupPath.Value;
							strPrefix = oXMLUnit.XMLFilePrefix.Value;
							BackupUnitType = oXMLUnit.BackupUnitType.Value;
							oUsedXMLUnit = oXMLUnit;
						}
						else
						{
							// This error is reported even when the fallback unit then succeeds.
							ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XFILENOTACCESSIBLE");
							if (oFallbackXml != null)
							{
								if (IsXFileAccessible(oFallbackXml, oStorageDestination))
								{
									nDeviceUnitID = oFallbackXml.ID.Value;
									strBackupPath = oFallbackXml.BackupPath.Value;
									strPrefix = oFallbackXml.XMLFilePrefix.Value;
									BackupUnitType = oFallbackXml.BackupUnitType.Value;
									oUsedXMLUnit = oFallbackXml;
								}
								else
								{
									ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XMLUNITFALLBACKNOTACCESSIBLE", new string[] { oFallbackXml.Name.Value });
									ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_NOVALIDXMLUNITFOUND", new string[] { oFallbackXml.Name.Value });
									// break leaves the for loop, so this item and every remaining
									// asset ID are not restored.
									break;
								}
							}
							else
							{
								ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_NOVALIDXMLUNITFALLBACKFOUND");
								// As above, with no fallback unit, the loop ends for all remaining
								// asset IDs.
								break;
							}
						}
					}

					//Create XMLDoc.
					//--------------
					XmlDocument oXMLMessage = new XmlDocument();
					XmlDeclaration XMLDecl;
					XMLDecl = oXMLMessage.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null);
					// DocumentElement is still null here, so InsertBefore appends, and the
					// declaration becomes the first node.
					oXMLMessage.InsertBefore(XMLDecl, oXMLMessage.DocumentElement);

					// Each asset item gets its own document, holding one job list with a single
					// job element.
					XmlElement XMLJobList = oXMLMessage.CreateElement("TORBETOR_XFile_Job_List");
					oXMLMessage.AppendChild(XMLJobList);

					XmlElement XMLJob = oXMLMessage.CreateElement("TORBETOR_XFile_Job");
					XMLJobList.AppendChild(XMLJob);

					//Add XFile job history for this restore.
					//---------------------------------------
					TargetHistoryJob oTargetHistoryJob = new TargetHistoryJob();
					oTargetHistoryJob.ElementName.Value = oAssetItemXT.Name.Value;
					// A positive playlist element ID is recorded as the job's element instead of
					// the clip.
					if (oArchiveThreadparameters.RestoreFromPlaylistElemID > 0)
					{
						oTargetHistoryJob.ElementID.Value = oArchiveThreadparameters.RestoreFromPlaylistElemID;
						oTargetHistoryJob.ElementType.Value = CIPRemoteConstants.DragDropItemType.PLAYLIST_ELEMENT;
					}
					else
					{
						oTargetHistoryJob.ElementID.Value = oAssetItemXT.ID.Value;
						oTargetHistoryJob.ElementType.Value = CIPRemoteConstants.DragDropItemType.CLIP;
					}
					oTargetHistoryJob.TransfertType.Value = CIPRemoteConstants.TargetJobHistoryType.RESTORE;
					oTargetHistoryJob.XMLUnitID.Value = nDeviceUnitID;
					// The job type is RESTORE_CLIP either way; AssetID is filled only when
					// restoring into the same asset.
					if (oArchiveThreadparameters.RestoreInAnotherAsset)
					{
						oTargetHistoryJob.XFileJobType.Value = CIPRemoteConstants.XFileJobType.RESTORE_CLIP;
					}
					else
					{
						oTargetHistoryJob.XFileJobType.Value = CIPRemoteConstants.XFileJobType.RESTORE_CLIP;
						oTargetHistoryJob.AssetID.Value = oAssetItemXT.AssetID.Value;

					}
					oTargetHistoryJob.SourceType.Value = CIPRemoteConstants.TargetSourceType.AVSPFILE;
					oTargetHistoryJob.SourceDescription.Value = oMediaItem.FullPath.Value;
					oTargetHistoryJob.SourceLouthID.Value = oAssetItemXT.ClipLouthID.Value;
					oTargetHistoryJob.SourceMaterialID.Value = oAssetItemXT.ClipMaterialID.Value;
					oTargetHistoryJob.TargetType.Value = CIPRemoteConstants.XFileBackupType.UPDATE;
					string strXTUnitName = string.Empty;// Complete XT Name {XTCard}_{XTLsmID}		
					// NumUser is zero-padded to two digits and followed by the trimmed name, or by
					// the serial number if the name is null. For example, NumUser 7 with no name
					// and serial 123 gives "07_123".
					if (oStorageDestination.NumUser.Value < 10)
						strXTUnitName = "0";
					strXTUnitName += oStorageDestination.NumUser.Value + "_";
					
					if (oStorageDestination.Name.IsNull)
						strXTUnitName += oStorageDestination.SerialNumber.Value;
					else
						strXTUnitName += oStorageDestination.Name.Value.Trim();

					oTargetHistoryJob.TargetName.Value = strXTUnitName;
					// With a full ID, Destination is the LSM ID as three digits, then the camera,
					// then "/" and the two-digit user number. For example, LsmID 12 and user 3
					// give "012", the camera, then "/03". Without one it reads "????/03".
					if (oArchiveThreadparameters.DestinationLsmID.IsFullLsmIDProvided) //Full CLIP ID provided.
					{
						oTargetHistoryJob.DestinationLsmID.Value = oArchiveThreadparameters.DestinationLsmID.LsmID;
						oTargetHistoryJob.DestinationCamera.Value = oArchiveThreadparameters.DestinationLsmID.Camera;

						oTargetHistoryJob.Destination.Value = String.Format("{1:D3}{2}/{0:D2}",
							byUserNum,
							oTargetHistoryJob.DestinationLsmID.Value,
							oTargetHistoryJob.DestinationCamera.Value);
					}
					else
						oTargetHistoryJob.Destination.Value = String.Format("????/{0:D2}", byUserNum);

					oTargetHistoryJob.DestinationSerialNum.Value = oArchiveThreadparameters.DestinationLsmID.LsmSerialNum;
					oTargetHistoryJob.DestinationNumUser.Value = byUserNum;

					// An authenticated session's user wins; otherwise the user ID passed in the
					// parameters is used.
					if (UserManager.CUserManager.UserManager.IsUserAuthentified)
						oTargetHistoryJob.UserID.Value = UserManager.CUserManager.UserManager.UserID;
					else
						oTargetHistoryJob.UserID.Value = oArchiveThreadparameters.UserID;

					// One timestamp is reused for creation, start and last update, so the three
					// fields start equal.
					oTargetHistoryJob.CreationDate.Value = StatusPollingClient.GetSDTIDateTime();
					oTargetHistoryJob.StartTime.Value = oTargetHistoryJob.CreationDate.Value;
					oTargetHistoryJob.LastUpdate.Value = oTargetHistoryJob.CreationDate.Value;
					oTargetHistoryJob.Status.Value = CIPRemoteConstants.TargetJobHistoryStatus.PENDING;
					oTargetHistoryJob.OperationID.Value = oArchiveThreadparameters.OperationID;

					// Insert job history into DB.
					//----------------------------
					if (!oTargetHistoryJob.InsertInDB(m_IpRemoteDb))
					{
						// Without a stored row there is no job ID for Job_Id, so nothing is queued
						// for this item.
						CLog.Log.AddError(m_LogType, "CXFileManager --- Archive --- Failed to insert into XFileJobHistory");
						continue;
					}
					else
					{
						// notify all synchrodb
						m_AVSP.IpClientTargetHistoryJobNotify.BroadcastCreated(oTargetHistoryJob);
						uint nRoutGroup;
						// If no routing group manages this LSM, 0 is passed to the bin rules,
						// which run on the asset after the job is broadcast.
						if(!JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm( oArchiveThreadparameters.DestinationLsmID.LsmSerialNum , out nRoutGroup ))
							nRoutGroup = 0;
						
						// start bin rule
						BinManager.BinManager.Instance.PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType.XT,
							oAssetItemXT.AssetID.Value, nRoutGroup);
					}

					//Add job elements to XFile.
					//--------------------------
					XmlElement XMLJobID = oXMLMessage.CreateElement("Job_Id");
					// Job_Id is the ID assigned by InsertInDB, which links the XML file to its
					// history row. The same ID is passed with the queue element.
					XMLJobID.InnerText = oTargetHistoryJob.ID.Value.ToString();
					XMLJob.AppendChild(XMLJobID);

					XmlElement XMLJobTime = oXMLMessage.CreateElement("Job_Creation_Time");
					DateTime Date1970 = new DateTime(1970, 1, 1);
					TimeSpan Time1970 = DateTime.Now.ToUniversalTime() - Date1970;
					// Whole seconds since the Unix epoch in UTC, truncated by the cast; for
					// example, 90.9 seconds after the epoch gives "90".
					XMLJobTime.InnerText = ((long)Time1970.TotalSeconds).ToString();
					XMLJob.AppendChild(XMLJobTime);

					XmlElement XMLJobType = oXMLMessage.CreateElement("Job_Type");
					// The job type is written as its numeric byte value.
					XMLJobType.InnerText = ((Byte)oTargetHistoryJob.XFileJobType.Value).ToString();
					XMLJob.AppendChild(XMLJobType);

					XmlElement XMLJobSrc = oXMLMessage.CreateElement("Job_Src_File");
					XMLJobSrc.InnerText = GetFilePath(oMediaItem, oAssetItemXT);
					XMLJob.AppendChild(XMLJobSrc);

					XmlElement XMLJobDestClipName = oXMLMessage.CreateElement("Job_Dest_ClipName");
					XMLJobDestClipName.InnerText = oAssetItemXT.Name.Value;
					XMLJob.AppendChild(XMLJobDestClipName);

					// Job_Src_Id needs a non-empty Louth ID. Job_Dest_Id also requires restoring
					// into the same asset and a clip update, meaning no timecodes or timecodes
					// equal to the item's TC in/out.
					if (!oAssetItemXT.ClipLouthID.IsNull && oAssetItemXT.ClipLouthID.Value != String.Empty)
					{
						XmlElement XMLJobSrcId = oXMLMessage.CreateElement("Job_Src_Id");
						XMLJobSrcId.InnerText = oAssetItemXT.ClipLouthID.Value;
						XMLJob.AppendChild(XMLJobSrcId);

						if (!oArchiveThreadparameters.RestoreInAnotherAsset)
						{
							if (oTcIn == null || oTcIn.IsNull || oTcOut == null || oTcOut.IsNull 
								|| (oTcIn.Equals(oAssetItemXT.AssetItemTodTCIn) && oTcOut.Equals(oAssetItemXT.AssetItemTodTCOut)))
							{
								XmlElement XMLJobDstId = oXMLMessage.CreateElement("Job_Dest_Id");
								XMLJobDstId.InnerText = oAssetItemXT.ClipLouthID.Value;
								XMLJob.AppendChild(XMLJobDstId);
							}
						}
					}

					// Unlike the Louth ID block, the destination material ID only depends on the
					// clip-update condition, not on RestoreInAnotherAsset.
					if (!oAssetItemXT.ClipMaterialID.IsNull && oAssetItemXT.ClipMaterialID.Value != String.Empty)
					{
						XmlElement XMLJobSrcIdMaterial = oXMLMessage.CreateElement("Job_Src_Id_Material");
						XMLJobSrcIdMaterial.InnerText = oAssetItemXT.ClipMaterialID.Value;
						XMLJob.AppendChild(XMLJobSrcIdMaterial);

						if(oTcIn == null ||
							oTcIn.IsNull ||
							oTcOut == null ||
							oTcOut.IsNull ||
							(oTcIn.Equals(oAssetItemXT.AssetItemTodTCIn) && oTcOut.Equals(oAssetItemXT.AssetItemTodTCOut)))
						{
							XmlElement XMLJobDstIdMaterial = oXMLMessage.CreateElement("Job_Dest_Id_Material");
							XMLJobDstIdMaterial.InnerText = oAssetItemXT.ClipMaterialID.Value;
							XMLJob.AppendChild(XMLJobDstIdMaterial);
						}
					}

					XmlElement XMLJobDestUserNb = oXMLMessage.CreateElement("Job_Dest_User_Nb");
					// Written as decimal text; it is 0 when GetXTNumUser found no storage.
					XMLJobDestUserNb.InnerText = byUserNum.ToString();
					XMLJob.AppendChild(XMLJobDestUserNb);

					// The destination is given in one of three ways: an explicit clip number and
					// camera, a valid page, or the page from the DefaultPageForClipRestore
					// parameter.
					if (oArchiveThreadparameters.DestinationLsmID.IsFullLsmIDProvided) //Full CLIP ID provided.
					{
						XmlElement XMLJobDestClipNb = oXMLMessage.CreateElement("Job_Dest_Clip_Nb");
						XMLJobDestClipNb.InnerText = oArchiveThreadparameters.DestinationLsmID.LsmID.ToString();
						XMLJob.AppendChild(XMLJobDestClipNb);

						XmlElement XMLJobDestCam = oXMLMessage.CreateElement("Job_Dest_Cam");
						XMLJobDestCam.InnerText = oArchiveThreadparameters.DestinationLsmID.Camera.ToString();
						XMLJob.AppendChild(XMLJobDestCam);
					}
					else if (oArchiveThreadparameters.DestinationLsmID.IsPageValid)
					{
						String n;
						if (oArchiveThreadparameters.DestinationLsmID.Page == 0)
						{
							n = "0";
						}
						else
						{
							// Pages 1 to 9 map to "1" to "9", page 10 maps to "0", and page 0 is
							// also "0".
							n = "1234567890".Substring(oArchiveThreadparameters.DestinationLsmID.Page - 1, 1);
						}

						XmlElement XMLJobDestPage = oXMLMessage.CreateElement("Job_Dest_Page");
						XMLJobDestPage.InnerText = n;
						XMLJob.AppendChild(XMLJobDestPage);
					}
					// default page for clip restore
					else
					{
						CIpRemoteDb.CIpRemoteDb oIpRemoteDbLocal = null;
						try
						{
							// A separate connection is opened for this item just to read the
							// parameter, and destroyed in the finally block.
							oIpRemoteDbLocal = new CIpRemoteDb.CIpRemoteDb("My Function Name", m_LogType);
							string strValue = "";
							oIpRemoteDbLocal.GetParameter("DefaultPageForClipRestore", out strValue);
							Byte byPage;
							// An empty or non-byte value (for example "300") means no
							// Job_Dest_Page tag is added.
							if (strValue == string.Empty || !Byte.TryParse(strValue, out byPage))
							{
								byPage = 255;
							}
							else
							{
								string n;
								if (byPage == 0)
								{
									n = "0";
								}
								else
								{
									// Same mapping as above; a value above 10 makes Substring
									// throw.
									n = "1234567890".Substring(byPage - 1, 1);
								}

								XmlElement XMLJobDestPage = oXMLMessage.CreateElement("Job_Dest_Page");
								XMLJobDestPage.InnerText = n;
								XMLJob.AppendChild(XMLJobDestPage);
							}
						}
						catch (Exception ex)
						{
							// Exceptions here, including that Substring case, are only logged; the
							// job continues without a page tag.
							CLog.Log.AddException(m_LogType, ex);
						}
						finally
						{
							try
							{
								if (oIpRemoteDbLocal != null)
								{
									oIpRemoteDbLocal.Destroy();
									oIpRemoteDbLocal = null;
								}
							}
							catch (Exception ex)
							{
								CLog.Log.AddException(m_LogType, ex);
							}
						}
					}

					//In timecodes.
					if ((oTcIn != null) && !oTcIn.IsNull && (oTcOut != null) && !oTcOut.IsNull)
					{
						//Get restore guardband.
						int nRestoreGuardbandDuration = GetClipGuardbandDuration((Byte)oTcIn.VideoFormat);

						//IN dest = IN src - RestoreGuardband
						if (((oTcIn - nRestoreGuardbandDuration) > oAssetItemXT.AssetItemTodLimitIn.Value)
							|| (oAssetItemXT.Type.Value == CIPRemoteConstants.AssetItemType.XT && oAssetItemXT.LsmID.Value == 0))
							XMLJob.AppendChild((oTcIn - nRestoreGuardbandDuration).ToXMLTagMediaTeam(oXMLMessage, "Job_Dest_In_DTC"));
						else
							XMLJob.AppendChild(oAssetItemXT.AssetItemTodLimitIn.Value.ToXMLTagMediaTeam(oXMLMessage, "Job_Dest_In_DTC"));

						//Short TC in.
						XMLJob.AppendChild(oTcIn.ToXMLTagMediaTeam(oXMLMessage, "Job_Dest_Short_In_DTC"));

						//Short TC out.
						XMLJob.AppendChild(oTcOut.ToXMLTagMediaTeam(oXMLMessage, "Job_Dest_Short_Out_DTC"));

						//OUT dest = OUT src + RestoreGuardband
						if (((oTcOut + nRestoreGuardbandDuration) < oAssetItemXT.AssetItemTodLimitOut.Value)
							|| (oAssetItemXT.Type.Value == CIPRemoteConstants.AssetItemType.XT && oAssetItemXT.LsmID.Value == 0)
							|| (oAssetItemXT.AssetItemTodLimitOut.Value.IsNull))
							XMLJob.AppendChild((oTcOut + nRestoreGuardbandDuration).ToXMLTagMediaTeam(oXMLMessage, "Job_Dest_Out_DTC"));
						else
							XMLJob.AppendChild(oAssetItemXT.AssetItemTodLimitOut.Value.ToXMLTagMediaTeam(oXMLMessage, "Job_Dest_Out_DTC"));
					}
					else
					{
						// no timecodes given, we restore the real in & out
						XMLJob.AppendChild(oAssetItemXT.AssetItemTodLimitIn.Value.ToXMLTagMediaTeam(oXMLMessage, "Job_Dest_In_DTC"));
						// Without timecodes the whole recorded range is restored: In from the
						// limit-in, and the short in/out from the item's TC in/out.
						XMLJob.AppendChild(oAssetItemXT.AssetItemTodTCIn.Value.ToXMLTagMediaTeam(oXMLMessage, "Job_Dest_Short_In_DTC"));
						XMLJob.AppendChild(oAssetItemXT.AssetItemTodTCOut.Value.ToXMLTagMediaTeam(oXMLMessage, "Job_Dest_Short_Out_DTC"));
						// The out point uses the limit-out when present, otherwise the item's TC
						// out.
						if (oAssetItemXT.AssetItemTodLimitOut != null && !oAssetItemXT.AssetItemTodLimitOut.IsNull)
							XMLJob.AppendChild(oAssetItemXT.AssetItemTodLimitOut.Value.ToXMLTagMediaTeam(oXMLMessage, "Job_Dest_Out_DTC"));
						else
							XMLJob.AppendChild(oAssetItemXT.AssetItemTodTCOut.Value.ToXMLTagMediaTeam(oXMLMessage, "Job_Dest_Out_DTC"));
					}

					//App data.
					XmlElement XMLJob_Src_App_Data = oXMLMessage.CreateElement("Job_Src_App_Data");
					// The app data element is always added; it contains at least Mode.
					XMLJob.AppendChild(XMLJob_Src_App_Data);

					// Asset and asset item GUIDs are sent only for a clip update into the same
					// asset.
					if (!oArchiveThreadparameters.RestoreInAnotherAsset)
					{
						// keep clip update path ( specific camera id )
						if (oTcIn == null ||
							oTcIn.IsNull ||
							oTcOut == null ||
							oTcOut.IsNull ||
							(oTcIn.Equals(oAssetItemXT.AssetItemTodTCIn) && oTcOut.Equals(oAssetItemXT.AssetItemTodTCOut)))
						{
							XmlElement XMLJobAssetGuid = oXMLMessage.CreateElement("AssetGuid");
							XMLJobAssetGuid.InnerText = AssetItemXTAssetGuid.ToString();
							XMLJob_Src_App_Data.AppendChild(XMLJobAssetGuid);

							XmlElement XMLJobAssetItemGuid = oXMLMessage.CreateElement("AssetItemGuid");
							XMLJobAssetItemGuid.InnerText = AssetItemXTDestinationGuid.ToString();
							XMLJob_Src_App_Data.AppendChild(XMLJobAssetItemGuid);
						}
					}

					//Future proprietary.
					int nFutureProprietaryUserId = UserManager.CUserManager.UserManager.GetUserID(oAssetItemXT.Owner.Value);
					// -1 means the owner name did not resolve to a user, so FutureProprioID is
					// omitted.
					if (nFutureProprietaryUserId != -1)
					{
						XmlElement XMLJobFutureProprietary = oXMLMessage.CreateElement("FutureProprioID");
						XMLJobFutureProprietary.InnerText = nFutureProprietaryUserId.ToString();
						XMLJob_Src_App_Data.AppendChild(XMLJobFutureProprietary);
					}

					//Mode.
					XmlElement XMLJobMode = oXMLMessage.CreateElement("Mode");
					// The item's mode is written as its numeric byte value.
					XMLJobMode.InnerText = ((Byte)oAssetItemXT.Mode.Value).ToString();
					XMLJob_Src_App_Data.AppendChild(XMLJobMode);

					//If xn, add destination IP and port.
					if ((Byte)BackupUnitType != 0)
					{
						// For a non-zero unit type, the destination endpoint is added. The primary
						// address goes in slot 1 with Port; if it is empty, the second address and
						// Port2 take slot 1 instead. The storage's FTP login and password are
						// written in either case.
						if (oStorageDestination.IpAddress.Value != String.Empty)
						{
							XmlElement XMLJobDestXTIpAddress1 = oXMLMessage.CreateElement("Job_Dest_XT_IP_Address1");
							XMLJobDestXTIpAddress1.InnerText = oStorageDestination.IpAddress.Value;
							XMLJob.AppendChild(XMLJobDestXTIpAddress1);

							XmlElement XMLJobDestXTIpPort1 = oXMLMessage.CreateElement("Job_Dest_XT_Port1");
							XMLJobDestXTIpPort1.InnerText = oStorageDestination.Port.Value.ToString();
							XMLJob.AppendChild(XMLJobDestXTIpPort1);

							XmlElement XMLJobDestXTFtpLogin1 = oXMLMessage.CreateElement("Job_Dest_XT_FTP_Login");
							XMLJobDestXTFtpLogin1.InnerText = oStorageDestination.User.Value;
							XMLJob.AppendChild(XMLJobDestXTFtpLogin1);

							XmlElement XMLJobDestXTFtpPassword1 = oXMLMessage.CreateElement("Job_Dest_XT_FTP_Password");
							XMLJobDestXTFtpPassword1.InnerText = oStorageDestination.Pass.Value;
							XMLJob.AppendChild(XMLJobDestXTFtpPassword1);

							// A second endpoint is written only when both addresses are set.
							if (oStorageDestination.IpAddress2.Value != String.Empty)
							{
								XmlElement XMLJobDestXTIpAddress2 = oXMLMessage.CreateElement("Job_Dest_XT_IP_Address2");
								XMLJobDestXTIpAddress2.InnerText = oStorageDestination.IpAddress2.Value;
								XMLJob.AppendChild(XMLJobDestXTIpAddress2);

								XmlElement XMLJobDestXTIpPort2 = oXMLMessage.CreateElement("Job_Dest_XT_Port2");
								XMLJobDestXTIpPort2.InnerText = oStorageDestination.Port2.Value.ToString();
								XMLJob.AppendChild(XMLJobDestXTIpPort2);
							}
						}
						else if (oStorageDestination.IpAddress2.Value != String.Empty)
						{
							XmlElement XMLJobDestXTIpAddress1 = oXMLMessage.CreateElement("Job_Dest_XT_IP_Address1");
							XMLJobDestXTIpAddress1.InnerText = oStorageDestination.IpAddress2.Value;
							XMLJob.AppendChild(XMLJobDestXTIpAddress1);

							XmlElement XMLJobDestXTIpPort1 = oXMLMessage.CreateElement("Job_Dest_XT_Port1");
							XMLJobDestXTIpPort1.InnerText = oStorageDestination.Port2.Value.ToString();
							XMLJob.AppendChild(XMLJobDestXTIpPort1);

							XmlElement XMLJobDestXTFtpLogin1 = oXMLMessage.CreateElement("Job_Dest_XT_FTP_Login");
							XMLJobDestXTFtpLogin1.InnerText = oStorageDestination.User.Value;
							XMLJob.AppendChild(XMLJobDestXTFtpLogin1);

							XmlElement XMLJobDestXTFtpPassword1 = oXMLMessage.CreateElement("Job_Dest_XT_FTP_Password");
							XMLJobDestXTFtpPassword1.InnerText = oStorageDestination.Pass.Value;
							XMLJob.AppendChild(XMLJobDestXTFtpPassword1);
						}
					}
					// only add meta data when it's a clip update 
					if (oTcIn == null ||
						oTcIn.IsNull ||
						oTcOut == null ||
						oTcOut.IsNull ||
						(oTcIn.Equals(oAssetItemXT.AssetItemTodTCIn) && oTcOut.Equals(oAssetItemXT.AssetItemTodTCOut)))
					{
						// Metadata tags are added only for a clip update; the fourth and fifth
						// arguments are Guid.Empty and whether the restore stays in the same
						// asset.
						AddMetadataTags(oAssetItemXT, oXMLMessage, XMLJob, Guid.Empty, !oArchiveThreadparameters.RestoreInAnotherAsset, true);
					}
					// Called for every job; oUsedXMLUnit is null when no XML unit was found.
					AddInitiatorDeviceTag(oUsedXMLUnit, oXMLMessage, XMLJob);

					//Push XML file into the SendXMLDocThread queue.
					//----------------------------------------------
					m_XMLDocQueue.Push(new PriorityQueueElement<QueueData>(1, 1, new QueueData(oXMLMessage, strPrefix.ToString() + "restore_", strBackupPath, QueueDataTypes.Xfile, oTargetHistoryJob.ID.Value, string.Empty)));
					// Signalling the event lets the queue's consumer notice the element just
					// pushed.
					m_XMLDocEvent.Set();
				}
			}
			catch (Exception ex)
			{
				// Any unexpected exception ends the loop, so the remaining asset IDs are not
				// processed.
				CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (oReader != null)
					{
						oReader.Close();
						oReader = null;
					}
					if (oIpRemoteDb != null)
					{
						oIpRemoteDb.Destroy();
						oIpRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}
		}
		#endregion

		/// <summary>
		/// Get a XXMLUnit ID associated to the storage.
		/// </summary>
		/// <param name="_StorageID">The Storage ID.</param>
		/// <returns>-1 if there is no XMLUnit associated with the storage else the xmlunitID associated to the storage.</returns>
		private int GetStorageXMLUnitID(int _StorageID)
		{
			CIpRemoteDb.CIpRemoteDb oIpRemoteDb = null;
			SqlDataReader oReader = null;
			// Stays -1 on any failure, so callers treat errors the same as "no unit linked".
			int nXMLUnitId = -1;
			string strQuery = "";
			object oObject = null;
			try
			{
				oIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetStorageXMLUnitID", m_LogType);
				strQuery = "SELECT XMLUnitID FROM Storage WHERE ID=@1";
				// Only a successful scalar that is a non-null Int32 is accepted; DBNull or any
				// other type leaves -1.
				if (oIpRemoteDb.Scalar(ref oObject, strQuery, new object[] { _StorageID }) == (Int32)TorvoLinReturnCode.General.Default.OK && oObject != null && oObject != DBNull.Value && oObject is Int32)
					nXMLUnitId = (Int32)oObject;
			}
			catch (Exception ex)
			{
				// Exceptions are logged and not rethrown; the method still returns -1.
				CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (oReader != null)
					{
						oReader.Close();
						oReader = null;
					}
					if (oIpRemoteDb != null)
					{
						oIpRemoteDb.Destroy();
						oIpRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}
			return nXMLUnitId;
		}

		#region XT utils
		/// <summary>
		/// Get the XT Num User for the specified LSM.
		/// </summary>
		/// <param name="_SerialNum">LSM serial number.</param>
		/// <returns>The user number or 0 if not found.</returns>
		private byte GetXTNumUser(int _SerialNum)
		{
			CIpRemoteDb.CIpRemoteDb oIpRemoteDbLocal = null;
			object oObject = null;
			// 0 is returned whenever the storage is not found, so the caller cannot tell "not
			// found" from user number 0.
			byte nNumUser = 0;
			try
			{
				oIpRemoteDbLocal = new CIpRemoteDb.CIpRemoteDb("GetXTNumUser", m_LogType);

				// Only an enabled XTAM storage with this serial number matches. The result must
				// come back as a Byte; any other type leaves 0.
				if (oIpRemoteDbLocal.Scalar(ref oObject,
										@"SELECT NumUser FROM Storage WHERE State=@1 AND Type=@2 AND SerialNumber=@3",
										new object[] {
												(Byte)CIPRemoteConstants.StorageState.ENABLED,
												(Byte)CIPRemoteConstants.StorageType.XTAM,
												_SerialNum
											}) == (Int32)TorvoLinReturnCode.General.Default.OK
					&& oObject != null
					&& oObject != DBNull.Value
					&& oObject is Byte)
				{
					nNumUser = (Byte)oObject;
				}
			}
			catch (Exception ex)
			{
				// Database errors are logged and swallowed, and the default 0 is returned.
				CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (oIpRemoteDbLocal != null)
					{
						oIpRemoteDbLocal.Destroy();
						oIpRemoteDbLocal = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}

			return nNumUser;
		}
		#endregion

		#endregion

		public void ExecuteCommand(int _IDSession, ICommand _Command)
		{
		}
	}
}
