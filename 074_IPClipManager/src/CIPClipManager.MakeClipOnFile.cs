/*
 * Creates a clip as a new database record on the media of an existing asset item, and flags asset
 * items as failed. makeClipOnFile first ensures there is a parent Asset, creating one from the
 * clip description when none is given. It then saves a master AssetItem that reuses the source
 * item's media, storage and formats, with its limits and timecodes moved onto both the time-of-day
 * and user timelines relative to the source. After a successful save it writes access rows,
 * gathers history, asks the playlist controller to check the clip and broadcasts creation when the
 * source is online. One CIpRemoteDb connection opened at the start carries the inserts and is
 * destroyed in the finally block; the updateAssetItem overload forwards to a longer overload.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;


using CLog = Log.CLog;
using UserManager;
using KeywordOperations;
using ScreenManager;
using RenlaNix;
using CIpRemoteDb;

using ErrorManager;
using MetadataUI;
using MetadataII;
using PlaylistControler;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using CIpRemoteCom;
using BinManager;
using CIpDbParamManager;

using ZaltaRel;
using static ZaltaRel.MXFWrapper;

namespace IPClipManager
{
	public partial class CIPClipManager : MonitoringManager.IMonitorable
	{
		/// <summary>
		/// Marks an asset item as failed in two writes: the item's status and error flag are
		/// updated first, then an AssetItemErrors row stores the numeric code. Any exception is
		/// only logged, so if the first write throws, the error code row is never saved.
		/// </summary>
		private void UpdateAssetWithNumError(int _assetItemID, int _numError)
		{
			try
			{
				// Only ID, Status and HasError are given values on this object before UpdateInDB
				// is called.
				IpdDataObject.AssetItem AIUpdate = new IpdDataObject.AssetItem();
				AIUpdate.ID.Value = _assetItemID;
				AIUpdate.Status.Value = RenlaNix.CIPRemoteConstants.SQLStatus.eStatusError;
				AIUpdate.HasError.Value = RenlaNix.CIPRemoteConstants.AssetItemError.eErrorA_C;
				AIUpdate.UpdateInDB(false);
				
				IpdDataObject.AssetItemErrors aie = new IpdDataObject.AssetItemErrors();
				aie.AssetItemID.Value = _assetItemID;
				aie.ErrorCode.Value = _numError;
				aie.SaveIntoDB(false);
			}
			catch(Exception e )
			{
				// ORDER : Error GET AssetID
				CLog.Log.AddException(m_LogType,e);
			}
		}
		//-------------------------------------------------
		//creation d'un clip
		//-------------------------------------------------
		private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClipOnFile(IpdDataObject.IPCMAssetItem currentAssetItem,  IpdDataObject.Clip _clipToCreate
			, int _CorrespondingAssetID, int _UserID, int _CorrespondingXTAssetItemID, int[] _GroupPublished, out int newAssetID, out int newAssetItemID)
		{
			//-------------------------------
			// Reception du nouveau clip
			//-------------------------------
			CIpRemoteDb.CIpRemoteDb db = null;
			SqlDataReader dr = null;
			IpdDataObject.AssetItem assetIt = new IpdDataObject.AssetItem();
			IpdDataObject.Asset assetTmp = new IpdDataObject.Asset();
			// The result stays NOT_OK unless the new asset item ends up with an ID. newAssetID
			// keeps the caller's value unless a new Asset is saved, and newAssetItemID stays -1
			// unless the AssetItem save succeeds.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;
			newAssetID = _CorrespondingAssetID;
			newAssetItemID = -1;
			// History operations are gathered after the item is saved but added only at the very
			// end of the try block.
			List<IpdDataObject.MediaItemHistory> l_op = null;
			try
			{
				//---------------------------------
				//Ouverture de la connection
				//--------------------------------
				db = new CIpRemoteDb.CIpRemoteDb("makeClipOnFile", m_LogType);

				int key;
				int i;
				//------------------------------
				// Création de l'asset si il n'existe pas
				//------------------------------
				if (_CorrespondingAssetID == -1)
				{
					//-------------------------
					//Insert Asset
					//------------------------
					if (!_clipToCreate.InterestLevel.IsNull)
					{
						// Interest level falls back to 0 when the clip gives none.
						assetTmp.InterestLevel.Value = _clipToCreate.InterestLevel.Value;
					}
					else
					{
						assetTmp.InterestLevel.Value = System.Byte.Parse("0");
					}

					// These are defaults for a new asset; the clip's own FillAndKeyType,
					// VideoFormat and PrimaryType replace them below when present.
					assetTmp.FillAndKeyType.Value = RenlaNix.CIPRemoteConstants.FillAndKeyType.eFillAndKeyNone;
					assetTmp.PrimaryType.Value = RenlaNix.CIPRemoteConstants.TC_PRIMARY.eTimeCode;
					assetTmp.VideoFormat.Value = (byte)_clipToCreate.LimitIn.Value.VideoFormat;

					//-----------------
					//tocontrole
					//-----------------
					if (!_clipToCreate.FillAndKeyType.IsNull)
					{
						assetTmp.FillAndKeyType.Value = (RenlaNix.CIPRemoteConstants.FillAndKeyType)_clipToCreate.FillAndKeyType.Value;
					}

					if (!_clipToCreate.LimitIn.IsNull)
					{
						assetTmp.LimitIn.Value = _clipToCreate.LimitIn.Value;
					}
					if (!_clipToCreate.LimitOut.IsNull)
					{
						assetTmp.LimitOut.Value = _clipToCreate.LimitOut.Value;
					}

					if (!(_clipToCreate.LimitDuration.IsNull))
					{
						assetTmp.LimitDuration.Value = _clipToCreate.LimitDuration.Value;
					}
					else if (!_clipToCreate.LimitIn.IsNull && !_clipToCreate.LimitOut.IsNull)
					{
						// With no duration given, it is derived from the limits and also written
						// back to the clip. For example, LimitIn 1000 and LimitOut 1250 give 250.
						_clipToCreate.LimitDuration.Value = (int)(_clipToCreate.LimitOut.Value - _clipToCreate.LimitIn.Value);
						assetTmp.LimitDuration.Value = _clipToCreate.LimitDuration.Value;
					}

					if (!_clipToCreate.TCIn.IsNull)
					{
						assetTmp.TCIn.Value = _clipToCreate.TCIn.Value;
					}
					if (!_clipToCreate.TCOut.IsNull)
					{
						assetTmp.TCOut.Value = _clipToCreate.TCOut.Value;
					}

					if (!_clipToCreate.TCDuration.IsNull)
					{
						assetTmp.TCDuration.Value = _clipToCreate.TCDuration.Value;
					}

					if (!_clipToCreate.VideoFormat.IsNull)
					{
						assetTmp.VideoFormat.Value = _clipToCreate.VideoFormat.Value;
					}
					if (!_clipToCreate.PrimaryType.IsNull)
					{
						assetTmp.PrimaryType.Value = _clipToCreate.PrimaryType.Value;
					}

					if (!_clipToCreate.IPClipName.IsNull)
					{
						assetTmp.Name.Value = _clipToCreate.IPClipName.Value;
					}

					if (!_clipToCreate.TapeID.IsNull)
					{
						assetTmp.TapeID.Value = _clipToCreate.TapeID.Value;
					}
					//-----------------
					//fin tocontrole
					//-----------------
					for (i = 0; i < _clipToCreate.Keywords.Length; i++)
					{
						if (!_clipToCreate.Keywords[i].IsNull)
						{
							key = -1;
							CKeywordOperations.GetKeywordOperationsObject().GetKeywordId(_clipToCreate.Keywords[i].Value.Trim(), out key);


							if (key == -1)
							{
								CKeywordOperations.GetKeywordOperationsObject().AddKeyword(_clipToCreate.Keywords[i].Value.Trim(), out key);
							}

							if (key != -1)
							{
								switch (i)
								{
									case 0:
										assetTmp.KWID1.Value = key;
										break;
									case 1:
										assetTmp.KWID2.Value = key;
										break;
									case 2:
										assetTmp.KWID3.Value = key;
										break;
									case 3:
										assetTmp.KWID4.Value = key;
										break;
									case 4:
										assetTmp.KWID5.Value = key;
										break;
								}
							}
						}
					}
					// If the save fails or yields no ID, _CorrespondingAssetID stays -1, so the
					// whole AssetItem block is skipped and the method returns NOT_OK.
					if (assetTmp.SaveIntoDBEx(db, false))
					{
						if (!assetTmp.ID.IsNull)
						{
							_CorrespondingAssetID = assetTmp.ID.Value;

							int numOfRows2;
							// The same SQL function fills both virtual keyword columns from the
							// saved asset's ID; only the second argument differs between the two
							// calls. This step runs after the save because it needs the new ID.
							db.Update(out numOfRows2, "update Asset SET VirtualKeywords=dbo.TorbetorFct_GetAssetKWsConcat(@1" +
								", " + 1 +
								", " + 5 +
								"),VirtualParticipantKeywords=dbo.TorbetorFct_GetAssetKWsConcat(@1" +
								", " + 2 +
								", " + 5 +
								") WHERE ID=@1", _CorrespondingAssetID);
							newAssetID = _CorrespondingAssetID;
						}
					}
				}
				else
				{
					//-----------------------------------------
					//L'asset existe deja , on charge ses valeurs
					//-----------------------------------------
					assetTmp.ID.Value = _CorrespondingAssetID;
					// An existing asset is loaded so that its LimitIn, LimitOut, TCIn and TCOut
					// can feed the timing block below; the load result is not checked.
					assetTmp.LoadFromDB(false);
				}
				//-----------------------------------------
				// Insert AssetItem
				//-----------------------------------------
				if (_CorrespondingAssetID > -1)
				{
					// A positive ID copies the identifiers and LSM/camera fields from that asset
					// item; if its load fails, these fields remain unset.
					if (_CorrespondingXTAssetItemID > 0)
					{
						//------------------
						// load from DB to fill
						//------------------
						IpdDataObject.AssetItem aiFrom = new IpdDataObject.AssetItem();
						aiFrom.ID.Value = _CorrespondingXTAssetItemID;
						if (aiFrom.LoadFromDB(true))
						{
							assetIt.VarID.Value = aiFrom.VarID.Value;
							assetIt.ClipLouthID.Value = aiFrom.ClipLouthID.Value;
							assetIt.ClipMaterialID.Value = aiFrom.ClipMaterialID.Value;
							assetIt.CameraPref.Value = aiFrom.CameraPref.Value;
							assetIt.DisplayLsmKey.Value = aiFrom.DisplayLsmKey.Value;
							assetIt.LsmID.Value = aiFrom.LsmID.Value;
							assetIt.Camera.Value = aiFrom.Camera.Value;
							assetIt.LsmNum.Value = aiFrom.LsmNum.Value;
							assetIt.LsmSerialNum.Value = aiFrom.LsmSerialNum.Value;
						}
					}
					else
					{
						//------------------
						// set from parameters
						//------------------
						if (!_clipToCreate.VarID.IsNull)
						{
							assetIt.VarID.Value = _clipToCreate.VarID.Value;
						}
                        else
                        {
                            // A VarID is generated when the clip does not supply one.
                            assetIt.VarID.Value = ZaltaRel.IDGeneratorWrapper.GenerateNewVarID();
                        }

						// Holds a generated Louth ID so the material ID can reuse it. With neither
						// ID supplied, both get the same generated value; with only ClipLouthID
						// supplied, the material ID gets its own newly generated value.
						string clipLouthID = "";
						if (!_clipToCreate.ClipLouthID.IsNull)
						{
							assetIt.ClipLouthID.Value = _clipToCreate.ClipLouthID.Value;
						}
						else
						{
							clipLouthID = IDGeneratorWrapper.GenerateNewIdLouth();
							assetIt.ClipLouthID.Value = clipLouthID;
						}

						if (!_clipToCreate.ClipMaterialID.IsNull)
						{
							assetIt.ClipMaterialID.Value = _clipToCreate.ClipMaterialID.Value;
						}
						else if (clipLouthID != "")
						{
							assetIt.ClipMaterialID.Value = clipLouthID;
						}
						else
						{
							assetIt.ClipMaterialID.Value = IDGeneratorWrapper.GenerateNewIdLouth();
						}


						if (!_clipToCreate.CameraPref.IsNull)
						{
							assetIt.CameraPref.Value = _clipToCreate.CameraPref.Value;
						}
						if (!_clipToCreate.DisplayLsmKey.IsNull)
						{
							assetIt.DisplayLsmKey.Value = _clipToCreate.DisplayLsmKey.Value;
						}
						if (!_clipToCreate.LsmID.IsNull)
						{
							assetIt.LsmID.Value = _clipToCreate.LsmID.Value;
						}
						if (!_clipToCreate.Camera.IsNull)
						{
							assetIt.Camera.Value = _clipToCreate.Camera.Value;
						}
						if (!_clipToCreate.LsmSerialNum.IsNull)
						{
							assetIt.LsmSerialNum.Value = _clipToCreate.LsmSerialNum.Value;
						}
					}
					// From here on, the new item takes its media, source, audio and video
					// properties from the source asset item, so it refers to the same media rather
					// than new media.
					assetIt.AssetID.Value = _CorrespondingAssetID;
					assetIt.Type.Value = RenlaNix.CIPRemoteConstants.AssetItemType.eAssetItemMedia;
					assetIt.MediaItemID.Value = currentAssetItem.MediaItemID.Value;
					assetIt.Name.Value = _clipToCreate.IPClipName.Value;
					assetIt.Mode.Value = currentAssetItem.Mode.Value;
					assetIt.IsTrain.Value = false;//pour eviter que la nouvelle assetItem se retrouve dans le train de playlist de la playlist du user
					assetIt.Online.Value = currentAssetItem.Online.Value;
					assetIt.SourceLouthID.Value = currentAssetItem.SourceLouthID.Value;
					assetIt.Status.Value = RenlaNix.CIPRemoteConstants.SQLStatus.eStatusOnLine;
					// reprise de l'AI passsee en parametre
					assetIt.NbChannelAV.Value = currentAssetItem.NbChannelAV.Value;
					assetIt.AspectRatio.Value = currentAssetItem.AspectRatio.Value;
					assetIt.VideoFormat.Value = currentAssetItem.VideoFormat.Value;
					assetIt.VideoFrequency.Value = currentAssetItem.VideoFrequency.Value;
					assetIt.VideoCompressionType.Value = currentAssetItem.VideoCompressionType.Value;
					assetIt.SourceName.Value = currentAssetItem.SourceName.Value;
					assetIt.SourceLouthID.Value = currentAssetItem.SourceLouthID.Value;
					assetIt.Is3D.Value = currentAssetItem.Is3D.Value;
					assetIt.AudioMode.Value = currentAssetItem.AudioMode.Value;
					assetIt.AudioType.Value = currentAssetItem.AudioType.Value;
					if (!(currentAssetItem.VideoCompressionRate.IsNull))
					{
						assetIt.VideoCompressionRate.Value = currentAssetItem.VideoCompressionRate.Value;
					}
					else
					{
						// The rate is cleared explicitly so a missing source rate is stored as
						// null.
						assetIt.VideoCompressionRate.IsNull = true;
					}
					//ici il faut impérativement spécifier que l'assetitem n'est pas un train
					assetIt.IsTrain.Value = false;
					// The new item is always saved as a master item.
					assetIt.IsMaster.Value = RenlaNix.CIPRemoteConstants.AssetItemMaster.eAssetItemIsMaster;


					// Attributs limit et ToD .
					if (_clipToCreate.PrimaryType.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.eTimeCode)
					{
						assetIt.AssetItemTodLimitIn.Value = assetTmp.LimitIn.Value; //START TC 
						Int64 diff = assetIt.AssetItemTodLimitIn.Value - currentAssetItem.AssetItemTodLimitIn.Value; //START2 TC 
						assetIt.AssetItemUserLimitIn.Value = currentAssetItem.AssetItemUserLimitIn.Value + diff;
						assetIt.ProtectIn.Value = (uint)(currentAssetItem.ProtectIn + diff);

						assetIt.AssetItemTodLimitOut.Value = assetTmp.LimitOut.Value;
						// Every diff is measured from the source's LimitIn, not from the previous
						// point, so LimitOut, TCIn and TCOut keep their absolute spacing.
						diff = assetIt.AssetItemTodLimitOut.Value - currentAssetItem.AssetItemTodLimitIn.Value;
						assetIt.AssetItemUserLimitOut.Value = currentAssetItem.AssetItemUserLimitIn.Value + diff;
						assetIt.ProtectOut.Value = (uint)(currentAssetItem.ProtectIn + diff);

						assetIt.AssetItemTodTCIn.Value = assetTmp.TCIn.Value;
						diff = assetIt.AssetItemTodTCIn.Value - currentAssetItem.AssetItemTodLimitIn.Value;
						assetIt.AssetItemUserTCIn.Value = currentAssetItem.AssetItemUserLimitIn.Value + diff;
						assetIt.BorneIn.Value = (uint)(currentAssetItem.ProtectIn + diff);

						assetIt.AssetItemTodTCOut.Value = assetTmp.TCOut.Value;
						diff = assetIt.AssetItemTodTCOut.Value - currentAssetItem.AssetItemTodLimitIn.Value;
						assetIt.AssetItemUserTCOut.Value = currentAssetItem.AssetItemUserLimitIn.Value + diff;
						assetIt.BorneOut.Value = (uint)(currentAssetItem.ProtectIn + diff);
					}
					else
					{
						// Mirror of the branch above: the asset's limits are user-timeline values,
						// and the time-of-day values are derived through the same offsets from the
						// source's user LimitIn.
						assetIt.AssetItemUserLimitIn.Value = assetTmp.LimitIn.Value; //START TC 
						Int64 diff = assetIt.AssetItemUserLimitIn.Value - currentAssetItem.AssetItemUserLimitIn.Value; //START2 TC 
						assetIt.AssetItemTodLimitIn.Value = currentAssetItem.AssetItemTodLimitIn.Value + diff;
						assetIt.ProtectIn.Value = (uint)(currentAssetItem.ProtectIn + diff);

						assetIt.AssetItemUserLimitOut.Value = assetTmp.LimitOut.Value;
						diff = assetIt.AssetItemUserLimitOut.Value - currentAssetItem.AssetItemUserLimitIn.Value;
						assetIt.AssetItemTodLimitOut.Value = currentAssetItem.AssetItemTodLimitIn.Value + diff;
						assetIt.ProtectOut.Value = (uint)(currentAssetItem.ProtectIn + diff);

						assetIt.AssetItemUserTCIn.Value = assetTmp.TCIn.Value;
						diff = assetIt.AssetItemUserTCIn.Value - currentAssetItem.AssetItemUserLimitIn.Value;
						assetIt.AssetItemTodTCIn.Value = currentAssetItem.AssetItemTodLimitIn.Value + diff;
						assetIt.BorneIn.Value = (uint)(currentAssetItem.ProtectIn + diff);

						assetIt.AssetItemUserTCOut.Value = assetTmp.TCOut.Value;
						diff = assetIt.AssetItemUserTCOut.Value - currentAssetItem.AssetItemUserLimitIn.Value;
						assetIt.AssetItemTodTCOut.Value = currentAssetItem.AssetItemTodLimitIn.Value + diff;
						assetIt.BorneOut.Value = (uint)(currentAssetItem.ProtectIn + diff);
					}

					// Storage and directory are copied so the clip is located where the source
					// item is.
					assetIt.StorageID.Value = currentAssetItem.StorageID.Value;
					assetIt.DirectoryID.Value = currentAssetItem.DirectoryID.Value;

					assetIt.VideoFormat.Value = currentAssetItem.VideoFormat.Value;
					assetIt.IpdVideoFormat.Value = currentAssetItem.IpdVideoFormat.Value;

					if (assetIt.SaveIntoDB(db, true))
					{
						// The new ID is read back from the saved object and returned to the
						// caller.
						newAssetItemID = assetIt.ID.Value;
						//------------------
						// saving metadata
						//------------------
						if (_clipToCreate.MetadataController != null)
						{
							// Metadata is saved against the asset ID, not the new asset item ID.
							_clipToCreate.MetadataController.SaveValues(newAssetID);
						}

						//------------------
						// Pour mise a jour droits sur clip : propriétaire , ceux du groupe
						//------------------
						if (_GroupPublished != null && _GroupPublished.Length > 0)
						{
							string strSql = "INSERT INTO AssetItemAccess(AssetItemID, UserID, IsProprio) VALUES(@1,@2,@3)";
							int numOfRows = 0;
							// Each group entry gets its own non-owner access row, one insert per
							// array element, so a repeated group ID is inserted once per
							// occurrence.
							for (int groupIndex = 0; groupIndex < _GroupPublished.Length; groupIndex++)
							{
								db.Insert(out numOfRows, strSql, assetIt.ID.Value, _GroupPublished[groupIndex], false);
							}
						}

						// The operations are fetched for the new item now and applied after the
						// notifications below.
						l_op = IpdDataObject.MediaItemHistory.GetOperationForAssetItem(newAssetItemID, RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.eEditClip, UserManager.CUserManager.UserManager.UserLogin);

						// The routing destination starts at uint.MaxValue and is used only if the
						// playlist controller reports one for this machine. The new item is then
						// checked on the video track, and the returned ticket is not used further.
						uint destID = uint.MaxValue;
						if (CPlaylistControler.GetNumRoutageSynchroDBMaster(out destID, m_Connection.pAVSP.MyMachineID) == true)
						{
							if (destID >= 0)
							{
								uint checkTicket = 0;
								m_Connection.pAVSP.IpClientVirtuelPlaylistElemCommand.checkForTheBestByClipID(destID, (byte)CIPRemoteConstants.VpeTrackType.eVpeTrackType_VIDEO, assetIt.ID.Value, -1, false, out checkTicket);
							}
						}

					}
					else
					{
						SetAssetItemToErrorStatus(assetIt.ID.Value, 1);
					}
				}
				// Success is judged only by the asset item having an ID; owner rights,
				// notifications and the OK result all depend on it.
				if (!assetIt.ID.IsNull)
				{
					//-----------------------
					// affecte les rights au proprio avec IsProprio=TRUE si necessaire
					//-----------------------
					if (_UserID > 0)
					{
						int numOfRows = -1;
						// The owner row is the only one with IsProprio true, and it is written
						// only for a positive user ID.
						db.Insert(out numOfRows, "INSERT INTO AssetItemAccess(AssetItemID, UserID, IsProprio) VALUES(@1,@2,@3)", assetIt.ID.Value, _UserID, true);
					}
					// Online => Notify
					if (currentAssetItem.Online.Value == RenlaNix.CIPRemoteConstants.OnlineStatus.eOnLine)
					{
						// Creation is broadcast only when the source item is online. The asset's
						// virtual LSM ID is then recomputed, and an asset update is broadcast only
						// if that value changed.
						m_Connection.pAVSP.IpClientAssetItemNotify.BroadcastAssetItemCreated(assetIt.ID.Value, new IpdDataObject.IpNumOpDB(), new IpdDataObject.IDLSMEx(), _UserID, _CorrespondingAssetID);

						bool updated = false;
						if (IpdDataObject.Asset.UpdateVirtualLsmIDFromAsset(assetIt.AssetID.Value, out updated))
						{
							if (updated)
							{
								m_Connection.pAVSP.IpClientAssetItemNotify.BroadcastAssetUpdated(assetIt.AssetID.Value);
							}
						}
					}
					ret = TorvoLinReturnCode.General.Default.OK;
				}

				// The history operations are added only when the list is non-empty.
				if (l_op != null && l_op.Count > 0)
				{
					//pas de broadcast, il est fait à la fin du processus
					IpdDataObject.MediaItemHistory.AddOperation(l_op, false);
				}
			}
			catch (Exception e)
			{
				// Exceptions are logged and the current ret is returned, so a throw after the OK
				// assignment still returns OK.
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				// Cleanup has its own try so that a failure while releasing the connection is
				// logged instead of escaping the method.
				try
				{
					if (dr != null)
					{
						dr.Close();
						dr = null;
					}
					if (db != null)
					{
						db.Destroy();
						db = null;
					}
				}
				catch (Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}
			}
			return ret;
		}

		private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetItem(IpdDataObject.Clip _clipToModify, byte _ForceIDLsm, bool _DisplayError
			, bool _VerifyUser, bool _KeepOperationInformation, byte _OperationComeFrom, bool _updateClipForAllAssetItems, bool _DeleteAfterUpdate, bool _ExcludeClipModified, bool _FromImportXML)
		{
			// Only _clipToModify, _DeleteAfterUpdate and _FromImportXML reach the longer overload,
			// with _FromImportXML filling two argument positions; every other parameter is
			// replaced by a constant, and null is passed last.
			return updateAssetItem(_clipToModify, 0, true
				, false, true, 0, true, _DeleteAfterUpdate, _FromImportXML, _FromImportXML, null);
		}

	}
}
