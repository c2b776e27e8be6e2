/*
 * Turns notifications from the remote client into queued work for the two background workers. Each
 * handler does nothing unless m_AutoRefresh is set. It then takes a command code from the
 * CEventData and maps it through a switch. Changes to single rows go to m_eventAVSPQueue with the
 * original notification as payload, mostly at priority 11 and in two cases at 5. Changes that
 * touch the whole grid push a RefreshIndex with no payload onto m_eventUserQueue at priority 1.
 * Commands without a case are dropped, and exceptions raised inside a handler's try block are
 * logged under s_LogType and swallowed.
 */
#region Using directives

using System;
using CLog = Log.CLog;
using RenlaNix;
using IpdDataObject;
using CIpRemoteDb;
using CIpDbParamManager;

using Metadata;

#endregion

namespace IpdDataGridControl
{
    public partial class DataManagementBase
    {
        /// <summary>
        /// Reads the database refresh tempo from the shared parameter manager into m_AVSPDelay.
        /// WorkingAVSPQueue holds events that are not deletes for this many seconds before applying
        /// them. The constructor calls this once, after both worker threads have started, so an
        /// early pass may still use DefaultAVSPDelay. If the read throws, the exception is logged
        /// and m_AVSPDelay keeps its previous value.
        /// </summary>
        internal void ReloadRefreshDBDelay()
        {
            try
            {
                m_AVSPDelay = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.Tempo_RefreshDB;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Handles a connection status change by queuing a full RefreshIndex when the status byte
        /// is 1; any other status is ignored. The cast of e happens before the try block. An
        /// argument that is not a CEventData therefore throws InvalidCastException back to whoever
        /// raised the event, instead of being logged.
        /// </summary>
        internal virtual void Event_ConnectionStatusChanged(object sender, EventArgs e)
        {
            CEventData notifydata = (CEventData)e;

            try
            {
                if (m_AutoRefresh)
                {
                    // objParameters must be an object array with at least two slots. Both slots
                    // are converted before the status is tested, so a value in slot 0 that cannot
                    // become a uint also ends in the catch block and nothing is queued.
                    uint classID = Convert.ToUInt32(((object[])notifydata.objParameters)[0]);
                    byte status = Convert.ToByte(((object[])notifydata.objParameters)[1]);
                    
                    if (status == 1)
                    {
                        CLog.Log.AddLog(s_LogType, "Event_ConnectionStatusChanged");

                        // RefreshIndex needs no payload. WorkingUserQueue handles it by emptying
                        // the pending AVSP changes and calling WRefreshIndex(false).
                        m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(1, (int)PluginEventType.RefreshIndex, null));
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Keyword notifications. Only command 7 has an effect, a full RefreshIndex request; every
        /// other command falls into the default case and is ignored.
        /// </summary>
        internal virtual void Event_IpClientKeywordNotify(object sender, EventArgs e)
        {
            CEventData notifydata = null;

            try
            {
                if (m_AutoRefresh)
                {
                    notifydata = (CEventData)e;
                    // Convert.ToByte throws OverflowException for a command outside 0 to 255. The
                    // catch logs it and the notification is dropped without queuing anything.
                    byte cmd = Convert.ToByte(notifydata.intCommande);

                    switch (cmd)
                    {
                        case 7:
                            {
                                CLog.Log.AddLog(s_LogType, "CAVSP.IpClientKeywordNotify.CMD_KEYWORD_UPDATED_V1");

                                m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(1, (int)PluginEventType.RefreshIndex, null));

                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Asset item notifications, the widest mapping in this class. Commands 3, 5, 7, 9, 15, 20
        /// and 24 become single-row AVSP events that keep the whole notification, so the matching
        /// WAVSP handler parses objParameters itself. Commands 1, 2, 11, 13 and 21 request a full
        /// RefreshIndex instead. Command 30 carries a batch and is split into one update event per
        /// asset item.
        /// </summary>
        internal virtual void Event_IpClientAssetItemNotify(object sender, EventArgs e)
        {
            CEventData notifydata = null;

            try
            {
                if (m_AutoRefresh)
                {
                    notifydata = (CEventData)e;
                    byte cmd = Convert.ToByte(notifydata.intCommande);

                    switch (cmd)
                    {
                        case 20:
                        {
                            // Command 20 is routed to the XML unit job progress handler, at the
                            // same priority 11 as the other row events.
                            m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPXMLUnitJobProgressUpdated, notifydata));
                            break;
                        }
                        case 15:
                        {
                            m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPAssetItemThumbnailDone, notifydata));
                            break;
                        }
                        case 3:
                        {
                            m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPAssetItemInsert, notifydata));
                            break;
                        }
                        // Commands 5 and 7 share one event type, so WAVSPAssetItemUpdate receives
                        // notifications of both commands and cannot tell them apart by type.
                        case 5:
                        case 7:
                        {
                            m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPAssetItemUpdate, notifydata));
                            break;
                        }
                        case 9:
                        {
                            // AVSPAssetItemDelete is one of the types WorkingAVSPQueue applies at
                            // its next pass, without waiting for m_AVSPDelay.
                            m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPAssetItemDelete, notifydata));
                            break;
                        }
                        case 24:
                        {
                            // Command 24 reaches WAVSPAssetItemRefresh. That handler reads the
                            // asset item id from slot [1][0] of objParameters and evicts the
                            // cached row.
                            m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPAssetItemRefresh, notifydata));
                            break;
                        }
                        case 1:
                        {
                            CLog.Log.AddLog(s_LogType, "CAVSP.IpClientAssetItemNotify.CMD_START_MANAGING_LSM_V1");

                            // The start and stop cases and the bulk delete, bulk update and grid
                            // refresh cases below all push the same request. They differ only in
                            // the line they log.
                            m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(1, (int)PluginEventType.RefreshIndex, null));

                            break;
                        }
                        case 2:
                        {
                            CLog.Log.AddLog(s_LogType, "CAVSP.IpClientAssetItemNotify.CMD_STOP_MANAGING_LSM_V1");

                            m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(1, (int)PluginEventType.RefreshIndex, null));

