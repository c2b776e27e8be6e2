/*
 * Tracks, for the status-polling client, which play, record and VTR channels are registered on
 * each remote machine, and mirrors those bit masks into StatusPollingRequest rows. It also keeps
 * the per-source-item rows of each configuration, together with the info-polling clients shared
 * between configurations, which stay alive while any configuration still lists their source. Each
 * configuration object inserts its row in its constructor and keeps the returned id in SqlID,
 * which later updates rely on. XtInfoPollingClient holds one machine's data-access objects and
 * calculated player and recorder timecodes, sized from its player and recorder lists and released
 * with Close. The remaining types are immutable event payloads and the interfaces for queued
 * events and the info client.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    #region class

    /// <summary>
    /// Registration state for one remote machine, kept as three bit masks (play, record, VTR).
    /// Every change updates the mask in memory first and then writes the play or VTR value to the
    /// row created in the constructor, found by SqlID.
    /// </summary>
    [Serializable]
    internal class XtConfigurationStatusPooling : ILogicXtConfigurationStatusPooling
    {
        public const int NbrPlayChannel = 32;
        public const int NbrRecChannel = 128;
        /// <summary>
        /// XtInfoPollingClient sizes its VTR info with NbrVtrChannel + 1, which is 5.
        /// </summary>
        public const int NbrVtrChannel = 4;

        /// <summary>
        /// Tag passed with every error and exception logged by this class.
        /// </summary>
        static string s_LogType = "LogicStatusPollingClient";

        /// <summary>
        /// Bit mask of registered play channels; each set bit is one registration.
        /// </summary>
        public byte ablnPlayChannelRegistering { get; set; }
        /// <summary>
        /// Play channels that were registered with _Calculate set; the register and unregister
        /// methods keep it a subset of ablnPlayChannelRegistering.
        /// </summary>
        public byte ablnPlayChannelRegisteringToCalculate { get; set; }
        public UInt16 ablnRecChannelRegistering { get; set; }
        public UInt16 ablnRecChannelRegisteringToCalculate { get; set; }
        public byte ablnVtrChannelRegistering { get; set; }
        public UInt32 IdMachine { get; set; }
        /// <summary>
        /// Id of the StatusPollingRequest row returned by the insert in the constructor, or -1 if
        /// the insert reported failure; passed to every update call.
        /// </summary>
        public int SqlID { get; set; }

        /// <summary>
        /// Starts with all masks empty and inserts the polling-request row for this machine, so
        /// SqlID is set before any Register or Unregister call uses it.
        /// </summary>
        public XtConfigurationStatusPooling(UInt32 _IdMachine)
        {
            try
            {
                IdMachine = _IdMachine;
                ablnPlayChannelRegistering = 0x00;
                ablnRecChannelRegistering = 0x00;
                ablnVtrChannelRegistering = 0x00;
                // The row is keyed by the local machine id, the target machine and the current
                // socket value narrowed to a byte.
                ReturnCodeGeneric<int> RetCodeGen = DataAccess.DAStatic.Instance.StatusPollingRequestStatic.InsertStatusPollingRequest(Logic.LogicStaticInternal.Instance.IpdpStatic.MachineID, _IdMachine, (byte)Logic.LogicStaticInternal.Instance.IpdpStatic.CurrentSocketStatic);
                if (RetCodeGen != ReturnCode.OK)
                {
                    Infrastructure.InfraStaticPublic.Instance.Log.AddError(s_LogType, "Error to insert new machine in StatusPollingRequest table");
                    // -1 marks the missing row; later updates still run with this id.
                    SqlID = -1;
                }
                else
                    SqlID = RetCodeGen.ReturnValue;
            }
            catch (Exception ex)
            {
                // An exception is only logged, so SqlID keeps whatever value it held when the
                // exception was thrown.
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// The argument is a bit mask, not an index: its bits are added to the registered mask and,
        /// when _Calculate is true, to the calculate mask too. Returns NOT_OK if the row update
        /// fails.
        /// </summary>
        public ReturnCode RegisterPlayChannel(byte PlayChannelNumber, bool _Calculate)
        {
            try
            {
                // Example: mask 0x01, argument 0x04 gives 0x05; registering the same bits again
                // changes nothing.
                ablnPlayChannelRegistering |= PlayChannelNumber;
                if (_Calculate)
                    ablnPlayChannelRegisteringToCalculate |= PlayChannelNumber;

                // The in-memory masks are already changed at this point and stay changed even if
                // the update fails.
                if (DataAccess.DAStatic.Instance.StatusPollingRequestStatic.UpdateStatusPollingRequest(ablnPlayChannelRegistering, SqlID) != ReturnCode.OK)
                {
                    Infrastructure.InfraStaticPublic.Instance.Log.AddError(s_LogType, "Error to update StatusPollingRequest table");
                    return ReturnCode.NOT_OK;
                }

                return ReturnCode.OK;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Clears the given bits from both the registered and the calculate masks, then writes the
        /// play mask to the row.
        /// </summary>
        public ReturnCode UnregisterPlayChannel(byte PlayChannelNumber)
        {
            try
            {
                // XOR with 0xFF inverts the mask, so the AND below clears exactly those bits.
                // Example: mask 0x05, argument 0x04 becomes 0xFB, and 0x05 & 0xFB gives 0x01.
                PlayChannelNumber = (byte)(PlayChannelNumber ^ 0xFF);
                ablnPlayChannelRegistering &= PlayChannelNumber;
                ablnPlayChannelRegisteringToCalculate &= PlayChannelNumber;

                if (DataAccess.DAStatic.Instance.StatusPollingRequestStatic.UpdateStatusPollingRequest(ablnPlayChannelRegistering, SqlID) != ReturnCode.OK)
                {
                    Infrastructure.InfraStaticPublic.Instance.Log.AddError(s_LogType, "Error to update StatusPollingRequest table");
                    return ReturnCode.NOT_OK;
                }

                return ReturnCode.OK;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// True if any bit of the argument is registered. Example: mask 0x05 and argument 0x06
        /// share 0x04, so the result is true.
        /// </summary>
        public bool GetPlayChannel(byte PlayChannelNumber)
        {
            try
            {
                if ((ablnPlayChannelRegistering & PlayChannelNumber) != 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Same test as GetPlayChannel, against the calculate mask.
        /// </summary>
        public bool GetCalculatePlayChannel(byte PlayChannelNumber)
        {
            try
            {
                if ((ablnPlayChannelRegisteringToCalculate & PlayChannelNumber) != 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Same scheme as RegisterPlayChannel with a 16-bit mask; the value written uses the same
        /// update call as the play mask.
        /// </summary>
        public ReturnCode RegisterRecChannel(UInt16 RecChannelNumber, bool _Calculate)
        {
            try
            {
                ablnRecChannelRegistering |= RecChannelNumber;
                if (_Calculate)
                    ablnRecChannelRegisteringToCalculate |= RecChannelNumber;

                if (DataAccess.DAStatic.Instance.StatusPollingRequestStatic.UpdateStatusPollingRequest((byte)ablnRecChannelRegistering, SqlID) != ReturnCode.OK)
                {
                    Infrastructure.InfraStaticPublic.Instance.Log.AddError(s_LogType, "Error to update StatusPollingRequest table");
                    return ReturnCode.NOT_OK;
                }

                return ReturnCode.OK;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Clears the given bits from both record masks, as UnregisterPlayChannel does for play
        /// channels.
        /// </summary>
        public ReturnCode UnregisterRecChannel(UInt16 RecChannelNumber)
        {
            try
            {
                // XOR with 0xFFFF inverts all 16 bits. Example: argument 0x0002 becomes 0xFFFD,
                // which clears only bit 1.
                RecChannelNumber = (UInt16)(RecChannelNumber ^ 0xFFFF);
                ablnRecChannelRegistering &= RecChannelNumber;
                ablnRecChannelRegisteringToCalculate &= RecChannelNumber;

                if (DataAccess.DAStatic.Instance.StatusPollingRequestStatic.UpdateStatusPollingRequest((byte)ablnRecChannelRegistering, SqlID) != ReturnCode.OK)
                {
                    Infrastructure.InfraStaticPublic.Instance.Log.AddError(s_LogType, "Error to update StatusPollingRequest table");
                    return ReturnCode.NOT_OK;
                }

                return ReturnCode.OK;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// True if any bit of the argument is set in the record mask.
        /// </summary>
        public bool GetRecChannel(UInt16 RecChannelNumber)
        {
            try
            {
                if ((ablnRecChannelRegistering & RecChannelNumber) != 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Same test as GetRecChannel, against the record calculate mask.
        /// </summary>
        public bool GetCalculateRecChannel(UInt16 RecChannelNumber)
        {
            try
            {
                if ((ablnRecChannelRegisteringToCalculate & RecChannelNumber) != 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        // VTR
        public ReturnCode RegisterVtrChannel(byte _vtrChannelNumber)
        {
            try
            {
                // Here the argument is a 1-based channel number that is turned into a single bit.
                // Channels 1 to 8 map to bits 0 to 7; for example, channel 3 gives 1 << 2 = 0x04.
                ablnVtrChannelRegistering |= (byte)(1 << (_vtrChannelNumber - 1));

                // VTR masks go through their own update call, not the one used for play and
                // record.
                if (DataAccess.DAStatic.Instance.StatusPollingRequestStatic.UpdateStatusPollingVTRRequest(ablnVtrChannelRegistering, SqlID) != ReturnCode.OK)
                {
                    Infrastructure.InfraStaticPublic.Instance.Log.AddError(s_LogType, "Error to update StatusPollingRequest table");
                    return ReturnCode.NOT_OK;
                }

                return ReturnCode.OK;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Unlike RegisterVtrChannel, the argument is used directly as a bit mask and is inverted
        /// with 0xFF, so the caller passes the bit (0x04 for channel 3), not the number.
        /// </summary>
        public ReturnCode UnregisterVtrChannel(byte _vtrChannelNumber)
        {
            try
            {
                _vtrChannelNumber = (byte)(_vtrChannelNumber ^ 0xFF);
                ablnVtrChannelRegistering &= _vtrChannelNumber;

                if (DataAccess.DAStatic.Instance.StatusPollingRequestStatic.UpdateStatusPollingVTRRequest(ablnVtrChannelRegistering, SqlID) != ReturnCode.OK)
                {
                    Infrastructure.InfraStaticPublic.Instance.Log.AddError(s_LogType, "Error to update StatusPollingRequest table");
                    return ReturnCode.NOT_OK;
                }

                return ReturnCode.OK;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The argument is a bit mask here too: it is ANDed with the VTR mask and gives true if any
        /// bit overlaps.
        /// </summary>
        public bool GetVtrChannel(byte _vtrChannelNumber)
        {
            try
            {
                if ((ablnVtrChannelRegistering & _vtrChannelNumber) != 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }
    }

    /// <summary>
    /// Holds the source items of one configuration. The info-polling dictionary is passed in and
    /// shared with other configurations, so adding and removing a source must take the other
    /// configurations into account.
    /// </summary>
    [Serializable]
    internal class CdmCConfigurationStatusPoolings
    {
        /// <summary>
        /// One entry per AddCdm call. Adding the same source twice gives two entries, each with its
        /// own database row.
        /// </summary>
        public System.Collections.Generic.List<CdmCConfigurationStatusPooling> aCdm;

        /// <summary>
        /// Info clients keyed by source item id. It comes from the caller and is also the lock
        /// object for AddCdm and RemoveCdm.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, CdmInfoPollingClient> m_InfoPolling;

        static string s_LogType = "LogicStatusPollingClient";

        public CdmCConfigurationStatusPoolings(System.Collections.Generic.Dictionary<int, CdmInfoPollingClient> _InfoPolling)
        {
            try
            {
                aCdm = new System.Collections.Generic.List<CdmCConfigurationStatusPooling>();
                m_InfoPolling = _InfoPolling;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Makes sure an info client exists for the source, then appends a new entry whose
        /// constructor inserts its database row. Returns the new entry's index, or -1 if an
        /// exception was logged.
        /// </summary>
        public int AddCdm(int _SourceItem)
        {
            int Index = -1;
            try
            {
                // Locking the shared dictionary keeps the check-then-add below atomic for every
                // configuration that locks the same dictionary.
                lock (m_InfoPolling)
                {
                    // A source already polled for another configuration reuses its existing client
                    // instead of getting a second one.
                    if (!m_InfoPolling.ContainsKey(_SourceItem))
                        m_InfoPolling.Add(_SourceItem, new CdmInfoPollingClient(_SourceItem));
                    
                    CdmCConfigurationStatusPooling aCdmTemp = new CdmCConfigurationStatusPooling(_SourceItem);
                    aCdm.Add(aCdmTemp);
                    // No Equals override exists, so IndexOf finds this instance by reference,
                    // which just added gives Count - 1.
                    Index = aCdm.IndexOf(aCdmTemp);
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            return Index;
        }

        /// <summary>
        /// Removes the first entry for the source and deletes its rows. It then closes the shared
        /// info client only if no configuration in _Configuration still lists that source.
        /// </summary>
        public void RemoveCdm(System.Collections.Generic.Dictionary<Guid, CdmCConfigurationStatusPoolings> _Configuration, int _SourceItem)
        {
            int i;
            bool blnDelete = false;            
            try
            {
                lock (m_InfoPolling)
                {
                    for (i = 0; i < aCdm.Count; i++)
			        {
                        if (aCdm[i].SourceItemId == _SourceItem)
                        {
                            // The delete is keyed by machine, socket and source id narrowed to a
                            // byte, not by the entry's SqlID.
                            if (DataAccess.DAStatic.Instance.StatusPollingRequestStatic.DeleteForMachineAndApplication(Logic.LogicStaticInternal.Instance.IpdpStatic.MachineID, (UInt32)Logic.LogicStaticInternal.Instance.IpdpStatic.CurrentSocketStatic, (byte)aCdm[i].SourceItemId) != ReturnCode.OK)
                            {
                                Infrastructure.InfraStaticPublic.Instance.Log.AddError(s_LogType, "Error to delete machine in StatusPollingRequest table");
                            }

                            // The entry is removed even when the delete fails; the failure is only
                            // logged.
                            aCdm.RemoveAt(i);
                            // Only the first matching entry is removed, so a duplicate added by
                            // AddCdm stays in the list.
                            break;
                        }
	                }

                    // A source counts as still in use if any configuration in _Configuration lists
                    // it. If this configuration still holds a duplicate, that also counts when it
                    // is in the dictionary.
                    foreach (var item in _Configuration.Values)
                    {
                        foreach (var cdm in item.aCdm)
                        {
                            if (_SourceItem == cdm.SourceItemId)
                            {
                                blnDelete = true;
                                break;
                            }
                        }

                        if (blnDelete)
                            break;
                    }

                    // The client is closed before it is removed, and only when it exists and no
                    // configuration uses its source any more.
                    if (!blnDelete && m_InfoPolling.ContainsKey(_SourceItem))
                    {
                        m_InfoPolling[_SourceItem].Close();
                        m_InfoPolling.Remove(_SourceItem);
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }
    }



    /// <summary>
    /// One source item of a configuration. Its constructor inserts the StatusPollingRequest row and
    /// keeps the returned id, or -1 on failure, in SqlID.
    /// </summary>
    [Serializable]
    internal class CdmCConfigurationStatusPooling
    {
        public int SourceItemId;
        public int SqlID;

        static string s_LogType = "LogicStatusPollingClient";

        public CdmCConfigurationStatusPooling(int _SourceItem)
        {
            try
            {
                SourceItemId = _SourceItem; //source item

                // Keyed by the local machine id, the current socket narrowed to a byte, and the
                // source item id.
                ReturnCodeGeneric<int> RetCodeGen = DataAccess.DAStatic.Instance.StatusPollingRequestStatic.InsertStatusPollingRequest(Logic.LogicStaticInternal.Instance.IpdpStatic.MachineID, (byte)Logic.LogicStaticInternal.Instance.IpdpStatic.CurrentSocketStatic, _SourceItem);
                if (RetCodeGen != ReturnCode.OK)
                {
                    Infrastructure.InfraStaticPublic.Instance.Log.AddError(s_LogType, "Error to insert new machine in StatusPollingRequest table");
                    SqlID = -1;
                }
                else
                    SqlID = RetCodeGen.ReturnValue;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }
    }

    /// <summary>
    /// Immutable payload for a value change on one channel of a destination machine; the private
    /// setters are assigned only in the constructor.
    /// </summary>
    internal class StatusPollingValueMachineDestEventData<T> : ILogicStatusPollingValueMachineDestEventData<T>
    {
        public int ChannelNumber { get; private set; }
        public T OldValue { get; private set; }
        public T NewValue { get; private set; }
        public UInt32 IdMachineDest { get; private set; }

        #region Constructor

        public StatusPollingValueMachineDestEventData(int _channelNumber, T _OldValue, T _NewValue, UInt32 _IdMachineDest)
        {
            ChannelNumber = _channelNumber;
            OldValue = _OldValue;
            NewValue = _NewValue;
            IdMachineDest = _IdMachineDest;
        }

        #endregion
    }

    /// <summary>
    /// Immutable payload for a timecode change on a channel: the previous value and the three new
    /// user-set values, including the TOD and USR variants.
    /// </summary>
    internal class StatusPollingTimeCodeEventData : ILogicStatusPollingTimeCodeEventData
    {
        public LogicStatusPollingServer.ILogicEventChannel DragDropChannel { get; private set; }
        public TimeCode OldValue { get; private set; }
        public TimeCode NewInSetByUser { get; private set; }
        public TimeCode NewInSetByUserTOD { get; private set; }
        public TimeCode NewInSetByUserUSR { get; private set; }

        #region Constructor

        public StatusPollingTimeCodeEventData(LogicStatusPollingServer.ILogicEventChannel _DragDropChannel, TimeCode _OldValue, TimeCode _newInSetByUser, TimeCode _newInSetByUserTOD, TimeCode _newInSetByUserUSR)
        {
            DragDropChannel = _DragDropChannel;
            OldValue = _OldValue;
            NewInSetByUser = _newInSetByUser;
            NewInSetByUserTOD = _newInSetByUserTOD;
            NewInSetByUserUSR = _newInSetByUserUSR;
        }

        #endregion
    }

    /// <summary>
    /// Immutable payload carrying a channel and the new recorder status byte.
    /// </summary>
    internal class StatusPollingRecorderPropertyChangedStatusEventData : ILogicStatusPollingRecorderPropertyChangedStatusEventData
    {
        public LogicStatusPollingServer.ILogicEventChannel _DragDropChannel { get; private set; }
        public byte StatusValue { get; private set; }

        #region Constructor

        public StatusPollingRecorderPropertyChangedStatusEventData(LogicStatusPollingServer.ILogicEventChannel _DragDropChannel, byte _StatusValue)
        {
            // this. is needed because the parameter has the same name as the property; without it
            // the parameter would be assigned to itself and the property would stay null.
            this._DragDropChannel = _DragDropChannel;
            StatusValue = _StatusValue;
        }

        #endregion
    }

    /// <summary>
    /// An event that already carries its sender and data, so the holder only has to call Raise.
    /// </summary>
    internal interface IEventWithDataAndSender
    {
        void Raise();
    }

    /// <summary>
    /// Queued event element: the sending client, the data and the event it is raised on, so Raise
    /// can be called later without further context.
    /// </summary>
    internal interface ILogicStatusPollingEventDataQueueElement<Tdata> : IEventWithDataAndSender
    {
        ILogicStatusPollingClientInternal Instance { get; }
        Tdata Data { get; }
        IPEvent<ILogicStatusPollingClientInternal, Tdata> Event { get; }
    }

    /// <summary>
    /// Per-machine store for polled data. It holds the data-access objects created by DAFactory and
    /// the calculated timecode objects, one per player and per recorder, which Close disposes.
    /// </summary>
    internal class XtInfoPollingClient : ILogicXtInfoPollingClient
    {
        public InfoPlayerCalculcated TimeLineNowLineCalculcated  { get; set; }
        public InfoPlayerCalculcated[] InfoPlayerCalculcated { get; set; }
        public InfoPlayerCalculcated[] InfoPlayerCalculcated_RemainingTime { get; set; }
        public InfoRecorderCalculcated[] InfoRecorderCalculcated { get; set; }
        
        public IDAIDLSMEx[] LastTrain { get; set; } 
        public ILogicSnapToLiveInfo[] SnapToLiveInfo { get; set; }

        public UInt32 IdMachine { get; set; }

        public IDAInfoPlayers InfoPlayers { get; set; }
        public IDAInfoRecorders InfoRecorders { get; set; }
        public IDAVtrInfos InfoVtrs { get; set; }
        public IDAConfig ConfigMulticam { get; set; }
        
        public IDAIPDirectorZalneVels IPDirectorZalneVels { get; set; }
        public IDAInfoGPIIns InfoGpiIns { get; set; }
        public IDAInfoGPIOuts InfoGpiOuts { get; set; }
  
        public TimeCode LTC { get; set; }
        public DateTime LastReceivedIsAlive { get; set; }

        public int CounterMasterTCInDoesNotChanged { get; set; }

        public IDAMulticamInformation MulticamInformation { get; set; }
        public byte Prev_FreezeCnt { get; set; }
        public UInt32 Prev_LTC { get; set; }
        public IDAInfoTimeLine InfoTimeLine { get; set; }
        public IDAMulticamCapacity MulticamCapacity { get; set; }
        public bool BlnMustBeDelete { get; set; }

        public DateTime LastReceivedLTC { get; set; }
        
        static string s_LogType = "LogicStatusPollingClient";

        /// <summary>
        /// Creates every data-access object first and then sizes the per-player and per-recorder
        /// arrays from them. If any step throws, the rest is skipped and the exception is only
        /// logged.
        /// </summary>
        public XtInfoPollingClient(UInt32 _IdMachine, bool _CalculateInfo)
        {
            try
            {
                IdMachine = _IdMachine;
                // Backdated two minutes, so the first elapsed-time comparison against it sees at
                // least two minutes passed.
                LastReceivedLTC = DateTime.Now.AddMinutes(-2);
                CounterMasterTCInDoesNotChanged = 0;
                InfoPlayers = DAFactory.Instance.CreateIDAInfoPlayers("XtInfoPollingClient");
                InfoRecorders = DAFactory.Instance.CreateIDAInfoRecorders("XtInfoPollingClient");
                InfoVtrs = DAFactory.Instance.CreateIDAVtrInfos("XtInfoPollingClient",
                                                                (byte)(XtConfigurationStatusPooling.NbrVtrChannel + 1));
                ConfigMulticam = DAFactory.Instance.CreateIDAConfig("XtInfoPollingClient");
                IPDirectorZalneVels = DAFactory.Instance.CreateIDAIPDirectorZalneVels("XtInfoPollingClient");
                InfoGpiIns = DAFactory.Instance.CreateIDAInfoGPIIns("XtInfoPollingClient");
                InfoGpiOuts = DAFactory.Instance.CreateIDAInfoGPIOuts("XtInfoPollingClient");

                LTC = new TimeCode();
                Prev_FreezeCnt = 0;
                Prev_LTC = 0;

                MulticamCapacity = DAFactory.Instance.CreateIDAMulticamCapacity("XtInfoPollingClient");
                InfoTimeLine = DAFactory.Instance.CreateIDAInfoTimeLine("XtInfoPollingClient");
                MulticamInformation = DAFactory.Instance.CreateIDAMulticamInformation("XtInfoPollingClient");
                BlnMustBeDelete = false;
                // These lengths come from InfoPlayers.InfoPlayerList, so InfoPlayers has to be
                // created above this line. LastTrain, SnapToLiveInfo and both player arrays all
                // share that length.
                LastTrain = new IDAIDLSMEx[InfoPlayers.InfoPlayerList.Length];
                SnapToLiveInfo = new ILogicSnapToLiveInfo[InfoPlayers.InfoPlayerList.Length];
                TimeLineNowLineCalculcated = new InfoPlayerCalculcated("TL NowLine Calculated");
                InfoPlayerCalculcated = new InfoPlayerCalculcated[InfoPlayers.InfoPlayerList.Length];
                InfoPlayerCalculcated_RemainingTime = new InfoPlayerCalculcated[InfoPlayers.InfoPlayerList.Length];
                InfoRecorderCalculcated = new InfoRecorderCalculcated[InfoRecorders.InfoRecorderList.Length];
                for (int i = 0; i < InfoPlayerCalculcated.Length; i++)
                {
                    InfoPlayerCalculcated[i] = new InfoPlayerCalculcated("TC Player Calculated " + i.ToString());
                }
                for (int i = 0; i < InfoPlayerCalculcated_RemainingTime.Length; i++)
                {
                    InfoPlayerCalculcated_RemainingTime[i] = new InfoPlayerCalculcated("RT Player Calculated " + i.ToString());
                }
                for (int i = 0; i < InfoRecorderCalculcated.Length; i++)
                {
                    InfoRecorderCalculcated[i] = new InfoRecorderCalculcated("TC Recorder Calculated " + i.ToString());
                }
                // Each last-train entry starts cleared, with id 0, serial 0 and a blank camera.
                // LsmID and Camera are set through the IDAIDLSM view.
                for (int i = 0; i < LastTrain.Length; i++)
                {
                    LastTrain[i] = DAFactory.Instance.CreateIDAIDLSMEx("XtInfoPollingClient");
                    ((IDAIDLSM)LastTrain[i]).LsmID.Value = 0;
                    LastTrain[i].LsmSerialNum.Value = 0;
                    ((IDAIDLSM)LastTrain[i]).Camera.Value = ' ';
                }
                for (int i = 0; i < SnapToLiveInfo.Length; i++)
                {
                    SnapToLiveInfo[i] = new SnapToLiveInfo();
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Disposes every calculated player, remaining-time and recorder object and the timeline
        /// now-line object. Any exception, such as an array left null by a failed constructor, is
        /// logged and stops the remaining disposals.
        /// </summary>
        public void Close()
        {
            try
            {
                for (int i = 0; i < InfoPlayerCalculcated.Length; i++)
                {
                    InfoPlayerCalculcated[i].Dispose(true);
                }
                for (int i = 0; i < InfoPlayerCalculcated_RemainingTime.Length; i++)
                {
                    InfoPlayerCalculcated_RemainingTime[i].Dispose(true);
                }
                for (int i = 0; i < InfoRecorderCalculcated.Length; i++)
                {
                    InfoRecorderCalculcated[i].Dispose(true);
                }

                // Only this object is null-checked; the array loops above assume their arrays
                // exist.
                if (TimeLineNowLineCalculcated != null)
                    TimeLineNowLineCalculcated.Dispose(true);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }    
    }

    #endregion

    #region Interface

    /// <summary>
    /// Contract for the per-machine info store; it lists exactly the public members of
    /// XtInfoPollingClient.
    /// </summary>
    internal interface ILogicXtInfoPollingClient
    {
        bool BlnMustBeDelete { get; set; }
        void Close();
        IDAConfig ConfigMulticam { get; set; }
        int CounterMasterTCInDoesNotChanged { get; set; }
        UInt32 IdMachine { get; set; }
        IDAInfoGPIIns InfoGpiIns { get; set; }
        IDAInfoGPIOuts InfoGpiOuts { get; set; }
        InfoPlayerCalculcated[] InfoPlayerCalculcated { get; set; }
        InfoPlayerCalculcated[] InfoPlayerCalculcated_RemainingTime { get; set; }
        IDAInfoPlayers InfoPlayers { get; set; }
        InfoRecorderCalculcated[] InfoRecorderCalculcated { get; set; }
        IDAInfoRecorders InfoRecorders { get; set; }
        IDAInfoTimeLine InfoTimeLine { get; set; }
        IDAVtrInfos InfoVtrs { get; set; }
        IDAIPDirectorZalneVels IPDirectorZalneVels { get; set; }
        DateTime LastReceivedIsAlive { get; set; }
        DateTime LastReceivedLTC { get; set; }
        IDAIDLSMEx[] LastTrain { get; set; }
        TimeCode LTC { get; set; }
        IDAMulticamCapacity MulticamCapacity { get; set; }
        IDAMulticamInformation MulticamInformation { get; set; }
        byte Prev_FreezeCnt { get; set; }
        UInt32 Prev_LTC { get; set; }
        ILogicSnapToLiveInfo[] SnapToLiveInfo { get; set; }
        InfoPlayerCalculcated TimeLineNowLineCalculcated { get; set; }
    }

    #endregion
}
