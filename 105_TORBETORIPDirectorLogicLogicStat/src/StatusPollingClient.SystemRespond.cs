/*
 * Handles asynchronous responses from polled machines, choosing the work by the event's command
 * code. In each branch element 1 of the parameters holds the machine id and a payload. The
 * branches update per-machine polling records in s_XtInfoPolling and the shared static timecode
 * state. In master mode, GetMasterTCIn responses drive rotation of s_ManagedMachine, the choice of
 * the reference timecode, detection of inconsistent timecodes across serial-linked machines, and a
 * periodic BroadCastLTC. In non-master mode, the BroadCastLTC branch takes in that broadcast,
 * which sets the reference machine id that later GetMasterTCIn responses are matched against.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicIpdp;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient {
    internal partial class StatusPollingClient : TORBETOR.IPDirector.Infrastructure.InfraMonitoring.IInfraMonitorable, ILogicStatusPollingClientInternal, ILogicStatusPollingClient {
        /// <summary>
        /// Dispatches on e.Commande by comparing it with the integer value of each
        /// LogicIpClientGetDataNotify member. A command that matches no branch is ignored. Any
        /// exception is logged by the catch and ends processing of that event. Changes made before
        /// the exception stay in place.
        /// </summary>
        private void IpClientSystemRespond(ILogicEventData e) {
            try {
                if (e.Commande == Convert.ToInt32(LogicIpClientGetDataNotify.GetMasterTCIn)) {
                    // Parameters is an object array whose element 1 is itself an object array
                    // holding the machine id at index 0 and the typed payload at index 1. Every
                    // branch below unpacks it the same way.
                    object[] data = (object[])((object[])e.Parameters)[1];
                    uint machineId = (uint)data[0];
                    TimeCode masterTcIn = (TimeCode)data[1];
                    // In master mode this client tracks every machine and picks the reference.
                    // Otherwise it only accepts timecodes from s_LTCMachineID, the reference
                    // machine learned from a BroadCastLTC message.
                    if (s_MasterStatusPoolingActivated) {
                        ILogicXtInfoPollingClient pollingClient;
                        // Responses from machines that have no polling record are dropped, and the
                        // counters below are not incremented for them.
                        if (s_XtInfoPolling.TryGetValue(machineId, out pollingClient)) {
                            // Counts consecutive identical timecodes, capped at 11. The counter
                            // reaches 11 only after eleven reports in a row equal to the stored
                            // value, and that is the first value that passes the "> 10" stuck
                            // tests below. Any change resets it to 0.
                            if (pollingClient.LTC == masterTcIn) {
                                if (pollingClient.CounterMasterTCInDoesNotChanged < 11) {
                                    pollingClient.CounterMasterTCInDoesNotChanged += 1;
                                }
                            } else {
                                pollingClient.CounterMasterTCInDoesNotChanged = 0;
                            }
                            pollingClient.LastReceivedLTC = DateTime.Now;
                            // Stores a clone rather than the received object, so the stored value
                            // is kept apart from the event payload.
                            pollingClient.LTC = (TimeCode)masterTcIn.Clone();
                            if (s_ManagedMachine.Count > 0) {
                                if (s_XtInfoPolling.ContainsKey(s_ManagedMachine[0])) {
                                    // The reference is the head of s_ManagedMachine. It is rotated
                                    // when no reference answer has been accepted for more than 5
                                    // seconds, or when the head's timecode has not changed for
                                    // eleven reports.
                                    if (s_LastRespondGetMasterTCIn < DateTime.Now.AddSeconds(-5d) || s_XtInfoPolling[s_ManagedMachine[0]].CounterMasterTCInDoesNotChanged > 10) {
                                        // Machine ids of 0 are removed first; the index is stepped
                                        // back so the element shifted into the freed slot is also
                                        // checked. Example: [0, 5, 0, 7] becomes [5, 7].
                                        for (int index = 0; index < s_ManagedMachine.Count; index++) {
                                            if (s_ManagedMachine[index] == 0u) {
                                                s_ManagedMachine.RemoveAt(index);
                                                index--;
                                            }
                                        }
                                        // Moves the head to the tail. Example: [5, 7, 9] becomes
                                        // [7, 9, 5], so 7 is the next reference. The timestamp and
                                        // the counter are reset so another rotation does not
                                        // follow at once.
                                        uint firstMachine = s_ManagedMachine[0];
                                        s_ManagedMachine.RemoveAt(0);
                                        s_ManagedMachine.Add(firstMachine);
                                        s_LastRespondGetMasterTCIn = DateTime.Now;
                                        pollingClient.CounterMasterTCInDoesNotChanged = 0;
                                    }
                                }
                                // Set after any rotation so the published reference id matches the
                                // current head.
                                s_LTCMachineID = s_ManagedMachine[0];
                                // Only the reference machine's answer becomes the shared timecode.
                                // Other machines' answers only refresh their own records above.
                                if (machineId == s_ManagedMachine[0]) {
                                    s_LastRespondGetMasterTCIn = DateTime.Now;
                                    s_LTC = (TimeCode)masterTcIn.Clone();
                                    s_LTCCalculcated.SetValue(new TimeCodeGlobalInfo(masterTcIn, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.LTC), true);
                                    // The global default video standard follows the reference
                                    // machine's format.
                                    if (TimeCode.DefaultVideoStandard != s_LTC.VideoFormat) {
                                        TimeCode.DefaultVideoStandard = s_LTC.VideoFormat;
                                    }

                                    bool badLtc = false;
                                    // Checks only serial-linked machines heard from within the
                                    // last 15 seconds. The network is flagged bad at the first
                                    // such machine with a null timecode, a stuck counter, a date
                                    // of 1 January 1970, a video format different from the
                                    // reference, or a gap of more than 5 minutes from the
                                    // reference.
                                    foreach (KeyValuePair<uint, ILogicXtInfoPollingClient> entry in s_XtInfoPolling) {
                                        if (IsMachineWithSerialLink(entry.Key) && (DateTime.Now - entry.Value.LastReceivedLTC).TotalSeconds < 15d) {
                                            TimeCode ltc = entry.Value.LTC;
                                            if (ltc.IsNull || entry.Value.CounterMasterTCInDoesNotChanged > 10 || (ltc.Day == 1 && ltc.Month == 1 && ltc.Year == 1970)) {
                                                badLtc = true;
                                                break;
                                            }
                                            if (ltc.VideoFormat != s_LTC.VideoFormat) {
                                                badLtc = true;
                                                break;
                                            }
                                            if (TimeCode.GetTimeSpanDuration(ltc, s_LTC).TotalMinutes > 5d) {
                                                badLtc = true;
                                                break;
                                            }
                                        }
                                    }

                                    List<string> badNetworks = new List<string>();
                                    if (badLtc) {
                                        // Clusters serial-linked machines by timecode. A recent
                                        // machine joins the first existing group whose key is
                                        // within 5 minutes of its value. Otherwise, and always for
                                        // machines silent for 15 seconds or more, its own timecode
                                        // becomes a key.
                                        Dictionary<TimeCode, List<uint>> groups = new Dictionary<TimeCode, List<uint>>();
                                        foreach (KeyValuePair<uint, ILogicXtInfoPollingClient> entry in s_XtInfoPolling) {
                                            if (IsMachineWithSerialLink(entry.Key)) {
                                                bool grouped = false;
                                                if ((DateTime.Now - entry.Value.LastReceivedLTC).TotalSeconds < 15d) {
                                                    foreach (KeyValuePair<TimeCode, List<uint>> group in groups) {
                                                        if (TimeCode.GetTimeSpanDuration(entry.Value.LTC, group.Key).TotalMinutes <= 5d) {
                                                            group.Value.Add(entry.Key);
                                                            grouped = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (!grouped) {
                                                    // Several servers may report an empty timecode, so
                                                    // that key is added once and shared; any other
                                                    // ungrouped value is added as a new key unless an
                                                    // identical key already exists, which is then shared.
                                                    if (entry.Value.LTC == TimeCode.Empty) {
                                                        if (!groups.ContainsKey(entry.Value.LTC)) {
                                                            groups.Add(entry.Value.LTC, new List<uint>());
                                                        }
                                                    } else if (!groups.ContainsKey(entry.Value.LTC)) {
                                                        groups.Add(entry.Value.LTC, new List<uint>());
                                                    }
                                                    groups[entry.Value.LTC].Add(entry.Key);
                                                }
                                            }
                                        }

                                        // Picks the group with the fewest members. Because the
                                        // comparison is strict, a tie keeps the group met first in
                                        // dictionary enumeration. Example: values 10:00:00,
                                        // 10:02:00 and 12:00:00 give a two-member group and a
                                        // one-member group, and the latter is chosen.
                                        TimeCode minorityLtc = TimeCode.Empty;
                                        int minorityCount = int.MaxValue;
                                        foreach (KeyValuePair<TimeCode, List<uint>> group in groups) {
                                            if (group.Value.Count < minorityCount) {
                                                minorityLtc = group.Key;
                                                minorityCount = group.Value.Count;
                                            }
                                        }
                                        // When no groups exist, minorityLtc stays TimeCode.Empty.
                                        // This check then skips the lookup unless an empty key was
                                        // actually added.
                                        if (groups.ContainsKey(minorityLtc)) {
                                            // Collects into badNetworks the network names for the
                                            // minority group's machine ids. These names travel
                                            // with the broadcast.
                                            GetNetworkFromXTSerialNums(groups[minorityLtc], badNetworks);
                                        }
                                    }

                                    s_BadLTCOnNetwork = badLtc;
                                    // The broadcast is tested before the increment, so it goes out
                                    // on counts 0, 20, 40 and so on. The first reference answer is
                                    // therefore broadcast at once, then every twentieth one.
                                    if (s_CounterReceiveTcInFromMaster % 20u == 0u) {
                                        LogicStaticInternal.Instance.IpdpStatic.IpClientGetDataNotify.BroadCastLTC(machineId, badLtc, badNetworks.ToArray());
                                    }
                                    s_CounterReceiveTcInFromMaster++;
                                    // The check follows the increment, so the offset is written to
                                    // the database when the count reaches 100, 200 and so on,
                                    // using a clone of the current reference timecode.
                                    if (s_CounterReceiveTcInFromMaster % 100u == 0u) {
                                        UpdateOffsetInDB((TimeCode)s_LTC.Clone());
                                    }
                                }
                            }
                            // Counts every answer from a known machine in master mode, whether or
                            // not it came from the reference.
                            s_CounterReceiveTcIn++;
                        }
                    } else if (machineId == s_LTCMachineID) {
                        // Non-master path: same update of the shared timecode as in master mode,
                        // but with no rotation, no consistency check, no broadcast and no database
                        // write.
                        s_LastRespondGetMasterTCIn = DateTime.Now;
                        s_LTC = (TimeCode)masterTcIn.Clone();
                        s_LTCCalculcated.SetValue(new TimeCodeGlobalInfo(masterTcIn, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.LTC), true);
                        if (TimeCode.DefaultVideoStandard != s_LTC.VideoFormat) {
                            TimeCode.DefaultVideoStandard = s_LTC.VideoFormat;
                        }
                        s_CounterReceiveTcIn++;
                    }
                } else if (e.Commande == Convert.ToInt32(LogicIpClientGetDataNotify.GetMulticamCapacity)) {
                    object[] data = (object[])((object[])e.Parameters)[1];
                    uint machineId = (uint)data[0];
                    IDAMulticamCapacity capacity = (IDAMulticamCapacity)data[1];
                    ILogicXtInfoPollingClient pollingClient;
                    // The capacity is stored only for known machines, but the receive counter
                    // below advances for every response.
                    if (s_XtInfoPolling.TryGetValue(machineId, out pollingClient)) {
                        pollingClient.MulticamCapacity = capacity;
                    }
                    s_CounterReceiveCapacity++;
                } else if (e.Commande == Convert.ToInt32(LogicIpClientGetDataNotify.GetIPDirectorZalneVels)) {
                    object[] data = (object[])((object[])e.Parameters)[1];
                    uint machineId = (uint)data[0];
                    IDAIPDirectorZalneVels receivedChannels = (IDAIPDirectorZalneVels)data[1];
                    ILogicXtInfoPollingClient pollingClient;
                    if (s_XtInfoPolling.TryGetValue(machineId, out pollingClient)) {
                        // The loop runs over the locally stored channel list, and the received
                        // list is indexed with the same positions. Only channels whose bit is set
                        // in the field selector are copied and compared.
                        for (int channel = 0; channel < pollingClient.IPDirectorZalneVels.IPDirecorZalneVelList.Length; channel++) {
                            // The two selector bytes are placed in reverse order before conversion
                            // to a 16-bit mask. Bit n of the mask selects channel n, so channel 2
                            // is tested with mask 4.
                            byte[] selectorBytes = new byte[2];
                            selectorBytes[0] = ((IDADataObjectBase<IDAIPDirectorZalneVels>)receivedChannels).FieldSelector[1];
                            selectorBytes[1] = ((IDADataObjectBase<IDAIPDirectorZalneVels>)receivedChannels).FieldSelector[0];
                            ushort fieldSelector = ByteArray4Extend.IPD_ToUInt16(selectorBytes);
                            if ((fieldSelector & 1 << channel) != 0) {
                                DataPrimitif<IDAIPDirectorZalneVel> storedChannel = (DataPrimitif<IDAIPDirectorZalneVel>)pollingClient.IPDirectorZalneVels.IPDirecorZalneVelList[channel];
                                // The old value is captured before ForceValue replaces it, so each
                                // comparison below sees the previous and the new state of the same
                                // channel.
                                IDAIPDirectorZalneVel oldChannel = storedChannel.Value;
                                IDAIPDirectorZalneVel newChannel = ((DataPrimitif<IDAIPDirectorZalneVel>)receivedChannels.IPDirecorZalneVelList[channel]).Value;
                                storedChannel.ForceValue = newChannel;

                                // Each field that differs raises its own change event, carrying
                                // the channel index, the old value, the new value and the machine
                                // id.
                                if (oldChannel.LockUserID.Value != newChannel.LockUserID.Value) {
                                    RaiseEvent_ipDirectorZalneVelChanged_LockUserID(FactoryPrivate.Instance.CreateILogicStatusPollingValueMachineDestEventData<int>(channel, oldChannel.LockUserID.Value, newChannel.LockUserID.Value, machineId));
                                }
                                if (oldChannel.NumUser.Value != newChannel.NumUser.Value) {
                                    RaiseEvent_ipDirectorZalneVelChanged_NumUser(FactoryPrivate.Instance.CreateILogicStatusPollingValueMachineDestEventData<uint>(channel, oldChannel.NumUser.Value, newChannel.NumUser.Value, machineId));
                                }

                                IDAIDLSMEx oldDefaultTrain = ((DataPrimitif<IDAIDLSMEx>)oldChannel.DefaultTrain).Value;
                                IDAIDLSMEx newDefaultTrain = ((DataPrimitif<IDAIDLSMEx>)newChannel.DefaultTrain).Value;
                                // The default train counts as changed when its id, camera or
                                // serial number differs. The event carries both complete train
                                // values.
                                if (((IDAIDLSM)oldDefaultTrain).LsmID.Value != ((IDAIDLSM)newDefaultTrain).LsmID.Value
                                    || ((IDAIDLSM)oldDefaultTrain).Camera.Value != ((IDAIDLSM)newDefaultTrain).Camera.Value
                                    || oldDefaultTrain.LsmSerialNum.Value != newDefaultTrain.LsmSerialNum.Value) {
                                    RaiseEvent_ipDirectorZalneVelChanged_DefaultTrain(FactoryPrivate.Instance.CreateILogicStatusPollingValueMachineDestEventData<IDAIDLSMEx>(channel, oldDefaultTrain, newDefaultTrain, machineId));
                                }

                                IDAIDLSMEx oldReturnTrain = ((DataPrimitif<IDAIDLSMEx>)oldChannel.ReturnTrain).Value;
                                IDAIDLSMEx newReturnTrain = ((DataPrimitif<IDAIDLSMEx>)newChannel.ReturnTrain).Value;
                                // Same three-field test for the return train.
                                if (((IDAIDLSM)oldReturnTrain).LsmID.Value != ((IDAIDLSM)newReturnTrain).LsmID.Value
                                    || ((IDAIDLSM)oldReturnTrain).Camera.Value != ((IDAIDLSM)newReturnTrain).Camera.Value
                                    || oldReturnTrain.LsmSerialNum.Value != newReturnTrain.LsmSerialNum.Value) {
                                    RaiseEvent_ipDirectorZalneVelChanged_ReturnTrain(FactoryPrivate.Instance.CreateILogicStatusPollingValueMachineDestEventData<IDAIDLSMEx>(channel, oldReturnTrain, newReturnTrain, machineId));
                                }

                                if (oldChannel.ReturnTC.Value != newChannel.ReturnTC.Value) {
                                    RaiseEvent_ipDirectorZalneVelChanged_ReturnTC(FactoryPrivate.Instance.CreateILogicStatusPollingValueMachineDestEventData<uint>(channel, oldChannel.ReturnTC.Value, newChannel.ReturnTC.Value, machineId));
                                }
                                if (oldChannel.Lock.Value != newChannel.Lock.Value) {
                                    RaiseEvent_ipDirectorZalneVelChanged_Lock(FactoryPrivate.Instance.CreateILogicStatusPollingValueMachineDestEventData<bool>(channel, oldChannel.Lock.Value, newChannel.Lock.Value, machineId));
                                }
                                if (oldChannel.OnAir.Value != newChannel.OnAir.Value) {
                                    RaiseEvent_ipDirectorZalneVelChanged_OnAir(FactoryPrivate.Instance.CreateILogicStatusPollingValueMachineDestEventData<bool>(channel, oldChannel.OnAir.Value, newChannel.OnAir.Value, machineId));
                                }
                                if (oldChannel.IsPGM.Value != newChannel.IsPGM.Value) {
                                    RaiseEvent_ipDirectorZalneVelChanged_IsPGM(FactoryPrivate.Instance.CreateILogicStatusPollingValueMachineDestEventData<bool>(channel, oldChannel.IsPGM.Value, newChannel.IsPGM.Value, machineId));
                                }
                                if (oldChannel.IsPRV.Value != newChannel.IsPRV.Value) {
                                    RaiseEvent_ipDirectorZalneVelChanged_IsPRV(FactoryPrivate.Instance.CreateILogicStatusPollingValueMachineDestEventData<bool>(channel, oldChannel.IsPRV.Value, newChannel.IsPRV.Value, machineId));
                                }
                                if (oldChannel.IsMixOnOneChannel.Value != newChannel.IsMixOnOneChannel.Value) {
                                    RaiseEvent_ipDirectorZalneVelChanged_IsMixOnOneChannel(FactoryPrivate.Instance.CreateILogicStatusPollingValueMachineDestEventData<bool>(channel, oldChannel.IsMixOnOneChannel.Value, newChannel.IsMixOnOneChannel.Value, machineId));
                                }
                                if (oldChannel.IsTimeLineLocked.Value != newChannel.IsTimeLineLocked.Value) {
                                    RaiseEvent_ipDirectorZalneVelChanged_LockTimeline(FactoryPrivate.Instance.CreateILogicStatusPollingValueMachineDestEventData<bool>(channel, oldChannel.IsTimeLineLocked.Value, newChannel.IsTimeLineLocked.Value, machineId));
                                }
                                if (oldChannel.RollGroup.Value != newChannel.RollGroup.Value) {
                                    RaiseEvent_ipDirectorZalneVelChanged_RollGroup(FactoryPrivate.Instance.CreateILogicStatusPollingValueMachineDestEventData<byte>(channel, oldChannel.RollGroup.Value, newChannel.RollGroup.Value, machineId));
                                }
                                if (oldChannel.RollPlayerNum.Value != newChannel.RollPlayerNum.Value) {
                                    RaiseEvent_ipDirectorZalneVelChanged_RollPlayerNum(FactoryPrivate.Instance.CreateILogicStatusPollingValueMachineDestEventData<byte>(channel, oldChannel.RollPlayerNum.Value, newChannel.RollPlayerNum.Value, machineId));
                                }
                                if (oldChannel.RollPaylistNum.Value != newChannel.RollPaylistNum.Value) {
                                    RaiseEvent_ipDirectorZalneVelChanged_RollPaylistNum(FactoryPrivate.Instance.CreateILogicStatusPollingValueMachineDestEventData<int>(channel, oldChannel.RollPaylistNum.Value, newChannel.RollPaylistNum.Value, machineId));
                                }
                                if (oldChannel.RollElemPlNum.Value != newChannel.RollElemPlNum.Value) {
                                    RaiseEvent_ipDirectorZalneVelChanged_RollElemPlNum(FactoryPrivate.Instance.CreateILogicStatusPollingValueMachineDestEventData<int>(channel, oldChannel.RollElemPlNum.Value, newChannel.RollElemPlNum.Value, machineId));
                                }
                                if (oldChannel.RollNextElemPlNum.Value != newChannel.RollNextElemPlNum.Value) {
                                    RaiseEvent_ipDirectorZalneVelChanged_RollNextElemPlNum(FactoryPrivate.Instance.CreateILogicStatusPollingValueMachineDestEventData<int>(channel, oldChannel.RollNextElemPlNum.Value, newChannel.RollNextElemPlNum.Value, machineId));
                                }
                                if (oldChannel.RollModeIsPlaying.Value != newChannel.RollModeIsPlaying.Value) {
                                    // This event uses a dedicated payload built from the old
                                    // RollGroup, the new RollElemPlNum, the new playing flag and
                                    // the machine id, not an old/new pair.
                                    RaiseEvent_ipDirectorZalneVelChanged_RollModeIsPlaying(FactoryPrivate.Instance.CreateILogicStatusPollingChannelChangedRollModeIsPlayingEventData(channel, oldChannel.RollGroup.Value, newChannel.RollElemPlNum.Value, newChannel.RollModeIsPlaying.Value, machineId));
                                }
                            }
                        }
                    }
                    // Incremented for every ZalneVels response, including those from unknown
                    // machines.
                    s_CounterReceiveIpDirectorZalneVels++;
                } else if (e.Commande == Convert.ToInt32(LogicIpClientGetDataNotify.GetMulticamInformation)) {
                    object[] data = (object[])((object[])e.Parameters)[1];
                    uint machineId = (uint)data[0];
                    IDAMulticamInformation information = (IDAMulticamInformation)data[1];
                    ILogicXtInfoPollingClient pollingClient;
                    if (s_XtInfoPolling.TryGetValue(machineId, out pollingClient)) {
                        bool warningChanged = false;
                        // The warning is compared before the stored information is replaced, so
                        // the event is raised only after the new information is in place. The
                        // event receives the machine's serial number, not its id.
                        if (information.Warning != pollingClient.MulticamInformation.Warning) {
                            warningChanged = true;
                        }
                        // Stores a clone of the received information rather than the received
                        // object itself.
                        pollingClient.MulticamInformation = (IDAMulticamInformation)((ICloneable)information).Clone();
                        if (warningChanged) {
                            RaiseEvent_MulticamWarningValueChanged(LogicStaticInternal.Instance.IpdpStatic.GetSerialNumberFromMachineID(machineId));
                        }
                    }
                    s_CounterReceiveMulticamInformation++;
                } else if (e.Commande == Convert.ToInt32(LogicIpClientGetDataNotify.BroadCastLTC)) {
                    // Only non-master clients take in a broadcast, which sets the reference
                    // machine id and the bad-network flag. In this branch, data[1] is a byte
                    // converted to a boolean.
                    if (!s_MasterStatusPoolingActivated) {
                        object[] data = (object[])((object[])e.Parameters)[1];
                        s_LTCMachineID = (uint)data[0];
                        s_BadLTCOnNetwork = Convert.ToBoolean((byte)data[1]);
                        // An error is added only on the transition from good to bad. Repeated bad
                        // broadcasts add nothing, and a return to good updates the stored flag
                        // without adding any error.
                        if (s_OldBadLTCOnNetwork != s_BadLTCOnNetwork) {
                            s_OldBadLTCOnNetwork = s_BadLTCOnNetwork;
                            if (s_OldBadLTCOnNetwork) {
                                string[] networks = (string[])data[2];
                                // The error argument is empty when no networks were named.
                                // Otherwise it is " - " followed by the names joined with "; ",
                                // for example " - A; B".
                                string networkText = "";
                                if (networks.Length > 0) {
                                    networkText = " - " + string.Join("; ", networks);
                                }
                                LogicStatic.Instance.ErrorServer.AddError("MULTICAMINFORMATION_ERROR_BADLTCONNETWORK", new object[] { networkText });
                            }
                        }
                    }
                } else if (e.Commande == Convert.ToInt32(LogicIpClientGetDataNotify.IsAlive)) {
                    object[] data = (object[])((object[])e.Parameters)[1];
                    uint machineId = (uint)data[0];
                    ILogicXtInfoPollingClient pollingClient;
                    // The alive timestamp is recorded only in master mode and only for known
                    // machines.
                    if (s_XtInfoPolling.TryGetValue(machineId, out pollingClient) && s_MasterStatusPoolingActivated) {
                        pollingClient.LastReceivedIsAlive = DateTime.Now;
                        // A machine that answers is removed from the database synchronisation
                        // server, when that server exists.
                        if ((object)m_LogicStatusPollingSynchroDBServer != null) {
                            m_LogicStatusPollingSynchroDBServer.RemoveMachine(machineId);
                        }
                    }
                }
            } catch (Exception ex) {
                // Any exception in any branch, including a failed cast of the payload, is logged
                // under s_LogType and is not rethrown.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }
    }
}
