/*
 * Keeps per-machine status caches current from IP client notifications and serves them to callers.
 * Each handler unpacks the event parameters, replaces the cached value for one machine or CDM2
 * entry, compares it with the old value and raises a change event on a difference, then advances a
 * receive counter. The Xt caches are keyed by a uint machine ID in s_XtInfoPolling, while CDM2
 * statuses are indexed by an int in s_CdmInfoPolling. A chain of time-code getters tries live
 * master time code first and then stored dates. Other getters read the cache or, under a lock, the
 * registration masks in s_XtConfiguration. Failures are logged under s_LogType and turned into
 * null or false rather than thrown.
 */
namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
    using TORBETOR.IPDirector.Logic.LogicData;
    using TORBETOR.IPDirector.Logic.LogicIpdp;
    using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;
    using System;
    using System.Threading;

    internal partial class StatusPollingClient : IInfraMonitorable, ILogicStatusPollingClientInternal, ILogicStatusPollingClient
    {
        /// <summary>
        /// Handles a config notification. data.Parameters must be an object[] whose item 0 is the
        /// ILogicMsgInfo header and whose item 1 is an object[] holding the uint key and then the
        /// IDAConfig. Any other shape throws an invalid cast, which the catch below logs.
        /// </summary>
        private void IpClientConfigRespond(ILogicEventData e)
        {
            ILogicEventData data = e;
            try
            {
                // The header is cast before the command is checked, so a malformed header fails
                // even for commands this method would ignore.
                uint machineID = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).MachineID;
                LogicSocketStaticType applicationID = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).ApplicationID;
                bool hasTimeStamp = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).HasTimeStamp;
                ILogicTimeStamp timeStamp = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).TimeStamp;
                uint ticket = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).Ticket;

                // Any other command leaves the cache and the counter unchanged.
                if (data.Commande == Convert.ToInt32(LogicIpClientGetDataNotify.IPC_CONFIG_NOTIFY))
                {
                    // The boxed key is unboxed as uint; a key boxed as another integer type throws
                    // InvalidCastException instead of converting.
                    uint key = (uint) ((object[]) ((object[]) data.Parameters)[1])[0];
                    IDAConfig config = (IDAConfig) ((object[]) ((object[]) data.Parameters)[1])[1];
                    ILogicXtInfoPollingClient client;
                    // A machine that is not in the cache is skipped, so its config is never stored
                    // here.
                    if (this.s_XtInfoPolling.TryGetValue(key, out client))
                    {
                        // The old config is kept before replacement so the user lists can be
                        // compared; if no config was stored yet, reading oldConfig throws and the
                        // catch only logs it.
                        IDAConfig oldConfig = client.ConfigMulticam;
                        client.ConfigMulticam = config;

                        // All seven play and control-play user slots are compared, indexes 0 to 6;
                        // a config with fewer than seven entries throws and is caught below, after
                        // the new config is already stored.
                        if ((((oldConfig.UserCtrlPlay[0].Value != config.UserCtrlPlay[0].Value) || (oldConfig.UserCtrlPlay[1].Value != config.UserCtrlPlay[1].Value)) || ((oldConfig.UserCtrlPlay[2].Value != config.UserCtrlPlay[2].Value) || (oldConfig.UserCtrlPlay[3].Value != config.UserCtrlPlay[3].Value))) || (((oldConfig.UserCtrlPlay[4].Value != config.UserCtrlPlay[4].Value) || (oldConfig.UserCtrlPlay[5].Value != config.UserCtrlPlay[5].Value)) || ((((oldConfig.UserCtrlPlay[6].Value != config.UserCtrlPlay[6].Value) || (oldConfig.UserPlay[0].Value != config.UserPlay[0].Value)) || (oldConfig.UserPlay[1].Value != config.UserPlay[1].Value)) || (((oldConfig.UserPlay[2].Value != config.UserPlay[2].Value) || (oldConfig.UserPlay[3].Value != config.UserPlay[3].Value)) || ((oldConfig.UserPlay[4].Value != config.UserPlay[4].Value) || (oldConfig.UserPlay[5].Value != config.UserPlay[5].Value)))) || (oldConfig.UserPlay[6].Value != config.UserPlay[6].Value)))
                        {
                            // The new config is stored before this event is raised, so a listener
                            // that calls GetConfig from the handler already sees the new lists.
                            this.RaiseEvent_configPropertyChanged_CtrlPlay(Empty.Instance);
                        }
                        // Same rule for record users: any change in the seven record or
                        // control-record slots raises a single event without detail.
                        if ((oldConfig.UserCtrlRec[0].Value != config.UserCtrlRec[0].Value) || (oldConfig.UserCtrlRec[1].Value != config.UserCtrlRec[1].Value) || (oldConfig.UserCtrlRec[2].Value != config.UserCtrlRec[2].Value) || (oldConfig.UserCtrlRec[3].Value != config.UserCtrlRec[3].Value) || (oldConfig.UserCtrlRec[4].Value != config.UserCtrlRec[4].Value) || (oldConfig.UserCtrlRec[5].Value != config.UserCtrlRec[5].Value) || (oldConfig.UserCtrlRec[6].Value != config.UserCtrlRec[6].Value) || (oldConfig.UserRec[0].Value != config.UserRec[0].Value) || (oldConfig.UserRec[1].Value != config.UserRec[1].Value) || (oldConfig.UserRec[2].Value != config.UserRec[2].Value) || (oldConfig.UserRec[3].Value != config.UserRec[3].Value) || (oldConfig.UserRec[4].Value != config.UserRec[4].Value) || (oldConfig.UserRec[5].Value != config.UserRec[5].Value) || (oldConfig.UserRec[6].Value != config.UserRec[6].Value))
                        {
                            this.RaiseEvent_configPropertyChanged_CtrlRec(Empty.Instance);
                        }
                    }
                    // The counter counts every config notification, including those for machines
                    // not in the cache.
                    this.s_CounterReceiveConfig++;
                }
            }
            catch (Exception exception)
            {
                // Exceptions stop here, and the sender gets no signal that the update failed.
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
            }
        }

        /// <summary>
        /// Handles a time line notification with the same parameter layout as the config handler,
        /// carrying an IDAInfoTimeLine as the payload.
        /// </summary>
        private void IpClientTimeLineRespond(ILogicEventData e)
        {
            ILogicEventData data = e;
            try
            {
                uint machineID = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).MachineID;
                LogicSocketStaticType applicationID = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).ApplicationID;
                bool hasTimeStamp = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).HasTimeStamp;
                ILogicTimeStamp timeStamp = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).TimeStamp;
                uint ticket = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).Ticket;
                // Only IPC_INFOTIMELINE_NOTIFY is handled; other commands fall through unchanged.
                if (data.Commande == Convert.ToInt32(LogicIpClientGetDataNotify.IPC_INFOTIMELINE_NOTIFY))
                {
                    uint key = (uint) ((object[]) ((object[]) data.Parameters)[1])[0];
                    IDAInfoTimeLine line = (IDAInfoTimeLine) ((object[]) ((object[]) data.Parameters)[1])[1];
                    ILogicXtInfoPollingClient client;
                    if (this.s_XtInfoPolling.TryGetValue(key, out client))
                    {
                        // This stores the same element already cast into line, and it happens
                        // before the now-line getter below runs.
                        client.InfoTimeLine = (IDAInfoTimeLine) ((object[]) ((object[]) data.Parameters)[1])[1];
                        // The calculated now-line is read only for the getter's side effects; the
                        // value itself is not kept.
                        InfoPlayerCalculcated infoTimeLine = client.TimeLineNowLineCalculcated;
                    }
                    // As with config, this counts notifications for unknown machines, but not
                    // those that threw before this point.
                    this.s_CounterReceiveTimeLine++;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
            }
        }

        /// <summary>
        /// Handles a CDM2 encoder status notification. The payload is an object[] holding an int
        /// key and an IDACdm2EncoderStatus.
        /// </summary>
        private void IpClientCdm2EncoderStatusRespond(ILogicEventData e)
        {
            ILogicEventData data = e;
            try
            {
                uint machineID = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).MachineID;
                LogicSocketStaticType applicationID = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).ApplicationID;
                bool hasTimeStamp = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).HasTimeStamp;
                ILogicTimeStamp timeStamp = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).TimeStamp;
                uint ticket = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).Ticket;

                if (data.Commande == Convert.ToInt32(LogicIpClientGetDataNotify.IPC_CDM2_ENCODER_STATUS_NOTIFY))
                {
                    // The key is unboxed as int, not uint as in the Xt handlers, because it
                    // indexes s_CdmInfoPolling directly.
                    int key = (int) ((object[]) ((object[]) data.Parameters)[1])[0];
                    IDACdm2EncoderStatus newData = (IDACdm2EncoderStatus) ((object[]) ((object[]) data.Parameters)[1])[1];
                    // The key is an int here and indexes the list directly, so an unknown key
                    // throws and is logged rather than skipped.
                    IDACdm2EncoderStatus oldStatus = this.s_CdmInfoPolling[key].Cdm2EncoderStatus;
                    // The new status is stored before the comparison, so listeners of the event
                    // below read the new value from the cache.
                    this.s_CdmInfoPolling[key].Cdm2EncoderStatus = newData;
                    // The event carries both the old and the new encoder status so listeners can
                    // see the transition.
                    if (oldStatus.EncStatus != newData.EncStatus)
                    {
                        // For key 2, the event carries 2, the previous EncStatus and the new
                        // EncStatus, built through the private factory.
                        this.RaiseEvent_Cdm2EncoderPropertyChanged_EncStatus((FactoryPrivate.Instance.CreateILogicStatusPollingValueEventData<DACdm2EncStatus>(key, oldStatus.EncStatus, newData.EncStatus)));
                    }
                    // This counter is reached only when the index and casts succeeded, so a bad
                    // key leaves it unchanged.
                    this.s_CounterReceiveCdm2EncoderStatus++;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
            }
        }

        /// <summary>
        /// Handles a CDM2 server status notification in the same way as the encoder handler, with
        /// an IDACdm2ServerStatus payload.
        /// </summary>
        private void IpClientCdm2ServerStatusRespond(ILogicEventData e)
        {
            ILogicEventData data = e;
            try
            {
                uint machineID = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).MachineID;
                LogicSocketStaticType applicationID = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).ApplicationID;
                bool hasTimeStamp = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).HasTimeStamp;
                ILogicTimeStamp timeStamp = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).TimeStamp;
                uint ticket = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).Ticket;

                if (data.Commande == Convert.ToInt32(LogicIpClientGetDataNotify.IPC_CDM2_SERVER_STATUS_NOTIFY))
                {
                    int key = (int) ((object[]) ((object[]) data.Parameters)[1])[0];
                    IDACdm2ServerStatus status = (IDACdm2ServerStatus) ((object[]) ((object[]) data.Parameters)[1])[1];
                    // The same direct indexing applies: an out-of-range key throws before anything
                    // is stored.
                    IDACdm2ServerStatus oldStatus = this.s_CdmInfoPolling[key].Cdm2ServerStatus;
                    this.s_CdmInfoPolling[key].Cdm2ServerStatus = status;
                    // An event is raised only on a change of server status; other fields are
                    // replaced silently.
                    if (oldStatus.SrvStatus != status.SrvStatus)
                    {
                        this.RaiseEvent_Cdm2ServerPropertyChanged_SrvStatus((FactoryPrivate.Instance.CreateILogicStatusPollingValueEventData<DACdm2SrvStatus>(key, oldStatus.SrvStatus, status.SrvStatus)));
                    }
                    // Like the encoder counter, this counts only notifications that were applied.
                    this.s_CounterReceiveCdm2ServerStatus++;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
            }
        }

        /// <summary>
        /// Entry point for VTR notifications. IpClientVtrRespond checks the command again against
        /// INFO_CHANGED_NOTIFY, so data is applied only when both checks agree.
        /// </summary>
        private void Event_IpClientVtrGetDataNotify(object sender, ILogicEventData e)
        {
            try
            {
                ILogicEventData data = e;
                // Only command 4 is handled; every notification still advances the counter below.
                if (data.Commande == 4)
                {
                    // IpClientVtrRespond catches its own exceptions, so a failed update still lets
                    // the counter below advance.
                    this.IpClientVtrRespond(e);
                }
                // The counter wraps to zero at int.MaxValue instead of overflowing into negative
                // values.
                if (this.s_CounterTimerReceiveVtr < 0x7fffffff)
                {
                    // For example, at 2147483646 the counter becomes 2147483647, and on the next
                    // call it resets to 0.
                    this.s_CounterTimerReceiveVtr++;
                }
                else
                {
                    this.s_CounterTimerReceiveVtr = 0;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
            }
        }

        /// <summary>
        /// Handles a VTR info change. Unlike the other handlers, the cache key is the header's
        /// MachineID, not a value from the payload. The payload is an object[] holding a byte mask
        /// of changed modules and the IDAVtrInfos.
        /// </summary>
        private void IpClientVtrRespond(ILogicEventData e)
        {
            ILogicEventData data = e;
            try
            {
                ushort globalWord;
                ushort globalWord2;
                byte globalByte2;
                IDAVtrInfos newData;
                uint machineID = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).MachineID;
                uint key = machineID;
                LogicSocketStaticType applicationID = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).ApplicationID;
                bool hasTimeStamp = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).HasTimeStamp;
                ILogicTimeStamp timeStamp = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).TimeStamp;
                uint ticket = ((ILogicMsgInfo) ((object[]) data.Parameters)[0]).Ticket;

                if (data.Commande == Convert.ToInt32(LogicIpClientVtrNotify.INFO_CHANGED_NOTIFY))
                {
                    byte changedMask = (byte) ((object[]) ((object[]) data.Parameters)[1])[0];
                    // This value is always replaced by the out argument below; the initial 0 only
                    // satisfies definite assignment.
                    byte ablnModuleMask = 0;
                    newData = (IDAVtrInfos) ((object[]) ((object[]) data.Parameters)[1])[1];
                    byte globalByte = 0;
                    // The machine's module mask comes from its global config; when no config is
                    // found the notification is dropped and not counted.
                    if (this.GetGlobalConfigForMachine(key, out globalByte, out globalWord, out ablnModuleMask, out globalByte2, out globalWord2, LogicStatusPollingClientCommandType.Modification))
                    {
                        ILogicXtInfoPollingClient client;
                        // With a global config but no cache entry, nothing is applied, yet the
                        // notification is still counted.
                        if (this.s_XtInfoPolling.TryGetValue(key, out client))
                        {
                            // The loop runs over the incoming list's length, so a cached list with
                            // fewer entries throws on the old-entry read and stops the loop at
                            // that index.
                            for (int i = 0; i < newData.ListVtrInfo.Length; i++)
                            {
                                // A VtrID above 8 sets a bit outside both byte masks, and a VtrID
                                // of 0 shifts by -1, which C# treats as 31. In both cases the test
                                // below is zero and the module is never applied.
                                IDAVtrInfo newInfo = ((DataPrimitif<IDAVtrInfo>) newData.ListVtrInfo[i]).Value;
                                // A module is applied only when its bit is set in both the changed
                                // mask and the machine's module mask; VtrID is 1-based, so VtrID 3
                                // tests bit 2 (value 4).
                                if ((changedMask & ablnModuleMask & (1 << (newInfo.VtrID.Value - 1))) != 0)
                                {
                                    // The old entry is read by the same index i as the new list,
                                    // so the cached list and the incoming list must share their
                                    // order.
                                    IDAVtrInfo oldInfo = ((DataPrimitif<IDAVtrInfo>) client.InfoVtrs.ListVtrInfo[i]).Value;
                                    ((DataPrimitif<IDAVtrInfo>) client.InfoVtrs.ListVtrInfo[i]).ForceValue = newInfo;
                                    // A lock event is raised only when the lock owner differs;
                                    // other field changes update the cache silently.
                                    if (oldInfo.LockUserID.Value != newInfo.LockUserID.Value)
                                    {
                                        // Each lock change gets its own channel object, tagged
                                        // with this method's name.
                                        ILogicEventChannel eventData = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientVtrRespond");
                                        // The routing machine is the header's machine ID, the same
                                        // key used for the cache lookup.
                                        eventData.RoutageMachineNum = key;
                                        // The channel number is a one-bit mask built from the list
                                        // index, so index 2 gives 4; the byte cast drops indexes 8
                                        // and above to zero.
                                        eventData.ChannelNum = (byte) (((int) 1) << i);
                                        // The channel type is fixed to the VTR chain, whichever
                                        // module changed.
                                        eventData.ChannelType = CIPRemoteConstants.LsmChannelType.LSM_CHANNELTYPE_VTR_CHAIN;
                                        // The event carries the channel together with the previous
                                        // and new lock user IDs as ints.
                                        this.RaiseEvent_vtrPropertyChanged_LockedUserID(LogicFactoryInternal.Instance.CreateILogicStatusPollingChannelValueEventData<int>("IpClientVtrRespond", eventData, oldInfo.LockUserID.Value, newInfo.LockUserID.Value));
                                    }
                                }
                            }
                        }
                        // Counted only when a global config exists, even if the machine is not in
                        // the cache.
                        this.s_CounterReceiveVtr++;
                    }
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
            }
        }

        /// <summary>
        /// Resolves the reference date through GetSDTIDate with the database fallback allowed, and
        /// converts it to a DateTime.
        /// </summary>
        public DateTime GetSDTIDateTime()
        {
            // Local time is the fallback when no reference time code can be obtained.
            DateTime now = System.DateTime.Now;
            try
            {
                // GetSDTIDate already logs and swallows its own failures, so this catch mainly
                // covers a failing ToDateTime.
                TimeCode sDTIDate = this.GetSDTIDate();
                if (sDTIDate != null)
                {
                    // When no source yields a time code, the local time set above is returned
                    // unchanged.
                    now = sDTIDate.ToDateTime();
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
            }
            return now;
        }

        /// <summary>
        /// Returns the cached master time code s_LTC only if it is fresh; it never falls back to
        /// stored dates.
        /// </summary>
        public TimeCode GetSDTITcIn(out byte _videoFormat)
        {
            // The video format is always returned as 0 here; the calculated variant fills it.
            _videoFormat = 0;
            try
            {
                // Live master time code counts as current only if it was received within the last
                // three seconds; older values are logged and treated as missing.
                if (this.s_LastRespondGetMasterTCIn > System.DateTime.Now.AddSeconds(-3.0))
                {
                    // The comparison is strict. Time code received 2 seconds ago is returned,
                    // while time code received exactly 3 or more seconds ago is treated as stale.
                    return this.s_LTC;
                }
                // The error is logged on every stale call, and GetSDTIDate calls this method on
                // each lookup, so a missing master LTC produces one log entry per request.
                InfraStaticPublic.Instance.Log.AddError(this.s_LogType, "Master LTC not received since " + this.s_LastRespondGetMasterTCIn.ToLongTimeString() + " at " + System.DateTime.Now.ToLongTimeString());
                return null;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
            }
            // Reached only after a logged exception.
            return null;
        }

        /// <summary>
        /// Runs the full fallback chain, unlike GetSDTITcIn(out byte), and reports the video format
        /// of whichever time code was found.
        /// </summary>
        public TimeCode GetSDTITcInCalculated(out byte _videoFormat)
        {
            _videoFormat = 0;
            TimeCode sDTIDate = null;
            try
            {
                // When no source yields a time code, the format stays 0 and null is returned.
                sDTIDate = this.GetSDTIDate();
                if (sDTIDate != null)
                {
                    // The format is taken from the time code, whichever source it came from.
                    _videoFormat = (byte) sDTIDate.VideoFormat;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
            }
            // The result is null both when no source is available and when the lookup threw.
            return sDTIDate;
        }

        /// <summary>
        /// Equivalent to GetSDTIDate(true), wrapped in its own exception logging.
        /// </summary>
        public TimeCode GetSDTITcIn()
        {
            try
            {
                return this.GetSDTIDate();
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
            }
            return null;
        }

        /// <summary>
        /// By default the plain database date is allowed as the last fallback.
        /// </summary>
        public TimeCode GetSDTIDate()
        {
            return this.GetSDTIDate(true);
        }

        /// <summary>
        /// Sources are tried in order: live master time code, the stored reference date with its
        /// stored video format, then, if allowed, the plain stored date in PAL. Returns null when
        /// all fail.
        /// </summary>
        public TimeCode GetSDTIDate(bool _allowDateFromDataBase)
        {
            try
            {
                byte videoFormat;
                // found decides the result, not code. A live time code that is present but marked
                // IsNull is left in code yet never returned unless a later source replaces it.
                bool found = false;
                TimeCode code = null;
                // Without the polling cache, live time code is skipped and stored dates are used.
                if (this.s_XtInfoPolling != null)
                {
                    // The format from this call is discarded; this overload always sets it to 0.
                    code = this.GetSDTITcIn(out videoFormat);
                    // A time code that is present but marked null counts as missing.
                    if ((code != null) && !code.IsNull)
                    {
                        found = true;
                    }
                }
                if (!found)
                {
                    // The return code must be OK and the value must be non-null; either failure
                    // moves on to the database date step.
                    ReturnCodeGeneric<DateTime?> sdtiDateResult = TORBETOR.IPDirector.DataAccess.DAStatic.Instance.SDTIParamsStatic.GetSDTIDate();
                    if ((ReturnCode) sdtiDateResult == ReturnCode.OK)
                    {
                        if (sdtiDateResult.ReturnValue.HasValue)
                        {
                            DateTime sdtiDate = sdtiDateResult.ReturnValue.Value;
                            ReturnCodeGeneric<CIPRemoteConstants.LSM_Video> videoFormatResult = TORBETOR.IPDirector.DataAccess.DAStatic.Instance.SDTIParamsStatic.GetVideoFormatFromSDTIParams();
                            // The stored reference date is used only if its video format can also
                            // be read; otherwise the plain date may still apply.
                            if ((ReturnCode) videoFormatResult == ReturnCode.OK)
                            {
                                // The time code is built from the stored reference date and its
                                // stored format, with the remaining constructor arguments fixed.
                                code = new TimeCode(sdtiDate, 0, false, videoFormatResult.ReturnValue, CIPRemoteConstants.TC_TYPE.TIMECODE);
                                found = true;
                            }
                        }
                    }
                }
                // When the caller passes false, the search stops after the live time code and the
                // stored reference date.
                if ((!found && _allowDateFromDataBase))
                {
                    ReturnCodeGeneric<DateTime?> dateResult = TORBETOR.IPDirector.DataAccess.DAStatic.Instance.SDTIParamsStatic.GetDate();
                    if ((ReturnCode) dateResult == ReturnCode.OK)
                    {
                        if (dateResult.ReturnValue.HasValue)
                        {
                            DateTime databaseDate = dateResult.ReturnValue.Value;
                            // The plain stored date has no format of its own, so PAL is assumed.
                            code = new TimeCode(databaseDate, 0, false, CIPRemoteConstants.LSM_Video.LSM_PAL, CIPRemoteConstants.TC_TYPE.TIMECODE);
                            // This source is used only if both earlier sources failed, so it never
                            // overrides a live or reference value.
                            found = true;
                        }
                    }
                }
                if (found)
                {
                    return code;
                }
                // This path is also taken when code holds a null-marked live value and no stored
                // date applied.
                return null;
            }
            catch (Exception exception)
            {
                // Any exception, including one from the data access layer, yields null rather than
                // partial data.
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
                return null;
            }
        }

        /// <summary>
        /// The per-machine getters in this file share one pattern. They look up the machine ID in
        /// s_XtInfoPolling and return that entry's member. An unknown ID returns null. A
        /// ThreadAbortException returns null without logging, and any other exception is logged and
        /// returns null.
        /// </summary>
        public IDAInfoPlayers GetInfoPlayers(uint MachineID)
        {
            try
            {
                ILogicXtInfoPollingClient client;
                if (this.s_XtInfoPolling.TryGetValue(MachineID, out client))
                {
                    // Callers cannot tell an unknown machine from a failed lookup, since both give
                    // null.
                    return client.InfoPlayers;
                }
                return null;
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
                return null;
            }
        }

        /// <summary>
        /// Returns the config last stored by IpClientConfigRespond for this machine.
        /// </summary>
        public IDAConfig GetConfig(uint MachineID)
        {
            try
            {
                ILogicXtInfoPollingClient client;
                if (this.s_XtInfoPolling.TryGetValue(MachineID, out client))
                {
                    return client.ConfigMulticam;
                }
                return null;
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
                return null;
            }
        }

        /// <summary>
        /// Follows the same lookup pattern, returning the entry's IPDirectorZalneVels member.
        /// </summary>
        public IDAIPDirectorZalneVels GetIpDirectorZalneVels(uint MachineID)
        {
            try
            {
                ILogicXtInfoPollingClient client;
                if (this.s_XtInfoPolling.TryGetValue(MachineID, out client))
                {
                    return client.IPDirectorZalneVels;
                }
                return null;
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
                return null;
            }
        }

        /// <summary>
        /// Follows the same lookup pattern for GPI inputs.
        /// </summary>
        public IDAInfoGPIIns GetInfoGpiIns(uint MachineID)
        {
            try
            {
                ILogicXtInfoPollingClient client;
                if (this.s_XtInfoPolling.TryGetValue(MachineID, out client))
                {
                    return client.InfoGpiIns;
                }
                return null;
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
                return null;
            }
        }

        /// <summary>
        /// Follows the same lookup pattern for GPI outputs.
        /// </summary>
        public IDAInfoGPIOuts GetInfoGpiOuts(uint MachineID)
        {
            try
            {
                ILogicXtInfoPollingClient client;
                if (this.s_XtInfoPolling.TryGetValue(MachineID, out client))
                {
                    return client.InfoGpiOuts;
                }
                return null;
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
                return null;
            }
        }

        /// <summary>
        /// Unlike the other getters, this one wraps the cached data in a new object instead of
        /// returning the cached member.
        /// </summary>
        public ILogicMulticamInformation GetMulticamInformation(uint MachineID)
        {
            try
            {
                ILogicXtInfoPollingClient client;
                // A new wrapper is made on each call, and only when the machine has multicam
                // information.
                if (this.s_XtInfoPolling.TryGetValue(MachineID, out client) && !object.ReferenceEquals(client.MulticamInformation, null))
                {
                    // The wrapper is created with this client's log type and the entry's multicam
                    // information.
                    return LogicFactoryInternal.Instance.CreateILogicMulticamInformation(this.s_LogType, client.MulticamInformation);
                }
                return null;
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
                return null;
            }
        }

        /// <summary>
        /// Returns the time line last stored by IpClientTimeLineRespond.
        /// </summary>
        public IDAInfoTimeLine GetInfoTimeLine(uint MachineID)
        {
            try
            {
                ILogicXtInfoPollingClient client;
                if (this.s_XtInfoPolling.TryGetValue(MachineID, out client))
                {
                    return client.InfoTimeLine;
                }
                return null;
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
                return null;
            }
        }

        /// <summary>
        /// Follows the same lookup pattern for multicam capacity.
        /// </summary>
        public IDAMulticamCapacity GetMulticamCapacity(uint MachineID)
        {
            try
            {
                ILogicXtInfoPollingClient client;
                if (this.s_XtInfoPolling.TryGetValue(MachineID, out client))
                {
                    return client.MulticamCapacity;
                }
                return null;
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
                return null;
            }
        }

        /// <summary>
        /// Follows the same lookup pattern for recorders.
        /// </summary>
        public IDAInfoRecorders GetInfoRecorders(uint MachineID)
        {
            try
            {
                ILogicXtInfoPollingClient client;
                if (this.s_XtInfoPolling.TryGetValue(MachineID, out client))
                {
                    return client.InfoRecorders;
                }
                return null;
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
                return null;
            }
        }

        /// <summary>
        /// Returns true when the first matching machine entry in a configuration has any play
        /// channel from the mask registered; a match with no overlap stops that configuration's
        /// search and moves to the next.
        /// </summary>
        public bool IsInfoPlayEventUpdated(uint Maskplayer, uint MachineID)
        {
            // Any exception, including one thrown while enumerating, makes the method report
            // false.
            try
            {
                bool registered = false;
                // The lock covers reading the shared configuration map while other threads may
                // change it.
                lock (this.s_XtConfiguration)
                {
                    // Configurations are visited in the dictionary's enumeration order; the result
                    // does not depend on that order, only on whether any configuration matches.
                    foreach (XtCConfigurationStatusPoolings poolings in this.s_XtConfiguration.Values)
                    {
                        foreach (ILogicXtConfigurationStatusPooling pooling in poolings.aMachine)
                        {
                            // Only the first entry with this machine ID in each configuration is
                            // checked; later duplicates in the same aMachine list are ignored.
                            if (pooling.IdMachine == MachineID)
                            {
                                // For example, with Maskplayer 0x05, a registering mask of 0x04
                                // overlaps on bit 4 and returns true, while 0x02 gives 0 and the
                                // search moves to the next configuration.
                                if ((pooling.ablnPlayChannelRegistering & Maskplayer) == 0)
                                {
                                    break;
                                }
                                registered = true;
                                break;
                            }
                        }
                        // The outer loop stops as soon as one configuration reports the machine as
                        // registered.
                        if (registered)
                        {
                            break;
                        }
                    }
                }
                return registered;
            }
            catch (Exception exception)
            {
                // A failure looks the same to callers as "not registered".
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
                return false;
            }
        }

        /// <summary>
        /// Same search as for players, using the recorder registration mask.
        /// </summary>
        public bool IsInfoRecEventUpdated(ushort MaskRecorder, uint MachineID)
        {
            // Follows the same flow as IsInfoPlayEventUpdated, so duplicate entries and the
            // ordering rules apply here too.
            try
            {
                bool registered = false;
                // The same lock object is used as in the player check, so both searches are
                // serialized against each other and against any writer that locks
                // s_XtConfiguration.
                lock (this.s_XtConfiguration)
                {
                    foreach (XtCConfigurationStatusPoolings poolings in this.s_XtConfiguration.Values)
                    {
                        foreach (ILogicXtConfigurationStatusPooling pooling in poolings.aMachine)
                        {
                            if (pooling.IdMachine == MachineID)
                            {
                                // The ushort mask is widened before the AND, so only the low 16
                                // bits of the registering mask can match.
                                if ((pooling.ablnRecChannelRegistering & MaskRecorder) == 0)
                                {
                                    break;
                                }
                                registered = true;
                                break;
                            }
                        }
                        if (registered)
                        {
                            break;
                        }
                    }
                }
                return registered;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
                return false;
            }
        }

        /// <summary>
        /// Returns the VTR list that IpClientVtrRespond updates entry by entry through ForceValue.
        /// </summary>
        public IDAVtrInfos GetInfoVtrs(uint MachineID)
        {
            try
            {
                ILogicXtInfoPollingClient client;
                if (this.s_XtInfoPolling.TryGetValue(MachineID, out client))
                {
                    return client.InfoVtrs;
                }
                return null;
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.s_LogType, exception);
                return null;
            }
        }
    }
}
