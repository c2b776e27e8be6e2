/*
 * Handles notifications for the status polling client: asset changes to XT serial numbers, and
 * incoming get-data notifications. REMOVE_XT and CHANGE_XT asset events turn a serial number into
 * a machine ID. They then drop that machine from the shared s_ManagedMachine list and from the
 * synchro DB server; removal also clears the XT cache and starts a background clean of the
 * tc2field dictionary. The AcceptMsg_ methods are per-command filters that check whether a machine
 * or source item is known, compare configured bitmasks or values, or test the master polling mode,
 * and each logs and returns false on an exception. Event_IpClientGetDataNotify routes get-data
 * notifications by command ID to a respond method and bumps a shared receive counter.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics.CodeAnalysis;

using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    internal partial class StatusPollingClient : IInfraMonitorable, ILogicStatusPollingClientInternal, ILogicStatusPollingClient
    {
        #region Logic Status Polling Client

        #region Event LogicNotification
        /// <summary>
        /// Expects e.Parameters to be an object array whose element 1 is itself an object array
        /// holding the serial-number object at index 0; any other shape throws a cast or index
        /// error, which the catch below only logs. Command values other than REMOVE_XT and
        /// CHANGE_XT do nothing.
        /// </summary>
        private void Event_IpClientAssetItemNotify(object sender, ILogicEventData e)
        {
            try
            {
                // An empty inner array means no serial number was sent, so the event is ignored
                // whatever the command.
                if (((object[])(((object[])(e.Parameters))[1])).Length > 0)
                {
                    // For REMOVE_XT the XT cache entry is dropped by serial number even when no
                    // machine ID is found, while the managed-list, synchro and tc2field clean-up
                    // steps need a non-zero ID.
                    if (e.Commande == Convert.ToInt32(LogicIpdp.LogicIpClientAssetItemNotify.REMOVE_XT))
                    {
                        // Remove XT
                        DataAccess.DADataObject.IDALsmSerialNum SerialNum = (DataAccess.DADataObject.IDALsmSerialNum)((object[])(((object[])(e.Parameters))[1]))[0];
                        // A machine ID of 0 is treated as no match for this serial number by the
                        // check below.
                        uint MachineID = LogicStaticInternal.Instance.IpdpStatic.GetMachineIDFromSerialNumber((uint)SerialNum.SerialNum);
                        DataAccess.DAStatic.Instance.StorageStatic.RemoveXTFromCache(SerialNum.SerialNum.Value);

                        // For a known machine, a managed list that still holds the ID is rebuilt
                        // rather than edited, and the synchro DB server, when one exists, forgets
                        // the machine. The tc2field dictionary is then cleaned on a new thread
                        // with a 10 * 1024 = 10240 byte maximum stack, so this handler returns
                        // without waiting for that clean-up.
                        if (MachineID != 0)
                        {
                            //recheck managed machine list if the machine was not properly removed
                            if (s_ManagedMachine.IndexOf(MachineID) != -1)
                            {
                                // When the machine is still present in the managed list, the
                                // list is rebuilt so it matches the asset list again.
                                InitManagedMachineList();
                            }

                            //try remove all dictionary entry
                            if (m_LogicStatusPollingSynchroDBServer != null)
                            {
                                m_LogicStatusPollingSynchroDBServer.RemoveMachine(MachineID);
                            }
                            //tc2field dictionary clean
                            new Thread(DoCleanTc2FieldDictionnary, 10 * 1024)
                                .Start(MachineID);

                        }
                    }
                    else if (e.Commande == Convert.ToInt32(LogicIpdp.LogicIpClientAssetItemNotify.CHANGE_XT))
                    {
                        // Add or Change XT
                        DataAccess.DADataObject.IDALsmSerialNum SerialNum = (DataAccess.DADataObject.IDALsmSerialNum)((object[])(((object[])(e.Parameters))[1]))[0];
                        // CHANGE_XT uses the same serial-to-machine lookup as removal, but no XT
                        // cache entry is removed here.
                        uint MachineID = LogicStaticInternal.Instance.IpdpStatic.GetMachineIDFromSerialNumber((uint)SerialNum.SerialNum);

                        if (MachineID != 0)
                        {

                            // Unlike removal, the ID is taken out of s_ManagedMachine directly and
                            // the list is not rebuilt; a machine not in the list is left
                            // untouched.
                            if (s_ManagedMachine.Contains(MachineID))
                            {
                                s_ManagedMachine.Remove(MachineID);
                            }

                            // The synchro server may be null, in which case only the managed list
                            // changes.
                            if (m_LogicStatusPollingSynchroDBServer != null)
                            {
                                m_LogicStatusPollingSynchroDBServer.RemoveMachine(MachineID);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs any failure, including a parameter array of the wrong shape, and returns
                // without rethrowing.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }


        #endregion

        #region Event Ip Client Vtr Notify
        /// <summary>
        /// Accepts a VTR info message when the machine's configured c_Info_Vtr bitmask shares at
        /// least one bit with the message's MaskVtr. For example, MaskVtr 0x06 against c_Info_Vtr
        /// 0x04 gives 0x04 and is accepted, while against 0x01 it gives 0 and is rejected.
        /// </summary>
        private bool IpClientVtrNotify_AcceptMsg_CMD_NOTIFY_INFO_V1(ILogicIpClientVtrNotify sender, ILogicMachineIdMaskVtr _MaskVtr)
        {
            bool bAccept = false;
            try
            {

                byte c_Info_Multicam;
                ushort c_ZalneVel;
                byte c_Info_Vtr, c_Info_Tc;
                ushort c_Info_Server;
                // When GetGlobalConfigForMachine returns false for this machine and command type,
                // none of the out values are read and bAccept stays false.
                if (GetGlobalConfigForMachine(_MaskVtr._MachineID, out c_Info_Multicam, out c_ZalneVel,
                    out c_Info_Vtr, out c_Info_Tc, out c_Info_Server,
                    LogicStatusPollingClientCommandType.NOTIFY_INFO_V1))
                {
                    if ((_MaskVtr.MaskVtr & c_Info_Vtr) != 0) bAccept = true;
                }




                return bAccept;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }


        #endregion


        #region Event Ip Client Get Data Notify
        /// <summary>
        /// Accepts time-code-in data for every machine while master status polling is activated,
        /// and otherwise only for the machine whose ID equals s_LTCMachineID.
        /// </summary>
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_TC_IN_V1(ILogicIpClientGetDataNotify sender, uint _MachineID)
        {
            try
            {
                //Add new polling for XT info
                if (s_MasterStatusPoolingActivated)
                {
                    // In master mode, the first TC-in message for a machine also registers an XT
                    // info polling client for it in s_XtInfoPolling; the ContainsKey check keeps
                    // later messages for the same machine from creating a second client.
                    if (!s_XtInfoPolling.ContainsKey(_MachineID))
                        s_XtInfoPolling.Add(_MachineID, FactoryPrivate.Instance.CreateILogicXtInfoPollingClient(_MachineID, false));
                }
                return (s_MasterStatusPoolingActivated || (s_LTCMachineID == _MachineID));
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }
        /// <summary>
        /// Accepts the message only when IsMachineFound reports the machine for NOTIFY_MULTICAM_V2;
        /// the multicam status, channel and capacity filters below follow the same single-check
        /// pattern with their own command types.
        /// </summary>
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2(ILogicIpClientGetDataNotify sender, uint _MachineID)
        {
            try
            {
                bool bAccept = false;

                bAccept = IsMachineFound(_MachineID, LogicStatusPollingClientCommandType.NOTIFY_MULTICAM_V2);

                return bAccept;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1(ILogicIpClientGetDataNotify sender, uint _MachineID)
        {
            try
            {
                bool bAccept = false;

                bAccept = IsMachineFound(_MachineID, LogicStatusPollingClientCommandType.NOTIFY_MULTICAM_INFORMATION_STATUS_V1);

                return bAccept;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1(ILogicIpClientGetDataNotify sender, uint _MachineID)
        {
            try
            {
                bool bAccept = false;

                // ZALNEVEL notifications are checked against the NOTIFY_IPDIRECTOR_CHANNELS_V1
                // command type rather than a type of their own name.
                bAccept = IsMachineFound(_MachineID, LogicStatusPollingClientCommandType.NOTIFY_IPDIRECTOR_CHANNELS_V1);

                return bAccept;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }
        /// <summary>
        /// Accepts timeline data only when the machine's configuration exists for
        /// NOTIFY_INFO_TIME_LINE_V1 and its c_Info_Multicam value is non-zero; no mask from the
        /// message is involved.
        /// </summary>
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1(ILogicIpClientGetDataNotify sender, uint _MachineID)
        {
            try
            {
                try
                {

                    byte c_Info_Multicam;
                    ushort c_ZalneVel;
                    byte c_Info_Vtr, c_Info_Tc;
                    ushort c_Info_Server;
                    if (GetGlobalConfigForMachine(_MachineID, out c_Info_Multicam, out c_ZalneVel, out c_Info_Vtr,
                        out c_Info_Tc, out c_Info_Server, LogicStatusPollingClientCommandType.NOTIFY_INFO_TIME_LINE_V1))
                    {
                        if (c_Info_Multicam != (byte)0) return true;
                        else return false;
                    }
                    else return false;

                }
                catch (Exception ex)
                {
                    // This inner catch already logs and returns false, so the outer catch is
                    // reached only when this logging call itself throws.
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                    return false;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }
        /// <summary>
        /// Accepts record info when MaskRec shares a bit with the machine's c_ZalneVel value, a
        /// 16-bit field. For example, MaskRec 0x0100 against c_ZalneVel 0x0300 gives 0x0100 and is
        /// accepted.
        /// </summary>
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_REC_V1(ILogicIpClientGetDataNotify sender, ILogicMachineIdMaskRec _MaskRec)
        {
            bool bAccept = false;
            try
            {

                byte c_Info_Multicam;
                ushort c_ZalneVel;
                byte c_Info_Vtr, c_Info_Tc;
                ushort c_Info_Server;
                if (GetGlobalConfigForMachine(_MaskRec._MachineID, out c_Info_Multicam, out c_ZalneVel,
                    out c_Info_Vtr, out c_Info_Tc, out c_Info_Server,
                    LogicStatusPollingClientCommandType.NOTIFY_INFO_REC_V1))
                {
                    if ((_MaskRec.MaskRec & c_ZalneVel) != 0) bAccept = true;
                }
                return bAccept;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }
        /// <summary>
        /// Play info is tested against c_Info_Multicam, not c_Info_Vtr. MaskPlay 0x02 with
        /// c_Info_Multicam 0x03 gives 0x02 and is accepted; with 0x01 it gives 0 and is rejected.
        /// </summary>
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1(ILogicIpClientGetDataNotify sender, ILogicMachineIdMaskPlay _MaskPlay)
        {
            bool bAccept = false;
            try
            {

                byte c_Info_Multicam;
                ushort c_ZalneVel;
                byte c_Info_Vtr, c_Info_Tc;
                ushort c_Info_Server;
                if (GetGlobalConfigForMachine(_MaskPlay._MachineID, out c_Info_Multicam, out c_ZalneVel,
                    out c_Info_Vtr, out c_Info_Tc, out c_Info_Server,
                    LogicStatusPollingClientCommandType.NOTIFY_INFO_PLAY_V1))
                {
                    if ((_MaskPlay.MaskPlay & c_Info_Multicam) != 0) bAccept = true;
                }
                return bAccept;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }
        /// <summary>
        /// The machine check runs first, but its result is forced to false whenever master status
        /// polling is activated. GPI out data is therefore accepted only outside master mode and
        /// only for a found machine; the GPI in filter below follows the same rule.
        /// </summary>
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1(ILogicIpClientGetDataNotify sender, uint _MachineID)
        {
            try
            {
                bool bAccept = false;

                bAccept = IsMachineFound(_MachineID, LogicStatusPollingClientCommandType.NOTIFY_GPI_OUT_V1);

                if (s_MasterStatusPoolingActivated)
                {
                    bAccept = false;
                }
                return bAccept;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1(ILogicIpClientGetDataNotify sender, uint _MachineID)
        {
            try
            {
                bool bAccept = false;

                bAccept = IsMachineFound(_MachineID, LogicStatusPollingClientCommandType.NOTIFY_GPI_IN_V1);

                if (s_MasterStatusPoolingActivated)
                {
                    bAccept = false;
                }
                return bAccept;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }
        /// <summary>
        /// The CDM 2 server and encoder status filters key on a source item ID instead of a machine
        /// ID, and each accepts exactly when IsSourceItemFound does.
        /// </summary>
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1(ILogicIpClientGetDataNotify sender, int SourceItemID)
        {
            try
            {
                bool bAccept = false;

                bAccept = IsSourceItemFound(SourceItemID);

                return bAccept;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1(ILogicIpClientGetDataNotify sender, int SourceItemID)
        {
            try
            {
                bool bAccept = false;

                bAccept = IsSourceItemFound(SourceItemID);

                return bAccept;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }
        /// <summary>
        /// Capacity data passes only for machines that IsMachineFound reports under
        /// NOTIFY_CAPACITY_V1.
        /// </summary>
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CAPACITY_V1(ILogicIpClientGetDataNotify sender, uint _MachineID)
        {
            try
            {
                bool bAccept = false;

                bAccept = IsMachineFound(_MachineID, LogicStatusPollingClientCommandType.NOTIFY_CAPACITY_V1);

                return bAccept;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return false;
            }
        }
        #endregion


        #region Event LogicNotification
        /// <summary>
        /// Routes each get-data notification by e.Commande to a respond method. TC_IN,
        /// MULTICAM_CONFIG, MULTICAM_INFORMATION_STATUS, IPDIRECTOR_ZALNEVEL, CAPACITY and
        /// SYSTEM_STATUS all share IpClientSystemRespond, while PLAY, REC, CONFIG, TIME_LINE,
        /// GPI_IN, GPI_OUT and the CDM 2 commands each have their own. An ID matching none of these
        /// is not handled but is still counted below.
        /// </summary>
        private void Event_IpClientGetDataNotify(object sender, ILogicEventData e)
        {
            try
            {

                int CommandId = e.Commande;


                if (CommandId == ((int)LogicIpdp.LogicIpClientGetDataNotify.PLAY))
                {
                    IpClientPlayRespond(e);
                }
                else if (CommandId == ((int)LogicIpdp.LogicIpClientGetDataNotify.REC))
                {
                    IpClientRecRespond(e);
                }
                else if (CommandId == ((int)LogicIpdp.LogicIpClientGetDataNotify.TC_IN))
                {
                    IpClientSystemRespond(e);
                }
                else if (CommandId == ((int)LogicIpdp.LogicIpClientGetDataNotify.MULTICAM_CONFIG))
                {
                    IpClientSystemRespond(e);
                }
                else if (CommandId == ((int)LogicIpdp.LogicIpClientGetDataNotify.CONFIG))
                {
                    IpClientConfigRespond(e);
                }
                else if (CommandId == ((int)LogicIpdp.LogicIpClientGetDataNotify.TIME_LINE))
                {
                    IpClientTimeLineRespond(e);
                }
                else if (CommandId == ((int)LogicIpdp.LogicIpClientGetDataNotify.MULTICAM_INFORMATION_STATUS))
                {
                    IpClientSystemRespond(e);
                }
                else if (CommandId == ((int)LogicIpdp.LogicIpClientGetDataNotify.GPI_IN))
                {
                    IpClientGpiInRespond(e);
                }
                else if (CommandId == ((int)LogicIpdp.LogicIpClientGetDataNotify.GPI_OUT))
                {
                    IpClientGpiOutRespond(e);
                }
                else if (CommandId == ((int)LogicIpdp.LogicIpClientGetDataNotify.CDM_2_ENCODER_STATUS))
                {
                    // cdm2 encoder
                    IpClientCdm2EncoderStatusRespond(e);
                }
                else if (CommandId == ((int)LogicIpdp.LogicIpClientGetDataNotify.CDM_2_SERVER_STATUS))
                {
                    IpClientCdm2ServerStatusRespond(e);
                }
                else if (CommandId == ((int)LogicIpdp.LogicIpClientGetDataNotify.IPDIRECTOR_ZALNEVEL))
                {
                    IpClientSystemRespond(e);
                }
                else if (CommandId == ((int)LogicIpdp.LogicIpClientGetDataNotify.CAPACITY))
                {
                    IpClientSystemRespond(e);
                }
                else if (CommandId == ((int)LogicIpdp.LogicIpClientGetDataNotify.SYSTEM_STATUS))
                {
                    IpClientSystemRespond(e);
                }

                // s_CounterTimerReceiveXT counts received notifications and wraps to 0 once it
                // reaches int.MaxValue instead of overflowing; for example, at 2147483647 the next
                // message sets it to 0. If a respond method throws, the catch skips this step, so
                // that notification is not counted.
                if (s_CounterTimerReceiveXT < int.MaxValue) s_CounterTimerReceiveXT += 1;
                else s_CounterTimerReceiveXT = 0;
            }
            catch(Exception ex)
            {
                // Exceptions from the dispatch or from any respond method are logged and not
                // rethrown.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);                
            }
        }
        #endregion
        #endregion
    }
}
