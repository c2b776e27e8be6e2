/*
 * Links to one source through a source controller, passes that source's link changes and recording
 * progress on to this class's own subscribers, and starts or stops a CydaRia recording for it. To
 * start a recording, it first writes a clip to the database as an asset, then an asset item,
 * access rows, playlist and bin entries and metadata. Only after that does it look up the routing
 * number for the current storage and send the command. Every property and command reads element 0
 * of the controller's current source items, so a source should be linked with LinkToOCControler
 * before they are used.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;

namespace CydaRiaController
{
	public class OCController : MonitoringManager.IMonitorable
	{
		#region Attributes
		/// <summary>
		/// Sends the start and stop record commands; Dispose sets it to null.
		/// </summary>
		private CAVSP.CAVSP m_AVSP;
		/// <summary>
		/// Holds the linked source; its first current item is the one used by every property, relay
		/// handler and command below.
		/// </summary>
		private SourceControler.CSourceControler m_SourceControler;

		/// <summary>
		/// These four getters have no try/catch, so any failure reading the first current item
		/// reaches the caller, unlike IsRecording.
		/// </summary>
		public int CurrentStorageID{get{return ((IpdDataObject.SourceItem)m_SourceControler.CurrentSourceItems[0]).StorageID.Value;}}
		public int CurrentSourceItemID{get{return ((IpdDataObject.SourceItem)m_SourceControler.CurrentSourceItems[0]).ID.Value;}}
		public IpdDataObject.SourceCtrlSourceItem CurrentSourceItem{get{return m_SourceControler.CurrentSourceItems[0];}}
		public bool IsLinkToSource{get{return m_SourceControler.IsLinkedToSource;}}

		/// <summary>
		/// True only when exactly one item is current, it has a rec status, its progress is above
		/// zero and its job status is Recording. Progress 0 with status Recording gives false, and
		/// any exception is logged and also gives false.
		/// </summary>
		public bool IsRecording
		{
			get
			{
				try
				{
					if(m_SourceControler.CurrentSourceItems.Count==1 && m_SourceControler.CurrentSourceItems[0].OCRecStatus!=null)
					{
						return m_SourceControler.CurrentSourceItems[0].OCRecStatus.Value.RecProgress.Value>0 && m_SourceControler.CurrentSourceItems[0].OCRecStatus.Value.JobStatus.Value==RenlaNix.CIPRemoteConstants.CydaRiaRecorderJobStatus.Recording;
					}
				}
				catch(Exception _ex)
				{
					Log.CLog.Log.AddException(m_LogType, _ex);
				}

				return false;
			}
		}

		#endregion

		#region Events

		public delegate void ProgressRecStatusChangedEventHandler(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tc, RenlaNix.CIPRemoteConstants.CydaRiaRecorderJobStatus _Status);
		/// <summary>
		/// Backing event; the public add and remove forward to it, and the relay handler checks it
		/// for null so nothing is raised without subscribers.
		/// </summary>
		private event OCController.ProgressRecStatusChangedEventHandler privateProgressRecStatusChanged;
		public event OCController.ProgressRecStatusChangedEventHandler ProgressRecStatusChanged
		{
			add
			{
				privateProgressRecStatusChanged+=value;
			}
			remove
			{
				privateProgressRecStatusChanged-=value;
			}
		}
				
		public delegate void LinkedSourceChangedEventHandler(IpdDataObject.SourceCtrlSourceItem _si);
		/// <summary>
		/// Backing event for LinkedSourceChanged, raised by the relay handler only when it has
		/// subscribers.
		/// </summary>
		private event OCController.LinkedSourceChangedEventHandler privateLinkedSourceChanged;
		public event OCController.LinkedSourceChangedEventHandler LinkedSourceChanged
		{
			add
			{
				privateLinkedSourceChanged+=value;
			}
			remove
			{
				privateLinkedSourceChanged-=value;
			}
		}

		#endregion

		/// <summary>
		/// Creates the command client and the source controller, subscribes both relay handlers,
		/// then registers with the monitor manager. If a step throws, the remaining steps are
		/// skipped and the exception is only logged, so a field can stay null.
		/// </summary>
		public OCController()
		{
			try
			{
				m_AVSP=new CAVSP.CAVSP(new IpdDataObject.Version(1,1,1), false, 3, new int[]{(int)CIpRemoteCom.SocketStaticType.SynchroDB});
				m_SourceControler = new SourceControler.CSourceControler(RenlaNix.StaticMatrixFunction.FormMatrix, false, false);
				m_SourceControler.LinkedSourceChanged+=new SourceControler.CSourceControler.LinkedSourceChangedHandler(m_SourceControler_LinkedSourceChanged);
				m_SourceControler.CydaRiaRecStatusProgressChanged+=new SourceControler.CSourceControler.CydaRiaRecStatusChangedHandler(m_SourceControler_CydaRiaRecStatusProgressChanged);
				MonitoringManager.MonitorManager.Instance.RegisterMe(this);
			}
			catch(Exception _ex)
			{
				Log.CLog.Log.AddException(m_LogType, _ex);
			}
		}

		/// <summary>
		/// Drops any existing link before linking, so only one source is linked at a time; errors
		/// are logged, not thrown.
		/// </summary>
		public void LinkToOCControler(int _SourceID)
		{
			try
			{
				if(m_SourceControler.IsLinkedToSource)
				{
					m_SourceControler.UnLink();
				}

				m_SourceControler.LinkToSource(_SourceID);
			}
			catch(Exception _ex)
			{
				Log.CLog.Log.AddException(m_LogType, _ex);
			}
		}

		#region Receive events from SourceControler
		/// <summary>
		/// Passes on the controller's first current item rather than the controller itself.
		/// </summary>
		private void m_SourceControler_LinkedSourceChanged(SourceControler.CSourceControler _SourceItem)
		{
			try
			{
				if(privateLinkedSourceChanged!=null)
				{
					privateLinkedSourceChanged(_SourceItem.CurrentSourceItems[0]);
				}
			}
			catch(Exception _ex)
			{
				Log.CLog.Log.AddException(m_LogType, _ex);
			}
		}

		/// <summary>
		/// Passes progress on only for the linked item: the incoming ID must equal the first
		/// current item's ID, and updates for other items are dropped.
		/// </summary>
		private void m_SourceControler_CydaRiaRecStatusProgressChanged(int _SourceItemID, IpdDataObject.Classes.CydaRiaRecStatus _OCRecStatus)
		{
			try
			{
				//We advise when it's the one connected
				if(_SourceItemID==((IpdDataObject.SourceItem)m_SourceControler.CurrentSourceItems[0]).ID.Value && privateProgressRecStatusChanged!=null)
				{
					// The timecode is a PAL base plus twice RecProgress; a progress of 50 adds 100
					// to the base.
					TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TC = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(RenlaNix.CIPRemoteConstants.LSM_Video.PAL);
					TC = TC + _OCRecStatus.RecProgress.Value*2;
					privateProgressRecStatusChanged(TC, _OCRecStatus.JobStatus.Value);
				}
			}
			catch(Exception _ex)
			{
				Log.CLog.Log.AddException(m_LogType, _ex);
			}
		}
		#endregion

		#region Commandes

		#region Start Record Stop Record
		/// <summary>
		/// The record command is sent only if the save returns true, the routing lookup succeeds
		/// and it finds a row. By then the save has written the new asset, type and item IDs into
		/// _clipToCreate, which is passed with the command. Every failure is logged and nothing is
		/// returned to the caller.
		/// </summary>
		public void StartRecord(IpdDataObject.Clip _clipToCreate, int[] _BinIDs, int[] _PlayListIDs, int[] _GroupsPublished)
		{
			uint SeqCom=0;
			try
			{
				//Save the clip
				bool OK = SaveClipForCydaRia(_clipToCreate, _BinIDs, _PlayListIDs, _GroupsPublished);
				
				if(OK == true)
				{
					//Get the Cube Controler
					uint numSynchroDB = uint.MaxValue;
					// A missing routing row leaves uint.MaxValue, and that value is not passed on
					// to StartRecord.
					if((this.GetNumRoutageSynchroDBManagingCydaRia(((IpdDataObject.SourceItem)m_SourceControler.CurrentSourceItems[0]).StorageID.Value, out numSynchroDB) && (numSynchroDB != uint.MaxValue)))
					{
						// The sequence number returned in SeqCom is not used after the call.
						m_AVSP.IpClientCydaRiaCommand.StartRecord(numSynchroDB, (byte)CIpRemoteCom.SocketStaticType.SynchroDB, ((IpdDataObject.SourceItem)m_SourceControler.CurrentSourceItems[0]).ID.Value, _clipToCreate, _PlayListIDs, _BinIDs,out SeqCom);
					}
				}

			}
			catch(Exception _ex)
			{
				Log.CLog.Log.AddException(m_LogType, _ex);
			}
		}
		
		/// <summary>
		/// Uses the same routing lookup and checks as StartRecord but saves nothing first.
		/// </summary>
		public void StopRecord()
		{
			uint SeqCom=0;
			try
			{
				uint numSynchroDB = uint.MaxValue;
				if((this.GetNumRoutageSynchroDBManagingCydaRia(((IpdDataObject.SourceItem)m_SourceControler.CurrentSourceItems[0]).StorageID.Value, out numSynchroDB) && (numSynchroDB != uint.MaxValue)))
				{
					m_AVSP.IpClientCydaRiaCommand.StopRecord(numSynchroDB,(byte)CIpRemoteCom.SocketStaticType.SynchroDB, ((IpdDataObject.SourceItem)m_SourceControler.CurrentSourceItems[0]).ID.Value, out SeqCom);
				}
			}
			catch(Exception _ex)
			{
				Log.CLog.Log.AddException(m_LogType, _ex);
			}
		}

		/// <summary>
		/// Reads the first SynchroManaging value for this storage with the CydaRia process type. It
		/// returns true whenever the query runs, even with no row, and in that case the out value
		/// stays uint.MaxValue, so callers check both. For example, a stored value of 4 gives true
		/// with 4. A bad database status, a Scalar error or an exception gives false with
		/// uint.MaxValue.
		/// </summary>
		public bool GetNumRoutageSynchroDBManagingCydaRia(int _StorageID, out uint _numRoutageSynchroDB)
		{
			CIpRemoteDb.CIpRemoteDb m_Db=null;
			System.Data.SqlClient.SqlDataReader Reader=null;
			object Result;
			bool bRet = false;

			// Set before anything can throw, so the out value is defined on every path.
			_numRoutageSynchroDB = uint.MaxValue;
			
			try
			{
				m_Db = new CIpRemoteDb.CIpRemoteDb("GetNumRoutageSynchroDBManagingCydaRia", m_LogType);

				Result=null;
				if(bRet == false)
				{
					if(m_Db.Status == (int)TorvoLinReturnCode.General.Default.OK)
					{
						string StrSql = "SELECT TOP 1 SynchroManaging FROM RessourceManagement WHERE RessourceID= @1 AND RessourceType=@2";


						TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode res = m_Db.Scalar(ref Result, 
							StrSql, 
							_StorageID, 
							(int)RenlaNix.CIPRemoteConstants.ProcessusReference.CydaRia);

						if (res == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
						{
							if((Result!=null) && (Result!=DBNull.Value))
							{
								// The cast expects an int column; another type throws, the
								// exception is logged, and since bRet is still false the method
								// returns false.
								_numRoutageSynchroDB=(uint)((int)Result);
							}
							else
							{
								_numRoutageSynchroDB=uint.MaxValue;
							}

							bRet = true;
						}
						else
						{
							bRet = false;
							Log.CLog.Log.AddError(m_LogType, "GetNumRoutageSynchroDBManagingCydaRia - Error in Scalar - Error : "+((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)res).ToString());
						}
					}
					else
					{
						bRet = false;
					}
				}

				if(bRet == false)
				{
					_numRoutageSynchroDB=uint.MaxValue;
				}

			}
			catch (Exception _ex)
			{
				Log.CLog.Log.AddException(m_LogType,_ex);
			}
			finally
			{
				// The connection is destroyed in finally, so it is released on every path; errors
				// during cleanup are logged separately.
				try
				{
					if (Reader != null)
					{
						Reader.Close();
						Reader = null;
					}
					if (m_Db != null)
					{
						m_Db.Destroy();
						m_Db = null;
					}
				}
				catch (Exception _ex)
				{
					Log.CLog.Log.AddException(m_LogType,_ex);
				}
			}

			return bRet;
		}

		

		#endregion
		
		#region Save Clip

		/// <summary>
		/// Matches the signature of AppenAssetToPlaylist so the call can be routed through
		/// DoInvoke.
		/// </summary>
		private delegate void delegateAppendAssetToPlaylist(int _playlistID, int _clipID, bool _displayMsg);
		
		/// <summary>
		/// Returns true only if both the asset and the asset item were inserted. A null clip
		/// returns false with nothing written. Playlist, bin and metadata writes still happen when
		/// the asset was inserted but the item was not.
		/// </summary>
		private bool SaveClipForCydaRia(IpdDataObject.Clip _clipToCreate, int[] _BinIDs, int[] _PlayListIDs, int[] _GroupsPublished)
		{
			CIpRemoteDb.CIpRemoteDb m_Db=null;
			System.Data.SqlClient.SqlDataReader Reader=null;
			bool bRet=false;

			try
			{
				m_Db = new CIpRemoteDb.CIpRemoteDb("SaveClipForCydaRia", m_LogType);

				// Starts as an empty controller and is replaced by the clip's own when one is
				// present; its values are saved against the new asset ID at the end.
				MetadataII.MetadataController MC = new MetadataII.MetadataController();
                
				if(_clipToCreate!=null)
				{
					// Edits below, such as trimming the name, are made on TheClip; the caller's
					// clip receives only the three ID fields set after the item insert.
					IpdDataObject.Clip TheClip = _clipToCreate.Clone() as IpdDataObject.Clip;

					if(TheClip.MetadataController!=null )
					{
						MC = (MetadataII.MetadataController)TheClip.MetadataController;
					}

					//******  DataObject Controler  *********//
					//  IP Asset creation ( new Fields )   //
					//
					//Asset ---------------------------------
					IpdDataObject.Asset IPAsset = new IpdDataObject.Asset();
					IpdDataObject.AssetItem IPAssetItem = new IpdDataObject.AssetItem();
					 /// Name

					if(TheClip.IPClipName.IsNull==false)
						IPAsset.Name.Value = TheClip.IPClipName.Value;
					else
					{
						// Used only when the clip has no name; the generated name is cut to
						// ClipNameLongSize.
						string strName=IpdUtilities.CAutoname.Instance().Autoname(TheClip, (IpdDataObject.SourceCtrlSourceItem)m_SourceControler.CurrentSourceItems[0], IpdUtilities.CAutoname.Autoname_Type.CLIP);
						if(strName.Length>RenlaNix.CIPRemoteConstants.ClipNameLongSize)
							strName=strName.Substring(0,RenlaNix.CIPRemoteConstants.ClipNameLongSize);
						IPAsset.Name.Value=strName;
					}

					// This second cut applies to names given with the clip as well.
					if(IPAsset.Name.IsNull==false && IPAsset.Name.Value.Length>RenlaNix.CIPRemoteConstants.ClipNameLongSize)
					{
						IPAsset.Name.Value=IPAsset.Name.Value.Substring(0,RenlaNix.CIPRemoteConstants.ClipNameLongSize);
					}

					TheClip.IPClipName.Value=IPAsset.Name.Value;

					//Interest level

					if(TheClip.InterestLevel.IsNull==false)

						IPAsset.InterestLevel.Value = TheClip.InterestLevel.Value;
					else
						IPAsset.InterestLevel.Value = 0;

					//Fill & Key

						
					if(TheClip.FillAndKeyType.IsNull==false) // and key addapter
						IPAsset.FillAndKeyType.Value = (RenlaNix.CIPRemoteConstants.FillAndKeyType)TheClip.FillAndKeyType.Value;
					else	//Not fill and key
						IPAsset.FillAndKeyType.Value = RenlaNix.CIPRemoteConstants.FillAndKeyType.NotFillAndKey;
					
					if(TheClip.FillAndKeyGuid.IsNull==false)
					{
						IPAsset.FillKeyGuid.Value = TheClip.FillAndKeyGuid.Value;
						// The fill-key position is set to 0 only for a non-empty guid with the
						// adapter type.
						if(TheClip.FillAndKeyGuid.Value!=Guid.Empty && IPAsset.FillAndKeyType.Value==RenlaNix.CIPRemoteConstants.FillAndKeyType.FillAndKeyAdapterType)
							IPAsset.FillKeyPos.Value=0;
					}
		
					//keyword
					object objRes=null;
					string strSqlKW;
					// Each keyword is matched case-insensitively, taking the highest matching ID.
					// Its index picks the slot, so only the first five can be stored and blank
					// entries leave their slot empty. Keywords "" and "goal" put goal's ID in
					// KWID2.
					for(int i=0;i<TheClip.Keywords.Length;i++)
					{
						if(TheClip.Keywords[i].Value!=null && TheClip.Keywords[i].Value!="")
						{
							strSqlKW = "SELECT top 1 ID FROM KeyWord WHERE UPPER(Value) = @1 ORDER BY ID DESC";

							if(	m_Db.Scalar(ref objRes, strSqlKW, TheClip.Keywords[i].ToString().ToUpper())==(TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
								objRes!=null && 
								objRes is int && 
								(int)objRes>0)
							{
								switch(i)
								{
									case 0:
										IPAsset.KWID1.Value = (int)objRes;
										break;

									case 1:
										IPAsset.KWID2.Value = (int)objRes;
										break;

									case 2:
										IPAsset.KWID3.Value = (int)objRes;
										break;

									case 3:
										IPAsset.KWID4.Value = (int)objRes;
										break;

									case 4:
										IPAsset.KWID5.Value = (int)objRes;
										break;
								}

							}
						}
					}
					
					//tapeID
					if(TheClip.TapeID.IsNull==false)
						IPAsset.TapeID.Value= TheClip.TapeID.Value;
					
					//DataObjectItem which is not given
					//end of table
					IPAsset.VideoFormat.Value = (byte)RenlaNix.CIPRemoteConstants.VIDEO_FORMAT.PAL;

					IPAsset.PrimaryType.Value = RenlaNix.CIPRemoteConstants.TC_PRIMARY.SOM;					 

					// The asset ID read by every later step comes from this insert.
					if(IPAsset.InsertInDB(m_Db,false))
						bRet = true;
					else
						bRet = false;
					//-----------------------------------	
				
					//Asset item
					if(bRet==true)
					{
						//Asset Item creation on the server--------------
						bRet = false;
						// bRet is cleared first, so an asset without a created item makes the
						// method return false.
						if(m_SourceControler.CurrentSourceItems[0]!=null)
						{
							IPAssetItem.Reset(true);			
						
							int MediaId = m_SourceControler.CurrentSourceItems[0].CurrentMediaItemID.Value;

							// A media item ID of -1 skips creating the item entirely.
							if(MediaId!=-1)//Disque
							{
								IPAssetItem.AssetID.Value = IPAsset.ID.Value;
								IPAssetItem.MediaItemID.Value = MediaId;
								IPAssetItem.IsTrain.Value = false;
								IPAssetItem.Online.Value = RenlaNix.CIPRemoteConstants.OnlineStatus.IsOnline;
								IPAssetItem.Status.Value = RenlaNix.CIPRemoteConstants.SQLStatus.IsOk;
								IPAssetItem.Mode.Value = 0;
								IPAssetItem.VideoFormat.Value = TheClip.VideoFormat.Value;
								IPAssetItem.ThirdParty_ID.Value = TheClip.ThirdParty_ID.Value;
								IPAssetItem.VideoFormat.Value = IPAsset.VideoFormat.Value;
								if(TheClip.VarID.IsNull==false) IPAssetItem.VarID.Value = TheClip.VarID.Value;
								if(TheClip.ClipLouthID.IsNull==false) IPAssetItem.ClipLouthID.Value = TheClip.ClipLouthID.Value;
								IPAssetItem.Type.Value = RenlaNix.CIPRemoteConstants.AssetItemType.DISK;
								IPAssetItem.StorageID.Value = ((IpdDataObject.SourceItem)m_SourceControler.CurrentSourceItems[0]).StorageID.Value;

								// A target takes priority over a nearline directory; each is used
								// only when changed, not null and positive, and at most one is
								// set.
								if(m_SourceControler.CurrentSourceItems[0].TargetID.WasChanged && m_SourceControler.CurrentSourceItems[0].TargetID.IsNull==false && m_SourceControler.CurrentSourceItems[0].TargetID.Value>0)
								{
									IPAssetItem.TargetID.Value = m_SourceControler.CurrentSourceItems[0].TargetID.Value;
								}
								else if(m_SourceControler.CurrentSourceItems[0].NearlineID.WasChanged && m_SourceControler.CurrentSourceItems[0].NearlineID.IsNull==false && m_SourceControler.CurrentSourceItems[0].NearlineID.Value>0)
								{
									IPAssetItem.DirectoryID.Value = m_SourceControler.CurrentSourceItems[0].NearlineID.Value;
								}
						
								IPAssetItem.Name.Value = IPAsset.Name.Value;
						
						
								// The owner defaults to the logged-in login. A clip owner replaces
								// it only if that name resolves to a positive user ID; otherwise
								// nUserID stays at the non-positive result and no owner access row
								// is written.
								IPAssetItem.Owner.Value = UserManager.CUserManager.UserManager.UserLogin;
						
								IPAssetItem.HasError.Value = RenlaNix.CIPRemoteConstants.AssetItemError.NoError;
			
								IPAssetItem.Type.Value = RenlaNix.CIPRemoteConstants.AssetItemType.PROXY;
						
								int nUserID = -1;
								if(TheClip.Owner.IsNull==false && TheClip.Owner.Value!="")
								{
									nUserID = UserManager.CUserManager.UserManager.GetUserID(TheClip.Owner.Value);
									if(nUserID>0)
										IPAssetItem.Owner.Value = TheClip.Owner.Value;
								}
								else if(UserManager.CUserManager.UserManager.UserID>0)
								{
									IPAssetItem.Owner.Value = UserManager.CUserManager.UserManager.UserLogin;
									nUserID = UserManager.CUserManager.UserManager.UserID;
								}
						
								// The access rows and the clip IDs below need the item ID produced
								// by this insert.
								if(IPAssetItem.InsertInDB(m_Db,false))
								{
									if(nUserID>0)
									{
										//Save clip into the Access Owner
										int NumLig=-1;
       
										// Query preparation
										strSqlKW = "INSERT INTO AssetItemAccess(UserID, AssetItemID, IsProprio) VALUES(@1,@2,@3)";
										// The owner row is marked as owner (true) and group rows
										// are not (false); failed inserts are only logged and do
										// not change the result.
										if(m_Db.Insert(out NumLig, strSqlKW, nUserID, IPAssetItem.ID.Value, true)!=(TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
										{
											Log.CLog.Log.AddError(m_LogType,"Failed INSERT INTO AssetItemAccess : "+strSqlKW);
										}
									}
						
									if(_GroupsPublished!=null && _GroupsPublished.Length>0)
									{
										int nLine;
										for(nLine=0; nLine<_GroupsPublished.Length;nLine++)
										{
											//Save clip into the Access Owner
											int NumLig=-1;
       
											// Query preparation
											strSqlKW = "INSERT INTO AssetItemAccess(UserID, AssetItemID, IsProprio) VALUES(@1,@2,@3)";
											if(m_Db.Insert(out NumLig, strSqlKW, _GroupsPublished[nLine], IPAssetItem.ID.Value, false)!=(TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
											{
												Log.CLog.Log.AddError(m_LogType,"Failed INSERT INTO AssetItemAccess : "+strSqlKW);
											}
										}
									}
						
									//Update Clip
									_clipToCreate.AssetID.Value = IPAsset.ID.Value;
									// Only these three fields of the caller's clip change, and
									// only after the item insert succeeds.
									_clipToCreate.AssetItemType.Value = RenlaNix.CIPRemoteConstants.AssetItemType.PROXY; //Proxy
									_clipToCreate.IPClipID.Value = IPAssetItem.ID.Value;
									bRet = true;
								}
								else
									bRet = false;
							}
						}
						
						//Play List
						for(int i=0;i<_PlayListIDs.Length;i++)
						{
							// Each playlist append goes through DoInvoke with the asset ID and
							// false for the message flag.
							Delegate Methode = new delegateAppendAssetToPlaylist(PlaylistControler.PlaylistElemManager.PlaylistElemMgr.AppenAssetToPlaylist);
							// This passes the ID of the inserted asset, whether or not an asset
							// item was built.
							RenlaNix.StaticMatrixFunction.DoInvoke(Methode, _PlayListIDs[i], IPAsset.ID.Value, false);

						}
						
						// A failed bin insert is logged and the loop moves on to the next bin.
						if(_BinIDs!=null)
						{
							for(int i=0;i<_BinIDs.Length;i++)
							{
								if(BinManager.BinManager.Instance.InsertElemInBin(_BinIDs[i], IPAsset.ID.Value, RenlaNix.CIPRemoteConstants.BinElemType.ASSET)!=(TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
								{
									Log.CLog.Log.AddError(m_LogType,"Failed to insert elem in bin ID"+_BinIDs[i]);
								}
							}
						}

						//Save MetadataControler
						MC.SaveValues(IPAsset.ID.Value, m_Db);
					}
				}
			}
			catch (Exception _ex)
			{
				Log.CLog.Log.AddException(m_LogType,_ex);
			}
			finally
			{
				try
				{
					if (Reader != null)
					{
						Reader.Close();
						Reader = null;
					}
					if (m_Db != null)
					{
						// The shared connection used by every insert above is destroyed here on
						// every path.
						m_Db.Destroy();
						m_Db = null;
					}
				}
				catch (Exception _ex)
				{
					Log.CLog.Log.AddException(m_LogType,_ex);
				}
			}

			return bRet;
		}
		#endregion

		#endregion
		
		#region IMonitorable Members

		/// <summary>
		/// Monitoring requests are accepted and do nothing; GetName returns null.
		/// </summary>
		public void ExecuteCommand(int _IDSession, MonitoringManager.ICommand _Command)
		{
		}

		public void GetData(MonitoringManager.MonitoringType _Type, ref MonitoringManager.IGrid _Grid, ref MonitoringManager.ILists _List)
		{
		}

		public string GetName()
		{
			return null;
		}
		#endregion

		#region Destroy

		/// <summary>
		/// Both handlers are removed before UnLink and Dispose, so the relay methods do not run
		/// during teardown; failures are logged.
		/// </summary>
		public void Dispose()
		{
			try
			{
				m_AVSP = null;
				if(m_SourceControler!=null)
				{
					m_SourceControler.LinkedSourceChanged-=new SourceControler.CSourceControler.LinkedSourceChangedHandler(m_SourceControler_LinkedSourceChanged);
					m_SourceControler.CydaRiaRecStatusProgressChanged-=new SourceControler.CSourceControler.CydaRiaRecStatusChangedHandler(m_SourceControler_CydaRiaRecStatusProgressChanged);
					m_SourceControler.UnLink();
					m_SourceControler.Dispose();
					m_SourceControler=null;
				}				
			}
			catch(Exception _ex)
			{
				Log.CLog.Log.AddException(m_LogType, _ex);
			}
		}
		#endregion

		#region Log
		int m_LogType = 225;
		#endregion
	}
}
