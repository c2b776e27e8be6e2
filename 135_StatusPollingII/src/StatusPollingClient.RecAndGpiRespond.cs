/*
 * Applies server replies about recorders, GPI inputs and GPI outputs to the shared per-machine
 * polling state in s_XtInfoPolling. Each handler takes a CEventData whose first parameter is a
 * CMsgInfo header and whose second is an object array holding the routage machine number and the
 * payload. It acts only when the command matches its own reply type, and copies only the channels
 * whose bit is set in the payload's field selector. It counts each accepted reply, and recorder
 * replies can also raise a status-change event.
 */
using System;
using CLog = Log.CLog;
using CIpDbParamManager;
using System.Data;
using ErrorManager;
using IpdDataObject;
using RenlaNix;
using MonitoringManager;

namespace StatusPollingII
{
    /// <summary>
    /// Client de Statushandler
    /// </summary>
    public partial class StatusPollingClient : IMonitorable
    {
        #region Dispatcher Serveur vers Client

        /// <summary>
        /// Handles InfoRecorderReply. Any other command is ignored. A failed cast or an
        /// out-of-range routage index throws, and the catch below only logs it, so later replies
        /// still arrive.
        /// </summary>
        private void IpClientRecRespond(EventArgs e)
        {
            try
            {
                int intClientMachineID = (int)((global::CAVSP.CMsgInfo)(((CEventData)e).objParameters[0])).MachineID;
                int intClientApplicationID = ((global::CAVSP.CMsgInfo)(((CEventData)e).objParameters[0])).ApplicationID;
                bool blnHasTimeStamp = ((global::CAVSP.CMsgInfo)(((CEventData)e).objParameters[0])).HasTimeStamp;
                DateTime dtTimeStamp = ((global::CAVSP.CMsgInfo)(((CEventData)e).objParameters[0])).TimeStamp;
                UInt32 ui32Ticket = ((global::CAVSP.CMsgInfo)(((CEventData)e).objParameters[0])).Ticket;
                if (((CEventData)e).intCommande == Convert.ToInt32(Cmd.Cmd_4_Client_Server_Infos.InfoRecorderReply))
                {
                    uint uiRoutageNum = (uint)((object[])((CEventData)e).objParameters[1])[0];
                    InfoRecorders infoRecordersNewValue = (InfoRecorders)((object[])((CEventData)e).objParameters[1])[1];

                    byte ui8ConfigPolling;
                    ushort ui16ChannelPresent;
                    byte ui8ChannelStatus;
                    byte ui8ConfigSyncRef;
                    ushort ui16ChannelSyncRef;

                    // If no global configuration is found for this machine, the reply is dropped
                    // entirely and the receive counter is not incremented.
                    if (GetGlobalConfigForMachine(uiRoutageNum, out ui8ConfigPolling, out ui16ChannelPresent, 
                        out ui8ChannelStatus, out ui8ConfigSyncRef, out ui16ChannelSyncRef, CommandType.DoNotCheck))
                    {
                        // Only the first two bytes of the selector are used. The result is one bit
                        // per recorder index.
                        ushort ui16FieldSelector = CConvert.Converter.ByteArrayToUInt16(new byte[] { infoRecordersNewValue.FieldSelector[0], infoRecordersNewValue.FieldSelector[1] });
                        // The loop length is set by the stored recorder list, not by the reply, so
                        // selector bits beyond that list are ignored.
                        for (int recorderIndex = 0; recorderIndex < s_XtInfoPolling[uiRoutageNum].InfoRecorders.InfoRecorderList.Length; recorderIndex++)
                        {
                            // A recorder is updated only when both the reply selects it and the
                            // configuration marks it present. With selector 0x0005 and
                            // channel-present 0x0004, only index 2 passes. Index 0 is selected but
                            // not present, so it is skipped.
                            if ((ui16FieldSelector & ui16ChannelPresent & (1 << recorderIndex)) != 0)
                            {
                                // A null primary timecode is only logged. The value is still
                                // stored below.
                                if (infoRecordersNewValue.InfoRecorderList[recorderIndex].Value.Tc.Value.PrimaryTc.Value.IsNull)
                                {
                                    CLog.Log.AddLog(s_LogType, "Multicam Error - TC value = 0 on recorder " + recorderIndex + " on field " + infoRecordersNewValue.InfoRecorderList[recorderIndex].Value.Field.ToString());
                                }
                                // The previous value is read before ForceValue overwrites it, so
                                // the status comparison below still sees the old status.
                                InfoRecorder oldInfoRecorder = s_XtInfoPolling[uiRoutageNum].InfoRecorders.InfoRecorderList[recorderIndex].Value;
                                s_XtInfoPolling[uiRoutageNum].InfoRecorders.InfoRecorderList[recorderIndex].ForceValue = infoRecordersNewValue.InfoRecorderList[recorderIndex].Value;
                                // The calculated recorder gets the new timecode, plus a flag that
                                // is true only when this index is both selected and set in the
                                // sync-reference mask.
                                s_XtInfoPolling[uiRoutageNum].aInfoRecorderCalculcated[recorderIndex].SetValue(infoRecordersNewValue.InfoRecorderList[recorderIndex].Value.Tc.Value, (ui16FieldSelector & ui16ChannelSyncRef & (1 << recorderIndex)) != 0);
                                if (oldInfoRecorder.Status.Value != s_XtInfoPolling[uiRoutageNum].InfoRecorders.InfoRecorderList[recorderIndex].Value.Status)
                                {
                                    DragDropChannel ddc = new DragDropChannel();
                                    ddc.RoutageMachineNum = uiRoutageNum;
                                    // Channel numbers are one-based, so recorder index 0 is
                                    // reported as channel 1.
                                    ddc.ChannelNum = Convert.ToByte(recorderIndex + 1);
                                    ddc.ChannelType = 0;
                                    RaiseEvent_recorderPropertyChanged_Status(new CEventData(0, new object[] { ddc, s_XtInfoPolling[uiRoutageNum].InfoRecorders.InfoRecorderList[recorderIndex].Value.Status.Value }));
                                }
                            }
                        }
                        // Counted once per accepted reply, even when no recorder bit matched.
                        s_CounterReceiveRecorder++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed. Recorders already written before the
                // failure keep their new values.
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Handles InfoGPIORxFullReply. Unlike recorder replies, there is no configuration lookup:
        /// only the reply's selector decides which inputs are written.
        /// </summary>
        private void IpClientGpiInRespond(EventArgs e)
        {
            try
            {
                int intClientMachineID = (int)((global::CAVSP.CMsgInfo)(((CEventData)e).objParameters[0])).MachineID;
                int intClientApplicationID = ((global::CAVSP.CMsgInfo)(((CEventData)e).objParameters[0])).ApplicationID;
                bool blnHasTimeStamp = ((global::CAVSP.CMsgInfo)(((CEventData)e).objParameters[0])).HasTimeStamp;
                DateTime dtTimeStamp = ((global::CAVSP.CMsgInfo)(((CEventData)e).objParameters[0])).TimeStamp;
                UInt32 ui32Ticket = ((global::CAVSP.CMsgInfo)(((CEventData)e).objParameters[0])).Ticket;
                if (((CEventData)e).intCommande == Convert.ToInt32(Cmd.Cmd_4_Client_Server_Infos.InfoGPIORxFullReply))
                {
                    uint uiRoutageNum = (uint)((object[])((CEventData)e).objParameters[1])[0];
                    InfoGPIIns infoGpiIn = (InfoGPIIns)((object[])((CEventData)e).objParameters[1])[1];

                    // Only the first selector byte is read, so at most indices 0 to 7 can be
                    // selected. For example, 0x03 writes inputs 0 and 1.
                    byte ui8ChannelPresent = infoGpiIn.FieldSelector[0];
                    for (int gpiInIndex = 0; gpiInIndex < s_XtInfoPolling[uiRoutageNum].InfoGpiIns.InfoGPIInList.Length; gpiInIndex++)
                    {
                        if ((ui8ChannelPresent & (1 << gpiInIndex)) != 0)
                        {
                            // The stored input is overwritten without comparison, and no event is
                            // raised.
                            s_XtInfoPolling[uiRoutageNum].InfoGpiIns.InfoGPIInList[gpiInIndex].ForceValue = infoGpiIn.InfoGPIInList[gpiInIndex].Value;
                        }
                    }
                    // Incremented for every reply with the matching command, whether or not any
                    // bit was set.
                    s_CounterReceiveGpiIn++;
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed. Inputs written before the exception stay updated.
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Handles InfoGPIOTxFullReply. It mirrors the GPI-input handler but targets the output
        /// list.
        /// </summary>
        private void IpClientGpiOutRespond(EventArgs e)
        {
            try
            {
                int intClientMachineID = (int)((global::CAVSP.CMsgInfo)(((CEventData)e).objParameters[0])).MachineID;
                int intClientApplicationID = ((global::CAVSP.CMsgInfo)(((CEventData)e).objParameters[0])).ApplicationID;
                bool blnHasTimeStamp = ((global::CAVSP.CMsgInfo)(((CEventData)e).objParameters[0])).HasTimeStamp;
                DateTime dtTimeStamp = ((global::CAVSP.CMsgInfo)(((CEventData)e).objParameters[0])).TimeStamp;
                UInt32 ui32Ticket = ((global::CAVSP.CMsgInfo)(((CEventData)e).objParameters[0])).Ticket;
                if (((CEventData)e).intCommande == Convert.ToInt32(Cmd.Cmd_4_Client_Server_Infos.InfoGPIOTxFullReply))
                {
                    uint uiRoutageNum = (uint)((object[])((CEventData)e).objParameters[1])[0];
                    InfoGPIOuts infoGpiOut = (InfoGPIOuts)((object[])((CEventData)e).objParameters[1])[1];

                    // As with inputs, one byte selects outputs 0 to 7. Longer stored lists are
                    // never updated beyond index 7.
                    byte ui8ChannelPresent = infoGpiOut.FieldSelector[0];
                    for (int gpiOutIndex = 0; gpiOutIndex < s_XtInfoPolling[uiRoutageNum].InfoGpiOuts.InfoGPIOutList.Length; gpiOutIndex++)
                    {
                        if ((ui8ChannelPresent & (1 << gpiOutIndex)) != 0)
                        {
                            // The selected output is replaced wholesale and no change event
                            // follows.
                            s_XtInfoPolling[uiRoutageNum].InfoGpiOuts.InfoGPIOutList[gpiOutIndex].ForceValue = infoGpiOut.InfoGPIOutList[gpiOutIndex].Value;
                        }
                    }
                    // Counted per matching reply, independent of how many outputs changed.
                    s_CounterReceiveGpiOut++;
                }
            }
            catch (Exception ex)
            {
                // Logged only, so a malformed reply leaves earlier outputs written and later ones
                // untouched.
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        #endregion
    }
}