                            break;
                        }
                        case 11:
                        {
                            CLog.Log.AddLog(s_LogType, "CAVSP.IpClientAssetItemNotify.CMD_ASSETITEM_DELETED_ALL_V1");

                            m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(1, (int)PluginEventType.RefreshIndex, null));

                            break;
                        }
                        case 13:
                        {
                            CLog.Log.AddLog(s_LogType, "CAVSP.IpClientAssetItemNotify.CMD_ASSETITEM_UPDATED_ALL_V1");

                            m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(1, (int)PluginEventType.RefreshIndex, null));

                            break;
                        }
                        case 21:
                        {
                            CLog.Log.AddLog(s_LogType, "CAVSP.IpClientAssetItemNotify.CMD_REFRESHGRID_V1");

                            m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(1, (int)PluginEventType.RefreshIndex, null));

                            break;
                        }
                        case 30:
                        {
                            CLog.Log.AddLog(s_LogType, "CAVSP.IpClientAssetItemNotify.CMD_ASSET_UPDATED_V1");

                            // Expected layout: slot 0 is copied unchanged into every generated
                            // event. Slot 1 is an object array holding the user id and the
                            // AssetUpdatedInfoList.
                            object[] notifyParameters = (object[])notifydata.objParameters;
                            // The (int) cast unboxes, so a user id boxed as any other numeric type
                            // throws InvalidCastException and the whole batch is abandoned.
                            int userId = (int)((object[])notifyParameters[1])[0];
                            AssetUpdatedInfoList updatedInfos = (AssetUpdatedInfoList)((object[])notifyParameters[1])[1];

                            // each updated asset item is queued as a single asset item update
                            foreach (AssetUpdatedInfo info in updatedInfos.AssetUpdatedInfos)
                            {
                                // Each generated event gets a fresh two-slot array: slot [0] comes
                                // from the batch and slot [1] is a six-slot array. The asset item
                                // id sits in [1][0], the same position WAVSPAssetItemRefresh reads
                                // its id from.
                                object[] eventParameters = new object[2];
                                eventParameters[0] = notifyParameters[0];

                                object[] itemParameters = new object[6];
                                itemParameters[0] = info.AssetItemID.Value;
                                // Slots 1 and 2 hold newly constructed IpNumOpDB and IDLSMEx
                                // objects, not values taken from info.
                                itemParameters[1] = new IpNumOpDB();
                                itemParameters[2] = new IDLSMEx();
                                itemParameters[3] = userId;
                                // The two casts store the operation origin in slot 4 boxed as a
                                // byte, not as the type of OperationAskedFrom.Value.
                                itemParameters[4] = (byte)(int)info.OperationAskedFrom.Value;
                                itemParameters[5] = info.ClipSourceItemID.Value;
                                eventParameters[1] = itemParameters;

                                // Command 5 is the same code the switch above maps to
                                // AVSPAssetItemUpdate, and the event is queued under that type. A
                                // batch of three infos therefore yields three separate update
                                // events at priority 11, each processed on its own.
                                CEventData itemUpdate = new CEventData(5, eventParameters);
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPAssetItemUpdate, itemUpdate));
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Log notifications. Commands 4, 6 and 5 become event insert, delete and update; 1, 2 and
        /// 3 become log insert, update and delete; 25 becomes log cut done. All go to the AVSP
        /// queue at priority 11 with the notification as payload. The base WorkingAVSPQueue has no
        /// case for AVSPLogCutDone, so only an override of it acts on that type.
        /// </summary>
        internal virtual void Event_IpClientLogNotify(object sender, EventArgs e)
        {
            CEventData notifydata = null;

            try
            {
                if (m_AutoRefresh)
                {
                    notifydata = (CEventData)e;
                    byte cmd = Convert.ToByte(notifydata.intCommande);

                    switch (cmd)
                    {
                        case 4:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPEventInsert, notifydata));

                                break;
                            }
                        case 6:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPEventDelete, notifydata));

                                break;
                            }
                        case 5:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPEventUpdate, notifydata));

                                break;
                            }
                        case 1:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPLogInsert, notifydata));

                                break;
                            }
                        case 2:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPLogUpdate, notifydata));

                                break;
                            }
                        case 3:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPLogDelete, notifydata));

                                break;
                            }
                        case 25:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPLogCutDone, notifydata));
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Bin notifications. Element inserted (7) and removed (8) are queued at priority 11 and
        /// bin updated (2) at priority 5; other commands are ignored. The removal is among the
        /// types WorkingAVSPQueue applies without delay.
        /// </summary>
        internal virtual void Event_IpClientBinNotify(object sender, EventArgs e)
        {
            CEventData notifydata = null;

            try
            {
                if (m_AutoRefresh)
                {
                    notifydata = (CEventData)e;
                    byte cmd = Convert.ToByte(notifydata.intCommande);

                    switch (cmd)
                    {
                        case 7:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPBinElemInserted, notifydata));

                                break;
                            }
                        case 8:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPBinElemRemoved, notifydata));

                                break;
                            }
                        case 2:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(5, (int)PluginEventType.AVSPBinUpdated, notifydata));

                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }
        
        /// <summary>
        /// Playlist notifications. Online create, update and delete, offline create, update and
        /// delete, and made online are forwarded as row events at priority 11. The online and
        /// offline deletes skip the m_AVSPDelay wait when processed.
        /// </summary>
        internal virtual void Event_IpClientPlayListNotify(object sender, EventArgs e)
        {
            CEventData notifydata = null;

            try
            {
                if (m_AutoRefresh)
                {
                    notifydata = (CEventData)e;
                    byte cmd = Convert.ToByte(notifydata.intCommande);

                    switch (cmd)
                    {
                        case 5:
                        {
                            m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPPlaylistOnlineCreated, notifydata));

                            break;
                        }
                        case 6:
                        {
                            m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPPlaylistOnlineDeleted, notifydata));

                            break;
                        }
                        case 3:
                        {
                            m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPPlaylistOnlineUpdated, notifydata));

                            break;
                        }
                        case 19:
                        {
                            m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPPlaylistOfflineCreated, notifydata));

                            break;
                        }
                        case 21:
                        {
                            m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPPlaylistOfflineDeleted, notifydata));

                            break;
                        }
                        case 20:
                        {
                            m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPPlaylistOfflineUpdated, notifydata));

                            break;
                        }
                        case 16:
                        {
                            m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPPlaylistMadeOnline, notifydata));

                            break;
                        }
                        // Commands 1 and 2 share one branch. Both log the same line and request a
                        // full RefreshIndex.
                        case 1:
                        case 2:
                        {
                            CLog.Log.AddLog(s_LogType, "CAVSP.IpClientPlaylistNotify.CMD_STOP_MANAGING_LSM_V1");

                            m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(1, (int)PluginEventType.RefreshIndex, null));

                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }


        /// <summary>
        /// Timeline notifications. Commands 5, 6 and 7 become created, deleted and updated events.
        /// WorkingAVSPQueue applies the deletion at once and the other two only after m_AVSPDelay
        /// has passed.
        /// </summary>
        internal virtual void Event_IpClientTimelineNotify(object sender, EventArgs e)
        {
            CEventData notifydata = null;

            try
            {
                if (m_AutoRefresh)
                {
                    notifydata = (CEventData)e;
                    byte cmd = Convert.ToByte(notifydata.intCommande);

                    switch (cmd)
                    {
                        case 5:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)(PluginEventType.AVSPTimelineCreated), notifydata));

                                break;
                            }
                        case 6:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)(PluginEventType.AVSPTimelineDeleted), notifydata));

                                break;
                            }
                        case 7:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)(PluginEventType.AVSPTimelineUpdated), notifydata));

                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }
        
        /// <summary>
        /// Target history job notifications. Commands 1 and 2 are the single created and updated
        /// forms, and 3 and 4 are the plural forms. WorkingAVSPQueue routes each plural type to the
        /// same handler as its singular one. Command 5 requests a refresh of all jobs.
        /// </summary>
        internal virtual void Event_IpClientTargetHistoryJobNotify(object sender, EventArgs e)
        {
            CEventData notifydata = null;

            try
            {
                if (m_AutoRefresh)
                {
                    notifydata = (CEventData)e;
                    Byte notifyIndex = Convert.ToByte(notifydata.intCommande);

                    switch (notifyIndex)
                    {
                        case 1:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)(PluginEventType.AVSPTargetHistoryJobCreated), notifydata));

                                break;
                            }
                        case 4:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)(PluginEventType.AVSPTargetHistoryJobsUpdated), notifydata));

                                break;
                            }
                        case 3:
                            {
                                // The plural create is the only target history event queued at
                                // priority 5 rather than 11.
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(5, (int)(PluginEventType.AVSPTargetHistoryJobsCreated), notifydata));

                                break;
                            }
                        case 2:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)(PluginEventType.AVSPTargetHistoryJobUpdated), notifydata));

                                break;
                            }
                        case 5:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)(PluginEventType.AVSPTargetHistoryJobRefreshAll), notifydata));

                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Directory notifications. Unlike the other handlers, the switch reads intCommande
        /// directly, with no conversion to byte. Commands 2, 3 and 4 request a full RefreshIndex;
        /// 5, 6 and 7 become file created, updated and deleted row events.
        /// </summary>
        internal virtual void Event_IpClientDirectoryNotify(object sender, EventArgs e)
        {
            try
            {
                if (m_AutoRefresh)
                {
                    CEventData notifydata = (CEventData)e;

                    switch (notifydata.intCommande)
                    {
                        case 2:
                            {
                                CLog.Log.AddLog(s_LogType, "CAVSP.IpClientDirectoryCommand.CMD_DIRECTORY_DELETED_V1");

                                m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(1, (int)PluginEventType.RefreshIndex, null));

                                break;
                            }
                        case 3:
                            {
                                CLog.Log.AddLog(s_LogType, "CAVSP.IpClientDirectoryCommand.CMD_DIRECTORY_DELETED_V1");

                                m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(1, (int)PluginEventType.RefreshIndex, null));

                                break;
                            }
                        case 4:
                            {
                                CLog.Log.AddLog(s_LogType, "CAVSP.IpClientDirectoryNotify.CMD_CHANGED_MADE_BY_REMOTE_INSTALLER_V1");

                                m_eventUserQueue.Push(new PriorityQueueElement<CEventData>(1, (int)PluginEventType.RefreshIndex, null));

                                break;
                            }
                        case 5:
                            {
                                // The file events carry the notification as payload. Of the three,
                                // only AVSPFileDeleted bypasses the m_AVSPDelay wait in
                                // WorkingAVSPQueue.
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPFileCreated, notifydata));

                                break;
                            }
                        case 6:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPFileUpdated, notifydata));

                                break;
                            }
                        case 7:
                            {
                                m_eventAVSPQueue.Push(new PriorityQueueElement<CEventData>(11, (int)PluginEventType.AVSPFileDeleted, notifydata));

                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }
    }
}
