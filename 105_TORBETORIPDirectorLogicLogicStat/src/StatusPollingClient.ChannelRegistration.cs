/*
 * Keeps per-application registrations of record, VTR and CDM channels in shared static tables, and
 * queues property-change events so they are delivered later, away from the caller's thread. The
 * registration methods look up the application's entry by its Guid, scan that entry's machine list
 * for the machine id, and hand the channel number to the matching machine entry. A successful VTR
 * register or unregister then raises a registered-channels-changed event that carries the machine,
 * a channel bit and the channel type. Every RaiseEvent method pairs its data with this instance
 * and a stored handler field, enqueues the element under a lock on s_QueueEvent, then sets
 * s_ManualResetEventEvent. Every method catches its own exceptions and logs them with s_LogType;
 * those with a result return false or NOT_OK instead of throwing.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    #region Class StatusPollingClient
    /// <summary>
    /// The Logic StatusPollingClient get the status changment of Xt servers and send event to the Client.
    /// </summary>
    internal partial class StatusPollingClient : IInfraMonitorable, ILogicStatusPollingClientInternal, ILogicStatusPollingClient
    {
        #region Registration Management

        #region RecChannel
        //Check if the REC channel is registered
        public bool GetRegistrationRecChannel(Guid _appSource, UInt16 RecChannelNumber, UInt32 MachineID)
        {
            try
            {
                Int32 Index;
                Boolean Found = false;
                ILogicXtConfigurationStatusPooling oXtConfiguration = null;
                // The application's entry is looked up before the channel number is checked, so an
                // unknown Guid can throw even for channel 0; the catch below turns that into
                // false.
                ILogicXtCConfigurationStatusPoolings oXtCConfigurationStatusPoolings = s_XtConfiguration[_appSource];

                // Channel number 0 is never reported as registered: the scan is skipped and Found
                // stays false.
                if (RecChannelNumber > 0)
                {
                    // Linear scan over the application's machines; only the first entry whose
                    // IdMachine matches decides the answer, and the break stops the search there.
                    for (Index = 0; Index < oXtCConfigurationStatusPoolings.aMachine.Count; Index++)
                    {
                        oXtConfiguration = oXtCConfigurationStatusPoolings.aMachine[Index];

                        if (oXtConfiguration.IdMachine == MachineID)
                        {
                            // Whether the channel counts as registered is decided by the machine
                            // entry itself, not by this class.
                            Found = oXtConfiguration.GetRecChannel(RecChannelNumber);
                            break;
                        }
                    }
                }
                // False covers three cases that the caller cannot tell apart: channel 0, no
                // machine with that id, or a machine that reports the channel as not registered.
                return Found;
            }
            catch (Exception ex)
            {
                // A failure is logged and reported as false, which reads the same as "not
                // registered".
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        #endregion

        #region VtrChannel

        /// <summary>
        /// Registers one VTR channel of a machine for an application, creating the machine entry on
        /// first use, and announces the change only when the machine entry returns OK.
        /// </summary>
        public ReturnCode RegisterVTRChannel(Guid _appSource, Byte _vtrChannelNumber, UInt32 _machineID)
        {
            Int32 index;
            Int32 idxXtConfig;
            Boolean newMachine;
            ILogicXtConfigurationStatusPooling oXtConfiguration;

            try
            {
                // Stays NOT_OK when the channel number is 0, so no machine entry is created and no
                // event is raised for it.
                ReturnCode retCode = ReturnCode.NOT_OK;
                ILogicXtCConfigurationStatusPoolings oXtCConfigurationStatusPoolings = s_XtConfiguration[_appSource];

                // Changes to the machine lists are made under the s_XtConfiguration lock, the same
                // object the unregister methods lock, so a scan and a following AddMachine cannot
                // interleave with another change.
                lock (s_XtConfiguration)
                {
                    if (_vtrChannelNumber > 0)
                    {
                        // Assumed new until the scan finds a machine with the same id.
                        newMachine = true;
                        // The entry is read again inside the lock and cast to the concrete class;
                        // an entry of another implementation throws InvalidCastException, which
                        // the catch turns into NOT_OK.
                        oXtCConfigurationStatusPoolings = (XtCConfigurationStatusPoolings)s_XtConfiguration[_appSource];
                        for (index = 0; index < oXtCConfigurationStatusPoolings.aMachine.Count; index++)
                        {
                            oXtConfiguration = oXtCConfigurationStatusPoolings.aMachine[index];
                            if (oXtConfiguration.IdMachine == _machineID)
                            {
                                // Whatever the machine entry returns, for example on a channel
                                // that is already registered, becomes this method's result and
                                // decides whether the event is raised.
                                retCode = oXtConfiguration.RegisterVtrChannel(_vtrChannelNumber);
                                newMachine = false;
                                break;
                            }
                        }
                        if (newMachine)
                        {
                            // Create new machine sub-array
                            idxXtConfig = oXtCConfigurationStatusPoolings.AddMachine(_machineID);
                            // AddMachine returns the index of the entry it created, and that index
                            // is used to fetch the new entry so the channel can be registered on
                            // it at once.
                            oXtConfiguration = oXtCConfigurationStatusPoolings.aMachine[idxXtConfig];
                            retCode = oXtConfiguration.RegisterVtrChannel(_vtrChannelNumber);
                        }
                    }
                }
                // The event is raised after the lock is released, so queueing it does not hold up
                // other registration calls.
                if (retCode == ReturnCode.OK)
                {
                    ILogicEventChannel eventChannel = LogicFactoryInternal.Instance.CreateILogicEventChannel("RegisterVTRChannel");
                    eventChannel.RoutageMachineNum = _machineID;
                    // The channel number becomes a one-bit mask: channel 1 gives 1 << 0 = 0x01,
                    // channel 3 gives 1 << 2 = 0x04, and channel 8 gives 1 << 7 = 0x80.
                    eventChannel.ChannelNum = (Byte)( 1 << (_vtrChannelNumber - 1) );
                    // The channel type tells listeners that the mask refers to VTR channels.
                    eventChannel.ChannelType = CIPRemoteConstants.LsmChannelType.Vtr;
                    RaiseEvent_eRegisteredChannelsChanged((ILogicEventChannel)eventChannel);
                }
                return retCode;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                // Logged failures are reported as NOT_OK, the same value the caller gets for a
                // refused registration.
                return ReturnCode.NOT_OK;
            }
        }


        /// <summary>
        /// Removes one VTR channel of a machine for an application, tidies the machine table, and
        /// announces the change when the machine entry returns OK.
        /// </summary>
        public ReturnCode UnregisterVtrChannel(Guid _appSource, Byte _vtrChannelNumber, UInt32 _machineID)
        {
            try
            {
                Int32 Index;
                Boolean ExistingChannel = false;
                ILogicXtConfigurationStatusPooling oXtConfiguration;
                // Stays NOT_OK for channel 0 or when no machine with the id is found, and in both
                // cases no event is raised.
                ReturnCode retCode = ReturnCode.NOT_OK;

                // With no braces after it, the lock covers only the following if statement, so the
                // event below is raised outside the lock.
                lock (s_XtConfiguration)
                if (_vtrChannelNumber > 0)
                {
                    ExistingChannel = false;
                    ILogicXtCConfigurationStatusPoolings oXtCConfigurationStatusPoolings = s_XtConfiguration[_appSource];
                    for (Index = 0; Index < oXtCConfigurationStatusPoolings.aMachine.Count; Index++)
                    {
                        oXtConfiguration = oXtCConfigurationStatusPoolings.aMachine[Index];

                        if (oXtConfiguration.IdMachine == _machineID)
                        {
                            // The machine entry decides the result, for example for a channel that
                            // was never registered.
                            retCode = oXtConfiguration.UnregisterVtrChannel(_vtrChannelNumber);
                            ExistingChannel = true;
                            break;
                        }
                    }
                    // The machine table is cleaned only when a matching machine was found, and the
                    // whole s_XtConfiguration is passed so the cleanup can work beyond this one
                    // application's entry.
                    if (ExistingChannel)
                    {
                        oXtCConfigurationStatusPoolings.CleanMachineTable(s_XtConfiguration);
                    }
                }
                if (retCode == ReturnCode.OK)
                {
                    ILogicEventChannel eventChannel = LogicFactoryInternal.Instance.CreateILogicEventChannel("UnregisterVtrChannel");
                    eventChannel.RoutageMachineNum = _machineID;
                    // Same one-bit mask as in RegisterVTRChannel, so a register event and an
                    // unregister event for the same channel carry equal values: channel 2 gives
                    // 0x02 in both.
                    eventChannel.ChannelNum = (Byte)(1 << (_vtrChannelNumber - 1));
                    eventChannel.ChannelType = CIPRemoteConstants.LsmChannelType.Vtr;
                    // Reuses the registration event, telling the two apart only through the name
                    // given to CreateILogicEventChannel.
                    RaiseEvent_eRegisteredChannelsChanged(eventChannel);
                }
                return retCode;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return ReturnCode.NOT_OK;
            }
        }

        //use to remove all the channels when the application leave
        public ReturnCode UnregisterAllVtrChannel(Guid _appSource)
        {
            try
            {
                Int32 Index;
                ILogicXtConfigurationStatusPooling oXtConfiguration;
                // Stays NOT_OK when the application has no machines, so the event is not raised in
                // that case.
                ReturnCode retCode = ReturnCode.NOT_OK;
                Boolean anyOk = false;

                lock (s_XtConfiguration)
                {
                ILogicXtCConfigurationStatusPoolings oXtCConfigurationStatusPoolings = s_XtConfiguration[_appSource];
                for (Index = 0; Index < oXtCConfigurationStatusPoolings.aMachine.Count; Index++)
                {
                    oXtConfiguration = oXtCConfigurationStatusPoolings.aMachine[Index];
                    // 0xFF is passed instead of a single channel number so that every VTR channel
                    // of each machine is dropped in one call. retCode is OK when at least one
                    // machine returned OK.
                    retCode = oXtConfiguration.UnregisterVtrChannel(0xFF);
                    // anyOk records a success from any machine, because retCode is overwritten on
                    // each pass and would otherwise keep only the last machine's result.
                    if (retCode == ReturnCode.OK)
                        anyOk = true;
                }
                // Example: three machines answer OK, NOT_OK, NOT_OK; retCode ends as NOT_OK, but
                // anyOk is true, so the method still returns OK and raises the event.
                if (anyOk)
                    retCode = ReturnCode.OK;
                // The cleanup runs even when no machine returned OK, and it stays inside the lock,
                // after all machines have been processed.
                oXtCConfigurationStatusPoolings.CleanMachineTable(s_XtConfiguration);
                }
                if (retCode == ReturnCode.OK)
                {
                    // Null is passed instead of a channel description, since the change can cover
                    // many channels on many machines.
                    RaiseEvent_eRegisteredChannelsChanged(null);
                }
                return retCode;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return ReturnCode.NOT_OK;
            }
        }

        //Check if the VTR channel is registered
        public bool GetRegistrationVtrChannel(Guid _appSource, Byte _vtrChannelNumber, UInt32 _machineID)
        {
            try
            {
                Int32 Index;
                Boolean Found = false;
                ILogicXtConfigurationStatusPooling oXtConfiguration;
                // As for REC channels, the lookup runs before the channel check, and a failure is
                // caught below and reported as false.
                ILogicXtCConfigurationStatusPoolings oXtCConfigurationStatusPoolings = s_XtConfiguration[_appSource];

                // Channel number 0 is never reported as registered.
                if (_vtrChannelNumber > 0)
                {
                    for (Index = 0; Index < oXtCConfigurationStatusPoolings.aMachine.Count; Index++)
                    {
                        oXtConfiguration = oXtCConfigurationStatusPoolings.aMachine[Index];

                        // Only the first machine entry with a matching id is asked about the
                        // channel.
                        if (oXtConfiguration.IdMachine == _machineID)
                        {
                            Found = oXtConfiguration.GetVtrChannel(_vtrChannelNumber);
                            break;
                        }
                    }
                }
                // False when the channel is 0, when the machine is unknown, or when the machine
                // entry reports the channel as not registered.
                return Found;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }
        #endregion

        #region CDM
        /// <summary>
        /// Adds a CDM source item to the application's entry in s_CdmConfiguration; no event is
        /// raised for CDM changes.
        /// </summary>
        public ReturnCode RegisterCdm( Guid _appSource, Int32 sourceItem )
        {
            try
            {
                ReturnCode retCode = ReturnCode.NOT_OK;

                // The lock taken here is on s_XtConfiguration, while the CDM table itself is the
                // one modified.
                lock (s_XtConfiguration)
                {
                    s_CdmConfiguration[_appSource].AddCdm( sourceItem );
                }

                return retCode;
            }
            catch (Exception ex)
            {
                // An exception, for example from the lookup by application Guid, is logged and
                // returned as NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return ReturnCode.NOT_OK;
            }
        }

        public ReturnCode UnregisterCdm(Guid _appSource, Int32 sourceItem)
        {
            try
            {
                ReturnCode retCode = ReturnCode.NOT_OK;

                // The whole CDM table is passed in so RemoveCdm can work on the table, not just on
                // this application's entry. The table is locked, as Register locks it to add an
                // entry.
                lock (s_CdmConfiguration)
                {
                    s_CdmConfiguration[_appSource].RemoveCdm(s_CdmConfiguration, sourceItem);
                }

                return retCode;
            }
            catch (Exception ex)
            {
                // A failed lookup or removal is logged and returned as NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return ReturnCode.NOT_OK;
            }
        }

        #endregion

        #endregion // Registration Management

        #region Raise Event Internal


        /// <summary>
        /// Raise a new event IDClip
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_IDClip(ILogicStatusPollingChannelValueEventData<IDAIDLSMEx> _evData)
        {
            try
            {
                // The queue is shared between instances and read elsewhere, so every enqueue in
                // this region takes the s_QueueEvent lock.
                lock (s_QueueEvent)
                {
                    // Each element carries this instance, the event data and the handler field to
                    // call, so the code that dequeues can invoke the right handler without knowing
                    // the event kind.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingChannelValueEventData<IDAIDLSMEx>>(this, _evData, m_playerPropertyChanged_IDClip));
                }
                // Set is called only after the element is in the queue, so whatever wakes on
                // s_ManualResetEventEvent finds the element; it is called after the lock is
                // released.
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a caller never learns that an event was not
                // queued.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }


        }

        /// <summary>
        /// Raise a new event IDNextClip
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_IDNextClip(ILogicStatusPollingChannelValueEventData<IDAIDLSMEx> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Same data type as the IDClip event, told apart only by the
                    // m_playerPropertyChanged_IDNextClip handler stored in the element.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingChannelValueEventData<IDAIDLSMEx>>(this, _evData, m_playerPropertyChanged_IDNextClip));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Raise a new event OnAirChanged
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_OnAirChanged(ILogicEventChannel _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Carries an ILogicEventChannel, the same data type the channel registration
                    // events use.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicEventChannel>(this, _evData, m_playerPropertyChanged_OnAirChanged));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Raise a new event numPLst
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_numPLst(ILogicStatusPollingChannelValueEventData<Int32> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Int32 value payload, routed to m_playerPropertyChanged_numPLst.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingChannelValueEventData<Int32>>(this, _evData, m_playerPropertyChanged_numPLst));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Raise a new event ForceMode
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_ForceMode(ILogicStatusPollingChannelValueEventData<Int32> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Also an Int32 payload, so the handler field is the only thing that separates
                    // it from the numPLst event.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingChannelValueEventData<Int32>>(this, _evData, m_playerPropertyChanged_ForceMode));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Raise a new event IDElement
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_idElem(ILogicStatusPollingChannelValueEventData<UInt32> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // UInt32 payload; the idElem, idElemAudio and idElemPrev events share this
                    // data type and differ only by handler.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingChannelValueEventData<UInt32>>(this, _evData, m_playerPropertyChanged_idElem));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Raise a new event idElemAudio
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_idElemAudio(ILogicStatusPollingChannelValueEventData<UInt32> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Routed to m_playerPropertyChanged_idElemAudio.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingChannelValueEventData<UInt32>>(this, _evData, m_playerPropertyChanged_idElemAudio));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Raise a new event idElemPrev
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_idElemPrev(ILogicStatusPollingChannelValueEventData<UInt32> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Routed to m_playerPropertyChanged_idElemPrev.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingChannelValueEventData<UInt32>>(this, _evData, m_playerPropertyChanged_idElemPrev));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Raise a new event InSetByUser
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_InSetByUser(ILogicStatusPollingTimeCodeEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Time-code payload; the OutSetByUser event uses the same type with its own
                    // handler.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingTimeCodeEventData>(this, _evData, m_playerPropertyChanged_InSetByUser));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Raise a new event OutSetByUser
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_OutSetByUser(ILogicStatusPollingTimeCodeEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Routed to m_playerPropertyChanged_OutSetByUser.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingTimeCodeEventData>(this, _evData, m_playerPropertyChanged_OutSetByUser));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Raise a new event recorder Status
        /// </summary>
        protected void RaiseEvent_recorderPropertyChanged_Status(ILogicStatusPollingRecorderPropertyChangedStatusEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // The only recorder event here; its data type is specific to recorder status.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingRecorderPropertyChangedStatusEventData>(this, _evData, m_recorderPropertyChanged_Status));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Raise a new event InSetByUser field
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_InSetByUserField(ILogicStatusPollingChannelValueEventData<UInt32> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // This variant carries a UInt32 value rather than the time-code data of the
                    // InSetByUser event.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingChannelValueEventData<UInt32>>(this, _evData, m_playerPropertyChanged_InSetByUserField));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }


        /// <summary>
        /// Raise a new event RollElemPlNumChanged
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_RollElemPlNumChanged(ILogicStatusPollingRollEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Roll event data, shared with RollModePlayingChanged and told apart by the
                    // handler field.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingRollEventData>(this, _evData, m_playerPropertyChanged_RollElemPlNumChanged));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }


        /// <summary>
        /// Raise a new event RollModePlayingChanged
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_RollModePlayingChanged(ILogicStatusPollingRollEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Routed to m_playerPropertyChanged_RollModePlayingChanged.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingRollEventData>(this, _evData, m_playerPropertyChanged_RollModePlayingChanged));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }


        /// <summary>
        /// Raise a new event RollNextElemPlNumChanged
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_RollNextElemPlNumChanged(ILogicStatusPollingRollPlayListEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Uses the roll play-list data type, shared with RollPaylistNumChanged.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingRollPlayListEventData>(this, _evData, m_playerPropertyChanged_RollNextElemPlNumChanged));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }


        /// <summary>
        /// Raise a new event RollPaylistNumChanged
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_RollPaylistNumChanged(ILogicStatusPollingRollPlayListEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Routed to m_playerPropertyChanged_RollPaylistNumChanged.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingRollPlayListEventData>(this, _evData, m_playerPropertyChanged_RollPaylistNumChanged));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Raise a new event OutSetByUser field
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_OutSetByUserField(ILogicStatusPollingChannelValueEventData<UInt32> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // UInt32 payload, the counterpart of the InSetByUserField event.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingChannelValueEventData<UInt32>>(this, _evData, m_playerPropertyChanged_OutSetByUserField));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }






        /// <summary>
        /// Raise a new event CtrlPlay
        /// </summary>
        protected void RaiseEvent_configPropertyChanged_CtrlPlay(Empty _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Config events carry an Empty payload, so the stored handler alone tells the
                    // receiver what changed.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<Empty>(this, _evData, m_configPropertyChanged_CtrlPlay));
                }
                s_ManualResetEventEvent.Set();

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Raise a new event CtrlRec
        /// </summary>
        protected void RaiseEvent_configPropertyChanged_CtrlRec(Empty _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Routed to m_configPropertyChanged_CtrlRec with an Empty payload.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<Empty>(this, _evData, m_configPropertyChanged_CtrlRec));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }


        /// <summary>
        /// Raise a new event LockUserID
        /// </summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_LockUserID(ILogicStatusPollingValueMachineDestEventData<Int32> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Machine and destination data with an Int32 value, routed to
                    // m_ipDirectorZalneVelChanged_LockUserID.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingValueMachineDestEventData<Int32>>(this, _evData, m_ipDirectorZalneVelChanged_LockUserID));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Raise a new event NumUser
        /// </summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_NumUser(ILogicStatusPollingValueMachineDestEventData<UInt32> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Same machine and destination data type but with a UInt32 value.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingValueMachineDestEventData<UInt32>>(this, _evData, m_ipDirectorZalneVelChanged_NumUser));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Raise a new event DefaultTrain
        /// </summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_DefaultTrain(ILogicStatusPollingValueMachineDestEventData<IDAIDLSMEx> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    // Machine and destination data whose value is an IDAIDLSMEx, routed to
                    // m_ipDirectorZalneVelChanged_DefaultTrain.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement<ILogicStatusPollingValueMachineDestEventData<IDAIDLSMEx>>(this, _evData, m_ipDirectorZalneVelChanged_DefaultTrain));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                // As in every RaiseEvent method, a failure is only logged.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        #endregion

    }
    #endregion
}
