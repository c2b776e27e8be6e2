/*
 * Reports the status polling client's state to a monitoring view, runs two background loops and
 * keeps per-application channel registrations. GetData and GetName pass counters, LTC state,
 * calculation counts and the XT, Cdm and TC2 field tables to the monitoring grid and lists.
 * DoVerifyDate reads the SDTI timecode every ten seconds and raises s_DateChanged when the
 * calendar date moves. DoSendMasterRequest sends requests through the synchro server every 125 ms
 * when one is set, and re-adds machines that stopped answering. The register and unregister
 * methods change the calling application's entry in s_XtConfiguration under a lock on that shared
 * dictionary, and on OK they raise the registered-channels event after the lock is released.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    internal partial class StatusPollingClient : IInfraMonitorable, ILogicStatusPollingClientInternal, ILogicStatusPollingClient
    {
        #region PUBLIC

        #region IInfraMonitorable Members

        /// <summary>
        /// Fills the monitoring grid and the list collection in one pass. Any exception is logged,
        /// and whatever was added before it stays in the grid. _CouleurLigne drives the row
        /// banding, and _nb is reused as the counter for three separate totals.
        /// </summary>
        public void GetData(InfraMonitoringType _Type, ref IInfraGrid _Grid, ref IInfraLists _List)
        {
            bool _CouleurLigne = true;
            int _nb = 0;
            try
            {
                #region Definition Grid

                // One grid line per static receive counter, printed as it stands at this call. The
                // label "Receive IDAInfoGPIOuts" shows s_CounterReceiveMulticamInformation, so go
                // by the field and not the label when editing these lines.
                _Grid.AddValue("Receive Player", s_CounterReceivePlayer.ToString());
                _Grid.AddValue("Receive Recorder", s_CounterReceiveRecorder.ToString());
                _Grid.AddValue("Receive Config", s_CounterReceiveConfig.ToString());
                _Grid.AddValue("Receive TcIn", s_CounterReceiveTcIn.ToString());
                _Grid.AddValue("Receive IpDirectorZalneVels", s_CounterReceiveIpDirectorZalneVels.ToString());
                _Grid.AddValue("Receive GpiIn", s_CounterReceiveGpiIn.ToString());
                _Grid.AddValue("Receive GpiOu", s_CounterReceiveGpiOut.ToString());
                _Grid.AddValue("Receive Capacity", s_CounterReceiveCapacity.ToString());
                _Grid.AddValue("Receive TimeLine", s_CounterReceiveTimeLine.ToString());
                _Grid.AddValue("Receive Vtr", s_CounterReceiveVtr.ToString());
                _Grid.AddValue("Receive Cdm", s_CounterReceiveCdm.ToString());
                _Grid.AddValue("Receive XStream", s_CounterReceiveXStream.ToString());
                _Grid.AddValue("Receive IDACdm2EncoderStatus", s_CounterReceiveCdm2EncoderStatus.ToString());
                _Grid.AddValue("Receive IDACdm2ServerStatus", s_CounterReceiveCdm2ServerStatus.ToString());
                _Grid.AddValue("Receive IDAInfoGPIOuts", s_CounterReceiveMulticamInformation.ToString());
                // An empty key and value pair inserts a blank separator line between the counters
                // and the LTC block.
                _Grid.AddValue("", "");
                // The network LTC is shown with its date, followed by the calculated time of day
                // and the machine the LTC came from.
                _Grid.AddValue("LTC", s_LTC.ToStringWithDate());
                _Grid.AddValue("LTC Calculated", s_LTCCalculcated.TC_Calculated.TOD.ToStringWithDate());
                _Grid.AddValue("LTC From Machine : ", s_LTCMachineID.ToString());

                // The flag is drawn red when true and YellowGreen when false, so a bad network LTC
                // stands out in the grid.
                if (s_BadLTCOnNetwork == true)
                {
                    _Grid.AddValue("BadLTCOnNetwork : ", s_BadLTCOnNetwork.ToString(), System.Drawing.Color.Red);
                }
                else
                {
                    _Grid.AddValue("BadLTCOnNetwork : ", s_BadLTCOnNetwork.ToString(), System.Drawing.Color.YellowGreen);
                }

                // These three lines are plain sizes of the static calculation lists and of
                // s_Instances, read without a lock.
                _Grid.AddValue("InfoRecorderCalculcated Count : ", InfoRecorderCalculcated.s_CInfoRecorderCalculcateds.Count.ToString());
                _Grid.AddValue("InfoPlayerCalculcated Count : ", InfoPlayerCalculcated.s_InfoPlayerCalculcateds.Count.ToString());
                _Grid.AddValue("Instance Count : ", s_Instances.Count.ToString());

                // Counts entries flagged m_PerformCalculated. For example, 5 player entries with 2
                // flagged give "Number of infoplay to Calculate : 2". The recorder loop below does
                // the same after _nb is reset to 0.
                _nb = 0;
                for (int i = 0; i < InfoPlayerCalculcated.s_InfoPlayerCalculcateds.Count; i++)
                {
                    if (InfoPlayerCalculcated.s_InfoPlayerCalculcateds[i].m_PerformCalculated)
                    {
                        _nb++;
                    }
                }
                _Grid.AddValue("Number of infoplay to Calculate : ", _nb.ToString());
                _nb = 0;
                for (int i = 0; i < InfoRecorderCalculcated.s_CInfoRecorderCalculcateds.Count; i++)
                {
                    if (InfoRecorderCalculcated.s_CInfoRecorderCalculcateds[i].m_PerformCalculated)
                    {
                        _nb++;
                    }
                }
                _Grid.AddValue("Number of inforec to Calculate : ", _nb.ToString());

                // Each IInfraList is created, given its columns, filled with rows and then handed
                // to _List. Every AddRow passes one value per column, in column order.
                IInfraList _XtConfigurationList = InfraFactoryPublic.Instance.CreateIInfraList("GetData", 0, "Configuration XT");
                _XtConfigurationList.AddColumn("SqlID");
                _XtConfigurationList.AddColumn("IdMachine");
                _XtConfigurationList.AddColumn("Player");
                _XtConfigurationList.AddColumn("Recorder");
                _XtConfigurationList.AddColumn("Vtr");
                // _CouleurLigne is set true and flipped before every row. The first row is
                // therefore LightGray, the second White, and so on.
                _CouleurLigne = true;
                // One row per machine entry across every application source in s_XtConfiguration.
                // The dictionary is read here without taking its lock.
                foreach (XtCConfigurationStatusPoolings _XtCConfigurationStatusPoolings in s_XtConfiguration.Values)
                {
                    foreach (ILogicXtConfigurationStatusPooling _XtConfigurationStatusPooling in _XtCConfigurationStatusPoolings.aMachine)
                    {
                        _CouleurLigne = !_CouleurLigne;
                        if (_CouleurLigne)
                        {
                            _XtConfigurationList.AddRow(Color.White, _XtConfigurationStatusPooling.SqlID.ToString(), _XtConfigurationStatusPooling.IdMachine.ToString()
                            , _XtConfigurationStatusPooling.ablnPlayChannelRegistering.ToString(), _XtConfigurationStatusPooling.ablnRecChannelRegistering.ToString()
                            , _XtConfigurationStatusPooling.ablnVtrChannelRegistering.ToString());
                        }
                        else
                        {
                            _XtConfigurationList.AddRow(Color.LightGray, _XtConfigurationStatusPooling.SqlID.ToString(), _XtConfigurationStatusPooling.IdMachine.ToString()
                            , _XtConfigurationStatusPooling.ablnPlayChannelRegistering.ToString(), _XtConfigurationStatusPooling.ablnRecChannelRegistering.ToString()
                            , _XtConfigurationStatusPooling.ablnVtrChannelRegistering.ToString());
                        }
                    }
                }
                _List.AddList(_XtConfigurationList);
                IInfraList _CdmConfigurationList = InfraFactoryPublic.Instance.CreateIInfraList("GetData", 0, "Configuration Cdm");
                _CdmConfigurationList.AddColumn("SqlID");
                _CdmConfigurationList.AddColumn("SourceItemId");
                // Banding restarts for the Cdm table with the same LightGray-first pattern.
                _CouleurLigne = true;
                foreach (CdmCConfigurationStatusPoolings _CdmCConfigurationStatusPoolings in s_CdmConfiguration.Values)
                {
                    foreach (CdmCConfigurationStatusPooling _CdmCConfigurationStatusPooling in _CdmCConfigurationStatusPoolings.aCdm)
                    {
                        _CouleurLigne = !_CouleurLigne;
                        if (_CouleurLigne)
                        {
                            _CdmConfigurationList.AddRow(Color.White, _CdmCConfigurationStatusPooling.SqlID.ToString(), _CdmCConfigurationStatusPooling.SourceItemId.ToString());
                        }
                        else
                        {
                            _CdmConfigurationList.AddRow(Color.LightGray, _CdmCConfigurationStatusPooling.SqlID.ToString(), _CdmCConfigurationStatusPooling.SourceItemId.ToString());
                        }
                    }
                }
                _List.AddList(_CdmConfigurationList);
                
                // From here _nb totals the entries of all TC2 field lists. When
                // s_Tc2FieldDictionary is null, the whole block is skipped and the grid reports 0.
                _CouleurLigne = true;
                _nb = 0;
                if (s_Tc2FieldDictionary != null)
                lock (s_Tc2FieldDictionary)
                {
                    foreach (List<IDATC2Field> _alistIDATC2Fields in s_Tc2FieldDictionary.Values)
                    {
                        // Empty lists are skipped, because the list title is taken from the Key of
                        // the list's first element.
                        if (_alistIDATC2Fields.Count > 0)
                        {
                            _nb += _alistIDATC2Fields.Count;
                            // Each non-empty dictionary value becomes its own list in the
                            // monitoring view. For example, three machines with fields give three
                            // lists.
                            IInfraList _Tc2FieldList = InfraFactoryPublic.Instance.CreateIInfraList("GetData", 0, _alistIDATC2Fields[0].Key);
                            _Tc2FieldList.AddColumn("TC");
                            _Tc2FieldList.AddColumn("TcType");
                            _Tc2FieldList.AddColumn("Field");
                            foreach (IDATC2Field _Tc2Field in _alistIDATC2Fields)
                            {
                                // Banding is not reset for each TC2 list, so the colour sequence
                                // carries on from one list to the next.
                                _CouleurLigne = !_CouleurLigne;
                                if (_CouleurLigne)
                                {
                                    _Tc2FieldList.AddRow(Color.White, _Tc2Field.TC.ToString(), _Tc2Field.TcType.Value.ToString(), _Tc2Field.Field.Value.ToString());
                                }
                                else
                                {
                                    _Tc2FieldList.AddRow(Color.LightGray, _Tc2Field.TC.ToString(), _Tc2Field.TcType.Value.ToString(), _Tc2Field.Field.Value.ToString());
                                }
                            }
                            _List.AddList(_Tc2FieldList);
                        }
                    }
                }
                // Written after the loop, so the grid line shows the total across all lists, not
                // per list.
                _Grid.AddValue("tc2Field Dictionary Count", _nb.ToString());
                // The "Change Machine For LTC" command, with id 0, is offered only when this
                // client runs as master status polling.
                if (s_MasterStatusPoolingActivated)
                {
                    ((IInfraListCommand)_Grid).AddCommand(0, "Change Machine For LTC");
                }
                #endregion
            }
            catch (Exception e)
            {
                // GetData returns nothing, so a failure shows up only in the log and as a partly
                // filled grid.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// The "(Master)" suffix follows s_MasterStatusPoolingActivated at each call, so the
        /// monitoring name changes whenever that flag changes.
        /// </summary>
        public string GetName()
        {
            if (s_MasterStatusPoolingActivated)
            {
                return "StatusPollingClient (Master)";
            }
            else
            {
                return "StatusPollingClient";
            }
            
        }

        /// <summary>
        /// Cette méthode permet de récupérer le M-LTC d'une machine ainsi que l'état du signal
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <returns></returns>
        public TimeCode GetMasterLTCOfMachine(uint _MachineID)
        {
            // Starts from a default TimeCode, so an unknown machine or a failure still yields a
            // non-null value rather than null.
            TimeCode _Timecode = new TimeCode();
            try
            {
                ILogicXtInfoPollingClient _LogicXtInfoPollingClient;
                // TryGetValue avoids an exception for machines that are not polled; they simply
                // get the default TimeCode.
                if (s_XtInfoPolling.TryGetValue(_MachineID, out _LogicXtInfoPollingClient) == true)
                {
                    // Returns the result of Clone instead of the stored LTC object, so the caller
                    // does not hold the instance kept by the polling client.
                    _Timecode = (TimeCode) _LogicXtInfoPollingClient.LTC.Clone();
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
            }

            return _Timecode;
        }
        #endregion

        #region PRIVATE

        /// <summary>
        /// Returns true as soon as one entry of IpdpStatic.InfoApplicationList has the given
        /// IdMachine. An empty list, no match, or an exception during the scan gives false.
        /// </summary>
        private bool IsMachineWithSerialLink(uint _MachineID)
        {
            bool _isInfoAppMachine = false;
            try
            {
                foreach (ILogicInfoApplication _InfoApplication in LogicStaticInternal.Instance.IpdpStatic.InfoApplicationList)
                {
                    if (_InfoApplication.IdMachine == _MachineID)
                    {
                        _isInfoAppMachine = true;
                        break;
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
            }

            return _isInfoAppMachine;
        }

        /// <summary>
        /// gère le thread qui contrôle le changement de date
        /// </summary>
        private void DoVerifyDate()
        {
            // _LastDate starts at DateTime.MinValue, so the first timecode read normally counts as
            // a date change and raises the event once at start-up.
            TimeCode _TimeCode = null;
            DateTime _LastDate = DateTime.MinValue;
            DateTime _SDTIDateTime = DateTime.MinValue;
            try
            {
                #region Thread
                while (true)
                {
                    try
                    {
                        // get la date en cours depuis le SDTI
                        _TimeCode = GetSDTITcIn();
                        // A null SDTI timecode skips the check for this round; the read is tried
                        // again after the sleep.
                        if (_TimeCode != null)
                        {
                            // The timecode is turned into a DateTime so its calendar date can be
                            // compared with the last one seen.
                            _SDTIDateTime = _TimeCode.ToDateTime();
                            // Only the Date parts are compared. For example, 23:59:50 followed by
                            // 00:00:00 the next day differ, while two reads on the same day do
                            // not.
                            if (_LastDate.Date != _SDTIDateTime.Date)
                            {
                                // The event is raised only when listeners exist, but _LastDate is
                                // updated either way. A change seen while no one listens is
                                // therefore not raised later.
                                if (s_DateChanged.IsSomeoneListening())
                                {
                                    s_DateChanged.RaiseEvent(this, _TimeCode);
                                }

                                #region Problems with manual automation after crossing the midnight

                                // Storing the new date here means each calendar change raises at
                                // most one event, not one every ten seconds.
                                _LastDate = _SDTIDateTime;

                                #endregion Problems with manual automation after crossing the midnight
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // ThreadAbortException ends the thread. Any other error is logged and the
                        // loop keeps running.
                        return;
                    }
                    catch (Exception _e)
                    {
                        InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
                    }

                    // Ten-second poll, so a date change is noticed up to about ten seconds late,
                    // plus the time GetSDTITcIn takes.
                    Thread.Sleep(10 * 1000);
                }
                #endregion
            }
            catch (ThreadAbortException)
            {
                // Le Thread est intérrompu !!
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
            }
        }

        /// <summary>
        /// Maps the serial numbers of machines with bad LTC to network names and appends each name
        /// once to _badLtcNetworks. The caller's list is appended to, not cleared. Names come from
        /// the s_NetworkBySerialNum cache, which is filled from storage for serials not yet known.
        /// </summary>
        private void GetNetworkFromXTSerialNums(List<uint> _badLtcMachines, List<string> _badLtcNetworks)
        {
            try
            {
                List<uint> _MachinesInDBMISsingTheirName = new List<uint>();
                // The whole lookup, including the storage call, runs under the cache lock. A
                // concurrent caller waits and then finds the names already cached.
                lock (s_NetworkBySerialNum)
                {
                    // Collects every serial missing from the cache, so that a single storage
                    // request covers them all.
                    for (int i = 0; i < _badLtcMachines.Count; i++)
                    {
                        if (!s_NetworkBySerialNum.ContainsKey(_badLtcMachines[i]))
                        {
                            _MachinesInDBMISsingTheirName.Add(_badLtcMachines[i]);
                        }
                    }

                    if (_MachinesInDBMISsingTheirName.Count > 0)
                    {
                        // Names are requested for the SERVER storage type only. A non-OK code or a
                        // null value leaves the cache unchanged, and those machines are left out
                        // of the output.
                        ReturnCodeGeneric<Dictionary<uint, string>> _NamesBySerialNumberAndType = DAStatic.Instance.StorageStatic.GetNamesBySerialNumberAndType(_MachinesInDBMISsingTheirName, CIPRemoteConstants.StorageType.SERVER);
                        if (_NamesBySerialNumberAndType == ReturnCode.OK
                            && _NamesBySerialNumberAndType.ReturnValue != null)
                        {
                            foreach (KeyValuePair<uint, string> _kvp in _NamesBySerialNumberAndType.ReturnValue)
                            {
                                // ContainsKey guards Add, which would throw for a serial that is
                                // already cached.
                                if (!s_NetworkBySerialNum.ContainsKey(_kvp.Key))
                                {
                                    s_NetworkBySerialNum.Add(_kvp.Key, _kvp.Value);
                                }
                            }
                        }
                    }

                    // Example: bad machines 10 and 11 that both map to "NET1" produce a single
                    // "NET1" entry. A serial still missing from the cache adds nothing.
                    for (int i = 0; i < _badLtcMachines.Count; i++)
                    {
                        if (s_NetworkBySerialNum.ContainsKey(_badLtcMachines[i])
                            && !_badLtcNetworks.Contains(s_NetworkBySerialNum[_badLtcMachines[i]]))
                        {
                            _badLtcNetworks.Add(s_NetworkBySerialNum[_badLtcMachines[i]]);
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
            }
        }

        /// <summary>
        /// Mise à jour de l'offset entre HqTime et SDTI
        /// </summary>
        /// <param name="_TimeCode"></param>
        private void UpdateOffsetInDB(TimeCode _TimeCode)
        {
            try
            {
                // Failures are only logged; the caller is not told whether the offset was written.
                DAStatic.Instance.SDTIParamsStatic.UpdateOffsetInDB(_TimeCode);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
            }
        }
        #endregion

        #region MasterStatusPooling

        /// <summary>
        /// gère le thread qui controle si il y a des envois des requetes de paramètres sur les MISs
        /// </summary>
        private void DoSendMasterRequest()
        {
            // i counts loop passes for the slower alive check further down.
            int i = 0;

            try
            {
                #region Thread

                while (true)
                {
                    try
                    {
                        // Envois des timers
                        if (m_LogicStatusPollingSynchroDBServer != null)
                        {
                            m_LogicStatusPollingSynchroDBServer.DoSendRequest(false, true);
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // break leaves the while loop, and the method returns without logging.
                        break;
                    }
                    catch (Exception _e)
                    {
                        InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
                    }

                    // Quand les machines ne repondent plus, on doit rétablir la configuration dans le Master StatusPooling 
                    // au bout de 20x125ms (soit 2.5 secondes), on verifie si les machines repondent toujours.
                    try
                    {
                        // Trace: i goes 1, 2, … 21. On the 21st pass it exceeds 20, is reset to 0
                        // and the alive check runs, so the check comes about every 21 × 125 ms
                        // plus the work time.
                        i++;
                        if (i > 20) 
                        {
                            i = 0;

                            if (m_LogicStatusPollingSynchroDBServer != null)
                            {
                                // Walks every polled machine, whether or not it is currently
                                // registered with the synchro server.
                                foreach (KeyValuePair<uint, ILogicXtInfoPollingClient> kvp in s_XtInfoPolling)
                                {
                                    // A machine counts as stale when its last is-alive time is
                                    // more than 5 seconds before the local DateTime.Now.
                                    if (kvp.Value.LastReceivedIsAlive < DateTime.Now.AddSeconds(-5))
                                    {
                                        // La machine ne repond plus, il faut rajouté la machine es paramètres du Master !!
                                        if (m_LogicStatusPollingSynchroDBServer.IsMachineRegistered(kvp.Key) == false)
                                        {
                                            // Only stale machines that the synchro server does not
                                            // already have are added, so registered machines are
                                            // not added again on every check.
                                            UInt32 _uitPasserelleMachineID = 0;
                                            byte _btMaskPlay;
                                            byte _btMaskRec;
                                            // If the parameter lookup fails, all three values stay
                                            // 0, and the machine is added with empty masks and
                                            // gateway id 0.
                                            GetMachineParameters(kvp.Key, out _uitPasserelleMachineID, out _btMaskPlay, out _btMaskRec);

                                            // The record mask byte is widened to ushort. The last
                                            // argument is true when the gateway machine differs
                                            // from the machine itself: machine 7 behind gateway 3
                                            // gives true, and gateway 7 gives false.
                                            m_LogicStatusPollingSynchroDBServer.AddMachine(kvp.Key, _btMaskPlay, (ushort)_btMaskRec, _uitPasserelleMachineID, (_uitPasserelleMachineID != kvp.Key));
                                            // SetMode is called right after AddMachine for the
                                            // same machine id, in that order.
                                            m_LogicStatusPollingSynchroDBServer.SetMode(kvp.Key, true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        break;
                    }
                    catch (Exception _e)
                    {
                        InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
                    }
                    
                    // 125 ms pause between passes. The send and the alive counter share this
                    // cadence.
                    Thread.Sleep(125);
                }
                #endregion
            }
            catch (ThreadAbortException)
            {
                // Le Thread est intérrompu !!
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
            }
        }

        /// <summary>
        /// Récupérer les infos de MachineID.
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_PasserelleMachineID"></param>
        /// <param name="_MaskPlay"></param>
        /// <param name="_MaskRec"></param>
        private void GetMachineParameters(UInt32 _MachineID, out UInt32 _PasserelleMachineID, out byte _MaskPlay, out byte _MaskRec)
        {
            // The out values are zeroed first, so every path, including a non-OK return or an
            // exception, leaves them set. Callers receive zeros in those cases.
            _PasserelleMachineID = 0;
            _MaskPlay = 0;
            _MaskRec = 0;
            try
            {
                ReturnCodeGeneric<IDARcGetMachineParameters> _ret = DAStatic.Instance.SDTIParamsStatic.GetMachineParameters(_MachineID);
                // Values are copied only on ReturnCode.OK; any other code keeps the zeros.
                if (_ret == ReturnCode.OK)
                {
                    _PasserelleMachineID = _ret.ReturnValue.PasserelleMachineID;
                    _MaskPlay = _ret.ReturnValue.MaskPlay;
                    _MaskRec = _ret.ReturnValue.MaskRec;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
            }
        }


        /// <summary>
        /// The parameter is an object that is unboxed to uint. A boxed value of any other type,
        /// even int, throws InvalidCastException, which is logged.
        /// </summary>
        void DoCleanTc2FieldDictionnary(object oMachineID)
        {
            try
            {
                // A null dictionary means there is nothing to clean, and the method returns
                // without locking.
                if (s_Tc2FieldDictionary != null)
                {
                    uint _MachineID = (uint)oMachineID;
                    string _TockenLetter = "A";
                    // This is the same lock GetData takes, so the monitoring view never walks a
                    // list while an entry is removed from it.
                    lock (s_Tc2FieldDictionary)
                    {
                        // Keys are the machine id in decimal followed by a letter from A to F. For
                        // example, machine 12 gives "12A" through "12F".
                        for (int iTockenLetter = 0; iTockenLetter < 6; iTockenLetter++)
                        {
                            switch (iTockenLetter)
                            {
                                case 0:
                                    _TockenLetter = "A";
                                    break;
                                case 1:
                                    _TockenLetter = "B";
                                    break;
                                case 2:
                                    _TockenLetter = "C";
                                    break;
                                case 3:
                                    _TockenLetter = "D";
                                    break;
                                case 4:
                                    _TockenLetter = "E";
                                    break;
                                case 5:
                                    _TockenLetter = "F";
                                    break;
                            }
                            // Missing keys are skipped. The key string is rebuilt with the same
                            // value on each access.
                            if (s_Tc2FieldDictionary.ContainsKey(_MachineID.ToString() + _TockenLetter.ToString()))
                            {
                                for (int i = 0; i < s_Tc2FieldDictionary[_MachineID.ToString() + _TockenLetter.ToString()].Count; i++)
                                {
                                    // Entries whose Field.Value equals UInt32.MaxValue are
                                    // removed. Because of the break after RemoveAt, at most one
                                    // such entry per key is removed on each call.
                                    if (s_Tc2FieldDictionary[_MachineID.ToString() + _TockenLetter.ToString()][i].Field.Value == UInt32.MaxValue)
                                    {
                                        s_Tc2FieldDictionary[_MachineID.ToString() + _TockenLetter.ToString()].RemoveAt(i);
                                        i--;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
            }
        }
        #endregion MasterStatusPooling

        #region RegisterChannel
        /// <summary>
        /// RegisterPlayChannel which channel and wich machine
        /// </summary>
        /// <param name="_appSource">Guid of application source, to keep track of registration.</param>
        /// <param name="PlayChannelNumber"></param>
        /// <param name="MachineID"></param>
        /// <returns></returns>
        public ReturnCode RegisterPlayChannel(Guid _appSource, byte PlayChannelNumber, UInt32 MachineID)
        {
            // Convenience overload that always asks for immediate calculation, with _Calculate set
            // to true.
            return this.RegisterPlayChannel(_appSource, PlayChannelNumber, MachineID, true);
        }

        /// <summary>
        /// RegisterPlayChannel which channel and wich machine
        /// </summary>
        /// <param name="_appSource">Guid of application source, to keep track of registration.</param>
        /// <param name="PlayChannelNumber"></param>
        /// <param name="MachineID"></param>
        /// <param name="_Calculate">Indicat if value has to be calculate now</param>
        /// <returns></returns>
        public ReturnCode RegisterPlayChannel(Guid _appSource, byte PlayChannelNumber, UInt32 MachineID, bool _Calculate)
        {
            // Single exit: _ret is set in the try or by the catch, and returned once at the end.
            ReturnCode _ret;
            try
            {
                // This lookup happens inside the try block. An unknown _appSource returns NOT_OK,
                // like the Rec variant.
                ILogicXtCConfigurationStatusPoolings _LogicXtCConfigurationStatusPoolings = s_XtConfiguration[_appSource];
                // Stays NOT_OK when PlayChannelNumber is 0, so channel 0 is refused with no change
                // and no event.
                _ret = ReturnCode.NOT_OK;

                // This lock serialises changes to the registration tables across all the register
                // and unregister methods.
                lock (s_XtConfiguration)
                {
                    if (PlayChannelNumber > 0)
                    {
                        bool _blnFound = true;
                        // Linear search of this application's machines by IdMachine; only the
                        // first match is used.
                        for (int _i = 0; _i < _LogicXtCConfigurationStatusPoolings.aMachine.Count; _i++)
                        {
                            ILogicXtConfigurationStatusPooling _LogicXtConfigurationStatusPooling = _LogicXtCConfigurationStatusPoolings.aMachine[_i];
                            if (_LogicXtConfigurationStatusPooling.IdMachine == MachineID)
                            {
                                _ret = _LogicXtConfigurationStatusPooling.RegisterPlayChannel(PlayChannelNumber, _Calculate);
                                _blnFound = false;
                                break;
                            }
                        }
                        // _blnFound stays true when no entry matched. AddMachine then creates the
                        // machine entry and returns its index in aMachine, which is used to reach
                        // the new entry.
                        if (_blnFound)
                        {
                            int _IndMachineContainer;
                            _IndMachineContainer = _LogicXtCConfigurationStatusPoolings.AddMachine(MachineID);
                            ILogicXtConfigurationStatusPooling _LogicXtConfigurationStatusPooling = _LogicXtCConfigurationStatusPoolings.aMachine[_IndMachineContainer];
                            _ret = _LogicXtConfigurationStatusPooling.RegisterPlayChannel(PlayChannelNumber, _Calculate);
                        }
                    }
                }

                // The event is raised outside the lock, so handlers run without holding
                // s_XtConfiguration. It carries the machine, the channel and the player type.
                if (_ret == ReturnCode.OK)
                {
                    ILogicEventChannel _LogicEventChannel = LogicFactoryInternal.Instance.CreateILogicEventChannel("RegisterPlayChannel");
                    _LogicEventChannel.RoutageMachineNum = MachineID;
                    _LogicEventChannel.ChannelNum = Convert.ToByte(PlayChannelNumber);
                    _LogicEventChannel.ChannelType = CIPRemoteConstants.LsmChannelType.LSM_TYPE_PLAYER;

                    RaiseEvent_eRegisteredChannelsChanged(_LogicEventChannel);
                }

            }
            catch (Exception _e)
            {
                // Any failure is logged and turned into NOT_OK. An exception thrown before the
                // raise means no event is sent.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
                _ret = ReturnCode.NOT_OK;
            }
            return _ret;
        }

        /// <summary>
        /// UnregisterPlayChannel which channel and wich machine
        /// </summary>
        /// <param name="_appSource">Guid of application source, to keep track of registration.</param>
        /// <param name="PlayChannelNumber"></param>
        /// <param name="MachineID"></param>
        /// <returns></returns>
        public ReturnCode UnregisterPlayChannel(Guid _appSource, byte PlayChannelNumber, UInt32 MachineID)
        {
            try
            {
                ReturnCode _ret = ReturnCode.NOT_OK;
                // The lock has no braces, so it guards the whole if statement that follows. The
                // event further down runs outside it.
                lock (s_XtConfiguration)
                if (PlayChannelNumber > 0)
                {
                    // Here _blnFound is true when a match exists, the opposite of its use in the
                    // register methods.
                    bool _blnFound = false;
                    // An unknown _appSource throws inside the try, and the method returns NOT_OK.
                    ILogicXtCConfigurationStatusPoolings _LogicXtCConfigurationStatusPoolings = s_XtConfiguration[_appSource];
                    for (int _i = 0; _i < _LogicXtCConfigurationStatusPoolings.aMachine.Count; _i++)
                    {
                        ILogicXtConfigurationStatusPooling _LogicXtConfigurationStatusPooling = _LogicXtCConfigurationStatusPoolings.aMachine[_i];
                        if (_LogicXtConfigurationStatusPooling.IdMachine == MachineID)
                        {
                            // The machine entry decides whether the channel was registered; its
                            // code becomes the method's result.
                            _ret = _LogicXtConfigurationStatusPooling.UnregisterPlayChannel(PlayChannelNumber);
                            _blnFound = true;
                            break;
                        }
                    }
                    if (_blnFound)
                    {
                        // CleanMachineTable runs only when a machine entry matched. It receives
                        // the shared dictionary while the lock on it is still held.
                        _LogicXtCConfigurationStatusPoolings.CleanMachineTable(s_XtConfiguration);
                    }
                }

                // The event is raised only on OK. Channel 0 or an unknown machine leaves _ret at
                // NOT_OK.
                if (_ret == ReturnCode.OK)
                {
                    ILogicEventChannel _LogicEventChannel = LogicFactoryInternal.Instance.CreateILogicEventChannel("UnregisterPlayChannel");
                    _LogicEventChannel.RoutageMachineNum = MachineID;
                    _LogicEventChannel.ChannelNum = Convert.ToByte(PlayChannelNumber);
                    _LogicEventChannel.ChannelType = CIPRemoteConstants.LsmChannelType.LSM_TYPE_PLAYER;

                    RaiseEvent_eRegisteredChannelsChanged(_LogicEventChannel);
                }

                return _ret;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// UnregisterAllPlayChannel on all machine
        /// </summary>
        /// <param name="_appSource">Guid of application source, to keep track of registration.</param>
        /// <returns></returns>
        public ReturnCode UnregisterAllPlayChannel(Guid _appSource)
        {
            try
            {
                ReturnCode _ret = ReturnCode.NOT_OK;
                bool _blnAnyOk = false;

                lock (s_XtConfiguration)
                {
                ILogicXtCConfigurationStatusPoolings _LogicXtCConfigurationStatusPoolings = s_XtConfiguration[_appSource];
                for (int _i = 0; _i < _LogicXtCConfigurationStatusPoolings.aMachine.Count; _i++)
                {
                    // Every machine of the application source is visited, even after one has
                    // returned OK.
                    ILogicXtConfigurationStatusPooling _LogicXtConfigurationStatusPooling = _LogicXtCConfigurationStatusPoolings.aMachine[_i];
                    // 0xFF is passed as the channel number for "all channels". The returned code
                    // is OK when at least one machine returned OK, and with no machines the
                    // result stays NOT_OK.
                    _ret = _LogicXtConfigurationStatusPooling.UnregisterPlayChannel((byte)0xFF);
                    if (_ret == ReturnCode.OK)
                        _blnAnyOk = true;
                }
                if (_blnAnyOk)
                    _ret = ReturnCode.OK;
                // Cleaning runs under the lock even when every unregister call failed or the
                // machine list is empty.
                _LogicXtCConfigurationStatusPoolings.CleanMachineTable(s_XtConfiguration);
                }

                if (_ret == ReturnCode.OK)
                {
                    // For the all-channel case, handlers receive null instead of a channel
                    // description.
                    RaiseEvent_eRegisteredChannelsChanged(null);
                }

                return _ret;

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// GetRegistrationPlayChannel which channel and wich machine
        /// </summary>
        /// <param name="_appSource">Guid of application source, to keep track of registration.</param>
        /// <param name="PlayChannelNumber"></param>
        /// <param name="MachineID"></param>
        /// <returns></returns>
        public bool GetRegistrationPlayChannel(Guid _appSource, byte PlayChannelNumber, UInt32 MachineID)
        {

            // A read-only check made without taking the s_XtConfiguration lock.
            try
            {
                bool _isRegistered = false;

                // An unknown application source throws here, which the catch turns into false.
                ILogicXtCConfigurationStatusPoolings _LogicXtCConfigurationStatusPoolings = s_XtConfiguration[_appSource];
                if (PlayChannelNumber > 0)
                {
                    for (int _i = 0; _i < _LogicXtCConfigurationStatusPoolings.aMachine.Count; _i++)
                    {
                        ILogicXtConfigurationStatusPooling _LogicXtConfigurationStatusPooling = _LogicXtCConfigurationStatusPoolings.aMachine[_i];
                        if (_LogicXtConfigurationStatusPooling.IdMachine == MachineID)
                        {
                            // The answer comes from the matching machine entry's own play channel
                            // state.
                            _isRegistered = _LogicXtConfigurationStatusPooling.GetPlayChannel(PlayChannelNumber);
                            break;
                        }
                    }
                }
                // False for channel 0, an unknown machine, a channel that is not registered, or
                // any exception.
                return _isRegistered;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
                return false;
            }

        }

        /// <summary>
        /// RegisterRecChannel which channel and wich machine
        /// </summary>
        /// <param name="_appSource">Guid of application source, to keep track of registration.</param>
        /// <param name="RecChannelNumber"></param>
        /// <param name="MachineID"></param>
        /// <returns></returns>
        public ReturnCode RegisterRecChannel(Guid _appSource, ushort RecChannelNumber, UInt32 MachineID)
        {
            // Recorder counterpart of the player overload, always with _Calculate set to true.
            return this.RegisterRecChannel(_appSource, RecChannelNumber, MachineID, true);
        }

        /// <summary>
        /// RegisterRecChannel which channel and wich machine
        /// </summary>
        /// <param name="_appSource">Guid of application source, to keep track of registration.</param>
        /// <param name="RecChannelNumber"></param>
        /// <param name="MachineID"></param>
        /// <param name="_Calculate">Indicat if value has to be calculate now</param>
        /// <returns></returns>
        public ReturnCode RegisterRecChannel(Guid _appSource, ushort RecChannelNumber, UInt32 MachineID, bool _Calculate)
        {
            ReturnCode _ret;
            try
            {
                // Channel numbers are ushort here; 0 is refused the same way as for players.
                _ret = ReturnCode.NOT_OK;

                lock (s_XtConfiguration)
                {
                    if (RecChannelNumber > 0)
                    {
                        bool _blnFound = true;
                        // Unlike in the player variant, the s_XtConfiguration lookup is made
                        // inside the lock.
                        ILogicXtCConfigurationStatusPoolings _LogicXtCConfigurationStatusPoolings = s_XtConfiguration[_appSource];
                        for (int _i = 0; _i < _LogicXtCConfigurationStatusPoolings.aMachine.Count; _i++)
                        {
                            ILogicXtConfigurationStatusPooling _LogicXtConfigurationStatusPooling = _LogicXtCConfigurationStatusPoolings.aMachine[_i];
                            if (_LogicXtConfigurationStatusPooling.IdMachine == MachineID)
                            {
                                _ret = _LogicXtConfigurationStatusPooling.RegisterRecChannel(RecChannelNumber, _Calculate);
                                _blnFound = false;
                                break;
                            }
                        }
                        if (_blnFound)
                        {
                            // No match: AddMachine appends an entry, and its index gives the entry
                            // to register on.
                            int _IndMachineContainer = _LogicXtCConfigurationStatusPoolings.AddMachine(MachineID);
                            ILogicXtConfigurationStatusPooling _LogicXtConfigurationStatusPooling = _LogicXtCConfigurationStatusPoolings.aMachine[_IndMachineContainer];
                            _ret = _LogicXtConfigurationStatusPooling.RegisterRecChannel(RecChannelNumber, _Calculate);
                        }
                    }
                }

                if (_ret == ReturnCode.OK)
                {
                    ILogicEventChannel _LogicEventChannel = LogicFactoryInternal.Instance.CreateILogicEventChannel("RegisterRecChannel");
                    _LogicEventChannel.RoutageMachineNum = MachineID;
                    // Convert.ToByte throws OverflowException for channel numbers above 255. The
                    // catch then returns NOT_OK and no event is raised, while the registration
                    // made under the lock stays in place.
                    _LogicEventChannel.ChannelNum = Convert.ToByte(RecChannelNumber);
                    _LogicEventChannel.ChannelType = CIPRemoteConstants.LsmChannelType.LSM_TYPE_RECORDER;

                    RaiseEvent_eRegisteredChannelsChanged(_LogicEventChannel);
                }

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
                _ret = ReturnCode.NOT_OK;
            }
            return _ret;
        }

        /// <summary>
        /// UnregisterRecChannel which channel and wich machine
        /// </summary>
        /// <param name="_appSource">Guid of application source, to keep track of registration.</param>
        /// <param name="RecChannelNumber"></param>
        /// <param name="MachineID"></param>
        /// <returns></returns>
        public ReturnCode UnregisterRecChannel(Guid _appSource, ushort RecChannelNumber, UInt32 MachineID)
        {
            try
            {
                ReturnCode _ret = ReturnCode.NOT_OK;
                lock (s_XtConfiguration)
                if (RecChannelNumber > 0)
                {
                    bool _blnFound = false;
                    ILogicXtCConfigurationStatusPoolings _LogicXtCConfigurationStatusPoolings = s_XtConfiguration[_appSource];
                    for (int _i = 0; _i < _LogicXtCConfigurationStatusPoolings.aMachine.Count; _i++)
                    {
                        ILogicXtConfigurationStatusPooling _LogicXtConfigurationStatusPooling = _LogicXtCConfigurationStatusPoolings.aMachine[_i];
                        if (_LogicXtConfigurationStatusPooling.IdMachine == MachineID)
                        {
                            // As for players, the machine entry's return code becomes the result.
                            _ret = _LogicXtConfigurationStatusPooling.UnregisterRecChannel(RecChannelNumber);
                            _blnFound = true;
                            break;
                        }
                    }
                    if (_blnFound)
                    {
                        // CleanMachineTable runs only after a match, as in the player variant.
                        _LogicXtCConfigurationStatusPoolings.CleanMachineTable(s_XtConfiguration);
                    }
                }

                if (_ret == ReturnCode.OK)
                {
                    ILogicEventChannel _LogicEventChannel = LogicFactoryInternal.Instance.CreateILogicEventChannel("UnregisterRecChannel");
                    _LogicEventChannel.RoutageMachineNum = MachineID;
                    // The same Convert.ToByte overflow case applies here for channel numbers above
                    // 255, with NOT_OK returned after the unregister has already been applied.
                    _LogicEventChannel.ChannelNum = Convert.ToByte(RecChannelNumber);
                    _LogicEventChannel.ChannelType = CIPRemoteConstants.LsmChannelType.LSM_TYPE_RECORDER;

                    RaiseEvent_eRegisteredChannelsChanged(_LogicEventChannel);
                }

                return _ret;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// UnregisterAllRecChannel for all machines
        /// </summary>
        /// <param name="_appSource">Guid of application source, to keep track of registration.</param>
        /// <returns></returns>
        public ReturnCode UnregisterAllRecChannel(Guid _appSource)
        {
            try
            {
                ReturnCode _ret = ReturnCode.NOT_OK;
                bool _blnAnyOk = false;

                lock (s_XtConfiguration)
                {
                ILogicXtCConfigurationStatusPoolings _LogicXtCConfigurationStatusPoolings = s_XtConfiguration[_appSource];
                for (int _i = 0; _i < _LogicXtCConfigurationStatusPoolings.aMachine.Count; _i++)
                {
                    ILogicXtConfigurationStatusPooling _LogicXtConfigurationStatusPooling = _LogicXtCConfigurationStatusPoolings.aMachine[_i];
                    // 0xFFFF is "all channels" for the 16-bit recorder mask.
                    _ret = _LogicXtConfigurationStatusPooling.UnregisterRecChannel((ushort)0xFFFF);
                    if (_ret == ReturnCode.OK)
                        _blnAnyOk = true;
                }
                if (_blnAnyOk)
                    _ret = ReturnCode.OK;
                // As for players, cleaning always runs under the lock, whatever the unregister
                // results.
                _LogicXtCConfigurationStatusPoolings.CleanMachineTable(s_XtConfiguration);
                }

                if (_ret == ReturnCode.OK)
                {
                    // For the all-channel case, handlers receive null, as in
                    // UnregisterAllPlayChannel.
                    RaiseEvent_eRegisteredChannelsChanged(null);
                }

                return _ret;

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, _e);
                return ReturnCode.NOT_OK;
            }
        }
        #endregion
        #endregion
    }
}
