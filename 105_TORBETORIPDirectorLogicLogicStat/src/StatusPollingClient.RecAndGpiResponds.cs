/*
 * Applies recorder, GPI-input and GPI-output status replies from an IP client to the per-machine
 * cache held in s_XtInfoPolling. Each handler unpacks the same parameter layout: a message header
 * at index 0 and, at index 1, a pair of the machine ID and a payload object. A handler only acts
 * when the event command matches its own notify value and the machine already has an entry in the
 * cache. Bits of the payload's field selector then choose which cached entries are overwritten.
 * Recorder status changes raise a property-changed event and GPI-input changes are broadcast,
 * while GPI outputs are stored silently; each handler also bumps its own receive counter and logs
 * any exception instead of rethrowing it.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    /// <summary>
    /// A logic status polling client for managing machine update polling.
    /// </summary>
    internal partial class StatusPollingClient : IInfraMonitorable, ILogicStatusPollingClientInternal, ILogicStatusPollingClient
    {
        #region private method
        /// <summary>
        /// Handles a recorder data notify by overwriting the selected cached recorders, updating
        /// their calculated timecode and raising a status event for each recorder whose status
        /// changed.
        /// </summary>
        private void IpClientRecRespond( ILogicEventData e)
        {
            try
            {
                // e.Parameters must be an object array whose element 0 is the message header; a
                // different shape throws a cast exception that the catch block logs.
                ILogicMsgInfo header = ((ILogicMsgInfo)(((object[])e.Parameters)[0]));
                uint proxyID = header.MachineID;
                LogicSocketStaticType proxyApplicationID = header.ApplicationID;
                bool proxyHasHostID = header.HasTimeStamp;
                ILogicTimeStamp proxyTimeStamp = header.TimeStamp;
                uint proxyTicket = header.Ticket;
                
                // Any other command is ignored, so a mismatched event leaves the cache and the
                // counter untouched.
                if (e.Commande == Convert.ToInt32(LogicIpClientGetDataNotify.SetLogicIpnclientNextValue))
                {
                    // Element 1 is itself an object array holding the target machine ID first and
                    // the recorder payload second.
                    uint machineID = (uint)((object[])((object[])e.Parameters)[1])[0];
                    IDAInfoRecorders infoRecorders = (IDAInfoRecorders)((object[])((object[])e.Parameters)[1])[1];

                    
                    byte channelMaskForbidden;
                    ushort recorderMask;
                    byte fieldMask;
                    byte fieldMaskForbidden;
                    ushort recorderMaskForbidden;

                    // Nothing is applied unless the machine's global configuration can be read;
                    // the recorder mask and forbidden recorder mask it returns drive the selection
                    // below.
                    if (GetGlobalConfigForMachine(machineID, out channelMaskForbidden, out recorderMask, out fieldMask, out fieldMaskForbidden, out recorderMaskForbidden, LogicStatusPollingClientCommandType.GetDataNotify))
                    {
                        
                        // The first two bytes of the payload's field selector form a 16-bit mask
                        // with one bit per recorder.
                        Byte[] receiveRecordersMask = new Byte[2];
                        receiveRecordersMask[0] = infoRecorders.FieldSelector[0];
                        receiveRecordersMask[1] = infoRecorders.FieldSelector[1];
                        ushort maskF = ByteArray4Extend.IPD_ToUInt16(receiveRecordersMask);



                        ILogicXtInfoPollingClient xTInfoInLocalStatusPolling;
                        // A machine with no cache entry is skipped and s_CounterReceiveRecorder is
                        // not incremented.
                        if (s_XtInfoPolling.TryGetValue(machineID, out xTInfoInLocalStatusPolling))
                        {
                            for (int i = 0; i < xTInfoInLocalStatusPolling.InfoRecorders.InfoRecorderList.Length; i++)
                            {
                                // A recorder is updated only when its bit is set in both the
                                // received selector and the configured mask; for example, with
                                // maskF 0x0005 and recorderMask 0x0004 only recorder 2 passes.
                                if ((((maskF) & (recorderMask)) & (1 << i)) != 0)
                                {
                                    // A null primary timecode is only logged; the recorder is
                                    // still stored.
                                    if (infoRecorders.InfoRecorderList[i].Value.Tc.Value.PrimaryTc.IsNull)
                                    {
                                        InfraStaticPublic.Instance.Log.AddLog(s_LogType, "Multicam Error - TC value = 0 on recorder " + i + 
                                            " on field " + infoRecorders.InfoRecorderList[i].Value.Field);
                                    }

                                    // The old value is captured before the overwrite so its status
                                    // can be compared afterwards.
                                    IDAInfoRecorder previousInfoRecorder = xTInfoInLocalStatusPolling.InfoRecorders.InfoRecorderList[i].Value;
                                    xTInfoInLocalStatusPolling.InfoRecorders.InfoRecorderList[i].ForceValue = infoRecorders.InfoRecorderList[i].Value;                            
                                    // The second argument is true when the recorder's bit is also
                                    // set in the forbidden recorder mask.
                                    xTInfoInLocalStatusPolling.InfoRecorderCalculcated[i].SetValue(infoRecorders.InfoRecorderList[i].Value.Tc.Value, (((maskF) & recorderMaskForbidden & (1 << i)) != 0));

                                    if (previousInfoRecorder.Status.Value != xTInfoInLocalStatusPolling.InfoRecorders.InfoRecorderList[i].Value.Status)
                                    {
                                        ILogicEventChannel channelData = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientRecRespond");
                                        channelData.RoutageMachineNum = machineID;
                                        // Channel numbers are 1-based, so recorder index 0 is
                                        // reported as channel 1.
                                        channelData.ChannelNum = Convert.ToByte(i+1);
                                        channelData.ChannelType = CIPRemoteConstants.LsmChannelType.LSM_TYPE_XT;

                                        this.RaiseEvent_recorderPropertyChanged_Status(FactoryPrivate.Instance.CreateILogicStatusPollingRecorderPropertyChangedStatusEventData(channelData, xTInfoInLocalStatusPolling.InfoRecorders.InfoRecorderList[i].Value.Status.Value));
                                    }
                                }
                            }
                            s_CounterReceiveRecorder++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so one bad message does not stop later
                // notifications.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }
     
       
        /// <summary>
        /// Handles a GPI-input data notify by overwriting selected cached inputs and broadcasting
        /// the machine's GPI-input set when a selected input's settings changed.
        /// </summary>
        private void IpClientGpiInRespond(ILogicEventData e)
        {
            try
            {
                ILogicMsgInfo header = ((ILogicMsgInfo)(((object[])e.Parameters)[0]));
                uint proxyID = header.MachineID;
                LogicSocketStaticType proxyApplicationID = header.ApplicationID;
                bool proxyHasHostID = header.HasTimeStamp;
                ILogicTimeStamp proxyTimeStamp = header.TimeStamp;
                uint proxyTicket = header.Ticket;
    
                if (e.Commande == Convert.ToInt32(LogicIpClientGetDataNotify.SetLogicIpnclientInfoGpiIn))
                {
                    uint machineID = (uint)((object[])((object[])e.Parameters)[1])[0];
                    IDAInfoGPIIns infoGpiIns = (IDAInfoGPIIns)((object[])((object[])e.Parameters)[1])[1];
     
                    // Only the first selector byte is read, so cached inputs at index 8 or above
                    // never have their bit set and are never updated here.
                    Byte fieldSelector = infoGpiIns.FieldSelector[0];
                   
                    ILogicXtInfoPollingClient xTInfoInLocalStatusPolling;
                    if (s_XtInfoPolling.TryGetValue(machineID, out xTInfoInLocalStatusPolling))
                    {
                        for (int i = 0; i < xTInfoInLocalStatusPolling.InfoGpiIns.InfoGPIInList.Length; i++)
                        {
                            // Bit i of the selector marks input i as present in this message; for
                            // example, 0x03 updates inputs 0 and 1.
                            if ((fieldSelector & (1 << i)) != 0)
                            {
                                bool callNotify = false;

                                // The five fields are compared before the overwrite below, because
                                // afterwards the cached and received values would always match.
                                if (xTInfoInLocalStatusPolling.InfoGpiIns.InfoGPIInList[i].Value.Action.Value  != infoGpiIns.InfoGPIInList[i].Value.Action.Value ||
                                    xTInfoInLocalStatusPolling.InfoGpiIns.InfoGPIInList[i].Value.Channel.Value != infoGpiIns.InfoGPIInList[i].Value.Channel.Value ||
                                    xTInfoInLocalStatusPolling.InfoGpiIns.InfoGPIInList[i].Value.Delay.Value != infoGpiIns.InfoGPIInList[i].Value.Delay.Value ||
                                    xTInfoInLocalStatusPolling.InfoGpiIns.InfoGPIInList[i].Value.Enabled.Value != infoGpiIns.InfoGPIInList[i].Value.Enabled.Value ||
                                    xTInfoInLocalStatusPolling.InfoGpiIns.InfoGPIInList[i].Value.Trigger.Value != infoGpiIns.InfoGPIInList[i].Value.Trigger.Value)
                                {
                                    callNotify = true;
                                }

                                xTInfoInLocalStatusPolling.InfoGpiIns.InfoGPIInList[i].ForceValue = infoGpiIns.InfoGPIInList[i].Value;
                                
                                if (callNotify)
                                {
                                    // The whole GPI-input set is broadcast, once for each changed
                                    // input, so several changes in one message produce several
                                    // broadcasts.
                                    LogicStaticInternal.Instance.IpdpStatic.IpClientGetDataNotify.BroadCastGpiInfoInChanged(machineID, xTInfoInLocalStatusPolling.InfoGpiIns);
                                }
                            }
                        }
                    }
                    // This counter is incremented whenever the command matches, even when the
                    // machine has no cache entry.
                    s_CounterReceiveGpiIn++;
                }
            }
            
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }
        
        /// <summary>
        /// Handles a GPI-output data notify by overwriting the selected cached outputs without
        /// raising any event or broadcast.
        /// </summary>
        private void IpClientGpiOutRespond(ILogicEventData e)
        {
            try
            {
                ILogicMsgInfo header = ((ILogicMsgInfo)(((object[])e.Parameters)[0]));
                uint proxyID = header.MachineID;
                LogicSocketStaticType proxyApplicationID = header.ApplicationID;
                bool proxyHasHostID = header.HasTimeStamp;
                ILogicTimeStamp proxyTimeStamp = header.TimeStamp;
                uint proxyTicket = header.Ticket;
    
                if (e.Commande == Convert.ToInt32(LogicIpClientGetDataNotify.SetLogicIpnclientInfoGpiOut))
                {
                    uint machineID = (uint)((object[])((object[])e.Parameters)[1])[0];
                    IDAInfoGPIOuts  infoGpiOuts = (IDAInfoGPIOuts)((object[])((object[])e.Parameters)[1])[1];
     
                    // As with GPI inputs, only the first selector byte is read, so at most outputs
                    // 0 to 7 can be selected.
                    Byte fieldSelector = infoGpiOuts.FieldSelector[0];

                    ILogicXtInfoPollingClient xTInfoInLocalStatusPolling;
                    if (s_XtInfoPolling.TryGetValue(machineID, out xTInfoInLocalStatusPolling))
                    {
                        for (int i = 0; i < xTInfoInLocalStatusPolling.InfoGpiOuts.InfoGPIOutList.Length; i++)
                        {
                            // Bit i of the selector means output i was sent in this message; for
                            // example, 0x04 overwrites only output 2.
                            if ((fieldSelector & (1 << i)) != 0)
                            {
                                xTInfoInLocalStatusPolling.InfoGpiOuts.InfoGPIOutList[i].ForceValue = infoGpiOuts.InfoGPIOutList[i].Value;
                            }
                        }
                    }
                    // Counted as received once the command matches, whether or not the machine was
                    // found in the cache.
                    s_CounterReceiveGpiOut++;
                }
            }
            
            catch (Exception ex)
            {
                // Errors such as bad casts or short payload arrays are logged here and the handler
                // returns normally.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }
        #endregion
    }
}
