/*
 * Ends growing (still-recording) clips for a set of source items at the current SDTI timecode. It
 * gathers the assets whose items are growing or growing in error, plus same-gang assets when
 * asked, and writes the new out points to the database in two passes. Assets whose items are not
 * on disk go through a separate pass: items that have started are closed, and items that have not
 * are flagged with an error. Clients are notified of each asset and item touched. The file also
 * holds recorder start/stop/status helpers, an XT connection check and capacity lookups, all
 * matching linked recorders to source items by ID. Each method catches and logs exceptions and
 * then returns its default value.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Log.CLog;
using CIpRemoteDb;
using IpdDataObject;
using TorvoLinReturnCode;
using JallaDex;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using static UserManager.CUserManager;
using Settings;
using static Settings.CSettingInfo;
using static ErrorManager.CErrorManager;
using System.Windows.Forms;
using StatusPollingII;
using CIpRemoteCom;
using static XFileManager.CXFileManager;
using MonitoringManager;
using CLog = Log.CLog.Log;
using CErrorManager = ErrorManager.CErrorManager;

namespace SourceControler
{
	public partial class CSourceControler : IMonitorable
	{
		#region Methods

		/// <summary>
		/// Returns endCreate, which becomes true once any asset or item update succeeds. It returns
		/// false early when a video item is being cancelled or an error-pass item is too close to
		/// the cut point. After an exception it returns whatever endCreate held at that moment.
		/// </summary>
		public bool StopGrowingClip(List<SourceCtrlSourceItem> _sourceItems, bool _WithGang)
		{
			CIpRemoteDb.CIpRemoteDb cIPRemoteDb = null;
			SqlDataReader SqlDataReader = null;
			List<int> lstAssetByAssetId = new List<int>();
			List<AssetItem> assetItems;
			bool endCreate = false;
			bool coherenceBroken;
			TimeCode tcDelayAtEdit = null;
			try
			{
				// One connection is used for the raw AssetItem UPDATE below and is destroyed in
				// the finally block.
				cIPRemoteDb = new CIpRemoteDb.CIpRemoteDb("StopGrowingClip", m_LogType);
				TimeCode tcOutOfSDTI = StatusPollingClient.GetSDTIDate();
				// When the IRQ count of the current SDTI time is odd, one is added to the timecode
				// before it is used as the cut point for every asset and item.
				if (tcOutOfSDTI.ToIRQ() % 2 != 0)
				{
					tcOutOfSDTI = tcOutOfSDTI + 1;
				}

				// Runs on the caller's list before it is cloned.
				CheckCoherenceSourceItemList(_sourceItems);

				List<SourceCtrlSourceItem> sourceItems = new List<SourceCtrlSourceItem>(); // Individualized
                // The growing-item lookups below run on these copies, not on the caller's items.
                sourceItems = CloneSourceItems(_sourceItems);
				// assetIdList gathers assets with a growing item; assetIdListError gathers assets
				// of items not on disk and feeds the second pass.
				List<int> assetIdList = new List<int>(); // Asset
				List<int> assetIdListError = new List<int>(); // Asset

				// Get All asset 
				foreach (SourceCtrlSourceItem sourceItem in sourceItems)
				{
					// Crash recorders pass 3 instead of 1 to both growing lookups.
					byte minNb = 1;
					if (sourceItem.Type.Value == SourceItemType.CrashRecorder)
					{
						minNb = 3;
					}
					getGrowingWithOutOut(sourceItem , minNb);
					// Only one branch runs per source item: growing ID first, then
					// growing-in-error ID, and only when both are zero the not-on-disk list.
					if (sourceItem.AssetItemIDGrowing.Value > 0)
					{
						AssetItem ai = new AssetItem();
						ai.ID.Value = sourceItem.AssetItemIDGrowing.Value;
						ai.LoadFromDB(true);
						// GetAssetByAssetId returns one AssetID per item row, gang members
						// included when _WithGang is set, so the Contains check below removes
						// repeats.
						lstAssetByAssetId = GetAssetByAssetId(ai.AssetID.Value, _WithGang);
						for (int assetNb = 0; assetNb < lstAssetByAssetId.Count; assetNb++)
						{
							if (!assetIdList.Contains(lstAssetByAssetId[assetNb]))
							{
								assetIdList.Add(lstAssetByAssetId[assetNb]);
							}
						}
					}
					else if (sourceItem.AssetItemIDGrowingInError.Value > 0)
					{
						AssetItem ai = new AssetItem();
						ai.ID.Value = sourceItem.AssetItemIDGrowingInError.Value;
						ai.LoadFromDB(true);
						lstAssetByAssetId = GetAssetByAssetId(ai.AssetID.Value, _WithGang);
						for (int assetNb = 0; assetNb < lstAssetByAssetId.Count; assetNb++)
                        {
							if (!assetIdList.Contains(lstAssetByAssetId[assetNb]))
                            {
								assetIdList.Add(lstAssetByAssetId[assetNb]);
                            }
                        }
                    }
					else
					{
						// The fallback lookup fills AssetItemIDNotOnDisk, and those assets go to
						// the error list instead of assetIdList.
						getGrowing(sourceItem, minNb);
						AssetItem ai = new AssetItem();
						foreach (int aiID in sourceItem.AssetItemIDNotOnDisk)
                        {
							ai = new AssetItem();
							ai.ID.Value = aiID;
							ai.LoadFromDB(true);
							lstAssetByAssetId = GetAssetByAssetId(ai.AssetID.Value, _WithGang);
							for (int assetNb = 0; assetNb < lstAssetByAssetId.Count; assetNb++)
							{
								if (!assetIdListError.Contains(lstAssetByAssetId[assetNb]))
								{
									assetIdListError.Add(lstAssetByAssetId[assetNb]);
								}
							}
						}
					}
				}

				// Index i of this list stays paired with assetIdList[i]: a (null, null)
				// placeholder is added first and replaced only after a successful load and update,
				// so failed assets are skipped later by their null Value.
				List<KeyValuePair<Asset, List<AssetItem>>> lstIdAssetWithSourceId = new List<KeyValuePair<Asset, List<AssetItem>>>();
				List<int> lstAsIdToDelete = new List<int>();
                for (int i = 0; i < assetIdList.Count; i++)
                {
                    lstIdAssetWithSourceId.Add(new KeyValuePair<Asset, List<AssetItem>>(null, null));
                    // Holds the IDs of items rejected for the current asset only, since it is
                    // cleared for each asset.
                    lstAsIdToDelete.Clear();
                    Asset localAsset = new Asset();
                    localAsset.ID.Value = assetIdList[i];
                    if (localAsset.LoadFromDB(true))
                    {

                        // LimitOut gets the cut time plus tcDelayAtEdit when that is set, while
                        // TCOut is always the plain cut time.
                        if (tcDelayAtEdit != null)
                        {
                            localAsset.LimitOut.Value = (TimeCode)tcOutOfSDTI.Clone() + tcDelayAtEdit;
                        }
                        else
                        {
                            localAsset.LimitOut.Value = (TimeCode)tcOutOfSDTI.Clone();
                        }
                        localAsset.TCOut.Value = (TimeCode)tcOutOfSDTI.Clone();

                        // Items of an asset are examined only when the asset row update succeeds;
                        // that success alone sets endCreate.
                        if (localAsset.UpdateInDB(true))
                        {
                            endCreate = true;
                            List<AssetItem> lstAssetItem = new List<AssetItem>();
                            lstIdAssetWithSourceId[i] = new KeyValuePair<Asset, List<AssetItem>>(localAsset, lstAssetItem); //Pour chaque asset
                            assetItems = getAssetItemFromAssetID(localAsset.ID.Value);
                            foreach (AssetItem ai in assetItems)
                            {
                                // A video item that is cancelled or cancelling stops the whole
                                // call with an error. Assets already updated earlier in this loop
                                // keep their new out points.
                                if (ai.Type.Value == AssetItemType.Video
                                    && (ai.Status.Value == SQLStatus.Cancel ||
                                        ai.Status.Value == SQLStatus.Cancelling))
                                {
                                    lstAsIdToDelete.Add(ai.ID.Value);
                                    CErrorManager.ErrorManager.AddError(null, "INGESTSCHEDULER_ERROR_OPERATIONPENDINGONTHISCLIP"); return false;
                                }
                                else if ((!ai.AssetItemTodLimitOut.IsNull && ai.AssetItemTodLimitOut.Value < tcOutOfSDTI)
                                    || ai.DiffStatus.Value == 2)
                                {
                                    if (ai.Status.Value != SQLStatus.Ready)
                                    {
                                        lstAsIdToDelete.Add(ai.ID.Value);
                                        CErrorManager.ErrorManager.AddError(null, "INGESTSCHEDULER_ERROR_CLIPALREADYFINISHED");
                                    }
                                }
                                else
                                {
                                    lstAssetItem.Add(ai);
                                }
                            }
                            // When some but not all items of an asset were rejected, coherence is
                            // broken on each remaining item, and a broadcast goes out only when
                            // that call reports it actually broke.
                            if (lstAsIdToDelete.Count != 0 && lstAsIdToDelete.Count != assetItems.Count)
                            {
                                foreach (AssetItem ai in assetItems)
                                {
                                    if (!lstAsIdToDelete.Contains(ai.ID.Value))
                                    {
                                        int id = ai.ID.Value;
                                        ai.BreakAssetCoherence(out coherenceBroken);
                                        if (coherenceBroken)
                                        {
                                            s_AVSP.IpClientAssetItemNotify.BroadcastAssetUpdated(id);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

				// Writes the cut point into each kept item of the assets that passed the first
				// pass.
				foreach (KeyValuePair<Asset, List<AssetItem>> itemWithSourceId in lstIdAssetWithSourceId)
                {
					if (itemWithSourceId.Value == null)
					{
						continue;
					}
					Asset assetItemWithSourceId = itemWithSourceId.Key;
					foreach (AssetItem assetItem in itemWithSourceId.Value)
                    {
						if (!lstAsIdToDelete.Contains(assetItem.ID.Value))
                        {
							Int32 numRowsChanged = 0;
							SQLStatus statusAssetItem = SQLStatus.Growing;
							// A Ready video item with ProtectIn and BorneIn both zero stays Ready
							// and is marked DiffStatus 2. Every other item is set to Growing.
							if (assetItem.Type.Value == AssetItemType.Video && assetItem.Status.Value == SQLStatus.Ready && assetItem.ProtectIn.Value == 0 && assetItem.BorneIn.Value == 0)
                            {
								statusAssetItem = SQLStatus.Ready;
							}
							string queryAssetItemGrowing = "UPDATE AssetItem SET ";
							// In SQL Server the right-hand side of SET reads the row's pre-update
							// values, so AssetItemTodLimitOutOld receives the old limit out before
							// it is replaced.
							queryAssetItemGrowing += "AssetItemTodTCOut=@1, AssetItemTodLimitOut=@2, RetryCounter=@3, Status=@4, AssetItemTodLimitOutOld = AssetItemTodLimitOut, LastCreationRequest = @5 ";
							if (statusAssetItem == SQLStatus.Ready)
                            {
								queryAssetItemGrowing += " , DiffStatus=" + ((byte)2).ToString() + " ";
							}
							// Items in Creating status are excluded, so for them numRowsChanged
							// comes back 0.
							queryAssetItemGrowing += "WHERE ID = @6 AND Status != @7";
							TimeCode tcInPoint;
                            if (tcDelayAtEdit != null)
                            {
								tcInPoint = (TimeCode)tcOutOfSDTI.Clone() + tcDelayAtEdit;
							}
                            else
                            {
								tcInPoint = (TimeCode)tcOutOfSDTI.Clone();
							}
							// Parameters map in order: @1 TCOut = cut time, @2 LimitOut = cut plus
							// delay, @3 retry counter reset, @4 status, @5 empty timestamp, @6
							// item ID, @7 Creating.
							if (cIPRemoteDb.Update(out numRowsChanged, queryAssetItemGrowing, new object[] { (long)tcOutOfSDTI.ToDB() , (long)tcInPoint.ToDB() , 0, (Byte)statusAssetItem, TimeCode.Empty.ToDateTime(), assetItem.ID.Value, (Byte)SQLStatus.Creating }) != TorvoLinReturnCode.General.Default.OK)
                            {
								int id = assetItem.ID.Value;
								assetItem.BreakAssetCoherence(out coherenceBroken);
								if (coherenceBroken)
								{
									s_AVSP.IpClientAssetItemNotify.BroadcastAssetUpdated(id);
								}
                            }
							else if (numRowsChanged == 0)
                            {
								int id = assetItem.ID.Value;
								assetItem.BreakAssetCoherence(out coherenceBroken);
								if (coherenceBroken)
								{
									s_AVSP.IpClientAssetItemNotify.BroadcastAssetUpdated(id);
								}
							}
							// The item-updated broadcast is sent whatever the outcome of the
							// database update.
							IpNumOpDB ipNumOpDB = new IpNumOpDB();
							IDLSMEx idlsmExTemp = new IDLSMEx();
							idlsmExTemp.LsmID.Value = assetItem.LsmID.Value;
							idlsmExTemp.LsmSerialNum.Value = assetItem.LsmSerialNum.Value;
							idlsmExTemp.Camera.Value = assetItem.Camera.Value;
							s_AVSP.IpClientAssetItemNotify.BroadcastAssetItemUpdated(assetItem.ID.Value, ipNumOpDB, idlsmExTemp, itemWithSourceId.Key.ID.Value);
						}
					}
				}

				// The list is reused for the error pass. Its placeholder is a default pair whose
				// Value is null, so assets that fail to load are skipped later.
				lstIdAssetWithSourceId.Clear();
				for (int i = 0; i < assetIdListError.Count; i++)
                {
					lstIdAssetWithSourceId.Add(new KeyValuePair<Asset, List<AssetItem>>());
					lstAsIdToDelete.Clear();
					Asset localAsset = new Asset();
					localAsset.ID.Value = assetIdListError[i];
					if (localAsset.LoadFromDB(true))
					{
						AssetItem localAssetItem = new AssetItem();

						// rchercher la/les assetItem... 
						String selQuery = "Select * from AssetItem where AssetItem.AssetID =@1 "
							+ "AND Type<>@2 "
							+ "AND Status != @3";
						// Loads every non-tape item of the asset whose status is not 128.
						if (localAssetItem.SelectFromDB(selQuery, new Object[] { localAsset.ID.Value, (byte)AssetItemType.Tape, (byte)128 }, false, out assetItems) == TorvoLinReturnCode.General.Default.OK)
						{
							List<AssetItem> lstAssetItem = new List<AssetItem>();
							lstIdAssetWithSourceId[i] = new KeyValuePair<Asset, List<AssetItem>>(localAsset, lstAssetItem); //Pour chaque asset

							foreach (AssetItem localAsi in assetItems)
							{
								// Any item whose limit out is 250 IRQ units or less past the cut
								// point aborts the call. For example, a limit out of 10250 against
								// a cut of 10000 gives 250 and fails, while 10251 would pass.
								if (localAsi.AssetItemTodLimitOut.Value.ToIRQ() - tcOutOfSDTI.ToIRQ() <= 250)
                                {
									endCreate = false;
									CErrorManager.ErrorManager.AddError(null, "INGESTSCHEDULER_ERROR_MINIMUMTIMESALLOWFORUPDATETC");
									return(endCreate);
								}
							}
							// Like the first pass, except that ended items are rejected whatever
							// their status, Ready included.
							foreach (AssetItem ai in assetItems)
							{
								if (ai.Type.Value == AssetItemType.Video
									&& (ai.Status.Value == SQLStatus.Cancel ||
										ai.Status.Value == SQLStatus.Cancelling))
								{
									lstAsIdToDelete.Add(ai.ID.Value);
									CErrorManager.ErrorManager.AddError(null, "INGESTSCHEDULER_ERROR_OPERATIONPENDINGONTHISCLIP"); return false;
								}
								if ((!ai.AssetItemTodLimitOut.IsNull && ai.AssetItemTodLimitOut.Value < tcOutOfSDTI)
									 || (ai.DiffStatus.Value == 2))
								{
									lstAsIdToDelete.Add(ai.ID.Value);
									CErrorManager.ErrorManager.AddError(null, "INGESTSCHEDULER_ERROR_CLIPALREADYFINISHED");
								}
								else
								{
									lstAssetItem.Add(ai);
								}
							}
							// Partial rejection breaks coherence on the kept items, and here the
							// broadcast carries the item's AssetID.
							if (lstAsIdToDelete.Count != 0 && lstAsIdToDelete.Count != assetItems.Count)
							{
								foreach (AssetItem ai in assetItems)
								{
									if (!lstAsIdToDelete.Contains(ai.ID.Value))
									{
										int id = ai.AssetID.Value;
									    ai.BreakAssetCoherence(out coherenceBroken);
										if (coherenceBroken)
										{
											s_AVSP.IpClientAssetItemNotify.BroadcastAssetUpdated(id);
										}
									}
								}
							}
						}
					}
				}	

				// Closes or flags each kept item of the error-pass assets; items cancelled or
				// cancelling are also skipped here.
				foreach (KeyValuePair<Asset, List<AssetItem>> itemWithSourceId in lstIdAssetWithSourceId)
				{
					if (itemWithSourceId.Value == null)
					{
						continue;
					}
					Asset assetItemWithSourceId = itemWithSourceId.Key;
					foreach (AssetItem assetItem in itemWithSourceId.Value)
					{						
						if (!lstAsIdToDelete.Contains(assetItem.ID.Value) 
							&& assetItem.Status.Value != SQLStatus.Cancel
							&& assetItem.Status.Value != SQLStatus.Cancelling)
						{
							TimeCode delayDoEndClip = TimeCode.Empty;
							// Reads the FullAuditDelayEO user setting into delayDoEndClip, which
							// the next line converts to an IRQ count.
							UserManager.CUserManager.UserManager.GetUserSetting(SettingsID.FullAuditDelayEO, ref delayDoEndClip);
							UInt32 delayDoEndClip2 = delayDoEndClip.ToIRQ();
							delayDoEndClip2 = 0;

							// An item whose limit in is before the cut has already started, so its
							// asset and item out points are moved to the cut. Otherwise it is
							// flagged as not yet started.
							if (assetItem.AssetItemTodLimitIn.Value < tcOutOfSDTI)
							{
								assetItemWithSourceId.LimitOut.Value = (TimeCode)tcOutOfSDTI.Clone();
								assetItemWithSourceId.TCOut.Value = (TimeCode)assetItemWithSourceId.LimitOut.Value.Clone();
								assetItemWithSourceId.TCOut.Value.SetIRQ(assetItemWithSourceId.LimitOut.Value.ToIRQ() + delayDoEndClip2);
								assetItem.AssetItemTodLimitOutOld.Value = assetItem.AssetItemTodLimitOut.Value;
								assetItem.AssetItemTodLimitOut.Value = (TimeCode)tcOutOfSDTI.Clone();
								assetItem.AssetItemTodTCOut.Value = (TimeCode)assetItem.AssetItemTodLimitOut.Value.Clone();
								assetItem.AssetItemTodTCOut.Value.SetIRQ(assetItem.AssetItemTodLimitOut.Value.ToIRQ() + delayDoEndClip2);
								assetItem.RetryCounter.Value = 0;
								assetItem.LastCreationRequest.Value = TimeCode.Empty.ToDateTime();
								// Items still in Creating keep that status; all others become
								// Growing.
								if (assetItem.Status.Value != SQLStatus.Creating)
								{
									assetItem.Status.Value = SQLStatus.Growing;
								}
								// The asset is saved first, and the item is saved only if that
								// works. Either failure breaks coherence on the item.
								if (assetItemWithSourceId.UpdateInDB(true) && assetItem.UpdateInDB(true))
								{
									endCreate = true;
								}
								else
								{
									int i = assetItem.AssetID.Value;
									assetItem.BreakAssetCoherence(out coherenceBroken);
									if (coherenceBroken)
									{
										s_AVSP.IpClientAssetItemNotify.BroadcastAssetUpdated(i);
									}
								}
								IpNumOpDB ipNumOpDB = new IpNumOpDB();
								IDLSMEx idlsmExTemp = new IDLSMEx();
								idlsmExTemp.LsmID.Value = assetItem.LsmID.Value;
								idlsmExTemp.LsmSerialNum.Value = assetItem.LsmSerialNum.Value;
								idlsmExTemp.Camera.Value = assetItem.Camera.Value;
								s_AVSP.IpClientAssetItemNotify.BroadcastAssetItemUpdated(assetItem.ID.Value, ipNumOpDB, idlsmExTemp, itemWithSourceId.Key.ID.Value);
							}
							else//pas encore commencé
							{
								// The error row stores the key code looked up for the
								// not-yet-started message, and the item keeps its out points.
								assetItem.HasError.Value = AssetItemError.Yes;
								AssetItemErrors assetItemErrors = new AssetItemErrors();
								assetItemErrors.AssetItemID.Value = assetItem.ID.Value;
								assetItemErrors.ErrorCode.Value = JallaDex.JallaDex.RessourceManager.GetError("INGESTSCHEDULER_ERROR_CLIPNOTYETSTARTED").KeyCode;
								assetItemErrors.SaveIntoDB(false);
								if (assetItem.UpdateInDB(false))
								{
									endCreate = true;
								}
								else
								{
									int i = assetItem.AssetID.Value;
									assetItem.BreakAssetCoherence(out coherenceBroken);
									if (coherenceBroken)
									{
										s_AVSP.IpClientAssetItemNotify.BroadcastAssetUpdated(i);
									}
								}
								IpNumOpDB ipNumOpDB = new IpNumOpDB();
								IDLSMEx idlsmExTemp = new IDLSMEx();
								idlsmExTemp.LsmID.Value = assetItem.LsmID.Value;
								idlsmExTemp.LsmSerialNum.Value = assetItem.LsmSerialNum.Value;
								idlsmExTemp.Camera.Value = assetItem.Camera.Value;
								s_AVSP.IpClientAssetItemNotify.BroadcastAssetItemUpdated(assetItem.ID.Value, ipNumOpDB, idlsmExTemp, itemWithSourceId.Key.ID.Value);
							}
						}
					}
				}

				// One controller-wide update broadcast is sent after both passes finish, and only
				// when no early return occurred.
				s_AVSP.IpClientAssetItemNotify.BroadcastSourceControlerUpdate();
			}
			catch (Exception ex)
			{
				CLog.AddException(m_LogType, ex);
			}
			finally
			{
				// Cleanup has its own try so that a failure while closing is logged instead of
				// escaping from the finally block.
				try
				{
					if (SqlDataReader != null)
					{
						SqlDataReader.Close();
						SqlDataReader = null;
					}
					if (cIPRemoteDb != null)
					{
						cIPRemoteDb.Destroy();
						cIPRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.AddException(m_LogType, ex);
				}
			}
			return(endCreate);
		}

		/// <summary>
		/// Returns the AssetID of every non-tape item row of the asset, so IDs repeat once per
		/// item. For example, asset 7 with two video items gives [7, 7]. With _WithGang set, rows
		/// of other assets sharing its MSListID are added. On exception it returns whatever was
		/// read so far.
		/// </summary>
		internal List<int> GetAssetByAssetId(int _assetId, bool _WithGang)
        {
			CIpRemoteDb.CIpRemoteDb cIPRemoteDb = null;
			SqlDataReader SqlDataReader = null;
			List<int> lstAssetByAssetId = new List<int>();
			string queryAsset = "";
			try
            {
				cIPRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAssetByAssetId", m_LogType);
				queryAsset = "Select AssetID from AssetItem where Type <> @2 AND (";
				string queryAssetId = "AssetID = @1";
				if (_WithGang)
                {
					// Gang members are other assets with the same non-null MSListID. When the
					// asset's own MSListID is null, the equality matches nothing, so only the
					// asset itself is returned.
					queryAssetId += " OR AssetID IN (SELECT ID FROM Asset WHERE MSListID = (Select MSListID from Asset where ID = @1) AND ID != @1 AND MSListID IS NOT NULL)";
                }
				queryAsset += queryAssetId + ")";
				// Parameters are positional: @1 is the asset ID and @2 is the tape item type.
				cIPRemoteDb.Select(ref SqlDataReader, queryAsset, new Object[] { _assetId , (byte)AssetItemType.Tape});
				if (SqlDataReader != null)
				{
					while (SqlDataReader.Read())
					{
						// Rows with a null AssetID are skipped.
						if (!SqlDataReader.IsDBNull(0))
						{
							lstAssetByAssetId.Add(SqlDataReader.GetInt32(0));
						}
					}
				}
			}
			catch(Exception ex)
            {
				CLog.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (SqlDataReader != null)
					{
						SqlDataReader.Close();
						SqlDataReader = null;
					}
					if (cIPRemoteDb != null)
					{
						cIPRemoteDb.Destroy();
						cIPRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.AddException(m_LogType, ex);
				}
			}
			return lstAssetByAssetId;
		}

		/// <summary>
		/// Returns silently when the current user may not view the source's resource. Otherwise it
		/// stops the first linked recorder whose source item ID matches; with no match nothing
		/// happens.
		/// </summary>
		public void StopRecorder(SourceCtrlSourceItem _sourceItem)
		{
			try
			{
				if (!UserManager.CUserManager.UserManager.CanViewRessource((int)_sourceItem.LsmSerialNum, LsmChannelType.None, (byte)_sourceItem.Num, true))
				{
					return;
				}
				foreach (LinkedRecorder lrec in m_LinkedRecorders)
				{
					if (lrec.SourceItem.ID.Value == _sourceItem.ID.Value)
					{
						lrec.StopRecorder();
						break;
					}
				}
			}
			catch (Exception ex)
			{
				CLog.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Same permission check and matching as StopRecorder, but it starts the matched recorder.
		/// </summary>
		public void StartRecorder(SourceCtrlSourceItem _sourceItem)
		{
			try
			{
				if (!UserManager.CUserManager.UserManager.CanViewRessource((int)_sourceItem.LsmSerialNum, LsmChannelType.None, (byte)_sourceItem.Num, true))
				{
					return;
				}
				foreach (LinkedRecorder lrec in m_LinkedRecorders)
				{
					if (lrec.SourceItem.ID.Value == _sourceItem.ID.Value)
					{
						lrec.StartRecorder();
						break;
					}
				}
			}
			catch (Exception ex)
			{
				CLog.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Returns false when there are no linked recorders or none matches. Otherwise it returns
		/// the registration state of the first match.
		/// </summary>
		public bool IsRecorderOpen(SourceCtrlSourceItem _sourceItem)
		{
			bool recOpen = false;
			try
			{
				if (m_LinkedRecorders != null)
				{
					foreach (LinkedRecorder lrec in m_LinkedRecorders)
					{
						if (lrec.SourceItem.ID.Value == _sourceItem.ID.Value)
						{
							recOpen = lrec.IsRegisteredRec();
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.AddException(m_LogType, ex);
			}
			return (recOpen);
		}

		/// <summary>
		/// The application list is locked while it is scanned. The method returns true when any
		/// entry has IdSocketStatic equal to 1 and a serial number string equal to _SerialNum in
		/// decimal form.
		/// </summary>
		public bool GetXTStatus(int _SerialNum)
		{
			try
			{
				CInfoApplicationList lCInfoApplicationList = s_AVSP.InfoApplicationList;
				lock (lCInfoApplicationList)
				{
					for (int i = 0; i < lCInfoApplicationList.Count; i++)
					{
						if (((CInfoApplication)lCInfoApplicationList[i]).IdSocketStatic == 1 &&
							((CInfoApplication)lCInfoApplicationList[i]).SerialNum == _SerialNum.ToString())
						{
							return(true);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.AddException(m_LogType, ex);
			}
			return(false);
		}

		/// <summary>
		/// Looks the item up by its ID through the overload below, and returns a new TimeCode if
		/// that throws.
		/// </summary>
		public TimeCode GetCapacity(SourceCtrlSourceItem _sourceItem)
		{
			TimeCode capTC = new TimeCode();
			try
			{
				capTC = GetCapacity(_sourceItem.ID.Value);
			}
			catch (Exception ex)
			{
				CLog.AddException(m_LogType, ex);
			}
			return (capTC);
		}

		/// <summary>
		/// Finds the current source item with this ID. A crash recorder's capacity comes from its
		/// linked recorder, and any other type's is computed from its bit rate. With no matching
		/// item, the new TimeCode is returned.
		/// </summary>
		public TimeCode GetCapacity(int _SourceItemID)
		{
			TimeCode capTC = new TimeCode();
			try
			{
				for (int i = 0; i < m_CurrentSourceItems.Count; i++)
				{
					if (m_CurrentSourceItems[i].ID.Value == _SourceItemID)
					{
						if (m_CurrentSourceItems[i].Type.Value == SourceItemType.CrashRecorder)
						{
							// With no linked recorders list the search stops and the default
							// TimeCode is returned.
							if (m_LinkedRecorders == null)
							{
								break;
							}
							foreach (LinkedRecorder lrec in m_LinkedRecorders)
							{
								if (lrec.SourceItem.ID.Value == _SourceItemID)
								{
									capTC = lrec.GetCapacity();
									break;
								}
							}
						}
						else
						{
							capTC = GetCapacityInTCFromBitRate(m_CurrentSourceItems[i]);
						}
						break;
					}
				}
			}
			catch (Exception ex)
			{
				CLog.AddException(m_LogType, ex);
			}
			return (capTC);
		}

        #endregion
    }
}
