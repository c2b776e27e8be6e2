/*
 * Collects asset and asset-item update notifications from the static IpClientAssetItemNotify
 * event, merges them per asset item ID, and republishes the merged set through
 * eAgrAssetItemUpdated each time the IPTimerResetEvent fires. Incoming events pass optional filter
 * predicates and are dropped unless someone has subscribed and Dispose has not started; an asset
 * update is expanded into one item-level event per asset item. Pending entries sit in
 * m_assetItemIds under m_assetItemIdsLock, and SendEvents swaps the whole dictionary out so that
 * subscribers run without the lock held. Counters feed an hourly log and the monitoring grid,
 * where a command can reset them.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using System.Collections.Generic;
using System.Text;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using System.Drawing;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Pending entry for one asset item ID: EventData is the first event kept for that ID, whose
    /// message info may be rewritten by later merges, and Count is how many events were merged into
    /// it.
    /// </summary>
    class ReceivedInfo
    {
        internal int Count { get; set; }
        internal ILogicEventData EventData { get; set; }
    }

    class EventPacking : ILogicEventPacking, IInfraMonitorable
    {
        #region Private

        /// <summary>
        /// Replaced by a new instance on every send, so code must reach it through this field under
        /// m_assetItemIdsLock rather than keep a reference to an older dictionary.
        /// </summary>
        Dictionary<int, ReceivedInfo> m_assetItemIds;
        /// <summary>
        /// A separate lock object is needed because m_assetItemIds itself is swapped; locking the
        /// dictionary would let two threads hold locks on different instances.
        /// </summary>
        object m_assetItemIdsLock = new object();

        /// <summary>
        /// Calls SendEvents through eHandle; every accepted event calls Set on it with the command
        /// value.
        /// </summary>
        IPTimerResetEvent<LogicIpClientAssetItemNotify> m_AssetItemHandler;
        /// <summary>
        /// Outgoing event; its IsSubscriber flag also gates all incoming processing through
        /// IsRunning.
        /// </summary>
        IPEvent<ILogicEventPacking, ILogicEventData> m_AgrAssetItemUpdated = new IPEvent<ILogicEventPacking, ILogicEventData> (false);

        string m_LogType = "EventPacking";
        bool m_disposeStarted = false;

        /// <summary>
        /// Received counts events that passed a filter, and Enqued counts every AddAssetItemEvent
        /// call, so one asset update listing three items adds 1 and 3. Send counts raised events,
        /// and SendPulse counts timer callbacks.
        /// </summary>
        UInt64 m_TotalReceivedEvents = 0;
        UInt64 m_TotalEnquedEvents = 0;
        UInt64 m_TotalSendEvents = 0;
        UInt64 m_TotalSendEventsPulse = 0;
        Int32 m_writeStatisticsCounter = 0;
        /// <summary>
        /// Pulses between statistics logs, derived from the timer period in the constructor.
        /// </summary>
        Int32 m_writeStatisticsCounterTrigger = 0;
        #endregion

        #region ILogicEventPacking Membres

        public event TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicEventPacking, ILogicEventData>.IPEventEventHandler eAgrAssetItemUpdated
        {
            add
            {
                m_AgrAssetItemUpdated.eEvent += value;
            }
            remove
            {
                m_AgrAssetItemUpdated.eEvent -= value;
            }
        }

        /// <summary>
        /// Optional filters for item and asset commands; null accepts every event of that command.
        /// </summary>
        System.Predicate<ILogicEventData> m_filterAssetItemEvent;
        System.Predicate<ILogicEventData> m_filterAssetEvent;
        #endregion

        #region Ctor

        public EventPacking(Int32 _timer, Predicate<ILogicEventData> _filterAssetItemEvent, Predicate<ILogicEventData> _filterAssetEvent)
        {
            if (InfraStaticPublic.Instance.Monitoring.RegisterMe(this))
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "MonitoringManager failed link to Notification");

            // A zero or negative period is logged as critical and replaced with 500 ms, and that
            // value is used both for the trigger and for the timer.
            Int32 timeToUse = _timer;
            if (_timer <= 0)
            {
                InfraStaticPublic.Instance.Log.AddCritical(m_LogType, string.Format("Bad timer value: {0} expedted stricly positive value, default value used instead: {1}", _timer, 500));
                timeToUse = 500;
            }

            m_assetItemIds = new Dictionary<int, ReceivedInfo>();
            // Number of pulses between statistics logs, so the log comes out about once an hour.
            // With a 500 ms timer this is 3600 / 0.5 = 7200.
            m_writeStatisticsCounterTrigger = (Int32)((60 * 60 * 1) / (timeToUse / 1000.0));
            m_filterAssetItemEvent = _filterAssetItemEvent;
            m_filterAssetEvent = _filterAssetEvent;

            // The timer callback is wired before the static event subscription, so the first
            // accepted event can already call Set on a ready handler.
            m_AssetItemHandler = new IPTimerResetEvent<LogicIpClientAssetItemNotify>(timeToUse);
            m_AssetItemHandler.eHandle += new IPEvent<IPTimerResetEvent<LogicIpClientAssetItemNotify>, LogicIpClientAssetItemNotify>.IPEventEventHandler(SendEvents);
            // This static subscription keeps the instance reachable and receiving events until
            // Dispose removes it.
            LogicStaticInternal.Instance.IpClientAssetItemNotifyStatic.Event_DataReceived += new IPEvent<ILogicIpClientAssetItemNotify, ILogicEventData>.IPEventEventHandler(IpClientAssetItemNotifyStatic_Event_DataReceived);
        }

        /// <summary>
        /// No filters, so every item and asset update is accepted while running.
        /// </summary>
        public EventPacking(Int32 _timer) : this(_timer, null, null)
        {
        }

        #endregion

        #region Private method

        /// <summary>
        /// Runs on each timer callback and publishes everything merged since the previous callback.
        /// </summary>
        void SendEvents(IPTimerResetEvent<LogicIpClientAssetItemNotify> _sender, LogicIpClientAssetItemNotify _data)
        {
            try
            {
                m_TotalSendEventsPulse++;

                Dictionary<int, ReceivedInfo> dataToSend;
                // The swap happens under the lock, so events arriving while subscribers run go
                // into the new dictionary and wait for the next pulse.
                lock (m_assetItemIdsLock)
                {
                    dataToSend = m_assetItemIds;
                    m_assetItemIds = new Dictionary<int, ReceivedInfo>();
                }

                // Raised one entry per asset item ID in dictionary enumeration order, which the
                // code does not tie to arrival order.
                foreach (KeyValuePair<int, ReceivedInfo> item in dataToSend)
                {
                    // An exception from a subscriber jumps to the catch; the rest of dataToSend
                    // has already left m_assetItemIds and is not queued again.
                    m_AgrAssetItemUpdated.RaiseEvent(this, item.Value.EventData);
                    m_TotalSendEvents++;
                }

                WriteStatisticsToLog();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Incoming events count only while this is true; SendEvents does not check it, so entries
        /// already queued can still be raised after Dispose starts.
        /// </summary>
        private bool IsRunning()
        {
            return !m_disposeStarted && m_AgrAssetItemUpdated.IsSubscriber;
        }

        /// <summary>
        /// Use to log how many events arrived and how many were sent
        /// </summary>
        private void WriteStatisticsToLog()
        {
            try
            {
                // With a trigger of 7200, calls 1 to 7200 raise the counter and call 7201 logs and
                // resets it, so a log appears every trigger + 1 pulses. A period above 3,600,000
                // ms gives a trigger of 0 and a log on every pulse.
                if (m_writeStatisticsCounter == m_writeStatisticsCounterTrigger)
                {
                    m_writeStatisticsCounter = 0;
                    StringBuilder sbLog = new StringBuilder();
                    sbLog.AppendLine("Is running: " + IsRunning());
                    sbLog.AppendLine("TotalReceivedEvents: " + m_TotalReceivedEvents);
                    sbLog.AppendLine("TotalEnquedEvents: " + m_TotalEnquedEvents);
                    sbLog.AppendLine("TotalSendEvents: " + m_TotalSendEvents);
                    sbLog.AppendLine("TotalSendEventsPulse: " + m_TotalSendEventsPulse);      //number of event fire
                    // This is a double division, so with nothing enqueued it gives NaN or infinity
                    // rather than throwing.
                    sbLog.AppendLine("TotalSendEventsPulse/TotalEnquedEvents: " + (double)m_TotalSendEventsPulse / m_TotalEnquedEvents);
                    sbLog.AppendLine("TimerValue: " + m_AssetItemHandler.TimerValue);
                    sbLog.AppendLine("--------------------------------------------------------------------------------------------------------------------");
                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, sbLog.ToString());
                }
                else
                    m_writeStatisticsCounter++;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Dispatches on the command: item updates are queued as they are and asset updates are
        /// expanded per item. Any other command, or any event while not running, is ignored and not
        /// counted.
        /// </summary>
        void IpClientAssetItemNotifyStatic_Event_DataReceived(ILogicIpClientAssetItemNotify _sender, ILogicEventData _data)
        {
            try
            {
                if (IsRunning())
                {
                    LogicIpClientAssetItemNotify value = (LogicIpClientAssetItemNotify)_data.Commande;

                    switch (value)
                    {
                        case LogicIpClientAssetItemNotify.CMD_ASSETITEM_UPDATED_V1:
                            if (m_filterAssetItemEvent == null || m_filterAssetItemEvent.Invoke(_data))
                            {
                                m_TotalReceivedEvents++;
                                TreatementAssetItemUpdated(_data, value);
                            }
                            break;
                        case LogicIpClientAssetItemNotify.CMD_ASSET_UPDATED_V1:
                            if (m_filterAssetEvent == null || m_filterAssetEvent.Invoke(_data))
                            {
                                m_TotalReceivedEvents++;
                                TreatementAssetUpdated(_data, value);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Expects Parameters[1] to be an object[] holding the Int32 value read here at [0] and the
        /// updated-asset list at [1]; any other shape throws, and the caller's catch logs it.
        /// </summary>
        private void TreatementAssetUpdated(ILogicEventData _data, LogicIpClientAssetItemNotify value)
        {
            Int32 NumIntellicart = (Int32)((object[])((object[])_data.Parameters)[1])[0];
            IDAAssetUpdatedInfoList assetUpdatedList = (IDAAssetUpdatedInfoList)((object[])((object[])_data.Parameters)[1])[1];

            foreach (IDAAssetUpdatedInfo item in assetUpdatedList.AssetUpdatedInfos)
            {
                // The built event matches the item-update layout, with the original message info
                // at [0] and the asset item ID first in the inner array, so merging and
                // subscribers treat it like a received item update.
                object[] desc = new object[2] { ((object[])_data.Parameters)[0], new object[6] { item.AssetItemID.Value,
                                                                                                  DataAccess.DAFactory.Instance.CreateIDAIpNumOpDB("LogicFilter.DataManagementBase"),
                                                                                                  DataAccess.DAFactory.Instance.CreateIDAIDLSMEx("LogicFilter.DataManagementBase"),
                                                                                                  (Int32)NumIntellicart,
                                                                                                  (Byte)item.OperationAskedFrom.Value,
                                                                                                  item.ClipSourceItemID.Value } };

                ILogicEventData eventDataUpdatedAssetItemInfo = Logic.LogicFactoryInternal.Instance.CreateILogicEventData("LogicFilter.DataManagementBase", (Int32)(LogicIpClientAssetItemNotify.CMD_ASSETITEM_UPDATED_V1), desc);
                AddAssetItemEvent(eventDataUpdatedAssetItemInfo, item.AssetItemID.Value);
            }
            // Set is called once after the loop, even when the list is empty and nothing was
            // queued.
            m_AssetItemHandler.Set(value);
        }

        private void TreatementAssetItemUpdated(ILogicEventData _data, LogicIpClientAssetItemNotify value)
        {
            // Unboxing needs a boxed Int32 exactly; any other type throws InvalidCastException,
            // which the caller logs, and nothing is queued.
            Int32 assetItemId = (Int32)((object[])((object[])_data.Parameters)[1])[0];
            AddAssetItemEvent(_data, assetItemId);
            m_AssetItemHandler.Set(value);
        }

        /// <summary>
        /// Merges an event into the pending entry for its asset item ID. The first event's data is
        /// kept, and only the machine and application IDs of its message info may change. Both
        /// Parameters[0] values must be ILogicMsgInfo.
        /// </summary>
        private void AddAssetItemEvent(ILogicEventData _data, Int32 assetItemId)
        {
            lock (m_assetItemIdsLock)
            {
                ReceivedInfo tmp;
                if (m_assetItemIds.TryGetValue(assetItemId, out tmp))
                {
                    tmp.Count += 1;

                    ILogicMsgInfo dataToUpdate = _data.Parameters[0] as ILogicMsgInfo;

                    ILogicMsgInfo currentDataInDico = tmp.EventData.Parameters[0] as ILogicMsgInfo;
                    UInt32 machineIdToUse;
                    // Local origin wins: if the stored entry came from this machine (ID M) and a
                    // new one from N, M stays. If the stored one came from N and a new one from P,
                    // P replaces it, so the latest remote sender is kept.
                    if (currentDataInDico.MachineID == LogicStaticInternal.Instance.IpdpStatic.MyMachineID)
                        machineIdToUse = currentDataInDico.MachineID;
                    else
                        machineIdToUse = dataToUpdate.MachineID;

                    LogicSocketStaticType socketTypeToUse;
                    if (currentDataInDico.ApplicationID == LogicStaticInternal.Instance.IpdpStatic.MyCurrentSocketStatic)
                        socketTypeToUse = currentDataInDico.ApplicationID;
                    else
                        socketTypeToUse = dataToUpdate.ApplicationID;

                    ILogicMsgInfo dataToPutInDico = tmp.EventData.Parameters[0] as ILogicMsgInfo;
                    // Message info has no setters, so a changed pair means building a new one.
                    // Timestamp, its flag and the ticket still come from the first event, and the
                    // replacement is written into the stored Parameters array in place.
                    if (dataToPutInDico.ApplicationID != socketTypeToUse || dataToPutInDico.MachineID != machineIdToUse)
                        tmp.EventData.Parameters[0] = LogicFactoryInternal.Instance.CreateILogicMsgInfo("AddAssetItemEvent", machineIdToUse, socketTypeToUse, dataToPutInDico.HasTimeStamp, dataToPutInDico.TimeStamp, dataToPutInDico.Ticket);
                }
                else
                    m_assetItemIds[assetItemId] = new ReceivedInfo()
                    {
                        Count = 1,
                        EventData = _data
                    };
                // Counted for new and merged entries alike, so this exceeds the number of events
                // later raised whenever IDs repeat.
                m_TotalEnquedEvents++;
            }
        }

        #endregion

        #region IInfraMonitorable Membres

        /// <summary>
        /// Only ResetAllCounters is handled; other command numbers are ignored and cast failures
        /// are logged.
        /// </summary>
        public void ExecuteCommand(Int32 _IDSession, IInfraCommand _Command)
        {
            try
            {
                EventPackingMonitoringCommand command = (EventPackingMonitoringCommand)_Command.NumCommand;
                switch (command)
                {
                    case EventPackingMonitoringCommand.ResetAllCounters:
                        ResetAllCounters();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// m_writeStatisticsCounter is left alone, so the log schedule keeps its place after a
        /// reset.
        /// </summary>
        private void ResetAllCounters()
        {
            m_TotalReceivedEvents = 0;
            m_TotalEnquedEvents = 0;
            m_TotalSendEvents = 0;
            m_TotalSendEventsPulse = 0;
        }

        /// <summary>
        /// Reports the running state in green or orange-red, the four counters, their ratio and the
        /// timer value, and offers the reset command.
        /// </summary>
        public void GetData(InfraMonitoringType _Type, ref IInfraGrid _Grid, ref IInfraLists _List)
        {
            try
            {
                if (IsRunning())
                    _Grid.AddValue("Someone is registered", "OK", Color.GreenYellow);
                else
                    _Grid.AddValue("Someone is registered", "KO", Color.OrangeRed);

                _Grid.AddValue("TotalReceivedEvents", m_TotalReceivedEvents.ToString());
                _Grid.AddValue("TotalEnquedEvents", m_TotalEnquedEvents.ToString());
                _Grid.AddValue("TotalSendEvents", m_TotalSendEvents.ToString());
                _Grid.AddValue("TotalSendEventsPulse", m_TotalSendEventsPulse.ToString());
                _Grid.AddValue("TotalSendEvents/TotalReceivedEvents", ((double)m_TotalSendEventsPulse / m_TotalEnquedEvents).ToString());
                _Grid.AddValue("TimerValue", m_AssetItemHandler.TimerValue.ToString());
                _Grid.AddCommand((Int32)EventPackingMonitoringCommand.ResetAllCounters, EventPackingMonitoringCommand.ResetAllCounters.ToString());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The hash code suffix tells apart several instances registered with monitoring.
        /// </summary>
        public string GetName()
        {
            return GetType().Name + "_" + GetHashCode();
        }

        #endregion

        #region IDispose members

        /// <summary>
        /// The flag is set before unsubscribing, so an event already being delivered is ignored.
        /// Unregistering from monitoring may fail without harm during shutdown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                m_disposeStarted = true;
                LogicStaticInternal.Instance.IpClientAssetItemNotifyStatic.Event_DataReceived -= IpClientAssetItemNotifyStatic_Event_DataReceived;

                try
                {
                    InfraStaticPublic.Instance.Monitoring.UnRegisterMe(this);
                }
                catch { /*Monitoring can be already detructed*/ }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
    }
}
