/*
 * Imports a logsheet from XML into this object and the database, for the version 1 layout
 * (FromXml) and the version 2 layout (FromXmlV2). Each method parses child elements into fields
 * and local lists, checks the name and date, and resolves each listed recorder to a MediaItem row.
 * It then looks for an existing logsheet by Guid, then ThirdParty_ID, then ID, and either takes
 * over that ID or inserts a new hierarchy node. Finally it saves through SaveIntoDBEx, creates
 * placeholder media for unknown recorders, writes relevant-media links and records backup trains,
 * collecting problems in _ErrorList.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using JallaDex;
using RenlaNix;
using CLog = global::Log.CLog;

using MetadataII;

#region using IpRemoteDb

using CIpRemoteDb;

#endregion

namespace IpdDataObject
{
	public partial class Logsheet
	{
        /// <summary>
        /// A ThirdParty_ID attribute longer than this many characters is cut to its first 256.
        /// </summary>
        private const Int32 CThirdPartyID_MaxLength = 256;

		/// <summary>
		/// Returns false when the name is missing or the save fails; problems that can be ignored
		/// only add entries to _ErrorList. _isNewVersion starts true when _CheckVersion is off.
		/// Otherwise it becomes true only when a matching stored logsheet has a lower Version. In
		/// this method it does not change what gets saved.
		/// </summary>
		public Boolean FromXml(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, XmlElement _LogsheetNode, Nullable<Int32> _UserID, Boolean _ResetWasChanged, out List<XMLReturnCode> _ErrorList, NestedSetTree<Logsheet> _inHierarchy,out Boolean _isNewVersion,Boolean _CheckVersion)
		{
			// _ErrorList is assigned first, so the caller always gets a list, even when an
			// exception follows.
			_ErrorList = new List<XMLReturnCode>();
			if (_CheckVersion == false)
			{
				_isNewVersion = true;
			}
			else
			{
				_isNewVersion = false;
			}

			Boolean bRet = true;
			try
			{
				// previewRecorder is the recorder element flagged as preview. mediasOrdered holds
				// every recorder element in document order, recorderNotFound those with no
				// matching MediaItem row, and backupTrainsClips the parsed trains.
				MediaItem previewRecorder = null;
				List<MediaItem> mediasOrdered = new List<MediaItem>();
				List<AssetItem> backupTrainsClips = new List<AssetItem>();
				List<LogsheetRelevantMedia> listRelevantMedias = new List<LogsheetRelevantMedia>();
				List<MediaItem> recorderNotFound = new List<MediaItem>();

				LogsheetMetaProfile LSProfile = new LogsheetMetaProfile();
				
				Boolean isPreview = false;
								
				// The keyword list is replaced, so only keywords parsed from this XML remain.
				// SaveIntoDBEx later writes exactly this list as the logsheet's links.
				m_Keywords = new List<Keyword>();
				
				// A Logsheet_With_Log wrapper is unwrapped to its first child node, which must be
				// an element; otherwise the cast throws and the outer catch ends the import.
				if (_LogsheetNode.Name == "Logsheet_With_Log")
				{
					_LogsheetNode = (XmlElement)_LogsheetNode.ChildNodes[0];
				}
				
				m_Type.Value = CIPRemoteConstants.EventType.TYPE_LOGSHEET;
				
				if (_LogsheetNode.HasAttribute("ThirdParty_ID"))
				{
                    if (_LogsheetNode.GetAttribute("ThirdParty_ID").Length > CThirdPartyID_MaxLength)
                    {
                        ThirdParty_ID.Value = _LogsheetNode.GetAttribute("ThirdParty_ID").Substring(0, CThirdPartyID_MaxLength);
                    }
                    else
                    {
                        ThirdParty_ID.Value = _LogsheetNode.GetAttribute("ThirdParty_ID");
                    }
				}
				
				// A malformed Guid makes the Guid constructor throw, which ends the import in the
				// outer catch.
				if (RenlaNix.CUtilities.CUtil.HasNodeAttribute(_LogsheetNode, "Guid"))
				{
					Guid.Value = new Guid(RenlaNix.CUtilities.CUtil.GetAttributeValue(_LogsheetNode, "Guid"));
				}

				// Without DBVersion no version comparison is possible, so checking is switched off
				// and the import counts as new.
				if (_LogsheetNode.HasAttribute("DBVersion"))
				{
					Version.Value = Convert.ToInt32(_LogsheetNode.GetAttribute("DBVersion"));
				}
				else
				{
					_CheckVersion = false;
					_isNewVersion = true;
				}
				
				
				
				// Child elements are matched by lower-cased name, so <Name> and <NAME> are treated
				// alike; unknown elements and non-element nodes are ignored. A repeated element
				// overwrites scalar fields and appends to lists.
				foreach (XmlNode ele in _LogsheetNode.ChildNodes)
				{
					if (ele is XmlElement)
					{
						if (ele.Name.ToLower() == "name")
						{
							Name.Value = ele.InnerText;
						}
						else if (ele.Name.ToLower() == "date")
						{
							
							try
							{
								DateTime loDate;
								// A date the helper cannot parse leaves Date unset, so the
								// invalid-date warning below is raised.
								if (RenlaNix.CUtilities.CUtil.DateStringToDateTime(ele.InnerText, out loDate))
								{
									Date.Value = loDate;
								}
								
							}
							catch
							{
								
							}
						}
						else if (ele.Name.ToLower() == "description")
						{
							Description.Value = ele.InnerText;
						}
						else if (ele.Name.ToLower() == "keywords")
						{
							// Only elements with a Label count. Labels are deduplicated by exact,
							// case-sensitive text, and empty ones are skipped: "Goal", "Goal",
							// "goal" add two keywords. An unknown Type makes Enum.Parse throw,
							// which ends the import in the outer catch.
							List<String> lst_Keywords = new List<String>();
							foreach (XmlNode keywordNode in ele.ChildNodes)
							{
								if ((keywordNode is XmlElement) && ((XmlElement)keywordNode).HasAttribute("Label"))
								{
									Keyword keyword = new Keyword();
									keyword.Value.Value = ((XmlElement)keywordNode).GetAttribute("Label");
									if (((XmlElement)keywordNode).HasAttribute("Type"))
									{
										keyword.Type.Value =(CIPRemoteConstants.KeywordType)System.Enum.Parse(typeof(CIPRemoteConstants.KeywordType), ((XmlElement)keywordNode).GetAttribute("Type").ToUpper());
									}
									if (lst_Keywords.Contains(keyword.Value.Value) == false && keyword.Value.IsNull == false && keyword.Value.Value!="")
									{
										lst_Keywords.Add(keyword.Value.Value);
										Keywords.Add(keyword);
									}
								}
							}
						}
						else if (ele.Name.ToLower() == "recorders")
						{
							// The word NONE, in any case and with surrounding blanks, means no
							// recorders.
							if (ele.InnerText.ToUpper().Trim() == "NONE")
							{
								continue;
							}
							foreach (XmlNode mediaNode in ele.ChildNodes)
							{
								if (mediaNode is XmlElement)
								{
									// Each recorder element becomes a MediaItem used only as
									// search keys. An attribute that fails to parse leaves its
									// field unset, without an error. Camera keeps only the first
									// character, so "AB" gives 'A'. If several recorders are
									// flagged PreviewRecorder, the last one is kept.
									MediaItem media = new MediaItem();
									if (((XmlElement)mediaNode).HasAttribute("SerialNumber"))
									{
										try
										{
											media.LsmSerialNum.Value = Int32.Parse(((XmlElement)mediaNode).GetAttribute("SerialNumber"));
										}
										catch
										{
											
										}
									}
									if (((XmlElement)mediaNode).HasAttribute("LSMID"))
									{
										try
										{
											media.MaterialID.Value =((XmlElement)mediaNode).GetAttribute("LSMID");
										}
										catch
										{
											
										}
									}
									if (((XmlElement)mediaNode).HasAttribute("Camera"))
									{
										try
										{
											media.Camera.Value = ((XmlElement)mediaNode).GetAttribute("Camera")[0];
										}
										catch (Exception)
										{
											
										}
									}
									if (((XmlElement)mediaNode).HasAttribute("LouthID"))
									{
										
										try
										{
											media.LouthID.Value = ((XmlElement)mediaNode).GetAttribute("LouthID");
										}
										catch
										{
											
										}
									}
									if (((XmlElement)mediaNode).HasAttribute("ERType"))
									{
										try
										{
											media.Type.ValueByte = Byte.Parse(((XmlElement)mediaNode).GetAttribute("ERType"));
										}
										catch
										{
											
										}
									}
									try
									{
										if (((XmlElement)mediaNode).HasAttribute("PreviewRecorder") && System.Convert.ToBoolean(((XmlElement)mediaNode).GetAttribute("PreviewRecorder")))
										{
											previewRecorder = media;
										}
									}
									catch
									{
										
									}
									mediasOrdered.Add(media);
								}
							}
						}
						else if (ele.Name.ToLower() == "backuptrains")
						{
							// Type 1 marks a protected train and any other number an unprotected
							// one. A Type that is not a byte adds an ignorable syntax error, and
							// that train is skipped.
							foreach (XmlNode backupTrainNode in ele.ChildNodes)
							{
								if ((backupTrainNode is XmlElement) && ((XmlElement)backupTrainNode).HasAttribute("ClipMaterialID"))
								{
									try
									{
										AssetItem backupTrain = new AssetItem();
										backupTrain.ClipMaterialID.Value = ((XmlElement)backupTrainNode).GetAttribute("ClipMaterialID");
										backupTrain.ProtectedStatus.Value = 0;
										if (((XmlElement)backupTrainNode).HasAttribute("Type"))
										{
											Byte type = Byte.Parse(((XmlElement)backupTrainNode).GetAttribute("Type"));
											if (type == 1)
											{
												backupTrain.ProtectedStatus.Value = 1;
											}
										}
										backupTrainsClips.Add(backupTrain);
									}
									catch
									{
										_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorIgnorable,XMLReturnCode.Code.ErrorSyntaxXML,"","backuptrains",JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_INVALID_TAG").Replace("%1","backuptrains")));
									}
								}
							}
						}
						else if (ele.Name.ToLower() == "profile")
						{
							// The profile is looked up by exact name. -1 means no match and leaves
							// LSProfile without an ID, so no profile is applied later.
							String _name = ele.InnerText;
							
							Int32 profileId = GetLogsheetProfileId(_name);
							
							if (profileId == -1)
							{
								_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorIgnorable,XMLReturnCode.Code.ErrorInvalidProfile,"",_name,JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_PROFILE_NOT_FOUND").Replace("%1",_name)));
							}
							else
							{
								LSProfile.ID.Value = profileId;
								LSProfile.LoadFromDB(false);
							}
						}
					}
				}

				// A missing name is a blocking error. The save still runs later, but the result
				// stays false.
				if (Name.IsNull || Name.Value == "")
				{
					_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorMissingElement, XMLReturnCode.Code.ErrorMissingTag, Name.Value, "Name", JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_EMPTY_TAG").Replace("%1", "name")));
					bRet = false;
				}
				//verification de la longueur du nom du logsheet ( remove une histoire de scan du logsheet)
				else if (Name.Value.Length > NAME_MAX_LENGTH)
				{
					Name.Value = Name.Value.Substring(0, NAME_MAX_LENGTH);
				}

				// A missing or unreadable date only adds an ignorable error. A new logsheet gets
				// today's date further down.
				if (Date.IsNull)
				{
					_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorIgnorable, XMLReturnCode.Code.ErrorInvalidDate, "", "Date", JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_INVALID_TAG").Replace("%1", "date")));
				}

				// A description longer than DESCRIPTION_MAX_LENGTH (128) is cut to that length, as
				// Name is to NAME_MAX_LENGTH (64).
				if (Description.IsNull == false && Description.Value.Length > DESCRIPTION_MAX_LENGTH)
				{
					Description.Value = Description.Value.Substring(0, DESCRIPTION_MAX_LENGTH);
				}
				
				
				
				
				//Recherche des magnétos
				foreach (MediaItem rec in mediasOrdered)
				{
					// Without a LouthID, the recorder is matched by serial number and camera among
					// online recorder rows with LsmID 0, newest ID first. With a LouthID, only
					// that column is matched, whatever the type or status, ordered by Type
					// descending, online status ascending and ID descending.
					Object magnetoRetValue = null;
					// 1 : type of recorder
					string strQuery = "SELECT TOP 1 MediaID FROM MediaItem "
						+ " WHERE LsmSerialNum=@1 "
							+ "AND LsmID=0 "
							+ "AND Type=@2 "
							+ "AND Camera LIKE @3 "
							+ "AND online = @4"
							+ " ORDER BY ID DESC";

					// ---- optimisation try for LouthId
					string strRequestLouth =
						"SELECT TOP 1 MediaID FROM MediaItem "
						+ " WHERE LouthID=@1 "
						+ " ORDER BY Type DESC, ONLINE ASC, ID DESC";

					TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _TorvoLinRet = TorvoLinReturnCode.General.Default.NOT_OK;

					if (rec.LouthID.IsNull == false)
					{
						_TorvoLinRet = _ipRemoteDb.Scalar(ref magnetoRetValue, strRequestLouth, rec.LouthID.Value);
					}
					else
					{
						_TorvoLinRet = _ipRemoteDb.Scalar(ref magnetoRetValue, strQuery, rec.LsmSerialNum.Value, (Byte)CIPRemoteConstants.MediaItemType.MEDIA_TYPE_RECORDER, rec.Camera.Value, (Byte)CIPRemoteConstants.OnlineStatus.ONLINE);
					}

					// Only an Int32 MediaID counts as found. A failed query or no row puts the
					// recorder on recorderNotFound, to be created after the save.
					if(_TorvoLinRet == TorvoLinReturnCode.General.Default.OK)
					{
						if (magnetoRetValue != null && magnetoRetValue != System.DBNull.Value && magnetoRetValue is Int32)
						{
							LogsheetRelevantMedia rel = new LogsheetRelevantMedia();
							rel.MediaID.Value = (Int32)magnetoRetValue;
							rel.AssociationType.Value = CIPRemoteConstants.AssociationType.IMPORT;
							// A found recorder is the preview one when it equals the flagged
							// preview recorder by LouthID, or by both camera and serial number.
							if (previewRecorder != null
                                && ((!previewRecorder.LouthID.IsNull  && !rec.LouthID.IsNull && previewRecorder.LouthID.Value == rec.LouthID.Value)
                                    || (!previewRecorder.Camera.IsNull && previewRecorder.Camera.Value == rec.Camera.Value && !previewRecorder.LsmSerialNum.IsNull && previewRecorder.LsmSerialNum.Value == rec.LsmSerialNum.Value)))
							{
								rel.IsPreview.Value = true;
								isPreview = true;
							}
							else
							{
								rel.IsPreview.Value = false;
							}
							listRelevantMedias.Add(rel);
						}
						else
						{
							recorderNotFound.Add(rec);
						}
					}
					else
					{
						recorderNotFound.Add(rec);
					}
				}

				// If none of the found recorders matched the preview flag, the first one found is
				// made the preview.
				if (listRelevantMedias.Count > 0 && isPreview == false)
				{
					listRelevantMedias[0].IsPreview.Value = true;
				}

				// Every recorder element lands in exactly one of the two lists, so this count
				// equals the number of recorder elements read, placeholders included.
				NbRelevantMedia.Value = listRelevantMedias.Count + recorderNotFound.Count;

				string mediaclean = "";
				// The AutomaticExportLog database parameter must read as a Boolean ("True" or
				// "False", in any case). Other text makes Boolean.Parse throw and ends the import.
				// An empty value means false.
				_ipRemoteDb.GetParameter("AutomaticExportLog", out mediaclean);
				if (mediaclean != "")
				{
					AutomaticExport.Value = Boolean.Parse(mediaclean);
				}
				else
				{
					AutomaticExport.Value = false;
				}

				// In this layout the clip-to-log setting always comes from the database
				// parameters.
				AutoAssociateClips.Value = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.AutoClipToLog;

							
				// An existing logsheet is searched by Guid first, then by ThirdParty_ID, then by
				// ID, stopping at the first hit. With _CheckVersion set, each hit compares the
				// imported Version with the stored one.
				if (Guid.IsNull == false || ThirdParty_ID.IsNull == false || ID.IsNull == false) 
				{
					Logsheet tmpLogsheet = new Logsheet();
					Boolean bFound = false;
							
					if (bFound == false && Guid.IsNull == false)
					{
						tmpLogsheet = new Logsheet();
						string query = "Select * from Logsheet where Guid = @1";

						List<Logsheet> lst_LS = new List<Logsheet>();
						tmpLogsheet.SelectFromDB<Logsheet>(query, new object[] { Guid.Value }, true, out lst_LS);
						if (lst_LS.Count > 0)
						{
							if (_CheckVersion)
							{
								_isNewVersion = Version.Value > lst_LS[0].Version.Value;
							}
							tmpLogsheet = lst_LS[0];
							bFound = true;
						}
					}
					if (bFound == false && ThirdParty_ID.IsNull == false)
					{
						tmpLogsheet = new Logsheet();
						string query = "Select * from Logsheet where ThirdParty_ID = @1";

						List<Logsheet> lst_LS = new List<Logsheet>();
						tmpLogsheet.SelectFromDB<Logsheet>(query, new object[] { ThirdParty_ID.Value }, true, out lst_LS);
						if (lst_LS.Count > 0)
						{
							if (_CheckVersion)
							{
								_isNewVersion = Version.Value > lst_LS[0].Version.Value;
							}
							tmpLogsheet = lst_LS[0];
							bFound = true;
						}
					}
					// If no stored row has this ID, both IDs are set to null, so the logsheet is
					// inserted as new below.
					if (bFound == false && ID.IsNull == false)
					{
						tmpLogsheet = new Logsheet();
						tmpLogsheet.ID.Value = ID.Value;
						if (tmpLogsheet.LoadFromDB(_ipRemoteDb, true) == false)
						{
							tmpLogsheet.ID.SetToNull();
							ID.SetToNull();
						}
						else
						{
							bFound = true;
							if (_CheckVersion)
							{
								_isNewVersion = Version.Value > tmpLogsheet.Version.Value;
							}
						}
					}
					// For a found logsheet, the imported name, media count, description and date
					// are copied onto the loaded copy. Its current keywords are read so their
					// links can be removed.
					if (tmpLogsheet.ID.IsNull == false)
					{
						tmpLogsheet.Name.Value = Name.Value;
						tmpLogsheet.NbRelevantMedia.Value = NbRelevantMedia.Value;
						tmpLogsheet.Description.Value = Description.Value;
						if (Date.IsNull == false)
						{
							tmpLogsheet.Date.Value = Date.Value;
						}
						if (tmpLogsheet.RetrieveKeywordsFromDB())
						{
							// Builds an ID list for SQL: keyword IDs 4 and 9 give "IN(4,9)". With
							// no keywords the text is "IN()", but bKwsToDelete stays false, so it
							// is never run.
							string keywordListId = "IN(";
							Boolean bKwsToDelete = false;
							foreach (Keyword kw in tmpLogsheet.m_Keywords)
							{
								keywordListId += kw.ID.Value.ToString() + ",";
								bKwsToDelete = true;
							}

							if (keywordListId[keywordListId.Length - 1] == ',')
							{
								keywordListId = keywordListId.Remove(keywordListId.Length - 1, 1);
							}
							keywordListId += ")";

							// All keyword links of this logsheet are deleted first. A keyword row
							// is then deleted only when no logsheet, log, batch item, keyword tree
							// or keyword grid still refers to it. A failure at either step adds an
							// ignorable database error.
							if (bKwsToDelete)
							{
								int nbRowEffected = 0;
								TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _TorvoLinRet = _ipRemoteDb.Delete(out nbRowEffected
																					   , "DELETE FROM LogsheetKeyWord WHERE LogsheetID=@1"
																					   , tmpLogsheet.ID.Value);
								if (_TorvoLinRet == TorvoLinReturnCode.General.Default.OK)
								{
									String strKeywords = "DELETE FROM KeyWord WHERE ID " + keywordListId +
									" AND NOT EXISTS (SELECT * from LogsheetKeyWord WHERE KWID=ID) "+
									  " AND NOT EXISTS (SELECT * from LogKeyWord WHERE KWID=ID) "+
									  " AND NOT EXISTS (SELECT * FROM VtrBatchItemKeyword WHERE KeywordID=ID) "+
									  " AND NOT EXISTS (SELECT * FROM KeyWordTreeElem WHERE KWID=ID)"+
									  " AND NOT EXISTS (SELECT * FROM KeyWordGridElem WHERE KWID=ID)";

									_TorvoLinRet = _ipRemoteDb.Delete(out nbRowEffected, strKeywords);

									if (_TorvoLinRet != TorvoLinReturnCode.General.Default.OK)
									{
										_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorIgnorable, XMLReturnCode.Code.ErrorInsertFailed, "", "", JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_DB_ERROR")));
										CLog.Log.AddError(m_LogType, "DELETES KWS");
									}
								}
								else
								{
									_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorIgnorable, XMLReturnCode.Code.ErrorInsertFailed, "", "", JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_DB_ERROR")));
									CLog.Log.AddError(m_LogType, "DELETE ElemKeyWordGrid");
								}
							} //end if BKWstodelete
						} // end fetch old keywords
					} // end if logsheet found
					// The object takes over the ID that tmpLogsheet holds after the search; it is
					// null when the ID branch failed. ID.IsNull below then decides whether to
					// insert.
					m_ID = tmpLogsheet.m_ID.Clone();
				} // end if (Guid/thirdparty/id not null)

				// A logsheet without an ID is new. A missing Guid, date, description or offset
				// gets a default, and the node is inserted under ParentID in the shared hierarchy,
				// which stays locked while the tree changes.
				if (ID.IsNull)
				{
					if (Guid.IsNull || Guid.Value == System.Guid.Empty)
					{
						Guid.Value = System.Guid.NewGuid();
					}
					
					if (Date.IsNull)
					{
						Date.Value = System.DateTime.Today;
					}

					if (Description.IsNull)
					{
						Description.Value = "";
					}

					if (Offset.IsNull)
					{
						Offset.Value = 0;
					}

					Type.Value = CIPRemoteConstants.EventType.TYPE_LOGSHEET;
					Num.Value = 0;
					lock (_inHierarchy) // pas forcement utile 
					{
						_inHierarchy.Insert(this,ParentID.Value, _ipRemoteDb);
					}
				}
				// A matched profile supplies the AK profile ID, the meta profile name and the
				// logsheet profile ID; parts that are null leave the current values as they are.
				if (LSProfile.ID.IsNull == false)
				{
					if (LSProfile.AKProfileID.IsNull == false)
					{
						AKProfileID.Value = LSProfile.AKProfileID.Value;
					}
					MetaProfileName.Value = LSProfile.Name.Value;
					if (LSProfile.LogsheetProfileID.IsNull == false)
					{
						ProfileID.Value=LSProfile.LogsheetProfileID.Value;
					}
				}

				// Saving also rewrites the keyword links from the list parsed above.
				bRet = SaveIntoDBEx(_ipRemoteDb, _ResetWasChanged, _UserID) && bRet;
				
				//On ajoute les nouveaux appareils à la liste
				foreach (MediaItem mediaItem in recorderNotFound)
				{
					Media newMedia = new Media();
					newMedia.Name.Value = mediaItem.LouthID.Value;
					newMedia.Description.Value = JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_MEDIA_NOT_FOUND");

					if (newMedia.SaveIntoDB(_ipRemoteDb, true))
					{
						MediaItem newMediaItem = new MediaItem();
						newMediaItem.MediaID.Value = newMedia.ID.Value;
						newMediaItem.Name.Value = mediaItem.LouthID.Value;
						newMediaItem.Type.Value= CIPRemoteConstants.MediaItemType.MEDIA_TYPE_RECORDER;
						newMediaItem.LouthID.Value= mediaItem.LouthID.Value;
						newMediaItem.Online.Value = CIPRemoteConstants.OnlineStatus.OFFLINE;
						newMediaItem.SaveIntoDB(false);

						LogsheetRelevantMedia relevantMedia = new LogsheetRelevantMedia();
						relevantMedia.LogsheetID.Value = ID.Value;
						relevantMedia.MediaID.Value = newMedia.ID.Value;
						if (isPreview == false && listRelevantMedias.Count <= 0)
						{
							relevantMedia.IsPreview.Value = true;
							isPreview = true;
						}
						else
						{
							relevantMedia.IsPreview.Value = false;
						}
						relevantMedia.AssociationType.Value = CIPRemoteConstants.AssociationType.IMPORT;
						listRelevantMedias.Add(relevantMedia);

						if (newMedia.Name.Value != null)
						{
							_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorIgnorable,XMLReturnCode.Code.ErrorInvalidTag, "IDLouth"+newMedia.Name.Value.ToString(), "Recorders", JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_INVALID_TAG").Replace("%1", "recorders")));
						}
						else
						{
							_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorIgnorable,XMLReturnCode.Code.ErrorInvalidTag, "IDLouth N/A ", "Recorders", JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_INVALID_TAG").Replace("%1", "recorders")));
						}
					}
				}

				// retrieve relevant media present in video Log
				List<LogsheetRelevantMedia> listIn = GetRelevantMedias();
				foreach(LogsheetRelevantMedia rec in listRelevantMedias)
				{
					try
					{
						rec.LogsheetID.Value = ID.Value;
						if (rec.AssociationType.IsNull)
						{
							rec.AssociationType.Value = CIPRemoteConstants.AssociationType.IMPORT;
						}
						if (rec.ID.IsNull)
						{
							LogsheetRelevantMedia tmpMediaInDb = listIn.Find(_l => _l.MediaID.Value == rec.MediaID.Value);
							if (tmpMediaInDb != null && tmpMediaInDb.ID.IsNull == false)
							{
								rec.ID.Value = tmpMediaInDb.ID.Value;
							}
						}
						if (rec.ID.IsNull)
						{
							rec.InsertInDB(_ipRemoteDb, true);
						}
						else
						{
							rec.UpdateInDB( _ipRemoteDb, true);
						}
					}
					catch(Exception)
					{
					}
				}
				try
				{
					int nbAff = 0;
					string strQuery = "";
					TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retcode = TorvoLinReturnCode.General.Default.OK;
					Int32 ClipListID = 0;

					CIpRemoteDb.ParameterData _ParameterData = new CIpRemoteDb.ParameterData("@NextValue", System.Data.ParameterDirection.ReturnValue, System.Data.SqlDbType.Int);

					if (_ipRemoteDb.ExecuteProcedure(out ClipListID, "TorbetorSp_GetNextClipMSListID", new CIpRemoteDb.ParameterData[] { _ParameterData }) == TorvoLinReturnCode.General.Default.OK)
					{
						ClipListID = Convert.ToInt32(_ParameterData.Value);
					}

					// Each backup train selects its asset items through the train object, which
					// carries the clip material ID and the ONLINE status. One
					// LogsheetAssetMaterielID row is inserted per matching asset, and each
					// matching asset is also linked through Clip.InsertInLogsheetAsset.
					foreach (AssetItem bckupTrain in backupTrainsClips)
					{
						Boolean protectedMedia = false;
						if (bckupTrain.ProtectedStatus.Value == 1)
						{
							protectedMedia = true;
						}
						bckupTrain.ProtectedStatus.WasChanged = false;
						
						bckupTrain.Online.Value = CIPRemoteConstants.OnlineStatus.ONLINE;
						List<AssetItem> atItems = bckupTrain.SelectFromDB<AssetItem>(_ipRemoteDb, false);
						List<Int32> clipsIDs = new List<Int32>();
						for (int k = 0; k < atItems.Count; k++)
						{
							clipsIDs.Add((Int32)atItems[k].AssetID);
						}
						// With no matching asset, a single row with AssetID 0 still records the
						// material ID.
						if (clipsIDs.Count == 0)
						{
							clipsIDs.Add(0);
						}
						for(int i=0; i < clipsIDs.Count; i++)
						{
							strQuery = "INSERT INTO LogsheetAssetMaterielID(LogsheetID,AssetID, MaterielID, ProtectedMedia) VALUES(@1,@2, @3, @4)";
							retcode = _ipRemoteDb.Insert(out nbAff, strQuery, ID.Value, clipsIDs[i], bckupTrain.ClipMaterialID.Value, protectedMedia);
							// A duplicate key or duplicate unique index result means the row
							// already exists, and it is not reported.
							if (retcode != TorvoLinReturnCode.General.Default.OK && retcode != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY && retcode != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
							{
								_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorIgnorable, XMLReturnCode.Code.ErrorInsertFailed, "", "", JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_DB_ERROR")));
								CLog.Log.AddError(m_LogType, "Failed to insert backup Train");
							}
						}
						if (atItems.Count > 0)
						{
							for (int i = 0; i < atItems.Count; i++)
							{
								Clip.InsertInLogsheetAsset(ID.Value, true,atItems[i]);
							}
						}
					}
				}
				catch (Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}
			}
			
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
			
			return bRet;
		}

		/// <summary>
		/// Version 2 import. Unlike FromXml, it parses the primary timecode table and the clip-log
		/// flags, reads keywords from element text, accepts ALL, NONE or 0 for recorders, and keeps
		/// several preview recorders and per-recorder association types. No Profile element is
		/// read. A missing name becomes "To rename". When version checking finds the stored copy is
		/// not older, nothing is written and the object is reloaded from the stored row instead.
		/// </summary>
		public Boolean FromXmlV2(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, XmlElement _LogsheetNode, Nullable<Int32> _UserID, Boolean _ResetWasChanged, out List<XMLReturnCode> _ErrorList, NestedSetTree<Logsheet> _inHierarchy, out Boolean _isNewVersion, Boolean _CheckVersion)
		{
			_ErrorList = new List<XMLReturnCode>();
			if (_CheckVersion == false)
			{
				_isNewVersion = true;
			}
			else
			{
				_isNewVersion = false;
			}

			Boolean bRet = true;
			try
			{
				// mediasOrdered holds only the recorders flagged as preview.
				// mediasOrderedWithGenerics holds every recorder kept for lookup, or every channel
				// when ALL is given.
				List<MediaItem> mediasOrdered = new List<MediaItem>();
				List<MediaItem> mediasOrderedWithGenerics = new List<MediaItem>();
				List<AssetItem> backupTrainsClips = new List<AssetItem>();
				List<LogsheetRelevantMedia> listRelevantMedias = new List<LogsheetRelevantMedia>();
				List<MediaItem> recorderNotFound = new List<MediaItem>();
				// existingLogsheetID remembers the matched row's ID, so an import that is not
				// newer can reload that row at the end.
				Int32 existingLogsheetID = 0;
				
				Boolean isPreview = false;
				
				m_Keywords = new List<Keyword>();
				
				// Holds one AssociationType per recorder element that carried one, in document
				// order.
				List<CIPRemoteConstants.AssociationType> lstAssociations = new List<CIPRemoteConstants.AssociationType>();

				if (_LogsheetNode.Name == "Logsheet_With_Log")
				{
					_LogsheetNode = (XmlElement)_LogsheetNode.ChildNodes[0];
				}

				m_Type.Value = CIPRemoteConstants.EventType.TYPE_LOGSHEET;

				if (_LogsheetNode.HasAttribute("ThirdParty_ID"))
				{
                    if (_LogsheetNode.GetAttribute("ThirdParty_ID").Length > CThirdPartyID_MaxLength)
                    {
                        ThirdParty_ID.Value = _LogsheetNode.GetAttribute("ThirdParty_ID").Substring(0, CThirdPartyID_MaxLength);
                    }
                    else
                    {
                        ThirdParty_ID.Value = _LogsheetNode.GetAttribute("ThirdParty_ID");
                    }
				}

				if ( RenlaNix.CUtilities.CUtil.HasNodeAttribute(_LogsheetNode,"Guid") )
				{
					Guid.Value = new Guid(RenlaNix.CUtilities.CUtil.GetAttributeValue(_LogsheetNode, "Guid"));
				}

				if (_LogsheetNode.HasAttribute("DBVersion"))
				{
					Version.Value = Convert.ToInt32(_LogsheetNode.GetAttribute("DBVersion"));
				}
				else
				{
					_CheckVersion = false;
					_isNewVersion = true;
				}

				foreach (XmlNode ele in _LogsheetNode.ChildNodes)
				{
					if (ele is XmlElement)
					{
						if (ele.Name.ToLower() == "name")
						{
							Name.Value = ele.InnerText;
						}
						else if (ele.Name.ToLower() == "date")
						{
							// A date the helper cannot parse is reported here and, because Date
							// stays null, reported again by the check after the loop.
							DateTime loDate;
							if(RenlaNix.CUtilities.CUtil.DateStringToDateTime(ele.InnerText, out loDate))
							{
								Date.Value = loDate;
							}
							else
							{
								_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorIgnorable, XMLReturnCode.Code.ErrorInvalidDate, "", "Date", JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_NO_TAG_SPECIFIED").Replace("%1", "date")));
							}

						}
						else if (ele.Name.ToLower() == "description")
						{
							Description.Value = ele.InnerText;
						}
						else if (ele.Name.ToLower() == "tctable")
						{
							// TCTable is the byte value of a TC_PRIMARY. Setting WasChanged makes
							// SaveIntoDBEx rewrite the primary timecode of every log in the
							// logsheet.
							Byte _PrimaryTC = 0;
							if (Byte.TryParse(ele.InnerText, out _PrimaryTC))
							{
								PrimaryTCType.Value = (CIPRemoteConstants.TC_PRIMARY)_PrimaryTC;
								PrimaryTCType.WasChanged = true;
							}
						}
						else if (ele.Name.ToLower() == "cliplogassociation")
						{
							// Only the value 1 turns association on; any other byte turns it off.
							// WasChanged records that the XML chose a value, which keeps the
							// database default from replacing it later.
							Byte _Autoassociate = 0;
							if (Byte.TryParse(ele.InnerText, out _Autoassociate))
							{
								AutoAssociateClips.Value = (_Autoassociate == 1);
								AutoAssociateClips.WasChanged = true;
							}
						}
						else if (ele.Name.ToLower() == "recalculatecliplogassociation")
						{
							// Same rule: only 1 means true.
							Byte _RecalculateClAssoc = 0;
							if (Byte.TryParse(ele.InnerText, out _RecalculateClAssoc))
							{
								RecalculateClipLogAssociation.Value = (_RecalculateClAssoc == 1);
								RecalculateClipLogAssociation.WasChanged = true;
							}
						}
						else if (ele.Name.ToLower() == "keywords")
						{
							// Keyword text is the trimmed element content. Type is optional, and
							// an unknown one throws from Enum.Parse into the outer catch.
							// Duplicates and empty text are skipped as in FromXml.
							List<String> lst_Keywords = new List<String>();
							foreach (XmlNode keywordNode in ele.ChildNodes)
							{
								if ((keywordNode is XmlElement))
								{
									Keyword keyword = new Keyword();
									keyword.Value.Value = keywordNode.InnerText.Trim();
									if ( ((XmlElement)keywordNode).HasAttribute("Type") )
									{
										keyword.Type.Value =(CIPRemoteConstants.KeywordType)System.Enum.Parse(typeof(CIPRemoteConstants.KeywordType), ((XmlElement)keywordNode).GetAttribute("Type").ToUpper());
									}
									if (lst_Keywords.Contains(keyword.Value.Value) == false && keyword.Value.IsNull == false && keyword.Value.Value!="")
									{
										lst_Keywords.Add(keyword.Value.Value);
										Keywords.Add(keyword);
									}
								}
							}
						}
						else if (ele.Name.ToLower() == "recorders")
						{
							// NONE or 0 means no recorders. ALL takes every channel reported by
							// the recorder controller, with its serial number, UmID and a
							// one-letter camera; a longer camera name leaves Camera unset.
							if (ele.InnerText.ToUpper().Trim() == "NONE" || ele.InnerText.ToUpper().Trim() == "0")
							{
								continue;
							}
							if (ele.InnerText.ToUpper().Trim() == "ALL")
							{
								CLsmInfo[] rChs = RecorderControler.CRecorderControler.GetRecorderChannels(false, true);
								foreach (CLsmInfo ch in rChs)
								{
									foreach (CChannelSummaryInfos chInfo in ch.Channels)
									{
										MediaItem media = new MediaItem();
										media.LsmSerialNum.Value = chInfo.LsmSerialNum;
										media.MaterialID.Value = "0";
										if (chInfo.Camera.Length == 1)
										{
											media.Camera.Value = chInfo.Camera[0];
										}
										media.LouthID.Value = chInfo.UmId;
										mediasOrderedWithGenerics.Add(media);
									}
								}
							}
							else
							{
								foreach (XmlNode mediaNode in ele.ChildNodes)
								{
									if (mediaNode is XmlElement)
									{
										// A blank SerialNumber, LSMID or UmID attribute, or one
										// that fails to parse, sets that field to null. Camera
										// keeps only its first character.
										MediaItem media = new MediaItem();
										if (((XmlElement)mediaNode).HasAttribute("SerialNumber"))
										{
											try
											{
												if (((XmlElement)mediaNode).GetAttribute("SerialNumber").Trim() != "")
												{
													media.LsmSerialNum.Value = Int32.Parse(((XmlElement)mediaNode).GetAttribute("SerialNumber"));
												}
												else
												{
													media.LsmSerialNum.SetToNull();
												}
											}
											catch
											{
												media.LsmSerialNum.SetToNull();
											}
										}
										if (((XmlElement)mediaNode).HasAttribute("LSMID"))
										{
											try
											{
												if (((XmlElement)mediaNode).GetAttribute("LSMID").Trim() != "")
												{
													media.MaterialID.Value = ((XmlElement)mediaNode).GetAttribute("LSMID");
												}
												else
												{
													media.MaterialID.SetToNull();
												}
											}
											catch
											{
												media.MaterialID.SetToNull();
											}
										}
										if (((XmlElement)mediaNode).HasAttribute("Camera"))
										{
											try
											{
												media.Camera.Value = ((XmlElement)mediaNode).GetAttribute("Camera")[0];
											}
											catch (Exception)
											{

											}
										}
										if (((XmlElement)mediaNode).HasAttribute("UmID"))
										{

											try
											{
												if (((XmlElement)mediaNode).GetAttribute("UmID").Trim() != "")
												{
													media.LouthID.Value = ((XmlElement)mediaNode).GetAttribute("UmID");
												}
												else
												{
													media.LouthID.SetToNull();
												}
											}
											catch
											{
												media.LouthID.SetToNull();
											}
										}
										if (((XmlElement)mediaNode).HasAttribute("ERType"))
										{
											try
											{
												media.Type.ValueByte = Byte.Parse(((XmlElement)mediaNode).GetAttribute("ERType"));
											}
											catch
											{

											}
										}
										try
										{
											// A recorder flagged PreviewRecorder is added to the
											// preview list that IsRecorderInPreview checks.
											if (((XmlElement)mediaNode).HasAttribute("PreviewRecorder") && System.Convert.ToBoolean(((XmlElement)mediaNode).GetAttribute("PreviewRecorder")))
											{
												mediasOrdered.Add(media);
											}
										}
										catch
										{

										}

										//AssociationType
										try
										{
											// A value that is not a byte is skipped, so that
											// recorder adds no entry.
											if (((XmlElement)mediaNode).HasAttribute("AssociationType"))
											{
												lstAssociations.Add((CIPRemoteConstants.AssociationType)Byte.Parse(((XmlElement)mediaNode).GetAttribute("AssociationType")));
											}
										}
										catch
										{

										}
										// A recorder element is kept for lookup only when at least
										// one of serial number, LsmID, LouthID or camera differs
										// from zero (0, "0" or '0').
										if (media.LsmSerialNum.Value != 0 || media.LsmID.Value != 0 || media.LouthID.Value != "0" || media.Camera.Value != '0')
										{
											mediasOrderedWithGenerics.Add(media);
										}
									} // fin si media node de type xml element
								} //fin foreach medianode
							} //fin else = all recorders
						} //fin if recorders
						else if (ele.Name.ToLower() == "backuptrains")
						{
							foreach (XmlNode backupTrainNode in ele.ChildNodes)
							{
								if ((backupTrainNode is XmlElement) && ((XmlElement)backupTrainNode).HasAttribute("ClipMaterialID"))
								{
									try
									{
										AssetItem backupTrain = new AssetItem();
										backupTrain.ClipMaterialID.Value = ((XmlElement)backupTrainNode).GetAttribute("ClipMaterialID");
										backupTrain.ProtectedStatus.Value = 0;
										if (((XmlElement)backupTrainNode).HasAttribute("Type"))
										{
											Byte type = Byte.Parse(((XmlElement)backupTrainNode).GetAttribute("Type"));
											if (type == 1)
											{
												backupTrain.ProtectedStatus.Value = 1;
											}
										}
										backupTrainsClips.Add(backupTrain);
									}
									catch
									{
										_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorIgnorable, XMLReturnCode.Code.ErrorSyntaxXML, "", "backuptrains", JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_INVALID_TAG").Replace("%1", "backuptrains")));
									}
								}
							}
						}
					}
				}

				// An empty name is replaced by the placeholder "To rename" and the result is set
				// to false. A name that is too long is cut to NAME_MAX_LENGTH.
				if (Name.IsNull || Name.Value == "")
				{
					Name.Value = "To rename";
					_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorIgnorable, XMLReturnCode.Code.ErrorMissingTag, "", "Name", JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_EMPTY_TAG").Replace("%1", "name")));
					bRet = false;
				}
				//verification de la longueur du nom du logsheet ( remove une histoire de scan du logsheet)
				else if (Name.Value.Length > NAME_MAX_LENGTH)
				{
					Name.Value = Name.Value.Substring(0, NAME_MAX_LENGTH);
				}

				if (Date.IsNull)
				{
					_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorIgnorable, XMLReturnCode.Code.ErrorInvalidDate, "", "Date", JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_NO_TAG_SPECIFIED").Replace("%1", "date")));
				}




				//Recherche des magnétos
				for (int recIndex = 0; recIndex < mediasOrderedWithGenerics.Count; recIndex++)
				{
					MediaItem rec = mediasOrderedWithGenerics[recIndex];
					Object magnetoRetValue = null;
					// 1 : type of recorder
					string strQuery = "SELECT TOP 1 MediaID FROM MediaItem "
						+ " WHERE LsmSerialNum=@1 "
							+ "AND LsmID=0 "
							+ "AND Type=@2 "
							+ "AND Camera LIKE @3 "
							+ "AND online = @4"
							+ " ORDER BY ID DESC";

					// ---- optimisation try for LouthId
					string strRequestLouth =
						"SELECT TOP 1 MediaID FROM MediaItem "
						+ " WHERE LouthID=@1 "
						+ " ORDER BY Type DESC, ONLINE ASC, ID DESC";
					

					TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _TorvoLinRet = TorvoLinReturnCode.General.Default.NOT_OK;

					if (rec.LouthID.IsNull == false)
					{
						_TorvoLinRet = _ipRemoteDb.Scalar(ref magnetoRetValue, strRequestLouth, rec.LouthID.Value);
					}
					else
					{
						_TorvoLinRet = _ipRemoteDb.Scalar(ref magnetoRetValue, strQuery, rec.LsmSerialNum.Value, (Byte)CIPRemoteConstants.MediaItemType.MEDIA_TYPE_RECORDER,rec.Camera.Value,(Byte)CIPRemoteConstants.OnlineStatus.ONLINE);
					}

					if (_TorvoLinRet == TorvoLinReturnCode.General.Default.OK)
					{
						if (magnetoRetValue != null && magnetoRetValue != System.DBNull.Value && magnetoRetValue is Int32)
						{
							LogsheetRelevantMedia rel = new LogsheetRelevantMedia();
							rel.MediaID.Value = (Int32)magnetoRetValue;
							// Association types are used by position only when their count equals
							// the number of recorders kept. Three recorders with types t1, t2, t3
							// map one to one, while two types for three recorders make all three
							// IMPORT.
							if (lstAssociations.Count > 0 && lstAssociations.Count == mediasOrderedWithGenerics.Count)
							{
								rel.AssociationType.Value = lstAssociations[recIndex];
							}
							else
							{
								rel.AssociationType.Value = CIPRemoteConstants.AssociationType.IMPORT;
							}
							// A found recorder is a preview when it matches any PreviewRecorder
							// element, so several can be previews. If none matches, the first one
							// found is made the preview below.
							if (IsRecorderInPreview(mediasOrdered, rec))
							{
								rel.IsPreview.Value = true;
								isPreview = true;
							}
							else
							{
								rel.IsPreview.Value = false;
							}
							listRelevantMedias.Add(rel);
						}
						else
						{
							recorderNotFound.Add(rec);
						}
					}
					else
					{
						recorderNotFound.Add(rec);
					}
				}

				if (listRelevantMedias.Count > 0 && isPreview == false)
				{
					listRelevantMedias[0].IsPreview.Value = true;
				}

				NbRelevantMedia.Value = listRelevantMedias.Count + recorderNotFound.Count;

				string mediaclean = "";
				_ipRemoteDb.GetParameter("AutomaticExportLog", out mediaclean);
				if (mediaclean != "")
				{
					AutomaticExport.Value = Boolean.Parse(mediaclean);
				}
				else
				{
					AutomaticExport.Value = false;
				}

				// The database default for clip-log association applies only when the XML did not
				// set ClipLogAssociation.
				if (AutoAssociateClips.WasChanged == false)
				{
					AutoAssociateClips.Value = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.AutoClipToLog;
				}


				// Same search order as FromXml, but each hit also records existingLogsheetID, and
				// the ThirdParty_ID hit clears ID.WasChanged.
				if (Guid.IsNull == false || ThirdParty_ID.IsNull == false || ID.IsNull == false)
				{
					Logsheet tmpLogsheet = new Logsheet();
					Boolean bFound = false;

					if (bFound == false && Guid.IsNull == false)
					{
						tmpLogsheet = new Logsheet();
						string query = "Select * from Logsheet where Guid = @1";

						List<Logsheet> lst_LS = new List<Logsheet>();
						tmpLogsheet.SelectFromDB<Logsheet>(query, new object[] { Guid.Value }, true, out lst_LS);
						if (lst_LS.Count > 0)
						{
							if (_CheckVersion)
							{
								_isNewVersion = Version.Value > lst_LS[0].Version.Value;
							}
							tmpLogsheet = lst_LS[0];
							existingLogsheetID = lst_LS[0].ID.Value;
							bFound = true;
						}
					}
					if (bFound == false && ThirdParty_ID.IsNull == false)
					{
						tmpLogsheet = new Logsheet();
						string query = "Select * from Logsheet where ThirdParty_ID = @1";

						List<Logsheet> lst_LS = new List<Logsheet>();
						tmpLogsheet.SelectFromDB<Logsheet>(query, new object[] { ThirdParty_ID.Value }, true, out lst_LS);
						if (lst_LS.Count > 0)
						{
							ID.WasChanged = false;
							if (_CheckVersion)
							{
								_isNewVersion = Version.Value > lst_LS[0].Version.Value;
							}
							tmpLogsheet = lst_LS[0];
							existingLogsheetID = lst_LS[0].ID.Value;
							bFound = true;
						}
					}
					if (bFound == false && tmpLogsheet.ID.IsNull == true && ID.IsNull == false)
					{
						tmpLogsheet = new Logsheet();
						tmpLogsheet.ID.Value = ID.Value;
						if (tmpLogsheet.LoadFromDB(_ipRemoteDb, true) == false)
						{
							tmpLogsheet.ID.SetToNull();
							ID.SetToNull();
						}
						else
						{
							if (_CheckVersion)
							{
								_isNewVersion = Version.Value > tmpLogsheet.Version.Value;
							}
							existingLogsheetID = tmpLogsheet.ID.Value;
							bFound = true;
						}
					}
					// Only a newer copy removes the stored keyword links and takes over the stored
					// ID. An older or equal copy keeps ID as it came from the XML.
					if (_isNewVersion)
					{
						if (tmpLogsheet.ID.IsNull == false)
						{
							tmpLogsheet.Name.Value = Name.Value;
							tmpLogsheet.NbRelevantMedia.Value = NbRelevantMedia.Value;
							tmpLogsheet.Description.Value = Description.Value;
							if (Date.IsNull == false)
							{
								tmpLogsheet.Date.Value = Date.Value;
							}

							if (tmpLogsheet.RetrieveKeywordsFromDB())
							{
								string keywordListId = "IN(";
								Boolean bKwsToDelete = false;
								foreach (Keyword kw in tmpLogsheet.m_Keywords)
								{
									keywordListId += kw.ID.Value.ToString() + ",";
									bKwsToDelete = true;
								}

								if (keywordListId[keywordListId.Length - 1] == ',')
								{
									keywordListId = keywordListId.Remove(keywordListId.Length - 1, 1);
								}
								keywordListId += ")";

								if (bKwsToDelete)
								{
									int nbRowEffected = 0;
									TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _TorvoLinRet = _ipRemoteDb.Delete(out nbRowEffected
																						   , "DELETE FROM LogsheetKeyWord WHERE LogsheetID=@1"
																						   , tmpLogsheet.ID.Value);
									if (_TorvoLinRet == TorvoLinReturnCode.General.Default.OK)
									{
										String strKeywords = "DELETE FROM KeyWord WHERE ID " + keywordListId +
										" AND NOT EXISTS (SELECT * from LogsheetKeyWord WHERE KWID=ID) " +
										  " AND NOT EXISTS (SELECT * from LogKeyWord WHERE KWID=ID) " +
										  " AND NOT EXISTS (SELECT * FROM VtrBatchItemKeyword WHERE KeywordID=ID) " +
										  " AND NOT EXISTS (SELECT * FROM KeyWordTreeElem WHERE KWID=ID)" +
										  " AND NOT EXISTS (SELECT * FROM KeyWordGridElem WHERE KWID=ID)";

										_TorvoLinRet = _ipRemoteDb.Delete(out nbRowEffected, strKeywords);

										if (_TorvoLinRet != TorvoLinReturnCode.General.Default.OK)
										{
											_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorIgnorable, XMLReturnCode.Code.ErrorInsertFailed, "", "", JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_DB_ERROR")));
											CLog.Log.AddError(m_LogType, "DELETES KWS");
										}

									}
									else
									{
										_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorIgnorable, XMLReturnCode.Code.ErrorInsertFailed, "", "", JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_DB_ERROR")));
										CLog.Log.AddError(m_LogType, "DELETE ElemKeyWordGrid");
									}

								} //end if BKWstodelete
							} // end fetch old keywords
						} // end if logsheet found
						if (tmpLogsheet != null)
						{
							m_ID = tmpLogsheet.m_ID.Clone();
							ID.WasChanged = false;
						}
					} // end if isNew
					// Nothing matched, so the XML describes a new logsheet whatever its version
					// number.
					if (bFound == false)
					{
						_isNewVersion = true;
					}
				} // end if (Guid/thirdparty/id not null)
				else
				{
					_isNewVersion = true;
				}

				// A newer copy without an ID is inserted as a new hierarchy node with default
				// Guid, date, description and offset, as in FromXml.
				if (_isNewVersion && ID.IsNull)
				{
					if (Guid.IsNull || Guid.Value == System.Guid.Empty)
					{
						Guid.Value = System.Guid.NewGuid();
					}

					if (Date.IsNull)
					{
						Date.Value = System.DateTime.Today;
					}

					if (Description.IsNull)
					{
						Description.Value = "";
					}

					if (Offset.IsNull)
					{
						Offset.Value = 0;
					}
					

					Type.Value = CIPRemoteConstants.EventType.TYPE_LOGSHEET;
					Num.Value = 0;
					

					lock (_inHierarchy) // pas forcement utile 
					{
						_inHierarchy.Insert(this, ParentID.Value, _ipRemoteDb);
					}
				}
				
				if (_isNewVersion)
				{
					// Here the result is the save result alone. The steps that follow create
					// missing recorders, link relevant media and record backup trains as FromXml
					// does.
					bRet = SaveIntoDBEx(_ipRemoteDb, _ResetWasChanged, _UserID);
					//Create recorders which were not found
					foreach (MediaItem mediaItem in recorderNotFound)
					{
						// A missing recorder is named after its LouthID, or "serial camera" such
						// as "1234 A" when only those are known. A Media returned by SelectFromDB
						// on these values is reused. Otherwise a new one is saved together with an
						// offline recorder MediaItem, and an ignorable error names it.
						Media newMedia = new Media();

						if (mediaItem.LouthID.IsNull == false)
						{
							newMedia.Name.Value = mediaItem.LouthID.Value;
						}
						else if (mediaItem.LsmSerialNum.IsNull == false && mediaItem.Camera.IsNull == false)
						{
							newMedia.Name.Value = mediaItem.LsmSerialNum.Value + " " + mediaItem.Camera.Value;
						}

						newMedia.Description.Value = JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_MEDIA_NOT_FOUND");
					
						List<Media> medias = newMedia.SelectFromDB<Media>(_ipRemoteDb, false);
						if (medias != null && medias.Count>0)
						{
							newMedia = medias[0];
						}
						else
						{
							newMedia.SaveIntoDB(_ipRemoteDb, true);
							_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorIgnorable,XMLReturnCode.Code.ErrorInvalidTag, "UmID : "+newMedia.Name.Value, "Recorders", JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_INVALID_TAG").Replace("%1", "recorders")));
						
							new MediaItem
							{
								MediaID = { Value = newMedia.ID.Value },
								Name = { Value = mediaItem.LouthID.Value },
								Type = { Value = CIPRemoteConstants.MediaItemType.MEDIA_TYPE_RECORDER },
								LouthID = { Value = mediaItem.LouthID.Value },
								Online = { Value = CIPRemoteConstants.OnlineStatus.OFFLINE }
							}.SaveIntoDB(false);
						}
						
						// Placeholder links are marked DisplayForPreview. One becomes the preview
						// only when neither a found recorder nor an earlier placeholder is the
						// preview.
						if (newMedia != null && newMedia.ID.IsNull == false)
						{
                            LogsheetRelevantMedia relevantMedia = new LogsheetRelevantMedia();
                            relevantMedia.LogsheetID.Value = ID.Value;
                            relevantMedia.MediaID.Value = newMedia.ID.Value;
                            relevantMedia.DisplayForPreview.Value = true;
                            if (isPreview == false && listRelevantMedias.Count <= 0)
                            {
                                relevantMedia.IsPreview.Value = true;
                                isPreview = true;
                            }
                            else
                            {
                                relevantMedia.IsPreview.Value = false;
                            }
                            relevantMedia.AssociationType.Value = CIPRemoteConstants.AssociationType.IMPORT;
                            listRelevantMedias.Add(relevantMedia);
						}

					}


					
					// retrieve relevant media present in video Log
					List<LogsheetRelevantMedia> listIn = GetRelevantMedias();
					// Same insert-or-update of relevant-media links as in FromXml, keyed on
					// MediaID. AssociationType is not defaulted here because every link built
					// above already has one.
					foreach (LogsheetRelevantMedia rec in listRelevantMedias)
					{
						try
						{
							rec.LogsheetID.Value = ID.Value;
							if (rec.ID.IsNull)
							{
								LogsheetRelevantMedia tmpMediaInDb = listIn.Find(_l => _l.MediaID.Value == rec.MediaID.Value);
								if (tmpMediaInDb != null && tmpMediaInDb.ID.IsNull == false)
								{
									rec.ID.Value = tmpMediaInDb.ID.Value;
								}
							}
							if (rec.ID.IsNull)
							{
								rec.InsertInDB(_ipRemoteDb, true);
							}
							else
							{
								rec.UpdateInDB(_ipRemoteDb, true);
							}
						}
						catch (Exception)
						{
						}
					}
					try
					{
						int nbAff = 0;
						string strQuery = "";
						TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retcode = TorvoLinReturnCode.General.Default.OK;
						Int32 ClipListID = 0;

						CIpRemoteDb.ParameterData _ParameterData = new CIpRemoteDb.ParameterData("@NextValue", System.Data.ParameterDirection.ReturnValue, System.Data.SqlDbType.Int);

						if (_ipRemoteDb.ExecuteProcedure(out ClipListID, "TorbetorSp_GetNextClipMSListID", new CIpRemoteDb.ParameterData[] { _ParameterData }) == TorvoLinReturnCode.General.Default.OK)
						{
							ClipListID = Convert.ToInt32(_ParameterData.Value);
						}

						// Same backup-train handling as FromXml: one material row per matching
						// asset, or one with AssetID 0, with duplicates accepted silently.
						foreach (AssetItem bckupTrain in backupTrainsClips)
						{
							Boolean protectedMedia = false;
							if (bckupTrain.ProtectedStatus.Value == 1)
							{
								protectedMedia = true;
							}
							bckupTrain.ProtectedStatus.WasChanged = false;
							bckupTrain.Online.Value = CIPRemoteConstants.OnlineStatus.ONLINE;
							List<AssetItem> atItems = bckupTrain.SelectFromDB<AssetItem>(_ipRemoteDb, false);
							List<Int32> clipsIDs = new List<Int32>();
							for(int k=0; k<atItems.Count; k++)
							{
								clipsIDs.Add((Int32)atItems[k].AssetID);
							}
							if (clipsIDs.Count == 0)
							{
								clipsIDs.Add(0);
							}
							for (int i = 0; i < clipsIDs.Count; i++)
							{
								strQuery = "INSERT INTO LogsheetAssetMaterielID(LogsheetID,AssetID, MaterielID, ProtectedMedia) VALUES(@1,@2, @3, @4)";
								retcode = _ipRemoteDb.Insert(out nbAff, strQuery, ID.Value, clipsIDs[i], bckupTrain.ClipMaterialID.Value, protectedMedia);
								if (retcode != TorvoLinReturnCode.General.Default.OK && retcode != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY && retcode != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
								{
									_ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ErrorIgnorable, XMLReturnCode.Code.ErrorInsertFailed, "", "", JallaDex.JallaDex.RsxMgr.GetString("LOGSHEET_IMPORT_DB_ERROR")));
									CLog.Log.AddError(m_LogType, "Failed to insert backup Train");
								}
							}
							if (atItems.Count > 0)
							{
								for (int i = 0; i < atItems.Count; i++)
								{
									Clip.InsertInLogsheetAsset(ID.Value, true, atItems[i]);
								}
							}
						}
					}
					catch (Exception e)
					{
						CLog.Log.AddException(m_LogType, e);
					}

				}
				else //we upgrade our object with dbcontent
				{
					// An older or equal copy writes nothing. The matched row is reloaded with its
					// keywords, replacing what was parsed from the XML.
					if (existingLogsheetID > 0)
					{
						ID.Value = existingLogsheetID;
						LoadFromDBEx(_ResetWasChanged);
					}
				}
			}

			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}

			return bRet;
		}

		/// <summary>
		/// Tells whether a recorder matches any entry of the preview list, either by an equal
		/// non-null LouthID or by a non-null camera and serial number equal to the recorder's. Null
		/// entries are skipped. An exception is logged and counts as no match.
		/// </summary>
		private Boolean IsRecorderInPreview(List<MediaItem> _previewRecorders, MediaItem _relevantRecorder)
		{
			try
			{
				for(int i=0; i<_previewRecorders.Count; i++)
				{
					MediaItem tmpRec = _previewRecorders[i];
					if (tmpRec != null)
					{
						if ((tmpRec.LouthID.IsNull == false && _relevantRecorder.LouthID.IsNull == false && tmpRec.LouthID.Value == _relevantRecorder.LouthID.Value)
							|| (tmpRec.Camera.IsNull == false && tmpRec.Camera == _relevantRecorder.Camera  && tmpRec.LsmSerialNum.IsNull == false && tmpRec.LsmSerialNum == _relevantRecorder.LsmSerialNum))
						{
							return true;
						}
					}
				}
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
			return false;
		}
		
	}
}
