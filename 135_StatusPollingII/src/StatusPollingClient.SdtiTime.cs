/*
 * Handles status responses from a remote client and supplies the SDTI time to callers. Each
 * response handler casts its EventArgs to CEventData, whose objParameters holds a CMsgInfo header
 * at index 0 and an object[] payload {key, value} at index 1. When the command code matches, the
 * handler stores the new value in one of the shared static polling tables (s_XtInfoPolling,
 * s_CdmInfoPolling, s_OCInfoPolling), compares it with the value it replaced, raises change events
 * and increments a receive counter. The time helpers build a TimeCode from the last master LTC if
 * it arrived within 3 seconds, otherwise from the database function dbo.GetSDTIDate, otherwise
 * from the database's GETDATE. Exceptions are logged through CLog and not rethrown, so callers get
 * null or a default value.
 */
using System;
using CIpRemoteCom;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using CAVSP;
using IpdDataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using IpdDataObject.Classes;
using MonitoringManager;
using System.Windows.Forms;
using System.Threading;

using CLog = Log.CLog;
using CErrorManager = ErrorManager.CErrorManager;
using System.Net.Sockets;

using CIpRemoteDb;
using System.Data;
using CIpDbParamManager;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace StatusPollingII
{
    public partial class StatusPollingClient : IMonitorable
    {
        #region Received responses

        /// <summary>
        /// Stores the new ConfigMulticam for a setup and raises the CtrlPlay event and/or the
        /// CtrlRec event when the per-user play or record settings of users 0 to 6 differ from the
        /// stored configuration. Both configurations need at least seven entries in InfoUserList; a
        /// shorter list throws inside the try, the exception is logged, no event is raised and the
        /// counter is not incremented.
        /// </summary>
        void IpClientConfigRespond(EventArgs e)
        {
            // The cast sits outside the try, so an argument that is not a CEventData throws to the
            // caller instead of being logged here.
            CEventData args = (CEventData)e;

            try
            {
                // The header is read from objParameters[0] before the command code is checked, so
                // every message must carry a CMsgInfo at index 0 even when its command is ignored.
                uint MachineID = ((CMsgInfo)((object[])args.objParameters)[0]).MachineID;
                int ApplicationID = ((CMsgInfo)((object[])args.objParameters)[0]).ApplicationID;
                bool bHasTimeStamp = ((CMsgInfo)((object[])args.objParameters)[0]).HasTimeStamp;
                IpdDataObject.TimeStamp TimeStamp = ((CMsgInfo)((object[])args.objParameters)[0]).TimeStamp;
                uint Ticket = ((CMsgInfo)((object[])args.objParameters)[0]).Ticket;

                // Any other command code leaves the polling table and the counter untouched.
                if (args.intCommande == Convert.ToInt32(StBDMsg.StBDRespGetConfig))
                {
                    uint setupID = (uint)((object[])args.objParameters[1])[0];
                    ConfigMulticam multicam = (ConfigMulticam)((object[])args.objParameters[1])[1];

                    // The old configuration is captured before it is overwritten so the comparison
                    // below can diff the two. Because the new value is stored first, an exception
                    // during the comparison still leaves the new configuration in place.
                    ConfigMulticam configOld = s_XtInfoPolling[setupID].ConfigMulticam;
                    s_XtInfoPolling[setupID].ConfigMulticam = multicam;

                    // Compares the byte values of UserCtrlPlay and then UserPlay for list entries
                    // 0 to 6; the || chain stops at the first difference. Example: if only entry 3
                    // has UserPlay going from 0 to 1, the CtrlPlay event fires exactly once.
                    if (!((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[0]).Value.UserCtrlPlay).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[0]).Value.UserCtrlPlay).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[1]).Value.UserCtrlPlay).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[1]).Value.UserCtrlPlay).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[2]).Value.UserCtrlPlay).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[2]).Value.UserCtrlPlay).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[3]).Value.UserCtrlPlay).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[3]).Value.UserCtrlPlay).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[4]).Value.UserCtrlPlay).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[4]).Value.UserCtrlPlay).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[5]).Value.UserCtrlPlay).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[5]).Value.UserCtrlPlay).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[6]).Value.UserCtrlPlay).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[6]).Value.UserCtrlPlay).Value)
                        || !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[0]).Value.UserPlay).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[0]).Value.UserPlay).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[1]).Value.UserPlay).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[1]).Value.UserPlay).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[2]).Value.UserPlay).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[2]).Value.UserPlay).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[3]).Value.UserPlay).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[3]).Value.UserPlay).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[4]).Value.UserPlay).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[4]).Value.UserPlay).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[5]).Value.UserPlay).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[5]).Value.UserPlay).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[6]).Value.UserPlay).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[6]).Value.UserPlay).Value))
                    {
                        // The null argument carries no detail, so subscribers have to reread
                        // s_XtInfoPolling to find out which user changed.
                        RaiseEvent_configPropertyChanged_CtrlPlay(null);
                    }
                    // Evaluated independently of the play check with UserCtrlRec and UserRec, so a
                    // single response can raise both events.
                    if (!((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[0]).Value.UserCtrlRec).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[0]).Value.UserCtrlRec).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[1]).Value.UserCtrlRec).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[1]).Value.UserCtrlRec).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[2]).Value.UserCtrlRec).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[2]).Value.UserCtrlRec).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[3]).Value.UserCtrlRec).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[3]).Value.UserCtrlRec).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[4]).Value.UserCtrlRec).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[4]).Value.UserCtrlRec).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[5]).Value.UserCtrlRec).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[5]).Value.UserCtrlRec).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[6]).Value.UserCtrlRec).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[6]).Value.UserCtrlRec).Value)
                        || !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[0]).Value.UserRec).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[0]).Value.UserRec).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[1]).Value.UserRec).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[1]).Value.UserRec).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[2]).Value.UserRec).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[2]).Value.UserRec).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[3]).Value.UserRec).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[3]).Value.UserRec).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[4]).Value.UserRec).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[4]).Value.UserRec).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[5]).Value.UserRec).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[5]).Value.UserRec).Value) ||
                        !((DataPrimitif<byte>)((DataPrimitif<InfoUser>)configOld.InfoUsers.Value.InfoUserList[6]).Value.UserRec).Value.Equals(((DataPrimitif<byte>)((DataPrimitif<InfoUser>)multicam.InfoUsers.Value.InfoUserList[6]).Value.UserRec).Value))
                    {
                        RaiseEvent_configPropertyChanged_CtrlRec(null);
                    }
                    // Counts configuration responses processed without error; it does not count
                    // skipped commands or failed comparisons.
                    s_CounterReceiveConfig++;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Replaces the stored InfoTimeLine for a setup. There is no old/new comparison here and no
        /// event is raised.
        /// </summary>
        void IpClientTimeLineRespond(EventArgs e)
        {
            CEventData args = (CEventData)e;

            try
            {
                uint MachineID = ((CMsgInfo)((object[])args.objParameters)[0]).MachineID;
                int ApplicationID = ((CMsgInfo)((object[])args.objParameters)[0]).ApplicationID;
                bool bHasTimeStamp = ((CMsgInfo)((object[])args.objParameters)[0]).HasTimeStamp;
                IpdDataObject.TimeStamp TimeStamp = ((CMsgInfo)((object[])args.objParameters)[0]).TimeStamp;
                uint Ticket = ((CMsgInfo)((object[])args.objParameters)[0]).Ticket;

                if (args.intCommande == Convert.ToInt32(StBDMsg.StBDRespGetTimeLine))
                {
                    uint setupID = (uint)((object[])args.objParameters[1])[0];
                    InfoTimeLine timeLine = (InfoTimeLine)((object[])args.objParameters[1])[1];
                    s_XtInfoPolling[setupID].InfoTimeLine = timeLine;
                    // Reads the calculated time of day right after storing the timeline. If any
                    // part of that chain throws, the catch logs it and the counter below is not
                    // incremented, although the timeline has already been stored.
                    TimeCode tc = s_XtInfoPolling[setupID].TimeLineNowLineCalculcated.TC_Calculated.TOD.Value;

                    s_CounterReceiveTimeLine++;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Stores the encoder status for a CDM key (an int here, unlike the uint setup IDs). Only a
        /// change of EncStatus raises an event; changes to any other field replace the stored value
        /// silently.
        /// </summary>
        void IpClientCdm2EncoderStatusRespond(EventArgs e)
        {
            CEventData args = (CEventData)e;

            try
            {
                uint MachineID = ((CMsgInfo)((object[])args.objParameters)[0]).MachineID;
                int ApplicationID = ((CMsgInfo)((object[])args.objParameters)[0]).ApplicationID;
                bool bHasTimeStamp = ((CMsgInfo)((object[])args.objParameters)[0]).HasTimeStamp;
                IpdDataObject.TimeStamp TimeStamp = ((CMsgInfo)((object[])args.objParameters)[0]).TimeStamp;
                uint Ticket = ((CMsgInfo)((object[])args.objParameters)[0]).Ticket;

                if (args.intCommande == Convert.ToInt32(StBDMsg.StBDSendCdm2EncoderStatus))
                {
                    int cdmID = (int)((object[])args.objParameters[1])[0];
                    Cdm2EncoderStatus cdmStatus = (Cdm2EncoderStatus)((object[])args.objParameters[1])[1];
                    Cdm2EncoderStatus cdmStatusOld = s_CdmInfoPolling[cdmID].Cdm2EncoderStatus;
                    s_CdmInfoPolling[cdmID].Cdm2EncoderStatus = cdmStatus;
                    if (cdmStatusOld.EncStatus != cdmStatus.EncStatus)
                    {
                        // The event payload order is {cdmID, old EncStatus, new EncStatus}, and
                        // subscribers rely on these positions.
                        RaiseEvent_Cdm2EncoderPropertyChanged_EncStatus(new CEventData(0, new object[] { cdmID, cdmStatusOld.EncStatus, cdmStatus.EncStatus }));
                    }
                    s_CounterReceiveCdm2EncoderStatus++;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Same pattern as the encoder handler, applied to server status: the event fires only when
        /// SrvStatus changes.
        /// </summary>
        void IpClientCdm2ServerStatusRespond(EventArgs e)
        {
            CEventData args = (CEventData)e;

            try
            {
                uint MachineID = ((CMsgInfo)((object[])args.objParameters)[0]).MachineID;
                int ApplicationID = ((CMsgInfo)((object[])args.objParameters)[0]).ApplicationID;
                bool bHasTimeStamp = ((CMsgInfo)((object[])args.objParameters)[0]).HasTimeStamp;
                IpdDataObject.TimeStamp TimeStamp = ((CMsgInfo)((object[])args.objParameters)[0]).TimeStamp;
                uint Ticket = ((CMsgInfo)((object[])args.objParameters)[0]).Ticket;

                if (args.intCommande == Convert.ToInt32(StBDMsg.StBDSendCdm2ServerStatus))
                {
                    int cdmID = (int)((object[])args.objParameters[1])[0];
                    Cdm2ServerStatus cdmStatus = (Cdm2ServerStatus)((object[])args.objParameters[1])[1];

                    Cdm2ServerStatus cdmStatusOld = s_CdmInfoPolling[cdmID].Cdm2ServerStatus;
                    s_CdmInfoPolling[cdmID].Cdm2ServerStatus = cdmStatus;
                    if (cdmStatusOld.SrvStatus != cdmStatus.SrvStatus)
                    {
                        // The payload order is {cdmID, old SrvStatus, new SrvStatus}.
                        RaiseEvent_Cdm2ServerPropertyChanged_SrvStatus(new CEventData(0, new object[] { cdmID, cdmStatusOld.SrvStatus, cdmStatus.SrvStatus }));
                    }
                    s_CounterReceiveCdm2ServerStatus++;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Stores the recording status for an OC key and raises up to two events, depending on
        /// which fields changed.
        /// </summary>
        void IpClientOCRecStatusRespond(EventArgs e)
        {
            CEventData args = (CEventData)e;

            try
            {
                uint MachineID = ((CMsgInfo)((object[])args.objParameters)[0]).MachineID;
                int ApplicationID = ((CMsgInfo)((object[])args.objParameters)[0]).ApplicationID;
                bool bHasTimeStamp = ((CMsgInfo)((object[])args.objParameters)[0]).HasTimeStamp;
                IpdDataObject.TimeStamp TimeStamp = ((CMsgInfo)((object[])args.objParameters)[0]).TimeStamp;
                uint Ticket = ((CMsgInfo)((object[])args.objParameters)[0]).Ticket;

                if (args.intCommande == Convert.ToInt32(StBDMsg.StBDSendOCRecStatus))
                {
                    int ocID = (int)((object[])args.objParameters[1])[0];
                    CydaRiaRecStatus ocRecStatus = (CydaRiaRecStatus)((object[])args.objParameters[1])[1];

                    CydaRiaRecStatus OCRecStatusOld = s_OCInfoPolling[ocID].OCRecStatus;
                    s_OCInfoPolling[ocID].OCRecStatus = ocRecStatus;

                    // The progress event covers progress, job and connection changes. Example:
                    // RecProgress going from 40 to 41 with JobStatus and ConnexionStatus unchanged
                    // raises only this event.
                    if (OCRecStatusOld.RecProgress.Value != ocRecStatus.RecProgress.Value ||
                        OCRecStatusOld.JobStatus.Value != ocRecStatus.JobStatus.Value ||
                        OCRecStatusOld.ConnexionStatus.Value != ocRecStatus.ConnexionStatus.Value)
                    {
                        RaiseEvent_OCRecStatusProgressChanged(new CEventData(0, new object[] { ocID, OCRecStatusOld, ocRecStatus }));
                    }

                    // The status event ignores RecProgress, so a change in progress alone never
                    // raises it. When the job or the connection changes, both events fire, in this
                    // order.
                    if (OCRecStatusOld.JobStatus.Value != ocRecStatus.JobStatus.Value ||
                        OCRecStatusOld.ConnexionStatus.Value != ocRecStatus.ConnexionStatus.Value)
                    {
                        // Both events carry the whole old and new status objects rather than
                        // single fields, so subscribers can compare any field.
                        RaiseEvent_OCRecStatusChanged(new CEventData(0, new object[] { ocID, OCRecStatusOld, ocRecStatus }));
                    }

                    // Incremented even when neither event fired.
                    s_CounterReceiveOCRecStatus++;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Notification entry point for VTR data. It hands StBDRespGetVTR messages to
        /// IpClientVtrRespond and counts every notification, whatever its command.
        /// </summary>
        void Event_IpClientVtrGetDataNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData arg = ((CEventData)e);

                if (arg.intCommande.Equals((int)(StBDMsg.StBDRespGetVTR)))
                {
                    IpClientVtrRespond(e); // Mise a jour s_XtInfo.m_infoVtrs    
                }

                // Assure a timer that some receptions are done
                if (s_CounterTimerReceiveVtr < int.MaxValue)
                {
                    // Increments for every notification, including ignored commands, so a timer
                    // can see that traffic is arriving. At int.MaxValue it is reset to 0 instead
                    // of overflowing, so a watcher must compare values for change, not for growth.
                    s_CounterTimerReceiveVtr++;
                }
                else
                {
                    s_CounterTimerReceiveVtr = 0;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Merges the VTR entries of a response into the machine's stored InfoVtrs, one slot at a
        /// time, and raises an event when a slot's LockUserID changes. The machine is taken from
        /// the message header, not from the payload.
        /// </summary>
        void IpClientVtrRespond(EventArgs e)
        {
            CEventData args = (CEventData)e;

            try
            {
                uint MachineID = ((CMsgInfo)((object[])args.objParameters)[0]).MachineID;
                int ApplicationID = ((CMsgInfo)((object[])args.objParameters)[0]).ApplicationID;
                bool bHasTimeStamp = ((CMsgInfo)((object[])args.objParameters)[0]).HasTimeStamp;
                IpdDataObject.TimeStamp TimeStamp = ((CMsgInfo)((object[])args.objParameters)[0]).TimeStamp;
                uint Ticket = ((CMsgInfo)((object[])args.objParameters)[0]).Ticket;

                if (args.intCommande == Convert.ToInt32(StBDMsg.StBDRespGetVTR))
                {
                    // Reconstruction de VtrInfos
                    uint tmpVtrMachineId = MachineID;
                    byte vtrValidMask = 0;
                    // The first payload element is a bit mask; together with machineType it
                    // decides below which slots are applied.
                    vtrValidMask = (byte)((object[])args.objParameters[1])[0];
                    VtrInfos vtrInfos = (VtrInfos)((object[])args.objParameters[1])[1];

                    byte lsmUpVideoStandard;
                    ushort lsmADIXmlVersion;
                    byte machineType;
                    byte MachineCounter;
                    ushort uiPortSalve;
                    // If the machine's global configuration cannot be read, the method returns
                    // before touching any slot and without incrementing s_CounterReceiveVtr.
                    if (!GetGlobalConfigForMachine(tmpVtrMachineId, out lsmUpVideoStandard, out lsmADIXmlVersion, out machineType, out MachineCounter, out uiPortSalve, CommandType.DoNotCheck))
                        return;

                    // Slots are matched by position, so the stored ListVtrInfo must be at least as
                    // long as the incoming list.
                    for (int vtrID = 0; vtrID < vtrInfos.ListVtrInfo.Length; vtrID++)
                    {
                        // A slot is applied only when the mask, machineType and the slot's VtrID
                        // share at least one set bit. Example: mask 0x03, machineType 0x01 and
                        // VtrID 0x01 give 0x01, so the slot is applied; with VtrID 0x02 the result
                        // is 0 and the stored slot keeps its old value.
                        if ((vtrValidMask
                            & machineType
                            & vtrInfos.ListVtrInfo[vtrID].Value.VtrID.Value) != 0)
                        {
                            // The old entry is captured before ForceValue overwrites the slot, for
                            // the LockUserID comparison below.
                            VtrInfo OldVtrInfo = s_XtInfoPolling[tmpVtrMachineId].InfoVtrs.ListVtrInfo[vtrID].Value;
                            s_XtInfoPolling[tmpVtrMachineId].InfoVtrs.ListVtrInfo[vtrID].ForceValue =
                                vtrInfos.ListVtrInfo[vtrID].Value;

                            // Evenement fired sur changement de LockUserID
                            if (!OldVtrInfo.LockUserID.Value.Equals(vtrInfos.ListVtrInfo[vtrID].Value.LockUserID.Value))
                            {
                                // Identifies the changed channel for subscribers: the machine, a
                                // 1-based channel number and the VTR channel type. Example: vtrID
                                // 0 becomes ChannelNum 1. Convert.ToByte throws OverflowException
                                // once vtrID + 1 exceeds 255.
                                DragDropChannel dragInfo = new DragDropChannel();
                                dragInfo.RoutageMachineNum = tmpVtrMachineId;
                                dragInfo.ChannelNum = Convert.ToByte(vtrID + 1);
                                dragInfo.ChannelType = (byte)ChannelType.VTR;
                                // The payload order is {channel descriptor, old LockUserID, new
                                // LockUserID}.
                                RaiseEvent_vtrPropertyChanged_LockedUserID(new CEventData(0, new object[] { dragInfo, OldVtrInfo.LockUserID.Value, vtrInfos.ListVtrInfo[vtrID].Value.LockUserID.Value }));
                            }
                        }
                    }
                    // Counts processed VTR responses, separately from the notification counter
                    // kept by Event_IpClientVtrGetDataNotify.
                    s_CounterReceiveVtr++;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        #endregion

        #region Methodes d'Utilitaires

        /// <summary>
        /// Starts from the local clock and replaces it only when GetSDTIDate returns a TimeCode, so
        /// callers always get a usable DateTime, which may come from any of the three sources
        /// GetSDTIDate tries.
        /// </summary>
        public static DateTime GetSDTIDateTime()
        {
            DateTime datetime = DateTime.Now;
            try
            {
                TimeCode tmpTc = GetSDTIDate();

                // If ToDateTime throws, the exception is logged and the local time set above is
                // returned.
                if (tmpTc != null) datetime = tmpTc.ToDateTime();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }

            return datetime;
        }

        /// <summary>
        /// Renvoie le dernier LTC maître reçu, s'il a été reçu il y a moins de 3 secondes.
        /// </summary>
        /// <returns>Null si pas de réponse récente du serveur</returns> 
        public static TimeCode GetSDTITcIn(out byte _videoFormat)
        {
            // Set to 0 and not changed in this method; callers that need the video format use
            // GetSDTITcInCalculated.
            _videoFormat = 0;
            try
            {
                // Freshness check against a 3-second window. Example: last response at 10:00:00
                // and now 10:00:02 returns s_LTC; at 10:00:04 it logs and returns null. The
                // returned s_LTC can still be null or IsNull, which GetSDTIDate checks.
                if (s_LastRespondGetMasterTCIn > DateTime.Now.AddSeconds(-3))
                    return s_LTC;
                else
                {
                    // Logged on each stale call, so frequent callers produce one error line per
                    // call while the master LTC is missing.
                    CLog.Log.AddError(s_LogType, "Master LTC not received since " + s_LastRespondGetMasterTCIn.ToLongTimeString() + " at " + DateTime.Now.ToLongTimeString());
                    return null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// Returns GetSDTIDate's TimeCode together with its video format.
        /// </summary>
        public static TimeCode GetSDTITcInCalculated(out byte _videoFormat)
        {
            _videoFormat = 0;
            TimeCode calculatedTc = null;
            try
            {
                calculatedTc = GetSDTIDate();
                // When GetSDTIDate returns null, this dereference throws; the catch logs it and
                // the method returns null with _videoFormat still 0.
                _videoFormat = (byte)calculatedTc.VideoFormat;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
            return calculatedTc;
        }

        /// <summary>
        /// Same result as GetSDTIDate; any exception it raises is logged here and null is returned.
        /// </summary>
        public static TimeCode GetSDTITcIn()
        {
            try
            {
                return GetSDTIDate();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// Véritable mise à l'heure d'un système.
        /// Cette méthode doit être utilisée uniquement par les machines privilégiées en SDTI 
        /// ou en promis SDTI, c'est elles qui interrogent la base de données.
        /// </summary>
        /// <returns>Null si pas de réponse du serveur, on lit le label du TimeCode retourné pour savoir si on est synchro avec le clockgen</returns>                
        public static TimeCode GetSDTIDate()
        {
            // Declared outside the try so the finally block can release a connection left open by
            // an exception.
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                // Only logs a critical entry with the stack when called from within
                // DoWorkDequeueBufferIn; the method then continues normally, including its
                // database queries.
                if (RenlaNix.CUtilities.CUtil.GetStackTrace().Contains("DoWorkDequeueBufferIn"))
                {
                    CLog.Log.AddCritical(s_LogType, "CALL OF GetSDTIDate in a AVSP EVENT - " + RenlaNix.CUtilities.CUtil.GetStackTrace());
                }

                // bValid tracks whether any of the three sources (fresh LTC, dbo.GetSDTIDate,
                // GETDATE) produced a TimeCode; each later source runs only while it is still
                // false.
                bool bValid = false;
                TimeCode validTimeCode = null;
                object objValue = null;

                // Lecture de l'heure sur le dernier clock generator du reseau
                // Les XT ne se connectent jamais au serveur de base de donnees pour lire l'heure.
                // On utilise le TimeCode recu par le dernier clock generator
                if (s_XtInfoPolling != null)
                {
                    byte temp;
                    // First source, tried only when s_XtInfoPolling exists; a null result (stale
                    // or missing LTC) and an IsNull TimeCode are both rejected.
                    validTimeCode = GetSDTITcIn(out temp);
                    if (validTimeCode != null)
                    {
                        if (!validTimeCode.IsNull)
                        {
                            bValid = true;
                        }
                    }
                }

                // On vérifie que la dernière valeur reçue n'est pas null
                if (!bValid)
                {
                    // Get SDTIDate from server function dbo.GetSDTIDate()
                    db = new CIpRemoteDb.CIpRemoteDb("Status Polling", s_LogType);
                    // Second source, on a new database connection for each call. It requires a
                    // connected status, an OK scalar result and a value that is neither null nor
                    // DBNull.
                    if (db.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED
                        &&
                        db.Scalar(ref objValue, "SELECT dbo.GetSDTIDate()") == TorvoLinReturnCode.General.Default.OK
                        &&
                        objValue != null
                        &&
                        objValue != DBNull.Value)
                    {
                        // The date is kept, but this source is accepted only if the SDTIParams
                        // video format query also succeeds. If that query fails, bValid stays
                        // false and the GETDATE source runs even though a date was read.
                        DateTime datetimein = Convert.ToDateTime(objValue);

                        // Get SDTIDate Video format from Db
                        if (db.Scalar(ref objValue, "SELECT Top 1 VideoFormat FROM SDTIParams") == TorvoLinReturnCode.General.Default.OK
                             &&
                             objValue != null
                             &&
                             objValue != DBNull.Value)
                        {
                            // Make VideoFormat from Db value
                            LSM_Video videoFormat = (LSM_Video)objValue;

                            // Make validTimeCode from SDTIDate and videoFormat, only date is used here, not the TC ! 
                            validTimeCode = new TimeCode(
                                                datetimein,             // time from server dbo.GetSDTIDate 
                                                0,
                                                false,
                                                (byte)videoFormat,
                                                TC_TYPE.TC_TYPE_LTC_10B_INTERP
                                                );

                            // Reached only after both queries succeed. The earlier
                            // (LSM_Video)objValue cast is an unboxing, which throws unless the
                            // boxed database value has the enum's underlying type; that exception
                            // leads to the catch and a null result.
                            bValid = true;
                        }
                    }
                    // Destroyed and set to null here so the finally block does not destroy it a
                    // second time and the third source can reuse the variable.
                    db.Destroy();
                    db = null;
                }

                // La dernière TC reçue n'a pas pu etre determinée
                if (!bValid)
                {
                    //if the server is not responding get the local date : the local date is visible on diffusion when StatusPollingServer is stopped

                    // Get local datetime
                    db = new CIpRemoteDb.CIpRemoteDb("Status Polling", s_LogType);
                    // Third source: the database server's GETDATE on a fresh connection. The video
                    // format is fixed to LSM_VIDEO_1080_25 whatever SDTIParams holds.
                    if (db.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED
                        &&
                        db.Scalar(ref objValue, "SELECT GETDATE()") == TorvoLinReturnCode.General.Default.OK
                        &&
                        objValue != null
                        &&
                        objValue != DBNull.Value)
                    {
                        DateTime datetimein = Convert.ToDateTime(objValue);           // local GETDATE 

                        // Make validTimeCode from SDTIDate and videoFormat, only date is used here, not the TC ! 
                        validTimeCode = new TimeCode(
                                            datetimein,             // time from GETDATE 
                                            0,
                                            false,
                                            (byte)LSM_Video.LSM_VIDEO_1080_25,
                                            TC_TYPE.TC_TYPE_LTC_10B_INTERP
                                            );

                        // If this query also fails, the method returns null.
                        bValid = true;
                    }
                    // Released in the same way as the second connection, so the finally block only
                    // sees connections left open by an exception.
                    db.Destroy();
                    db = null;
                }

                // La derniere TC recuperee est valide
                return bValid ? validTimeCode : null;
            }
            catch (Exception ex)
            {
                // Any exception from the three sources yields null; the finally block below still
                // runs.
                CLog.Log.AddException(s_LogType, ex);
                return null;
            }
            finally
            {
                try
                {
                    // db is non-null here only when an exception left a connection undestroyed. An
                    // error during this Destroy is logged, not rethrown.
                    if (db != null)
                        db.Destroy();
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(s_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Renvoi les infos players
        /// </summary>
        public static InfoPlayers GetInfoPlayers(uint MachineID)
        {
            // Locks on the dictionary object itself. An unknown MachineID returns null, and a null
            // s_XtInfoPolling makes the lock throw, which is logged before returning null.
            try
            {
                // Other code that reads or writes s_XtInfoPolling is coordinated with this method
                // only if it locks on the same object.
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(MachineID))
                        return s_XtInfoPolling[MachineID].InfoPlayers;
                    else
                        return null;
                }
            }
            catch (ThreadAbortException) { return null; }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
                return null;
            }
        }

        #endregion
    }
}
