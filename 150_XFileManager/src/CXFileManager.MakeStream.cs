/*
 * Turns a clip element into a queued stream-export job. MakeStream first resolves the destination
 * target, asking GetSourceItemTargetID for it when no destination ID is given. It then loads the
 * asset, media item, source item and source storage, and picks an accessible XML unit, trying the
 * unit from GetFallbackXMLUnit when the first is not accessible. Next it inserts a scheduled
 * TargetHistoryJob, builds a job XmlDocument whose content depends on the target type, pushes it
 * onto m_XMLDocHiPriorityQueue and signals m_XMLDocEvent. Last, it marks the clip element as
 * nearline; lookup failures set _ErrorCode and return NOT_OK.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Data.SqlClient;
using IpdDataObject;
using CIpRemoteDb;
using MonitoringManager;

namespace XFileManager
{
		public partial class CXFileManager : IMonitorable
		{
			/// <summary>
			///	Make a Stream
			/// </summary>
			public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MakeStream(AssetItem _assetItem, RenlaNix.CIPRemoteConstants.DefaultTargetType _DestinationType, int _DestinationId, TimeCode tc_in, TimeCode tc_out, string _destinationFileName, Boolean _isHighPriority, out string _ErrorCode)
			{
					// Stays -1 unless GetTargetForNearLine sets it. The history job only gets a
					// DestinationStorageID when it holds another value.
					int storageXFID = -1;

					// Stays null if resolution fails. The method then skips the whole body and
					// returns the internal-error code at the end.
					Target xTarget = null;

					try
					{
						// A destination ID of -1 means the caller gave no destination. Both out
						// parameters are then overwritten from the source item's stored TargetID
						// or DirectoryID.
						if (_DestinationId == -1)
						{
							GetSourceItemTargetID(_assetItem, out _DestinationType, out _DestinationId);
						}

						// A TARGET destination loads the Target row by ID. Any other type goes
						// through GetTargetForNearLine, the only path that can set storageXFID.
						if (_DestinationType == RenlaNix.CIPRemoteConstants.DefaultTargetType.TARGET)
						{
							xTarget = new Target();
							xTarget.ID.Value = _DestinationId;
							xTarget.LoadFromDB(true);
						}
						else
						{
							xTarget = GetTargetForNearLine(_DestinationId, true, out storageXFID);
						}

						if (xTarget != null)
						{
							// Cleared here so a successful run returns a null error code. Every
							// failure below assigns its own code before returning.
							_ErrorCode = null;

							//XMLTHREAD MGT
							XMLUnit pXMLUnit = null;
							XMLUnit pStreamXMLUnit = null;
							Storage pStorage = null;
							Guid guidJob = new Guid();
							Guid assetItemGuidJob = new Guid();

							// These four values come from whichever XML unit passes the
							// accessibility check. They later feed the history job, the queued
							// file prefix and folder, and the decision on source address tags.
							int xmlUnitID = -1;
							string strProcessFilePrefix = string.Empty;
							string strProcessFolder = string.Empty;
							RenlaNix.CIPRemoteConstants.XFileBackupUnitType unitType = RenlaNix.CIPRemoteConstants.XFileBackupUnitType.TORBETOR_XFBU_UNKNOWN;

							// This test runs only after a target was resolved. A null clip element
							// given with an explicit destination ID reaches this point. With -1,
							// GetSourceItemTargetID reads _assetItem first, and any exception
							// there ends in the catch below.
							if (_assetItem == null)
							{
								_ErrorCode = "XFILEMANAGER_ERROR_MAKESTREAMCLIPTOCREATENOTFOUND";
								return TorvoLinReturnCode.General.Default.NOT_OK;
							}

							// The lookup chain runs clip element to asset to media item to source
							// item to storage. Each link uses an ID from the previous record, so
							// the order cannot change, and the first missing record stops the job
							// with its own error code.
							Asset asset = new Asset();
							asset.ID.Value = _assetItem.AssetID.Value;
							if (!asset.LoadFromDB(false))
							{
								_ErrorCode = "XFILEMANAGER_ERROR_MAKESTREAMASSETNOTFOUND";
								Log.CLog.Log.AddError(m_LogType, string.Format("Could not load Clip from Clip Element {0}", _assetItem.ID.Value));
								return TorvoLinReturnCode.General.Default.NOT_OK;
							}
							// Both GUIDs are kept for the Job_Src_App_Data section written at the
							// end of the XML.
							guidJob = asset.Guid.Value;
							assetItemGuidJob = _assetItem.Guid.Value;

							MediaItem mediaItem = new MediaItem();
							mediaItem.ID.Value = _assetItem.MediaItemID.Value;
							if (!mediaItem.LoadFromDB(false))
							{
								_ErrorCode = "XFILEMANAGER_ERROR_MAKESTREAMMEDIANOTFOUND";
								Log.CLog.Log.AddError(m_LogType, string.Format("Could not load MediaItem from Clip Element {0}", _assetItem.ID.Value));
								return TorvoLinReturnCode.General.Default.NOT_OK;
							}

							SourceItem sourceItem = new SourceItem();
							sourceItem.ID.Value = mediaItem.SourceItemID.Value;
							if (!sourceItem.LoadFromDB(false))
							{
								_ErrorCode = "XFILEMANAGER_ERROR_MAKESTREAMSOURCENOTFOUND";
								Log.CLog.Log.AddError(m_LogType, string.Format("Could not load SourceItem from MediaItem {0}", mediaItem.ID.Value));
								return TorvoLinReturnCode.General.Default.NOT_OK;
							}

							// The storage is found by the source item's serial number and
							// restricted to the XT storage type. Its addresses and login are
							// written into the job later.
							pStorage = new Storage();
							pStorage.SerialNumber.Value = sourceItem.LsmSerialNum.Value;
							pStorage.Type.Value = RenlaNix.CIPRemoteConstants.StorageType.XT;

							if (pStorage.LoadFromDB(false) == false)
							{
								_ErrorCode = "XFILEMANAGER_ERROR_MAKESTREAMXTNOTFOUND";
								Log.CLog.Log.AddError(m_LogType, "CXFileManager --- MakeStream() --- Failed to retreive Storage where SerialNumber=" + sourceItem.LsmSerialNum.Value.ToString());
								return TorvoLinReturnCode.General.Default.NOT_OK;
							}

							// The clip element's mode chooses the target's hi-res or lo-res XML
							// unit ID. The directory checks further down use the source item's
							// mode instead.
							pXMLUnit = new XMLUnit();
							if (_assetItem.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.HIRES)
							{
									pXMLUnit.ID.Value = xTarget.XMLUnitID.Value;
							}
							else
							{
									pXMLUnit.ID.Value = xTarget.XMLUnitLoResID.Value;
							}

							if (pXMLUnit.LoadFromDB(false) == false)
							{
								_ErrorCode = "XFILEMANAGER_ERROR_MAKESTREAMXMLUNITNOTFOUND";
								Log.CLog.Log.AddError(m_LogType, "CXFileManager --- ArchiveThread() --- Failed to retreive XMLUnit where ID=" + xTarget.XMLUnitID.Value.ToString());
								return TorvoLinReturnCode.General.Default.NOT_OK;
							}

							#region Select an alternative target XMLUnit if required

							if (pXMLUnit != null)
							{
								// The loaded unit is used when IsXFileAccessible accepts it.
								// Otherwise an error is recorded and the unit from
								// GetFallbackXMLUnit is tried with the same storage.
								if (IsXFileAccessible(pXMLUnit, pStorage))
								{
									xmlUnitID = pXMLUnit.ID.Value;
									strProcessFolder = pXMLUnit.BackupPath.Value;
									strProcessFilePrefix = pXMLUnit.XMLFilePrefix.Value;
									unitType = pXMLUnit.BackupUnitType.Value;
								}
								else
								{
									ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XFILENOTACCESSIBLE");

									pStreamXMLUnit = GetFallbackXMLUnit(pXMLUnit);
									if (pStreamXMLUnit != null)
									{
										if (IsXFileAccessible(pStreamXMLUnit, pStorage))
										{
											xmlUnitID = pStreamXMLUnit.ID.Value;
											strProcessFolder = pStreamXMLUnit.BackupPath.Value;
											strProcessFilePrefix = pStreamXMLUnit.XMLFilePrefix.Value;
											unitType = pStreamXMLUnit.BackupUnitType.Value;
										}
										else
										{
											// When the fallback is also inaccessible, the error
											// code says so. It is replaced by the not-alive code
											// when the first unit reports XFileAlive false.
											_ErrorCode = "XFILEMANAGER_ERROR_FALLBACKNOTACCESSIBLE";
											if (!pXMLUnit.XFileAlive.Value)
											{
												_ErrorCode = "XFILEMANAGER_ERROR_XMLUNITNOTALIVE";
											}

											ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XMLUNITFALLBACKNOTACCESSIBLE", new object[] {pStreamXMLUnit.Name.Value});

											return TorvoLinReturnCode.General.Default.NOT_OK;
										}
									}
									else
									{
										// With no fallback unit at all, the same override applies:
										// a unit that is not alive reports XMLUNITNOTALIVE
										// instead.
										_ErrorCode = "XFILEMANAGER_ERROR_NOVALIDXMLUNITFALLBACKFOUND";
										if (!pXMLUnit.XFileAlive.Value)
										{
											_ErrorCode = "XFILEMANAGER_ERROR_XMLUNITNOTALIVE";
										}

										return TorvoLinReturnCode.General.Default.NOT_OK;
									}
								}
							}

							#endregion
							
							// Targets other than NRT need a reachable folder: Directory for hi-res
							// sources, LoResPath otherwise. A blank path stops the job. A
							// non-blank path that DirectoryExist rejects is only recorded and
							// logged, and the job goes on.
							if (xTarget.Type.Value != RenlaNix.CIPRemoteConstants.XFileBackupType.TYPE_NRT)
							{
								if (sourceItem.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.HIRES)
								{
									if (xTarget.Directory.Value.Trim() == string.Empty || !RenlaNix.CPing.Ping.DirectoryExist(xTarget.Directory.Value.Trim(), true))
									{
										_ErrorCode = "XFILEMANAGER_ERROR_TARGETNOTACCESSIBLE";
										ErrorManager.CErrorManager.ErrorManager.AddError(null,"XFILEMANAGER_ERROR_TARGETNOTACCESSIBLE");
										Log.CLog.Log.AddLog(this.m_LogType, xTarget.Directory.Value.Trim() + " : " + ErrorManager.CErrorManager.ErrorManager.GetMessage("XFILEMANAGER_ERROR_TARGETNOTACCESSIBLE"));

										if (xTarget.Directory.Value.Trim() == string.Empty)
										{
											return TorvoLinReturnCode.General.Default.NOT_OK;
										}
									}
								}
								else
								{
									if (xTarget.LoResPath.Value.Trim() == string.Empty || !RenlaNix.CPing.Ping.DirectoryExist(xTarget.LoResPath.Value.Trim(), true))
									{
										ErrorManager.CErrorManager.ErrorManager.AddError(null,"XFILEMANAGER_ERROR_TARGETNOTACCESSIBLELORES");
										_ErrorCode = "XFILEMANAGER_ERROR_TARGETNOTACCESSIBLELORES";
										Log.CLog.Log.AddLog(this.m_LogType, xTarget.LoResPath.Value.Trim() + " : " + ErrorManager.CErrorManager.ErrorManager.GetMessage("XFILEMANAGER_ERROR_TARGETNOTACCESSIBLELORES"));
										if (xTarget.LoResPath.Value.Trim() == string.Empty)
										{
											return TorvoLinReturnCode.General.Default.NOT_OK;
										}
									}
								}
							}

							// Create a XFileJobHistory element
							TargetHistoryJob pXFileJobHistory = new TargetHistoryJob();

							// The history record describes the transfer as an export of a clip
							// from storage. SourceSerialNum, NumUser and StorageID all come from
							// the storage and source item loaded above.
							pXFileJobHistory.ElementID.Value = _assetItem.ID.Value;
							pXFileJobHistory.ElementType.Value = RenlaNix.CIPRemoteConstants.DragDropItemType.CLIP;
							pXFileJobHistory.ElementName.Value = _assetItem.Name.IsNull ? string.Empty : _assetItem.Name.Value;

							pXFileJobHistory.TransfertType.Value = RenlaNix.CIPRemoteConstants.TargetJobHistoryType.EXPORT_TRANSFERT;
							pXFileJobHistory.SourceType.Value = RenlaNix.CIPRemoteConstants.TargetSourceType.STORAGE;
							pXFileJobHistory.SourceSerialNum.Value = sourceItem.LsmSerialNum.Value;
							pXFileJobHistory.SourceNumUser.Value = pStorage.NumUser.Value;
							pXFileJobHistory.SourceStorageID.Value = pStorage.ID.Value;
							pXFileJobHistory.SourceCamera.Value = RenlaNix.CConvert.Converter.GetCamByNum(sourceItem.Num.Value);
							// For example, a camera value X with NumUser 3 gives "CamX/03". D2
							// pads the user number to two digits.
							pXFileJobHistory.SourceDescription.Value = string.Format("Cam{0}/{1:D2}", pXFileJobHistory.SourceCamera.Value, pXFileJobHistory.SourceNumUser.Value);

							pXFileJobHistory.TargetID.Value = xTarget.ID.Value;
							pXFileJobHistory.TargetName.Value = xTarget.Name.Value;
							pXFileJobHistory.TargetType.Value = xTarget.Type.Value;

							// This holds the ID of the unit that passed the accessibility check,
							// so it is the fallback's ID when the fallback was used.
							pXFileJobHistory.XMLUnitID.Value = xmlUnitID;
							if (storageXFID != -1)
							{
			                                pXFileJobHistory.DestinationStorageID.Value = storageXFID;
							}

							// Non-NRT targets copy to the hi-res Directory or the LoResPath,
							// chosen by source mode, followed by _destinationFileName. The strings
							// are joined with no separator added. NRT targets store TMName as the
							// destination. Of all branches, only a BRAVEREN_PROXY_TRANSFERT target
							// gets a job type other than XFJT_X_COPY.
							if (xTarget.Type.Value != RenlaNix.CIPRemoteConstants.XFileBackupType.TYPE_NRT)
							{
								if (sourceItem.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.HIRES)
								{
									pXFileJobHistory.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.XFJT_X_COPY;
									pXFileJobHistory.Destination.Value = xTarget.Directory.Value.Trim() + _destinationFileName;
								}
								else
								{
									pXFileJobHistory.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.XFJT_X_COPY;
									pXFileJobHistory.Destination.Value = xTarget.LoResPath.Value.Trim() + _destinationFileName;
								}
							}
							else
							{
								if (xTarget.BraverenType.Value == RenlaNix.CIPRemoteConstants.BraverenTargetType.BRAVEREN_PROXY_TRANSFERT)
								{
									pXFileJobHistory.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.XFJT_BRAVEREN_PROXY_TARGET;
									pXFileJobHistory.Destination.Value = xTarget.TMName.Value;
								}
								else
								{
									pXFileJobHistory.XFileJobType.Value = RenlaNix.CIPRemoteConstants.XFileJobType.XFJT_X_COPY;
									pXFileJobHistory.Destination.Value = xTarget.TMName.Value;
								}
							}

							// One clock reading from GetSDTIDateTime fills creation, start and
							// last-update times, so all three are equal when the job is scheduled.
							pXFileJobHistory.CreationDate.Value = StatusPollingII.StatusPollingClient.GetSDTIDateTime();
							pXFileJobHistory.StartTime.Value = pXFileJobHistory.CreationDate.Value;
							pXFileJobHistory.LastUpdate.Value = pXFileJobHistory.CreationDate.Value;
							pXFileJobHistory.UserID.Value = UserManager.CUserManager.UserManager.GetUserID(_assetItem.Owner);
							pXFileJobHistory.Status.Value = RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.SHEDULED;

							// A failed history insert is logged and stops the job before any
							// XML is queued or the clip status is changed.
							if (pXFileJobHistory.InsertInDB(true) == false)
							{
									Log.CLog.Log.AddError(m_LogType, "CXFileManager --- Archive --- Failed to insert into XFileJobHistory");
									_ErrorCode = "XFILEMANAGER_ERROR_INTERNALERROR";
									return TorvoLinReturnCode.General.Default.NOT_OK;
							}
							else
							{
									// Clients are told about the new job only after the insert
									// succeeds.
									m_AVSP.IpClientTargetHistoryJobNotify.BroadcastCreated(pXFileJobHistory);
							}
							
							//
							//	Write XML file
							//
							
							XmlDocument xmlDoc = new XmlDocument();
							// Job_Creation_Time is written as whole seconds between the UTC
							// creation time and this 1970-01-01 value.
							DateTime vds_date = new DateTime(1970, 1, 1);

							XmlDeclaration xmldecl;
							xmldecl = xmlDoc.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null);
							xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);

							XmlElement root;
							root = xmlDoc.CreateElement("TORBETOR_XFile_Job_List");
							xmlDoc.AppendChild(root);

							XmlElement jobElement;
							jobElement = xmlDoc.CreateElement("TORBETOR_XFile_Job");
							root.AppendChild(jobElement);

							XmlElement subElement;
							subElement = xmlDoc.CreateElement("Job_Id");
							// The job ID is read from the history record after its insert. The
							// same ID is passed to the queue entry, which ties the XML to that
							// history row.
							subElement.InnerText = pXFileJobHistory.ID.Value.ToString();
							jobElement.AppendChild(subElement);

							subElement = xmlDoc.CreateElement("Job_Creation_Time");
							// The cast to long drops the fraction. A creation time 90.7 seconds
							// after vds_date is written as 90.
							TimeSpan ts = pXFileJobHistory.CreationDate.Value.ToUniversalTime() - vds_date;
							subElement.InnerText = ((long)ts.TotalSeconds).ToString();
							jobElement.AppendChild(subElement);

							subElement = xmlDoc.CreateElement("Job_Type");
							// The job type enum is written as its byte value, not as its name.
							subElement.InnerText = ((byte)pXFileJobHistory.XFileJobType.Value).ToString();
							jobElement.AppendChild(subElement);

							subElement = xmlDoc.CreateElement("Job_Src_Serial_Nb");
							subElement.InnerText = pStorage.SerialNumber.Value.ToString();
							jobElement.AppendChild(subElement);

							subElement = xmlDoc.CreateElement("Job_Src_Cam");
							subElement.InnerText = RenlaNix.CConvert.Converter.GetCamByNum(sourceItem.Num.Value).ToString();
							jobElement.AppendChild(subElement);
							
							// A present timecode is written by ToXMLTagMediaTeam under the given
							// tag. A null or IsNull timecode gets a placeholder element with a
							// fixed literal value instead.
							if (tc_in != null && !tc_in.IsNull)
							{
									jobElement.AppendChild(tc_in.ToXMLTagMediaTeam(xmlDoc, "Job_Train_In_DTC", RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC));
							}
							else
							{
									subElement = xmlDoc.CreateElement("Job_Train_In_TC");
									subElement.InnerText = "-2";
									jobElement.AppendChild(subElement);
							}
							if (tc_out != null && !tc_out.IsNull)
							{
									jobElement.AppendChild(tc_out.ToXMLTagMediaTeam(xmlDoc, "Job_Train_Out_DTC", RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC));
							}
							else
							{
									subElement = xmlDoc.CreateElement("Job_Train_Out_DTC");
									subElement.InnerText = "-3";
									jobElement.AppendChild(subElement);
							}

							// The source timecode system is written only when at least one
							// timecode is present. It is taken from tc_in's video format, or from
							// tc_out's when tc_in is missing. MPEGIMX and any unlisted format both
							// give "3".
							if ((tc_in != null && !tc_in.IsNull) || (tc_out != null && !tc_out.IsNull))
							{
								subElement = xmlDoc.CreateElement("Job_Src_TC_System");
								switch(tc_in != null && !tc_in.IsNull ? tc_in.VideoFormat : tc_out.VideoFormat)
								{
								case RenlaNix.CIPRemoteConstants.LSM_Video.VIDEO_MJPEG:
									subElement.InnerText = "5";
									break;
								case RenlaNix.CIPRemoteConstants.LSM_Video.VIDEO_DV25:
									subElement.InnerText = "4";
									break;
								case RenlaNix.CIPRemoteConstants.LSM_Video.VIDEO_MPEGIMX:
									subElement.InnerText = "3";
									break;
								default:
									subElement.InnerText = "3";
									break;
								}

								jobElement.AppendChild(subElement);
							}

							#region EDL
							// Non-NRT targets take their file format from GetWrappingFormat and
							// their destination from the history record's Destination.
							if (xTarget.Type.Value != RenlaNix.CIPRemoteConstants.XFileBackupType.TYPE_NRT)
							{
									subElement = xmlDoc.CreateElement("Job_Dest_File_Format");
									subElement.InnerText = GetWrappingFormat(xTarget.WrappingFormat.Value);
									jobElement.AppendChild(subElement);

									subElement = xmlDoc.CreateElement("Job_Dest_File");
									subElement.InnerText = pXFileJobHistory.Destination.Value;
									// Trailing backslashes are stripped first, then trailing
									// slashes. "dir\\/" therefore ends as "dir\\", because the
									// second loop never revisits backslashes.
									while (subElement.InnerText.EndsWith("\\"))
									{
										subElement.InnerText = subElement.InnerText.Remove(subElement.InnerText.Length - 1, 1);
									}
									while (subElement.InnerText.EndsWith("/"))
									{
										subElement.InnerText = subElement.InnerText.Remove(subElement.InnerText.Length - 1, 1);
									}
									if (_destinationFileName == string.Empty && !subElement.InnerText.ToLower().StartsWith("ftp://"))
									{
										subElement.InnerText += "\\";
									}
									jobElement.AppendChild(subElement);
									
									// ClipDB targets always get all three DSN elements. Each is
									// left empty when the target's value is null or blank.
									if (xTarget.Type.Value == RenlaNix.CIPRemoteConstants.XFileBackupType.TYPE_CLIPDB)
									{
											// DSN_DB
											subElement = xmlDoc.CreateElement("Job_CleanEditDB_DSN_Name");
											if ((xTarget.DSN_DB.Value != null) && xTarget.DSN_DB.Value.Trim() != "")
											{
													subElement.InnerText = xTarget.DSN_DB.Value;
											}
											jobElement.AppendChild(subElement);

											// DSN_User
											subElement = xmlDoc.CreateElement("Job_CleanEditDB_DSN_User");
											if ((xTarget.DSN_User.Value != null) && xTarget.DSN_User.Value.Trim() != "")
											{
													subElement.InnerText = xTarget.DSN_User.Value;
											}
											jobElement.AppendChild(subElement);

											// DSN_Pwd
											subElement = xmlDoc.CreateElement("Job_CleanEditDB_DSN_Password");
											if ((xTarget.DSN_Pwd.Value != null) && xTarget.DSN_Pwd.Value.Trim() != "")
											{
													subElement.InnerText = xTarget.DSN_Pwd.Value;
											}											
											jobElement.AppendChild(subElement);
									}
									else if (xTarget.Type.Value == RenlaNix.CIPRemoteConstants.XFileBackupType.TYPE_QUICKTIME)
									{
											// EDL_FCP
											if (!xTarget.FCPXml.IsNull)
											{
													subElement = xmlDoc.CreateElement("Job_Dest_Generate_FCP_XML");
													if (xTarget.FCPXml.Value)
													{
															subElement.InnerText = "1";
													}
													else
													{
															subElement.InnerText = "0";
													}
													jobElement.AppendChild(subElement);
											}

											// EDL_QTM_Path
											if ((!xTarget.QTMovieLocalPath.IsNull) && (xTarget.QTMovieLocalPath.Value.Trim().Length > 0))
											{
													subElement = xmlDoc.CreateElement("Job_Dest_QT_Local_Path");
													subElement.InnerText = xTarget.QTMovieLocalPath.Value.Trim();
													jobElement.AppendChild(subElement);
											}

											// EDL_FCP_Audio_Bits
											if ((!xTarget.FCPAudioBitsNumber.IsNull) && xTarget.FCPAudioBitsNumber.Value > 0 && xTarget.FCPAudioBitsNumber.Value < 3)
											{
													subElement = xmlDoc.CreateElement("Job_Dest_Nb_Audio_Bits");
													switch(xTarget.FCPAudioBitsNumber.Value)
													{
													case 1:
															subElement.InnerText = "16";
															break;
													case 2:
															subElement.InnerText = "24";
															break;
													}
													jobElement.AppendChild(subElement);
											}

											// EDL_Stereo_Mono
											if ((!xTarget.FCPStereoMono.IsNull) && xTarget.FCPStereoMono.Value > 0 && xTarget.FCPStereoMono.Value < 3)
											{
													subElement = xmlDoc.CreateElement("Job_Dest_FCP_Audio_Mode");
													subElement.InnerText = xTarget.FCPStereoMono.Value.ToString();
													jobElement.AppendChild(subElement);
											}

											// EDL_PaddForImx50
											subElement = xmlDoc.CreateElement("Job_Dest_File_QT_Force_IMX50");
											// A null or zero padding setting writes "0". Any other
											// value writes "1".
											subElement.InnerText = (xTarget.FCPPaddOutputToIMX50.IsNull || xTarget.FCPPaddOutputToIMX50.Value == 0) ? "0" : "1";										
											jobElement.AppendChild(subElement);

									}
							}
							else
							{
									// NRT targets always use file format "9". Proxy-transfer
									// targets then get host and workspace elements, each omitted
									// when empty. All other NRT targets get a Job_Dest_File built
									// from Directory plus the file name, with the same
									// trailing-separator rules as above. The history Destination
									// for these targets holds TMName instead.
									subElement = xmlDoc.CreateElement("Job_Dest_File_Format");
									subElement.InnerText = "9";
									jobElement.AppendChild(subElement);

									if (xTarget.BraverenType.Value == RenlaNix.CIPRemoteConstants.BraverenTargetType.BRAVEREN_PROXY_TRANSFERT)
									{
											if (!string.IsNullOrEmpty(xTarget.TMName))
											{
													subElement = xmlDoc.CreateElement("Job_BraverenTM_HostName");
													subElement.InnerText = xTarget.TMName;
													jobElement.AppendChild(subElement);
											}
											if (!string.IsNullOrEmpty(xTarget.WorkspaceName))
											{
													subElement = xmlDoc.CreateElement("Job_BraverenTM_WorkSpace");
													subElement.InnerText = xTarget.WorkspaceName;
													jobElement.AppendChild(subElement);
											}
									}
									else
									{
											subElement = xmlDoc.CreateElement("Job_Dest_File");
											subElement.InnerText = xTarget.Directory.Value.Trim() + _destinationFileName;
											while (subElement.InnerText.EndsWith("\\"))
											{
												subElement.InnerText = subElement.InnerText.Remove(subElement.InnerText.Length - 1, 1);
											}
											while (subElement.InnerText.EndsWith("/"))
											{
												subElement.InnerText = subElement.InnerText.Remove(subElement.InnerText.Length - 1, 1);
											}
											if (_destinationFileName == string.Empty && !subElement.InnerText.ToLower().StartsWith("ftp://"))
											{
												subElement.InnerText += "\\";
											}
											jobElement.AppendChild(subElement);

											// EDL management

											bool isElementEmty = true;

											// NLE node
											XmlElement subElement2 = xmlDoc.CreateElement("NLE");
											subElement2.SetAttribute("name", "Braveren");

											// Inside the non-transfer branch, a PROXY_CHECKIN
											// target adds a CheckIn element carrying the Braveren
											// user, password, TMName host and workspace URI.
											if (xTarget.BraverenType.Value == RenlaNix.CIPRemoteConstants.BraverenTargetType.BRAVEREN_PROXY_CHECKIN)
											{
													XmlElement subSubElement = xmlDoc.CreateElement("CheckIn");
													isElementEmty = false;
													subSubElement.SetAttribute("username", xTarget.BraverenUser.Value);
													subSubElement.SetAttribute("password", xTarget.BraverenPassword.Value);
													subSubElement.SetAttribute("host", xTarget.TMName.Value);
													subSubElement.SetAttribute("uri", xTarget.WorkspaceName.Value);
													subElement2.AppendChild(subSubElement);
											}

											if (xTarget.AAFFilePath.Value.Trim() != "")
											{
													isElementEmty = false;
													XmlElement subSubElement = xmlDoc.CreateElement("EDLTargetPath");
													subSubElement.InnerText = xTarget.AAFFilePath.Value;
													subElement2.AppendChild(subSubElement);
											}

											// The NLE node is added only when it has a CheckIn or
											// an EDLTargetPath child, so an empty <NLE
											// name="Braveren"/> is never emitted.
											if (isElementEmty == false)
											{
													jobElement.AppendChild(subElement2);
											}
									}
							}
							#endregion
							
							// source clips name
							if (_assetItem.Name.Value != string.Empty)
							{
								subElement = xmlDoc.CreateElement("Job_Dest_ClipName");
								subElement.InnerText = _assetItem.Name.Value;
								jobElement.AppendChild(subElement);
							}

							// priority management
							subElement = xmlDoc.CreateElement("Job_Train_Priority");
							// The high-priority flag maps to "2", and normal priority to "1".
							subElement.InnerText = _isHighPriority ? "2" : "1";
							jobElement.AppendChild(subElement);

							// GenerateXMLMetadata
							if (xTarget.XMLMetaData.Value == true)
							{
									subElement = xmlDoc.CreateElement("Job_Dest_Generate_XML_Metadata");
									subElement.InnerText = "1";
									jobElement.AppendChild(subElement);
									
									// XMLMetadataPath
									if (xTarget.Type.Value != RenlaNix.CIPRemoteConstants.XFileBackupType.TYPE_QUICKTIME)
									{
											subElement = xmlDoc.CreateElement("Job_Dest_XML_Metadata_Path");
											if (!xTarget.XMLPath.IsNull && xTarget.XMLPath.Value != "")
											{
													subElement.InnerText = xTarget.XMLPath.Value;
													if (!subElement.InnerText.ToLower().StartsWith("ftp://") && !subElement.InnerText.EndsWith("\\"))
													{
															subElement.InnerText += "\\";
													}
													jobElement.AppendChild(subElement);
											}
									}
							}
							else
							{
									subElement = xmlDoc.CreateElement("Job_Dest_Generate_XML_Metadata");
									subElement.InnerText = "0";
									jobElement.AppendChild(subElement);
							}							
							
							//
							// Metadata
							//
							AddMetadataTags(_assetItem, xmlDoc, jobElement, Guid.Empty, true, true);

							// The source address and login are written only when the chosen XML
							// unit has a known backup unit type. IpAddress is preferred. When it
							// is empty, IpAddress2 and Port2 fill the "1" slots. When both are
							// empty, no address or login is written.
							if (unitType != RenlaNix.CIPRemoteConstants.XFileBackupUnitType.TORBETOR_XFBU_UNKNOWN)
							{
									// XT address and port
									if (pStorage.IpAddress.Value != string.Empty)
									{
											subElement = xmlDoc.CreateElement("Job_Src_XT_IP_Address1");
											subElement.InnerText = pStorage.IpAddress.Value;
											jobElement.AppendChild(subElement);

											subElement = xmlDoc.CreateElement("Job_Src_XT_Port1");
											subElement.InnerText = pStorage.Port.Value.ToString();
											jobElement.AppendChild(subElement);

											// XT FTP login/pass
											subElement = xmlDoc.CreateElement("Job_Src_XT_FTP_Login");
											subElement.InnerText = pStorage.User.Value;
											jobElement.AppendChild(subElement);

											subElement = xmlDoc.CreateElement("Job_Src_XT_FTP_Password");
											subElement.InnerText = pStorage.Pass.Value;
											jobElement.AppendChild(subElement);
											
											if (pStorage.IpAddress2.Value != string.Empty)
											{
													// second XT IP address and port
													subElement = xmlDoc.CreateElement("Job_Src_XT_IP_Address2");
													subElement.InnerText = pStorage.IpAddress2.Value;
													jobElement.AppendChild(subElement);

													subElement = xmlDoc.CreateElement("Job_Src_XT_Port2");
													subElement.InnerText = pStorage.Port2.Value.ToString();
													jobElement.AppendChild(subElement);
											}
									}
									else
									{
											if (pStorage.IpAddress2.Value != string.Empty)
											{
													// second XT IP address and port
													subElement = xmlDoc.CreateElement("Job_Src_XT_IP_Address1");
													subElement.InnerText = pStorage.IpAddress2.Value;
													jobElement.AppendChild(subElement);

													subElement = xmlDoc.CreateElement("Job_Src_XT_Port1");
													subElement.InnerText = pStorage.Port2.Value.ToString();
													jobElement.AppendChild(subElement);

													// XT FTP login/pass
													subElement = xmlDoc.CreateElement("Job_Src_XT_FTP_Login");
													subElement.InnerText = pStorage.User.Value;
													jobElement.AppendChild(subElement);

													subElement = xmlDoc.CreateElement("Job_Src_XT_FTP_Password");
													subElement.InnerText = pStorage.Pass.Value;
													jobElement.AppendChild(subElement);
											}
									}
							}
							// This receives the XML unit loaded from the target, even when the
							// fallback unit was the one chosen above.
							AddInitiatorDeviceTag(pXMLUnit, xmlDoc, jobElement);

							// Application Data
							subElement = xmlDoc.CreateElement("Job_Src_App_Data");
							jobElement.AppendChild(subElement);

							XmlElement pSubSubSubElement = xmlDoc.CreateElement("AssetGuid");
							pSubSubSubElement.InnerText = guidJob.ToString();
							subElement.AppendChild(pSubSubSubElement);

							pSubSubSubElement = xmlDoc.CreateElement("AssetItemGuid");
							pSubSubSubElement.InnerText = assetItemGuidJob.ToString();
							subElement.AppendChild(pSubSubSubElement);
														
							// MGT XMLTHREAD
							m_XMLDocHiPriorityQueue.Push(new PriorityQueueElement<QueueData>(1, (int)pXFileJobHistory.XFileJobType.Value, new QueueData(xmlDoc, strProcessFilePrefix + "stream_IPDP_", strProcessFolder, QueueDataTypes.Xfile, pXFileJobHistory.ID.Value, string.Empty)));
							m_XMLDocEvent.Set();

							// The clip element is marked NEARLINE with DiffStatus 0xFF and saved.
							// This happens only after the history row exists and the job is
							// queued.
							_assetItem.DiffStatus.Value = 0xFF;
							_assetItem.Status.Value = RenlaNix.CIPRemoteConstants.SQLStatus.NEARLINE;
							_assetItem.UpdateInDB(true);
							
							return TorvoLinReturnCode.General.Default.OK;
						}
					}
					catch(Exception ex)
					{
							// Any exception in the steps above is logged, and the method falls
							// through to the internal-error return.
							Log.CLog.Log.AddException(m_LogType, ex);
					}

					// This is also reached without an exception when no target could be resolved.
					_ErrorCode = "XFILEMANAGER_ERROR_INTERNALERROR";
					return TorvoLinReturnCode.General.Default.NOT_OK;
			}

			/// <summary>
			/// Looks up the source item behind the clip element's media item and reports its
			/// default destination. A non-null TargetID wins as a TARGET. Otherwise a non-null
			/// DirectoryID is used as a DIRECTORY.
			/// </summary>
			private void GetSourceItemTargetID(AssetItem _assetItem, out RenlaNix.CIPRemoteConstants.DefaultTargetType _DestinationType, out int _DestinationId)
			{
					CIpRemoteDb.CIpRemoteDb DbConnection = null;
					SqlDataReader dataReader = null;
					string	text = "";
					// Defaults are assigned before the try, so the out parameters stay DIRECTORY
					// and -1 when the select fails, no row is returned, both columns are null, or
					// an exception is thrown.
					_DestinationType = RenlaNix.CIPRemoteConstants.DefaultTargetType.DIRECTORY;
					_DestinationId = -1;

					try
					{
							DbConnection = new CIpRemoteDb.CIpRemoteDb("GetSourceItemTargetID", m_LogType);
							text = "SELECT TargetID, DirectoryID FROM SourceItem WHERE ID IN (SELECT SourceItemID FROM MediaItem WHERE ID = @1)";
							if (DbConnection.Select(ref dataReader, text, _assetItem.MediaItemID.Value) == TorvoLinReturnCode.General.Default.OK)
							{
									if (dataReader.Read())
									{
											if (!dataReader.IsDBNull(0))
											{
												_DestinationType = RenlaNix.CIPRemoteConstants.DefaultTargetType.TARGET;
												_DestinationId = dataReader.GetInt32(0);
											}
											else if (!dataReader.IsDBNull(1))
											{
												_DestinationType = RenlaNix.CIPRemoteConstants.DefaultTargetType.DIRECTORY;
												_DestinationId = dataReader.GetInt32(1);
											}

									}

									// Setting the reader to null after closing it keeps the
									// finally block from closing it a second time.
									dataReader.Close();
									dataReader = null;
							}

					}
					catch (Exception exc)
					{
							Log.CLog.Log.AddException(m_LogType, exc);
					}
					finally
					{
							// Cleanup has its own try, so a failure while closing the reader or
							// destroying the connection is logged and not thrown to MakeStream.
							try
							{
									if (dataReader != null)
									{
											dataReader.Close();
											dataReader = null;
									}
									if (DbConnection != null)
									{
											DbConnection.Destroy();
											DbConnection = null;
									}
							}
							catch (Exception exc)
							{
									Log.CLog.Log.AddException(m_LogType, exc);
							}
					}
			}
		}
    }
