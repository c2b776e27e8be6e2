/*
 * Moves the start or end of recorded clips (asset items) to a requested timecode. Each path loads
 * the item and its parent asset from the database, checks timing rules, rewrites the limit and TC
 * fields, saves, and then broadcasts the change to clients through s_AVSP.IpClientAssetItemNotify.
 * StartAtTc handles one item, StopAtTc handles a list, and StopNow is StopAtTc at the current time
 * taken from the status poller. Errors are reported to CErrorManager by message key and exceptions
 * are logged, so callers only get a bool back. When a save fails, the item's link to its asset is
 * broken and the asset is broadcast instead.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using Settings;
using Log;
using ErrorManager;
using RecorderControler;
using CAVSP;
using static RenlaNix.CIPRemoteConstants;
using IPClipManager;
using IpdDataObject;
using Settings;
using static Settings.CSettingInfo;
using IpdUtilities;
using BinManager;
using System.Text;
using UserManager;

namespace SourceControler
{
    public partial class CSourceControler : MonitoringManager.IMonitorable
    {
        #region Actions sur clip


        /// <summary>
        /// Moves the start of one asset item to _ltc. Returns true only once the item has been
        /// saved. A missing item or asset leaves the result false, but the source controler update
        /// is still broadcast.
        /// </summary>
        public bool StartAtTc(int _assetItemId, TimeCode _ltc)
        {
            bool bLstrStarted = false;

            try
            {
                IpdDataObject.AssetItem l_AssetItem = new AssetItem();
                l_AssetItem.ID.Value = _assetItemId;

                // Timecodes with an odd IRQ value get 1 added before any comparison or storage.
                // StopAtTc applies the same rule.
                if (_ltc.ToIRQ() % 2 != 0) { _ltc += 1; }

                if (l_AssetItem.LoadFromDB())
                {
                    IpdDataObject.Asset l_Asset = new Asset();
                    l_Asset.ID.Value = l_AssetItem.AssetID.Value;
                    if (l_Asset.LoadFromDB())
                    {
                        // Rejects the change when the current limit-in minus the requested start
                        // is 250 IRQ units or less. This early return also skips the final
                        // BroadcastSourceControlerUpdate.
                        if (l_AssetItem.AssetItemTodLimitIn.Value.ToIRQ() - _ltc.ToIRQ() <= 250)
                        {
                            bLstrStarted = false;
                            CErrorManager.ErrorManager.AddError(null, "INGESTSCHEDULER_ERROR_MINIMUMTIMESALLOWFORUPDATETC");
                            return bLstrStarted;
                        }
                        // Measured from the new start to the unchanged limit-out. A span of a full
                        // day (86400 s) or more is refused with the 24-hour message.
                        TimeSpan l_tsDuration = l_AssetItem.AssetItemTodLimitOut.Value.ToDateTime() - _ltc.ToDateTime();
                        if (l_tsDuration.TotalSeconds >= 86400)
                        {
                            bLstrStarted = false;
                            CErrorManager.ErrorManager.AddError(null, "INGESTSCHEDULER_ERROR_CANTCREATECLIPSLONGER", " " + JallaDex.JallaDex.RsxMgr.GetString("24_HOURS"));
                            return bLstrStarted;
                        }

                        // Update in DB
                        UInt32 nLstrDifferenceBetweenInToAndIn = l_AssetItem.AssetItemTodTCIn.Value.ToIRQ() - l_AssetItem.AssetItemTodLimitIn.Value.ToIRQ();

                        // Clone keeps the stored limit-in apart from the caller's _ltc object.
                        l_AssetItem.AssetItemTodLimitIn.Value = (TimeCode)_ltc.Clone();
                        l_AssetItem.AssetItemTodTCIn.Value = (TimeCode)l_AssetItem.AssetItemTodLimitIn.Value.Clone();
                        l_AssetItem.AssetItemTodTCIn.Value.SetIRQ(l_AssetItem.AssetItemTodLimitIn.Value.ToIRQ() + nLstrDifferenceBetweenInToAndIn);

                        // Clears the group link on the rescheduled item; StopAtTc does the same.
                        l_AssetItem.GroupGuid.SetToNull();

                        TimeSpan l_tsLstrDiff;

                        if (l_Asset.TCOut.Value.ToIRQ() > l_Asset.TCIn.Value.ToIRQ())
                        {
                            l_Asset.TCDuration.Value = (int)(l_Asset.TCOut.Value.ToIRQ() - l_Asset.TCIn.Value.ToIRQ());
                        }
                        else if (l_Asset.TCOut.Value.ToDateTime() != l_Asset.TCIn.Value.ToDateTime())
                        {
                            l_tsLstrDiff = l_Asset.TCOut.Value.ToDateTime() - l_Asset.TCIn.Value.ToDateTime();
                            l_Asset.TCDuration.Value = l_tsLstrDiff.Days - Convert.ToInt32(l_Asset.TCIn.Value.ToIRQ()) + Convert.ToInt32(l_Asset.TCOut.Value.ToIRQ());
                        }

                        bool bCoherence;

                        // Only a successful save sets the result to true and sends the per-item
                        // update, which carries the LSM id, serial number and camera.
                        if (l_AssetItem.UpdateInDB())
                        {
                            bLstrStarted = true;
                            IpdDataObject.IpNumOpDB lIpNumOpDb = new IpNumOpDB();

                            IDLSMEx idLsm = new IDLSMEx();
                            idLsm.LsmID.Value = l_AssetItem.LsmID.Value;
                            idLsm.LsmSerialNum.Value = l_AssetItem.LsmSerialNum.Value;
                            idLsm.Camera.Value = l_AssetItem.Camera.Value;

                            // Update client
                            s_AVSP.IpClientAssetItemNotify.BroadcastAssetItemUpdated(l_AssetItem.ID.Value, lIpNumOpDb, idLsm, l_Asset.ID.Value);
                        }
                        else
                        {
                            // The id is read before BreakAssetCoherence, and the asset update is
                            // broadcast only when that call reports coherence through its out
                            // flag.
                            int AssetIdTmp = l_AssetItem.ID.Value;
                            l_AssetItem.BreakAssetCoherence(out bCoherence);
                            if (bCoherence)
                            {
                                // Update client
                                s_AVSP.IpClientAssetItemNotify.BroadcastAssetUpdated(AssetIdTmp);
                            }
                        }
                    }
                }

                // Sent after every path that gets past the loads, whether or not the save
                // succeeded.
                s_AVSP.IpClientAssetItemNotify.BroadcastSourceControlerUpdate();
            }
            catch (Exception exp)
            {
                // Exceptions are swallowed, so the return value is whatever was reached before the
                // throw. This can already be true if the failure came after the save.
                CLog.Log.AddException(m_LogType, exp);
            }

            return bLstrStarted;
        }

        /// <summary>
        /// Stops the listed items at the current date timecode from
        /// StatusPollingClient.GetSDTIDate(). Any exception, including one from that call, is
        /// logged and returns false.
        /// </summary>
        public bool StopNow(List<int> _assetItemIds)
        {
            try
            {
                return StopAtTc(_assetItemIds, StatusPollingII.StatusPollingClient.GetSDTIDate());
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
                return false;
            }
        }

        /// <summary>
        /// Ends each listed item at _ltc in three passes: validate all items, detach the valid ones
        /// from their asset when only some failed, then update each valid item. Ids that fail to
        /// load are skipped silently.
        /// </summary>
        public bool StopAtTc(List<int> _assetItemIds, TimeCode _ltc)
        {
            bool bLstrStopped = false;

            bool bCoherence;
            IpdDataObject.AssetItem l_AssetItem;
            List<AssetItem> AssetItemList = new List<AssetItem>();
            List<int> lstAssetItemError = new List<int>();

            try
            {
                if (_ltc.ToIRQ() % 2 != 0) { _ltc += 1; }

                foreach (int HistoIdRun in _assetItemIds)
                {
                    l_AssetItem = new AssetItem();
                    l_AssetItem.ID.Value = HistoIdRun;
                    if (l_AssetItem.LoadFromDB())
                    {
                        AssetItemList.Add(l_AssetItem);

                        // A single item with a Pending or Waiting status aborts the whole call
                        // before any item is changed. No broadcast is sent in that case.
                        if (l_AssetItem.Status.Value == SQLStatus.Pending || l_AssetItem.Status.Value == SQLStatus.Waiting)
                        {
                            lstAssetItemError.Add(l_AssetItem.ID.Value);
                            CErrorManager.ErrorManager.AddError(null, "INGESTSCHEDULER_ERROR_OPERATIONPENDINGONTHISCLIP");
                            bLstrStopped = false;
                            return bLstrStopped;
                        }

                        // An item counts as finished if its limit-out is set and already before
                        // _ltc, or if DiffStatus is 2. It is excluded from the later passes, but
                        // the others still proceed.
                        if ((!l_AssetItem.AssetItemTodLimitOut.IsNull && l_AssetItem.AssetItemTodLimitOut.Value < _ltc) || l_AssetItem.DiffStatus.Value == 2)
                        {
                            lstAssetItemError.Add(l_AssetItem.ID.Value);
                            CErrorManager.ErrorManager.AddError(null, "INGESTSCHEDULER_ERROR_CLIPALREADYFINISHED");
                        }
                    }
                }

                // Runs only for a mix of finished and stoppable items. The stoppable ones are
                // split from their asset so the asset is not left holding clips with different
                // ends. When all or none of the items failed, nothing is split.
                if (lstAssetItemError.Count != 0 && lstAssetItemError.Count != AssetItemList.Count)
                {
                    foreach (AssetItem l_item in AssetItemList)
                    {
                        if (!lstAssetItemError.Contains(l_item.ID.Value))
                        {
                            int AssetIdTmp = l_item.ID.Value;
                            l_item.BreakAssetCoherence(out bCoherence);
                            if (bCoherence)
                            {
                                // Update client
                                s_AVSP.IpClientAssetItemNotify.BroadcastAssetUpdated(AssetIdTmp);
                            }
                        }
                    }
                }

                foreach (AssetItem l_item in AssetItemList)
                {
                    if (!lstAssetItemError.Contains(l_item.ID.Value))
                    {
                        IpdDataObject.Asset l_Asset = new Asset();
                        l_Asset.ID.Value = l_item.AssetID.Value;
                        if (l_Asset.LoadFromDB())
                        {
                            // Same 250 IRQ minimum as StartAtTc, here measured from the new stop
                            // to the current limit-out. A rejected item sets the result back to
                            // false even if an earlier item was saved, so the return value follows
                            // the order of the list.
                            if (l_item.AssetItemTodLimitOut.Value.ToIRQ() - _ltc.ToIRQ() <= 250)
                            {
                                bLstrStopped = false;
                                CErrorManager.ErrorManager.AddError(null, "INGESTSCHEDULER_ERROR_MINIMUMTIMESALLOWFORUPDATETC");
                            }
                            else
                            {
                                TimeCode lMarginBetweenLimitOutAndOutClip = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
                                UInt32 nMarginBetweenLimitOutAndOutClip;
                                // The user setting is read but then overwritten with 0, so TC-out
                                // always ends up equal to the new limit-out.
                                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.MarginBetweenLimitOutAndOutClip, ref lMarginBetweenLimitOutAndOutClip);
                                nMarginBetweenLimitOutAndOutClip = lMarginBetweenLimitOutAndOutClip.ToIRQ();
                                // Force a zero value to ensure clip coherence
                                nMarginBetweenLimitOutAndOutClip = 0;
                                // Saves the previous limit-out before limit-out and user limit-out
                                // are both set to _ltc.
                                l_item.AssetItemTodLimitOutOld.Value = l_item.AssetItemTodLimitOut.Value;
                                l_item.AssetItemTodLimitOut.Value = (TimeCode)_ltc.Clone();
                                l_item.AssetItemUserLimitOut.Value = (TimeCode)_ltc.Clone();

                                // calculate TCOut of the clip
                                l_item.AssetItemTodTCOut.Value = (TimeCode)l_item.AssetItemTodLimitOut.Value.Clone();
                                l_item.AssetItemTodTCOut.Value.SetIRQ(l_item.AssetItemTodLimitOut.Value.ToIRQ() + nMarginBetweenLimitOutAndOutClip);
                                l_item.AssetItemUserTCOut.Value = (TimeCode)l_item.AssetItemTodTCOut.Value;

                                // we reset the retry counter when updating the clip duration and / or tc
                                l_item.RetryCounter.Value = 0;

                                l_item.GroupGuid.SetToNull();
                                // Resets the last creation request to the empty timecode's date,
                                // together with the retry counter and group link above.
                                l_item.LastCreationRequest.Value = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty.ToDateTime();

                                // Update archive status
                                if (l_item.Type.Value == AssetItemType.Record && l_item.Status.Value == SQLStatus.Connected && l_item.ProtectIn.Value == 0 && l_item.BorneIn.Value == 0)
                                {
                                    l_item.Status.Value = SQLStatus.Connected;
                                }
                                else if (l_item.Status.Value != SQLStatus.TimedOut)
                                {
                                    l_item.Status.Value = SQLStatus.RetryPend;
                                }

                                // Update in DB
                                if (l_item.UpdateInDB())
                                {
                                    bLstrStopped = true;
                                }
                                else
                                {
                                    int AssetIdTmp = l_item.ID.Value;
                                    l_item.BreakAssetCoherence(out bCoherence);
                                    if (bCoherence)
                                    {
                                        // Update client
                                        s_AVSP.IpClientAssetItemNotify.BroadcastAssetUpdated(AssetIdTmp);
                                    }
                                }

                                // The per-item broadcast runs after both branches, so clients are
                                // notified even when the save failed and the asset link was
                                // broken.
                                IpdDataObject.IpNumOpDB lIpNumOpDb = new IpNumOpDB();

                                IDLSMEx idLsm = new IDLSMEx();
                                idLsm.LsmID.Value = l_item.LsmID.Value;
                                idLsm.LsmSerialNum.Value = l_item.LsmSerialNum.Value;
                                idLsm.Camera.Value = l_item.Camera.Value;

                                // Update client
                                s_AVSP.IpClientAssetItemNotify.BroadcastAssetItemUpdated(l_item.ID.Value, lIpNumOpDb, idLsm, l_Asset.ID.Value);
                            }
                        }
                    }
                }

                // Skipped only by the Pending/Waiting early return or by an exception.
                s_AVSP.IpClientAssetItemNotify.BroadcastSourceControlerUpdate();
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }

            return bLstrStopped;
        }

        /// <summary>
        /// Forwards to the two-argument overload with true as the second argument.
        /// </summary>
        public bool StopGrowingClip(List<IpdDataObject.SourceCtrlSourceItem> _sourceItems)
        {
            return StopGrowingClip(_sourceItems, true);
        }
        #endregion
    }
}
