/*
 * Declares the request, reply and notification contracts for reading machine status: players,
 * recorders, TcIn timecode, capacity, timeline info, ZalneVel fields, and GPI inputs and outputs.
 * Each request in ILogicIpClientGetDataCommand hands back a ticket through an out parameter. The
 * Reply method of the same name in ILogicIpClientGetDataRespond takes a ticket together with the
 * requester's machine and application IDs and the result. ILogicIpClientGetDataNotify sends the
 * same data types without a ticket, either as a broadcast or to one addressee.
 * ILogicIpClientGetDataNotifyStatic adds Boolean-returning events, each with a listener check and
 * a raise method.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region interface ILogicIpClientGetDataCommand

    /// <summary>
    /// Every request here has two overloads, and the second adds an ILogicTimeStamp right after the
    /// application ID. All requests also take a _Machine byte and return an out ticket. There are
    /// eight request kinds, each matched by name to one reply method below.
    /// </summary>
    interface ILogicIpClientGetDataCommand
    {
        /// <summary>
        /// Requests player info with a byte _maskPlayer. The named reply is ReplyGetInfoPlay, which
        /// carries IDAInfoPlayers.
        /// </summary>
        ReturnCode GetInfoPlay(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, byte _Machine,
                               out UInt32 _Ticket);
        ReturnCode GetInfoPlay(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, byte _Machine,
                               out UInt32 _Ticket);
        /// <summary>
        /// Unlike the player request, the recorder request takes both a 16-bit _maskRecorder and a
        /// separate byte _mask. Its reply, ReplyGetInfoRec, carries IDAInfoRecorders.
        /// </summary>
        ReturnCode GetInfoRec(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt16 _maskRecorder,
                               byte _mask, byte _Machine, out UInt32 _Ticket);
        ReturnCode GetInfoRec(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, UInt16 _maskRecorder,
                               byte _mask, byte _Machine, out UInt32 _Ticket);
        /// <summary>
        /// TcIn takes no mask or selector, only the machine byte. Its reply carries a TimeCode
        /// value.
        /// </summary>
        ReturnCode GetTcIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, byte _Machine, out UInt32 _Ticket);
        ReturnCode GetTcIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _Machine, out UInt32 _Ticket);
        /// <summary>
        /// _CapacitySelect is a signed 16-bit value. The reply carries an IDAMulticamCapacity.
        /// </summary>
        ReturnCode GetCapacity(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Int16 _CapacitySelect,
                               byte _Machine, out UInt32 _Ticket);
        ReturnCode GetCapacity(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Int16 _CapacitySelect,
                               byte _Machine, out UInt32 _Ticket);
        /// <summary>
        /// Like TcIn, the timeline request takes only the machine byte. The reply carries
        /// IDAInfoTimeLine.
        /// </summary>
        ReturnCode GetInfoTimeLine(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, byte _Machine, out UInt32 _Ticket);
        ReturnCode GetInfoTimeLine(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _Machine, out UInt32 _Ticket);
        /// <summary>
        /// Takes two selectors of different widths: _FieldSelectorZalneVel is UInt16 and
        /// _FieldSelectorInfoField is UInt32. The matching reply is named
        /// ReplyGetInfoIPDirectorZalneVel, with Info in the name, unlike this request.
        /// </summary>
        ReturnCode GetIPDirectorZalneVel(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                                            UInt16 _FieldSelectorZalneVel, UInt32 _FieldSelectorInfoField, byte _Machine, out UInt32 _Ticket);
        ReturnCode GetIPDirectorZalneVel(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                            UInt16 _FieldSelectorZalneVel, UInt32 _FieldSelectorInfoField, byte _Machine, out UInt32 _Ticket);
        /// <summary>
        /// The GPI input and output requests have the same shape, each taking a byte _MaskGpi.
        /// Their replies are separate methods carrying IDAInfoGPIIns and IDAInfoGPIOuts.
        /// </summary>
        ReturnCode GetGpiInfoIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, byte _MaskGpi, byte _Machine, out UInt32 _Ticket);
        ReturnCode GetGpiInfoIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _MaskGpi, byte _Machine, out UInt32 _Ticket);
        ReturnCode GetGpiInfoOut(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, byte _MaskGpi, byte _Machine, out UInt32 _Ticket);
        ReturnCode GetGpiInfoOut(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _MaskGpi, byte _Machine, out UInt32 _Ticket);
    }

    #endregion

    #region interface ILogicIpClientGetDataRespond

    /// <summary>
    /// Each reply takes the requester's machine ID, application ID and a ticket, followed by the
    /// result object. No reply takes an ILogicTimeStamp. Only the TcIn reply carries a plain
    /// TimeCode; the others carry IDA objects.
    /// </summary>
    interface ILogicIpClientGetDataRespond
    {
        ReturnCode ReplyGetInfoPlay(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket, IDAInfoPlayers _InfoPlayers);
        ReturnCode ReplyGetInfoRec(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket, IDAInfoRecorders _InfoRecorders);
        ReturnCode ReplyGetTcIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket, TimeCode _TcIn);
        /// <summary>
        /// The parameter is named _ILogicMulticamCapacity but its type is IDAMulticamCapacity.
        /// </summary>
        ReturnCode ReplyGetCapacity(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket, IDAMulticamCapacity _ILogicMulticamCapacity);
        ReturnCode ReplyGetInfoTimeLine(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket, IDAInfoTimeLine _InfoTimeLine);
        ReturnCode ReplyGetInfoIPDirectorZalneVel(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket, IDAIPDirectorZalneVels _IPDirectorZalneVels);
        ReturnCode ReplyGetGpiInfoIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket, IDAInfoGPIIns _InfoGPIIns);
        ReturnCode ReplyGetGpiInfoOut(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket, IDAInfoGPIOuts _InfoGPIOuts);
    }

    #endregion
    
    #region interface ILogicIpClientGetDataNotify

    /// <summary>
    /// Most data types have a pair of notifications here. The BroadCast form takes a UInt32
    /// destination machine and the data. The targeted form adds the receiver's machine ID and
    /// application ID and takes the destination as a byte. The Cdm2, OC rec, LTC, IsAlive and
    /// GPI-in-changed members do not follow this shape.
    /// </summary>
    interface ILogicIpClientGetDataNotify
    {
        ReturnCode BroadCastNotifyGetInfoPlay(UInt32 _MachineDest, IDAInfoPlayers _InfoPlayers);
        /// <summary>
        /// The targeted form addresses the receiver like a reply does but takes no ticket.
        /// </summary>
        ReturnCode NotifyGetInfoPlay(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, byte _MachineDest, IDAInfoPlayers _InfoPlayers);
        ReturnCode BroadCastNotifyGetInfoRec(UInt32 _MachineDest, IDAInfoRecorders _InfoRecorders);
        ReturnCode NotifyGetInfoRec(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, byte _MachineDest, IDAInfoRecorders _InfoRecorders);
        /// <summary>
        /// Multicam config exists only as a notification here; no request or reply for it is
        /// declared in the command and respond interfaces.
        /// </summary>
        ReturnCode BroadCastNotifyGetMulticamConfig(UInt32 _MachineDest, IDAConfig _ConfigMulticam);
        ReturnCode NotifyGetMulticamConfig(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, byte _MachineDest, IDAConfig _ConfigMulticam);
        ReturnCode BroadCastNotifyGetTcIn(UInt32 _MachineDest, TimeCode _TcIn);
        ReturnCode NotifyGetTcIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, byte _MachineDest, TimeCode _TcIn);
        ReturnCode BroadCastNotifyGetCapacity(UInt32 _MachineDest, IDAMulticamCapacity _ILogicMulticamCapacity);
        ReturnCode NotifyGetCapacity(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, byte _MachineDest, IDAMulticamCapacity _ILogicMulticamCapacity);
        ReturnCode BroadCastNotifyGetInfoTimeLine(UInt32 _MachineDest, IDAInfoTimeLine _InfoTimeLine);
        ReturnCode NotifyGetInfoTimeLine(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, byte _MachineDest, IDAInfoTimeLine _InfoTimeLine);
        ReturnCode BroadCastNotifyGetInfoIPDirectorZalneVel(UInt32 _MachineDest, IDAIPDirectorZalneVels _IPDirectorZalneVels);
        ReturnCode NotifyGetInfoIPDirectorZalneVel(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, byte _MachineDest, IDAIPDirectorZalneVels _IPDirectorZalneVels);
        ReturnCode BroadCastNotifyGetGpiInfoIn(UInt32 _MachineDest, IDAInfoGPIIns _InfoGPIIns);
        ReturnCode NotifyGetGpiInfoIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, byte _MachineDest, IDAInfoGPIIns _InfoGPIIns);
        ReturnCode BroadCastNotifyGetGpiInfoOut(UInt32 _MachineDest, IDAInfoGPIOuts _InfoGPIOuts);
        /// <summary>
        /// Unlike the other targeted notifications, this one takes _MachineDest as UInt32 rather
        /// than byte, the same width as its broadcast counterpart.
        /// </summary>
        ReturnCode NotifyGetGpiInfoOut(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _MachineDest, IDAInfoGPIOuts _InfoGPIOuts);
        /// <summary>
        /// The Cdm2 encoder and server status notifications are addressed by an Int32 _SourceItem
        /// instead of a destination machine. Both the broadcast and the targeted forms carry that
        /// same source item.
        /// </summary>
        ReturnCode BroadCastNotifyGetCdm2EncoderStatus(Int32 _SourceItem,
                                                        IDACdm2EncoderStatus _Cdm2EncoderStatus);
        ReturnCode NotifyGetCdm2EncoderStatus(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                                              Int32 _SourceItem,
                                               IDACdm2EncoderStatus _Cdm2EncoderStatus);
        /// <summary>
        /// This method is named BroadCastNotifyCdm2ServerStatus, without the Get that the encoder
        /// pair uses.
        /// </summary>
        ReturnCode BroadCastNotifyCdm2ServerStatus(Int32 _SourceItem,
                                             IDACdm2ServerStatus _Cdm2ServerStatus);
        ReturnCode NotifyCdm2ServerStatus(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                                          Int32 _SourceItem,
                                          IDACdm2ServerStatus _Cdm2ServerStatus);
        /// <summary>
        /// The OC rec status pair uses _SourceItemID and carries an IDACydaRiaRecStatus.
        /// </summary>
        ReturnCode BroadCastNotifyGetOCRecStatus(Int32 _SourceItemID, IDACydaRiaRecStatus _OCRecStatus);
        /// <summary>
        /// The targeted form takes the application ID as a plain Byte rather than
        /// LogicSocketStaticType, unlike every other targeted member in this interface.
        /// </summary>
        ReturnCode NotifyGetOCRecStatus(UInt32 _MachineID, Byte _ApplicationID, Int32 _SourceItemID, IDACydaRiaRecStatus _OCRecStatus);
        /// <summary>
        /// Multicam information follows the usual pair shape, with a UInt32 destination for
        /// broadcast and a byte destination for the targeted form.
        /// </summary>
        ReturnCode BroadCastNotifyGetMulticamInformation(UInt32 _MachineDest, IDAMulticamInformation _MulticamInformation);
        ReturnCode NotifyGetMulticamInformation(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, byte _MachineDest, IDAMulticamInformation _MulticamInformation);
        /// <summary>
        /// Has no targeted counterpart. Besides the machine named by _MachineThanShouldBeListened,
        /// it carries a bad-LTC Boolean and an array of network names.
        /// </summary>
        ReturnCode BroadCastLTC(UInt32 _MachineThanShouldBeListened, Boolean _BadLTCOnNetwork, string[] _NetworkNames);
        /// <summary>
        /// Takes only the ID of the machine being reported as alive.
        /// </summary>
        ReturnCode BroadIsAlive(UInt32 _MachineAlive);
        /// <summary>
        /// Broadcast only, and it carries the same IDAInfoGPIIns payload and UInt32 destination as
        /// BroadCastNotifyGetGpiInfoIn.
        /// </summary>
        ReturnCode BroadCastGpiInfoInChanged(UInt32 _MachineDest, IDAInfoGPIIns _InfoGPIIns);
    }

    #endregion

    #region interface ILogicIpClientGetDataNotifyStatic

    /// <summary>
    /// Extends ILogicCommandEvent over ILogicIpClientGetDataNotify and declares thirteen groups of
    /// three members. Each group has an event whose handler returns Boolean, an IsSomeoneListening
    /// check and a RaiseEvent method taking the sending notifier plus a key. LTC, IsAlive and
    /// GPI-in-changed have no group here.
    /// </summary>
    interface ILogicIpClientGetDataNotifyStatic : ILogicCommandEvent<ILogicIpClientGetDataNotify>
    {
        #region event AcceptMsg_CMD_NOTIFY_CAPACITY
        /// <summary>
        /// The key type differs by group. It is uint for capacity, GPI in and out, timeline,
        /// ZalneVel, multicam config, multicam information and TcIn, and Int32 for the Cdm2
        /// encoder, Cdm2 server and OC rec groups. These types match the Int32 source item IDs
        /// those notifications use.
        /// </summary>
        event IPEventReturn<ILogicIpClientGetDataNotify, uint, Boolean>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_CAPACITY_V1;
        /// <summary>
        /// Reports whether any handler is subscribed to the capacity event, so a caller can check
        /// before raising it.
        /// </summary>
        bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_CAPACITY_V1();
        /// <summary>
        /// Raises the capacity event for the given notifier and source item ID. It returns a bool,
        /// the same as the event handler's Boolean result type.
        /// </summary>
        bool RaiseEventAcceptMsg_CMD_NOTIFY_CAPACITY_V1(ILogicIpClientGetDataNotify sender, uint _sourceItemID);
        #endregion
        #region event AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS
        event IPEventReturn<ILogicIpClientGetDataNotify, Int32, Boolean>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1;
        bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1();
        /// <summary>
        /// The RaiseEvent key here is the Int32 source item ID used by the Cdm2 encoder status
        /// notifications.
        /// </summary>
        bool RaiseEventAcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1(ILogicIpClientGetDataNotify sender, Int32 _sourceItemID);
        #endregion
        #region event AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS
        event IPEventReturn<ILogicIpClientGetDataNotify, Int32, Boolean>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1;
        bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1();
        bool RaiseEventAcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1(ILogicIpClientGetDataNotify sender, Int32 _sourceItemID);
        #endregion
        #region event AcceptMsg_CMD_NOTIFY_OC_REC_STATUS
        event IPEventReturn<ILogicIpClientGetDataNotify, Int32, Boolean>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1;
        bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1();
        bool RaiseEventAcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1(ILogicIpClientGetDataNotify sender, Int32 _sourceItemID);
        #endregion
        #region event AcceptMsg_CMD_NOTIFY_GPI_IN_INFO
        event IPEventReturn<ILogicIpClientGetDataNotify, uint, Boolean>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1;
        bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1();
        bool RaiseEventAcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1(ILogicIpClientGetDataNotify sender, uint _sourceItemID);
        #endregion
        #region event AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO
        event IPEventReturn<ILogicIpClientGetDataNotify, uint, Boolean>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1;
        bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1();
        bool RaiseEventAcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1(ILogicIpClientGetDataNotify sender, uint _sourceItemID);
        #endregion
        #region event AcceptMsg_CMD_NOTIFY_INFO_PLAY
        /// <summary>
        /// The player and recorder groups take structured keys, ILogicMachineIdMaskPlay and
        /// ILogicMachineIdMaskRec, instead of a plain ID, and their RaiseEvent parameter is named
        /// _data.
        /// </summary>
        event IPEventReturn<ILogicIpClientGetDataNotify, ILogicMachineIdMaskPlay, Boolean>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_INFO_PLAY_V1;
        bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_INFO_PLAY_V1();
        bool RaiseEventAcceptMsg_CMD_NOTIFY_INFO_PLAY_V1(ILogicIpClientGetDataNotify sender, ILogicMachineIdMaskPlay _data);
        #endregion
        #region event AcceptMsg_CMD_NOTIFY_INFO_REC
        event IPEventReturn<ILogicIpClientGetDataNotify, ILogicMachineIdMaskRec, Boolean>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_INFO_REC_V1;
        bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_INFO_REC_V1();
        bool RaiseEventAcceptMsg_CMD_NOTIFY_INFO_REC_V1(ILogicIpClientGetDataNotify sender, ILogicMachineIdMaskRec _data);
        #endregion
        #region event AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE
        event IPEventReturn<ILogicIpClientGetDataNotify, uint, Boolean>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1;
        bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1();
        bool RaiseEventAcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1(ILogicIpClientGetDataNotify sender, uint _sourceItemID);
        #endregion
        #region event AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL
        event IPEventReturn<ILogicIpClientGetDataNotify, uint, Boolean>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1;
        bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1();
        bool RaiseEventAcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1(ILogicIpClientGetDataNotify sender, uint _sourceItemID);
        #endregion
        #region event AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG
        /// <summary>
        /// This is the only group whose members end in _V2; all the others end in _V1.
        /// </summary>
        event IPEventReturn<ILogicIpClientGetDataNotify, uint, Boolean>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2;
        bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2();
        bool RaiseEventAcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2(ILogicIpClientGetDataNotify sender, uint _sourceItemID);
        #endregion
        #region event AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1
        /// <summary>
        /// Unlike the other regions, this region name already includes the _V1 suffix, matching its
        /// member names.
        /// </summary>
        event IPEventReturn<ILogicIpClientGetDataNotify, uint, Boolean>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1;
        bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1();
        bool RaiseEventAcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1(ILogicIpClientGetDataNotify sender, uint _sourceItemID);
        #endregion
        #region event AcceptMsg_CMD_NOTIFY_TC_IN
        event IPEventReturn<ILogicIpClientGetDataNotify, uint, Boolean>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_TC_IN_V1;
        bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_TC_IN_V1();
        bool RaiseEventAcceptMsg_CMD_NOTIFY_TC_IN_V1(ILogicIpClientGetDataNotify sender, uint _sourceItemID);
        #endregion
    }

    #endregion
}
