/*
 * Drains the AVSP change queue on the AVSP worker thread and turns each queued notification into a
 * call to an overridable WAVSP handler. Delete events are applied at once, and so is every event
 * when this instance is a PluginLogs or PluginIngest. Other events wait until m_AVSPDelay seconds
 * have passed since their TimeStamp and are pushed back until then. A handler returns true when it
 * changed cached data. Any true makes Refresh queue a RefreshView on the user queue, after each
 * stretch of more than five seconds and once more at the end of the pass. In the base class only
 * the asset item refresh does work, evicting a row from m_Datas through WElemRefresh.
 */
#region Using directives

using System;
using UserManager;
using CLog = Log.CLog;
using RenlaNix;
using IpdDataObject;
using CAVSP;

#endregion

namespace IpdDataGridControl
{
    public partial class DataManagementBase
    {
        /// <summary>
        /// Runs one pass over m_eventAVSPQueue; WorkingAVSPThread calls it about once a second.
        /// idex counts events deferred in this pass. Every iteration either removes an element or
        /// increments idex, so Length minus idex drops by one each time. A queue of 4 events
        /// therefore takes exactly 4 iterations: 2 processed and 2 deferred leaves Length 2, idex
        /// 2, and the loop ends. Pushes from notification handlers during the pass add iterations.
        /// </summary>
        protected virtual void WorkingAVSPQueue()
        {
            bool haschanged = false;
            bool bImmediateProcess = false;

            PriorityQueueElement<CEventData> data = null;
            // Start of the window of more than five seconds that throttles Refresh calls inside
            // the loop.
            DateTime dtSinceLastObjectProcessed = DateTime.Now;
            
            try
            {
                if (m_eventAVSPQueue != null)
                {
                    int idex = 0;

                    while (m_eventAVSPQueue.Length > idex)
                    {
                        data = m_eventAVSPQueue.Pop();
                        DateTime dtTime = DateTime.Now;

                        // Reset for each element and set only for the delete types listed below.
                        bImmediateProcess = false;
                        switch (data.Type)
                        {
                            // Delete events skip the m_AVSPDelay wait, so they reach their handler
                            // at the first pass that pops them.
                            case (int)PluginEventType.AVSPAssetItemDelete:
                            case (int)PluginEventType.AVSPEventDelete:
                            case (int)PluginEventType.AVSPLogDelete:
                            case (int)PluginEventType.AVSPBinElemRemoved:
                            case (int)PluginEventType.AVSPPlaylistOnlineDeleted:
                            case (int)PluginEventType.AVSPPlaylistOfflineDeleted:
                            case (int)(PluginEventType.AVSPTimelineDeleted):
                            case (int)(PluginEventType.AVSPFileDeleted):
                            {
                                bImmediateProcess = true;
                                break;
                            }
                        }

                        // An element is processed when it is a delete, when it is older than
                        // m_AVSPDelay seconds, or when this instance is a PluginLogs or
                        // PluginIngest, for which the delay never applies. Example with
                        // m_AVSPDelay at 3: an insert stamped at second 0 and examined at second 2
                        // is pushed back. Examined again at second 4, it is processed.
                        if (bImmediateProcess ||
                            (data.TimeStamp.AddSeconds(m_AVSPDelay) < DateTime.Now && !(this is PluginLogs) && !(this is PluginIngest)) ||
                            (this is PluginLogs) || (this is PluginIngest))
                        {
                            // Recording happens before dispatch, so m_eventExecuted also lists
                            // events whose handler then throws.
                            SaveExecutedEvent(data);

                            switch ((PluginEventType)data.Type)
                            {
                                case PluginEventType.AVSPAssetItemInsert:
                                    {
                                        // The handler is called on the left of the ||, so it
                                        // always runs. Written the other way round, the || would
                                        // short-circuit and skip every handler after the first one
                                        // that reported a change.
                                        haschanged = WAVSPAssetItemInsert(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPAssetItemUpdate:
                                    {
                                        haschanged = WAVSPAssetItemUpdate(data.Element) || haschanged;
                                        break;
                                    }
                                // 47728: [Playout] Concept - Add a StartAt and ParentItemID properties
                                case PluginEventType.AVSPXMLUnitJobProgressUpdated:
                                    {
                                        haschanged = WAVSPXMLUnitJobProgressUpdated(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPAssetItemRefresh:
                                    {
                                        haschanged = WAVSPAssetItemRefresh(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPAssetItemThumbnailDone:
                                    {
                                        haschanged = WAVSPAssetItemThumbnailDone(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPAssetItemDelete:
                                    {
                                        haschanged = WAVSPAssetItemDelete(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPEventInsert:
                                    {
                                        haschanged = WAVSPEventInsert(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPEventUpdate:
                                    {
                                        haschanged = WAVSPEventUpdate(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPEventDelete:
                                    {
                                        haschanged = WAVSPEventDelete(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPLogInsert:
                                    {
                                        haschanged = WAVSPLogInsert(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPLogUpdate:
                                    {
                                        haschanged = WAVSPLogUpdate(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPLogThumbnailDone:
                                    {
                                        haschanged = WAVSPLogThumbnailDone(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPLogDelete:
                                    {
                                        haschanged = WAVSPLogDelete(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPBinElemInserted:
                                    {
                                        haschanged = WAVSPBinElemInserted(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPBinElemRemoved:
                                    {
                                        haschanged = WAVSPBinElemRemoved(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPBinUpdated:
                                    {
                                        haschanged = WAVSPBinUpdated(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPPlaylistOnlineCreated:
                                    {
                                        haschanged = WAVSPPlaylistOnlineCreated(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPPlaylistOnlineUpdated:
                                    {
                                        haschanged = WAVSPPlaylistOnlineUpdated(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPPlaylistOnlineDeleted:
                                    {
                                        haschanged = WAVSPPlaylistOnlineDeleted(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPPlaylistOfflineCreated:
                                    {
                                        haschanged = WAVSPPlaylistOfflineCreated(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPPlaylistOfflineUpdated:
                                    {
                                        haschanged = WAVSPPlaylistOfflineUpdated(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPPlaylistOfflineDeleted:
                                    {
                                        haschanged = WAVSPPlaylistOfflineDeleted(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPPlaylistMadeOnline:
                                    {
                                        haschanged = WAVSPPlaylistMadeOnline(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPTargetHistoryJobCreated:
                                    {
                                        haschanged = WAVSPTargetHistoryJobCreated(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPTargetHistoryJobsCreated:
                                    {
                                        // AVSPTargetHistoryJobsCreated and, further down,
                                        // AVSPTargetHistoryJobsUpdated reuse the singular
                                        // handlers. Those handlers therefore receive the
                                        // notifications of both commands.
                                        haschanged = WAVSPTargetHistoryJobCreated(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPTargetHistoryJobRefreshAll:
                                    {
                                        haschanged = WAVSPTargetHistoryJobRefreshAll(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPTargetHistoryJobUpdated:
                                    {
                                        haschanged = WAVSPTargetHistoryJobUpdated(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPTargetHistoryJobsUpdated:
                                    {
                                        haschanged = WAVSPTargetHistoryJobUpdated(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPTimelineCreated:
                                    {
                                        haschanged = WAVSPTimelineCreated(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPTimelineDeleted:
                                    {
                                        haschanged = WAVSPTimelineDeleted(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPTimelineUpdated:
                                    {
                                        haschanged = WAVSPTimelineUpdated(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPFileCreated:
                                    {
                                        haschanged = WAVSPFileCreated(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPFileUpdated:
                                    {
                                        haschanged = WAVSPFileUpdated(data.Element) || haschanged;
                                        break;
                                    }
                                case PluginEventType.AVSPFileDeleted:
                                    {
                                        haschanged = WAVSPFileDeleted(data.Element) || haschanged;
                                        break;
                                    }
                                // Types without a case here, AVSPLogCutDone among them, are
                                // recorded by SaveExecutedEvent and then dropped.
                                default:
                                    {
                                        break;
                                    }
                            } // switch (data.Type)
                        }
                        else
                        {
                            //datas have a delay which has not been reached yet so we push it at the end
                            m_eventAVSPQueue.Push(data);
                            // Counting the deferral keeps Length minus idex shrinking, which is
                            // what bounds the loop.
                            ++idex;
                        }

                        // The check runs after every element, processed or deferred. A long pass
                        // therefore still queues a RefreshView once more than five seconds have
                        // elapsed, instead of only at the end.
                        if ((DateTime.Now - dtSinceLastObjectProcessed).TotalSeconds > 5)
                        {
                            if (haschanged)
                            {
                                Refresh();

                                // Reset so that changes already covered by this Refresh do not
                                // trigger another one at the end of the pass.
                                haschanged = false;
                            }
                            dtSinceLastObjectProcessed = DateTime.Now;
                        }
                    } // while (m_eventAVSPQueue.Length > idex)

                    // Queues one last RefreshView for changes made since the last refresh inside
                    // the loop.
                    if (haschanged)
                    {
                        Refresh();
                    }
                } // if (m_eventAVSPQueue != null)
            }
            catch (Exception e)
            {
                // An exception from any handler or queue call ends the pass here. The element
                // being handled is not pushed back, elements not yet popped wait for the next
                // pass, and changes flagged earlier in this pass get no Refresh from it.
                CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Requests a view reload by pushing RefreshView at priority 5 with no payload.
        /// WorkingUserQueue removes the duplicates still queued and calls WGetDatas(false) once per
        /// popped request.
        /// </summary>
        protected virtual void Refresh()
        {
            m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(5, (int)PluginEventType.RefreshView, null));
        }

        /// <summary>
        /// Answers whether the current user may see the element _Id. It calls the user manager's
        /// CanI with the display permission for the element's type and a one-element id array.
        /// Online and offline playlists share PLAYLIST.CANI_PLAYLIST_CAN_BE_DISPLAYED. Any other
        /// type gives false, and an exception from the check is logged and also gives false,
        /// because result is still at its initial value.
        /// </summary>
        protected virtual bool WCanBeDisplayed(CIPRemoteConstants.GridElementType _Type, int _Id)
        {
            bool result = false;

            try
            {
                switch (_Type)
                {
                    case CIPRemoteConstants.GridElementType.Asset:
                        {
                            result = UserManager.CUserManager.UserManager.CanI(ASSET.CANI_ASSET_CAN_BE_DISPLAYED, new int[] { _Id });
                            break;
                        }
                    case CIPRemoteConstants.GridElementType.AssetItem:
                        {
                            result = UserManager.CUserManager.UserManager.CanI(ASSET_ITEM.CANI_ASSET_ITEM_CAN_BE_DISPLAYED, new int[] { _Id });
                            break;
                        }
                    case CIPRemoteConstants.GridElementType.Log:
                        {
                            result = UserManager.CUserManager.UserManager.CanI(LOG.CANI_LOG_CAN_BE_DISPLAYED, new int[] { _Id });
                            break;
                        }
                    case CIPRemoteConstants.GridElementType.Event:
                        {
                            result = UserManager.CUserManager.UserManager.CanI(EVENT.CANI_EVENT_CAN_BE_DISPLAYED, new int[] { _Id });
                            break;
                        }
                    case CIPRemoteConstants.GridElementType.Bin:
                        {
                            result = UserManager.CUserManager.UserManager.CanI(BIN.CANI_BIN_CAN_BE_DISPLAYED, new int[] { _Id });
                            break;
                        }
                    case CIPRemoteConstants.GridElementType.PlaylistOnline:
                        {
                            result = UserManager.CUserManager.UserManager.CanI(PLAYLIST.CANI_PLAYLIST_CAN_BE_DISPLAYED, new int[] { _Id });
                            break;
                        }
                    case CIPRemoteConstants.GridElementType.PlaylistOffline:
                        {
                            result = UserManager.CUserManager.UserManager.CanI(PLAYLIST.CANI_PLAYLIST_CAN_BE_DISPLAYED, new int[] { _Id });
                            break;
                        }
                    default:
                        {
                            result = false;
                            break;
                        }
                } // switch (_Type)
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }

            return result;
        }

        /// <summary>
        /// Keeps a most-recent-first history of executed events, called from both worker threads.
        /// Once the list holds more than 100 entries, 50 entries starting at index 49 are removed,
        /// keeping the 49 newest and any entries past index 98. With 101 entries that leaves 51,
        /// and the insert at index 0 brings the count to 52.
        /// </summary>
        protected void SaveExecutedEvent(PriorityQueueElement<CEventData> _PData)
        {
            try
            {
                if (m_eventExecuted.Count > 100)
                {
                    m_eventExecuted.RemoveRange(49, 50);
                }

                m_eventExecuted.Insert(0, _PData);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Like the other base WAVSP handlers that only return false, this one reports no change. A
        /// derived class overrides the handlers its grid needs and returns true only when cached
        /// data changed, which is what makes WorkingAVSPQueue schedule a Refresh.
        /// </summary>
        protected virtual bool WAVSPXMLUnitJobProgressUpdated(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPAssetItemInsert(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPAssetItemUpdate(CEventData _PData)
        {
            return false;
        }

        /// <summary>
        /// Reads the asset item id from slot [1][0] of objParameters, where the batch updates built
        /// in Event_IpClientAssetItemNotify also place it, and evicts that row through
        /// WElemRefresh. It returns true only if a cached row was removed. A payload of another
        /// shape throws InvalidCastException or IndexOutOfRangeException, which is logged and
        /// reported as no change.
        /// </summary>
        protected virtual bool WAVSPAssetItemRefresh(CEventData _PData)
        {
            bool result = false;

            try
            {
                int assetitemid = (int)((object[])((object[])_PData.objParameters)[1])[0];
                result = WElemRefresh(CIPRemoteConstants.GridElementType.AssetItem, assetitemid);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
                result = false;
            }

            return result;
        }

        protected virtual bool WAVSPAssetItemDelete(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPAssetItemThumbnailDone(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPEventInsert(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPEventUpdate(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPEventDelete(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPLogInsert(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPLogUpdate(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPLogDelete(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPLogThumbnailDone(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPBinElemInserted(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPBinElemRemoved(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPBinUpdated(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPPlaylistOnlineCreated(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPPlaylistOnlineUpdated(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPPlaylistOnlineDeleted(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPPlaylistOfflineCreated(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPPlaylistOfflineUpdated(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPPlaylistOfflineDeleted(CEventData _PData)
        {
            return false;
        }
        protected virtual bool WAVSPPlaylistMadeOnline(CEventData _PData)
        {
            return false;
        }
        protected virtual bool WAVSPTargetHistoryJobCreated(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPTargetHistoryJobUpdated(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPTargetHistoryJobRefreshAll(CEventData _PData)
        {
            return false;
        }

        protected virtual bool WAVSPTimelineCreated(CEventData _PData)
        {
            return false;
        }
        protected virtual bool WAVSPTimelineUpdated(CEventData _PData)
        {
            return false;
        }
        protected virtual bool WAVSPTimelineDeleted(CEventData _PData)
        {
            return false;
        }
        protected virtual bool WAVSPFileCreated(CEventData _PData)
        {
            return false;
        }
        protected virtual bool WAVSPFileUpdated(CEventData _PData)
        {
            return false;
        }
        protected virtual bool WAVSPFileDeleted(CEventData _PData)
        {
            return false;
        }

        /// <summary>
        /// Removes the cached GridManagedData entry for (_Type, _ID) from m_Datas while holding
        /// m_LockObjectList. It returns whether an entry was actually removed, so a row that was
        /// never cached causes no refresh.
        /// </summary>
        protected virtual bool WElemRefresh(CIPRemoteConstants.GridElementType _Type, int _ID)
        {
            bool result = false;

            try
            {
                lock (m_LockObjectList)
                {
                    result = m_Datas.Remove(typeof(GridManagedData), _Type, _ID);
                }

                // Each successful removal counts toward the threshold of more than 20 at which
                // WorkingAVSPThread forces a garbage collection.
                if (result == true)
                {
                    ++m_CountRDDisposed;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
                result = false;
            }

            return result;
        }
    }
}
