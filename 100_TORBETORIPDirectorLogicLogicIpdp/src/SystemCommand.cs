/*
 * Builds and reads IPDP system-command frames. An outgoing frame is an object array whose slots 0
 * to 2 hold the family byte, a ticket and the command code, with the command's own data in the
 * slots after them. Each send method fills such an array, has the inherited Encode turn it into
 * bytes and, when that returns OK, passes the bytes to the parent's EnqueueData, addressed to one
 * machine and application or, for broadcasts, unaddressed. DataReceived goes the other way: it
 * decodes the payload laid out for the incoming command code and raises a data or error event
 * through SystemCommandStatic.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

using TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Encode, Decode, the Ipdp_* type descriptors and ConvertSocketStaticType are used here
    /// without being defined in this class, so they come from IpdpEncoder; the parent is passed to
    /// that base as well as kept here.
    /// </summary>
    [Serializable]
    class SystemCommand : IpdpEncoder, ILogicSystemCommand
    {
        /// <summary>
        /// Put as the sender name into every outgoing buffer and into the message info of every
        /// raised event.
        /// </summary>
        private const string LogicIPDPClassName = "LogicIpdp";

        // Family byte and command codes of these frames (values as in the older CAVSP part 008; the version
        // command, which it lacks, follows its last one).
        private const byte CMD_ROUTING_SYSTEM_COMMAND = 0x10;
        /// <summary>
        /// Code 8 has no constant here; DataReceived decodes it with the same layout as code 9, and
        /// BroadCastSystemMessageXtManaged sends it in place of 9.
        /// </summary>
        private const byte SystemCommandDescriptionEnum_CMD_OPEN_PORT_ASK = 1, SystemCommandDescriptionEnum_CMD_OPEN_PORT_REPLY = 2,
            SystemCommandDescriptionEnum_CMD_PING_ASK = 3, SystemCommandDescriptionEnum_CMD_PING_REPLY = 4,
            SystemCommandDescriptionEnum_CMD_SET_CONFIGURATION = 5, SystemCommandDescriptionEnum_CMD_PING_LSM_ASK = 6,
            SystemCommandDescriptionEnum_PING_LSM_REPLY = 7, SystemCommandDescriptionEnum_CMD_SYSTEM_MESSAGE_XT_MANAGED = 9,
            SystemCommandDescriptionEnum_CMD_SDTI_NETOWRK_DATAS_CHANGED = 10, SystemCommandDescriptionEnum_CMD_BROADCAST_ERROR = 11,
            SystemCommandDescriptionEnum_CMD_SDTI_NETOWRK_DATAS_REQUIRED = 12, SystemCommandDescriptionEnum_CMD_IP_DIRECTOR_VERSION = 13;

        // Slots of a frame's parameter array: family, ticket, command, then the data of each command.
        private const int i_CMD_ROUTING_TYPE = 0, i_TICKET = 1, i_COMMANDE = 2;
        /// <summary>
        /// Data slots begin at 3, and one index means different things per command: slot 3 is the
        /// name in an open-port reply, the machine in set-configuration, the error code in a system
        /// message or error frame, the network data, or the version.
        /// </summary>
        private const int i_NAME = 3, i_SERIAL_NUMBER = 4, i_VERSION_IPDP = 5, i_VERSION_APP = 6, i_NUM_USER = 7, i_USER_NUM = 8;
        private const int i_MACHINE = 3, i_PLAYER = 4;
        private const int i_SYSTEM_MESSAGE_Name = 3, i_SYSTEM_MESSAGE_NbrUser = 4, i_SYSTEM_MESSAGE_MachineName = 5, i_SYSTEM_MESSAGE_MachidFilter = 6;
        private const int i_SDTI_NETWORK_DATAS_CHANGED = 3, i_LOGIC_ERRCODE = 3, i_LOGIC_ERRDATE = 4, i_LOGIC_NUM_STRING = 5, i_IP_DIRECTOR_VERSION = 3;

        /// <summary>
        /// Set once by the constructor; every drawn ticket comes from it, and every frame built
        /// here is queued through it.
        /// </summary>
        ILogicIpdpStaticPrivate m_LogicIpdp_Parent;
        public SystemCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        #region ILogicSystemCommand Members
        /// <summary>
        /// Returns true when the buffer was decoded and delivered, or when nobody listens; returns
        /// false when the command is unknown or its decode did not return OK, whether or not an
        /// error listener exists.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            ReturnCodeGeneric <object[]> ret = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] ValRet = null;

            // With no DataReceived listener, the buffer counts as handled at once: nothing is
            // decoded, and no error event is raised, even for an unknown command code.
            if (LogicStaticInternal.Instance.SystemCommandStatic.IsSomeoneListeningDataReceived() == false)
            {
                return true;
            }

            switch (_CDataBufferIn.Commande)
            {
                // Both codes share one payload layout, so a frame sent with 8 by
                // BroadCastSystemMessageXtManaged is read the same way as one carrying 9.
                case 8:
                case SystemCommandDescriptionEnum_CMD_SYSTEM_MESSAGE_XT_MANAGED:
                    // Int32, byte, 21 chars, then UInt32, the same order in which
                    // MakeFrame_CMD_SYSTEM_MESSAGE_XT_MANAGED fills slots 3 to 6: error code, user
                    // number, padded name, machine id.
                    ret = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                                    Ipdp_Int32, Ipdp_byte, new IpdpType(IpdpEncoderType.Ipdp_achar, 21), Ipdp_UInt32);
                    ValRet = ret.ReturnValue;
                    break;

                case SystemCommandDescriptionEnum_CMD_BROADCAST_ERROR:
                    // Int32 code, UInt64 date and a string array, mirroring slots 3 to 5 of
                    // MakeFrame_CMD_BROADCAST_ERROR.
                    ret = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                                    Ipdp_Int32, Ipdp_UInt64, Ipdp_aString);
                    ValRet = ret.ReturnValue;
                    break;

                case SystemCommandDescriptionEnum_CMD_SDTI_NETOWRK_DATAS_CHANGED:
                    ret = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                                    Ipdp_SdtiNetworkDatas);
                    ValRet = ret.ReturnValue;
                    break;

                case SystemCommandDescriptionEnum_CMD_OPEN_PORT_REPLY:
                    // Two fixed char fields of 48 and 20, two versions and two bytes, the same
                    // order OpenPortReply writes its slots 3 to 8.
                    ret = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                                    new IpdpType(IpdpEncoderType.Ipdp_achar, 48), new IpdpType(IpdpEncoderType.Ipdp_achar, 20), Ipdp_Version, Ipdp_Version, Ipdp_byte, Ipdp_byte);
                    ValRet = ret.ReturnValue;
                    break;

                case SystemCommandDescriptionEnum_CMD_SET_CONFIGURATION:
                    // The two bytes are the machine and player that SetRemoteConfiguration writes
                    // into slots 3 and 4.
                    ret = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                                    Ipdp_byte, Ipdp_byte);
                    ValRet = ret.ReturnValue;
                    break;

                // These commands carry nothing past the header, so ValRet stays null and listeners
                // get an event whose value array is null.
                case SystemCommandDescriptionEnum_CMD_OPEN_PORT_ASK:
                case SystemCommandDescriptionEnum_CMD_PING_ASK:
                case SystemCommandDescriptionEnum_CMD_PING_REPLY:
                case SystemCommandDescriptionEnum_CMD_PING_LSM_ASK:
                case SystemCommandDescriptionEnum_PING_LSM_REPLY:
                    ret.ReturnCode = ReturnCode.OK;
                    break;

                // This frame also has no payload; the request is built with ticket 0 by
                // MakeFrame_CMD_SDTI_NETOWRK_DATAS_REQUIRED.
                case SystemCommandDescriptionEnum_CMD_SDTI_NETOWRK_DATAS_REQUIRED:
                    ret.ReturnCode = ReturnCode.OK;
                    break;

                case SystemCommandDescriptionEnum_CMD_IP_DIRECTOR_VERSION:
                    // A single UInt32, matching slot 3 as written by SetIpDirectorVersion.
                    ret = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                                   Ipdp_UInt32);
                    ValRet = ret.ReturnValue;
                    break;

                // The result is no longer OK, so the check below always sends an unknown code to
                // the error branch.
                default:
                    ret.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }


            // The listener is checked again here. A data event is raised only when a listener is
            // still present and the decode, or the preset result for payload-free commands,
            // converts to OK; everything else falls into the error branch.
            if (LogicStaticInternal.Instance.SystemCommandStatic.IsSomeoneListeningDataReceived() == true && (ReturnCode)ret == ReturnCode.OK)
            {
                // The event carries the raw command code, the decoded values, and message info
                // built from the buffer: machine id, converted application id, timestamp flag and
                // value, and ticket.
                LogicStaticInternal.Instance.SystemCommandStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                            LogicFactoryInternal.Instance.CreateILogicMsgInfo(LogicIPDPClassName, _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
                            ValRet)
                );
                return true;
            }
            else // error case
            {
                if (LogicStaticInternal.Instance.SystemCommandStatic.IsSomeoneListeningDataReceivedError() == true)
                {
                    // The error event's values hold just one element, the whole ReturnCodeGeneric,
                    // so a listener can read the failing code, such as IPDP_UNKNOWN_REPLY_TYPE for
                    // an unrecognised command.
                    ValRet = new object[1];
                    ValRet[0] = ret;
                    LogicStaticInternal.Instance.SystemCommandStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                            LogicFactoryInternal.Instance.CreateILogicMsgInfo(LogicIPDPClassName, _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
                            ValRet)
                    );
                }
                return false;//still need dataBufferIn
            }
        }
        //respond:ReplyOpenPort()
        public ReturnCode OpenPortAsk(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] CellData;
            byte[] InfraBuffData = null;
            try
            {
                CellData = new object[3];
                CellData[i_CMD_ROUTING_TYPE] = CMD_ROUTING_SYSTEM_COMMAND;
                CellData[i_TICKET] = m_LogicIpdp_Parent.GetNextTicket();
                CellData[i_COMMANDE] = SystemCommandDescriptionEnum_CMD_OPEN_PORT_ASK;

                ReturnCodeGeneric<byte[]> checkRet = Encode(true, CellData);
                ret = checkRet;
                if (ret == ReturnCode.OK)
                {
                    InfraBuffData = checkRet.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIPDPClassName, _MachineID, ConvertSocketStaticType(_ApplicationID), InfraBuffData, InfraProtocolCmdType.OpenPort));

                    // The ticket is read back from the same cell that was encoded, so the caller's
                    // value is the one the frame carries.
                    _Ticket = (uint)CellData[i_TICKET];
                    return ReturnCode.OK;
                }
                else
                {
                    // The drawn ticket is spent even though nothing was queued, so the next
                    // successful request gets a later one.
                    _Ticket = 0;
                    return ret;
                }
            }

            catch (System.Exception ex)
            {
                // Any exception, from the parent, Encode or the queue, ends as NOT_OK with ticket
                // 0.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Echoes the caller's ticket instead of drawing one, and queues the frame with
        /// InfraProtocolCmdType.OpenPort, like OpenPortAsk.
        /// </summary>
        internal ReturnCode OpenPortReply(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, string _Name, string _SerialNum, IInfraVersion _VersionIpdp,
                            IInfraVersion _VersionApp, byte _UserNum, byte _NumUser)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] CellData;
            byte[] InfraBuffData = null;
            try
            {
                char[] CharTemporary;
                // Whatever their names, the fields are fixed at 48 and 20 chars, matching the
                // lengths DataReceived decodes for an open-port reply.
                char[] Name_64 = new char[48];
                char[] SerialNum_32 = new char[20];

                CharTemporary = _Name.ToCharArray();
                // Shorter text keeps the zero tail of the new array; for example, "ABC" gives 3
                // chars followed by 45 '\0'. Text of 48 chars or more is cut to its first 48.
                if (CharTemporary.Length < 48)
                {
                    Array.Copy(CharTemporary, 0, Name_64, 0, CharTemporary.Length); // needed because copy fill the end of stream with '\0'
                }
                else
                {
                    Array.Copy(CharTemporary, 0, Name_64, 0, 48);
                }

                CharTemporary = _SerialNum.ToCharArray();
                // Same rule with 20: a 25-char serial keeps only its first 20 chars.
                if (CharTemporary.Length < 20)
                {
                    Array.Copy(CharTemporary, 0, SerialNum_32, 0, CharTemporary.Length); // needed because copy fill the end of stream with '\0'
                }
                else
                {
                    Array.Copy(CharTemporary, 0, SerialNum_32, 0, 20);
                }
                // Nine cells: the header plus six data fields. _NumUser goes into slot 7 and
                // _UserNum into slot 8, the reverse of their order in the parameter list.
                CellData = new object[9];
                CellData[i_CMD_ROUTING_TYPE] = CMD_ROUTING_SYSTEM_COMMAND;
                CellData[i_TICKET] = _Ticket;
                CellData[i_COMMANDE] = SystemCommandDescriptionEnum_CMD_OPEN_PORT_REPLY;
                CellData[i_NAME] = Name_64;
                CellData[i_SERIAL_NUMBER] = SerialNum_32;
                CellData[i_VERSION_IPDP] = _VersionIpdp;
                CellData[i_VERSION_APP] = _VersionApp;
                CellData[i_NUM_USER] = _NumUser;
                CellData[i_USER_NUM] = _UserNum;

                ReturnCodeGeneric<byte[]> checkRet = Encode(true, CellData);
                ret = checkRet;
                if (ret == ReturnCode.OK)
                {
                    InfraBuffData = checkRet.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIPDPClassName, _MachineID, ConvertSocketStaticType(_ApplicationID), InfraBuffData, InfraProtocolCmdType.OpenPort));
                    return ReturnCode.OK;
                }
                else
                {
                    return ret;
                }
            }

            catch (System.Exception ex)
            {
                // A null _Name or _SerialNum makes ToCharArray throw, which ends here as NOT_OK
                // without queueing.
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Header-only ask with a new ticket; it follows OpenPortAsk's ticket and failure rules.
        /// </summary>
        public ReturnCode PingAsk(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] CellData = new object[3];
            byte[] InfraBuffData = null;
            try
            {
                CellData[i_CMD_ROUTING_TYPE] = CMD_ROUTING_SYSTEM_COMMAND;
                CellData[i_TICKET] = m_LogicIpdp_Parent.GetNextTicket();
                CellData[i_COMMANDE] = SystemCommandDescriptionEnum_CMD_PING_ASK;

                ReturnCodeGeneric<byte[]> checkRet = Encode(true, CellData);
                ret = checkRet;
                if (ret == ReturnCode.OK)
                {
                    InfraBuffData = checkRet.ReturnValue;
                    // This is the only send here that passes true as the last argument of
                    // CreateIInfraDataBufferOut.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIPDPClassName, _MachineID, ConvertSocketStaticType(_ApplicationID), InfraBuffData, true));
                    _Ticket = (uint)CellData[i_TICKET];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ret;
                }
            }

            catch (System.Exception ex)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Header-only reply that reuses the caller's ticket and hands no ticket back.
        /// </summary>
        public ReturnCode PingReply(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] CellData = new object[3];
            byte[] InfraBuffData = null;
            try
            {
                CellData[i_CMD_ROUTING_TYPE] = CMD_ROUTING_SYSTEM_COMMAND;
                CellData[i_TICKET] = _Ticket;
                CellData[i_COMMANDE] = SystemCommandDescriptionEnum_CMD_PING_REPLY;

                ReturnCodeGeneric<byte[]> checkRet = Encode(true, CellData);
                ret = checkRet;
                if (ret == ReturnCode.OK)
                {
                    InfraBuffData = checkRet.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIPDPClassName, _MachineID, ConvertSocketStaticType(_ApplicationID), InfraBuffData));
                    return ReturnCode.OK;
                }
                else
                {
                    return ret;
                }
            }

            catch (System.Exception ex)
            {
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// Same as PingAsk apart from command code 6 and the buffer overload without the extra
        /// true.
        /// </summary>
        public ReturnCode PingLSMAsk(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] CellData = new object[3];
            byte[] InfraBuffData = null;
            try
            {
                CellData[i_CMD_ROUTING_TYPE] = CMD_ROUTING_SYSTEM_COMMAND;
                CellData[i_TICKET] = m_LogicIpdp_Parent.GetNextTicket();
                CellData[i_COMMANDE] = SystemCommandDescriptionEnum_CMD_PING_LSM_ASK;

                ReturnCodeGeneric<byte[]> checkRet = Encode(true, CellData);
                ret = checkRet;
                if (ret == ReturnCode.OK)
                {
                    InfraBuffData = checkRet.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIPDPClassName, _MachineID, ConvertSocketStaticType(_ApplicationID), InfraBuffData));
                    _Ticket = (uint)CellData[i_TICKET];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ret;
                }
            }

            catch (System.Exception ex)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Reply to code 6, sent as code 7 with the caller's ticket echoed.
        /// </summary>
        public ReturnCode PingLSMReply(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] CellData = new object[3];
            byte[] InfraBuffData = null;
            try
            {
                CellData[i_CMD_ROUTING_TYPE] = CMD_ROUTING_SYSTEM_COMMAND;
                CellData[i_TICKET] = _Ticket;
                CellData[i_COMMANDE] = SystemCommandDescriptionEnum_PING_LSM_REPLY;

                ReturnCodeGeneric<byte[]> checkRet = Encode(true, CellData);
                ret = checkRet;
                if (ret == ReturnCode.OK)
                {
                    InfraBuffData = checkRet.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIPDPClassName, _MachineID, ConvertSocketStaticType(_ApplicationID), InfraBuffData));
                    return ReturnCode.OK;
                }
                else
                {
                    return ret;
                }
            }

            catch (System.Exception ex)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Sends the machine and player bytes in slots 3 and 4 under a new ticket, with the same
        /// ticket and failure rules as OpenPortAsk.
        /// </summary>
        public ReturnCode SetRemoteConfiguration(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _Machine, byte _Player, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] CellData = new object[5];
            byte[] InfraBuffData = null;
            try
            {
                CellData[i_CMD_ROUTING_TYPE] = CMD_ROUTING_SYSTEM_COMMAND;
                CellData[i_TICKET] = m_LogicIpdp_Parent.GetNextTicket();
                CellData[i_COMMANDE] = SystemCommandDescriptionEnum_CMD_SET_CONFIGURATION;
                CellData[i_MACHINE] = _Machine;
                CellData[i_PLAYER] = _Player;

                ReturnCodeGeneric<byte[]> checkRet = Encode(true, CellData);
                ret = checkRet;
                if (ret == ReturnCode.OK)
                {
                    InfraBuffData = checkRet.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIPDPClassName, _MachineID, ConvertSocketStaticType(_ApplicationID), InfraBuffData));
                    _Ticket = (uint)CellData[i_TICKET];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ret;
                }
            }

            catch (System.Exception ex)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcasts a system message to no particular machine; _machineID is sent as data in slot
        /// 6, not used as the address. The caller gets no ticket, though one is drawn for the
        /// frame.
        /// </summary>
        public ReturnCode BroadCastSystemMessageXtManaged(Int32 _errCode, byte _lsmUserNetNbr, string _lsmName, uint _machineID)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] CellData = null;
            byte[] InfraBuffData = null;
            try
            {
                MakeFrame_CMD_SYSTEM_MESSAGE_XT_MANAGED(out CellData, _errCode, _lsmUserNetNbr, _lsmName, _machineID);
                // MakeFrame sets code 9 in this slot, and this line replaces it, so the frame goes
                // out as code 8; DataReceived accepts both.
                CellData[i_COMMANDE] = (byte)8;

                ReturnCodeGeneric<byte[]> checkRet = Encode(true, CellData);
                ret = checkRet;
                if (ret == ReturnCode.OK)
                {
                    InfraBuffData = checkRet.ReturnValue;
                    // The overload without machine and application ids is the one every broadcast
                    // here uses.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIPDPClassName, InfraBuffData));
                    return ReturnCode.OK;
                }
                else
                {
                    return ret;
                }
            }

            catch (System.Exception ex)
            {
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Draws a new ticket on every call, and pads or cuts the name to exactly 21 chars by the
        /// same rule as OpenPortReply; for example, a 30-char name keeps only its first 21.
        /// </summary>
        private void MakeFrame_CMD_SYSTEM_MESSAGE_XT_MANAGED(out object[] _rParam, Int32 _errCode, byte _lsmUserNetNbr, string _lsmName, uint _machineID)
        {
            char[] CharTemporary;
            char[] _lsmName21 = new char[21];

            CharTemporary = _lsmName.ToCharArray();
            if (CharTemporary.Length < 21)
            {
                System.Array.Copy(CharTemporary, 0, _lsmName21, 0, CharTemporary.Length); // needed because copy fill the end of stream with '\0'
            }
            else
            {
                System.Array.Copy(CharTemporary, 0, _lsmName21, 0, 21);
            }

            _rParam = new object[7];
            _rParam[i_CMD_ROUTING_TYPE] = CMD_ROUTING_SYSTEM_COMMAND;
            _rParam[i_TICKET] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[i_COMMANDE] = SystemCommandDescriptionEnum_CMD_SYSTEM_MESSAGE_XT_MANAGED;

            // Despite the slot's name, it carries the Int32 error code, which DataReceived decodes
            // first for codes 8 and 9.
            _rParam[i_SYSTEM_MESSAGE_Name] = _errCode;
            _rParam[i_SYSTEM_MESSAGE_NbrUser] = _lsmUserNetNbr;

            _rParam[i_SYSTEM_MESSAGE_MachineName] = _lsmName21;
            _rParam[i_SYSTEM_MESSAGE_MachidFilter] = _machineID;
        }


        /// <summary>
        /// Unaddressed form of SdtiNetworkDatasChanged; both build the same frame, and each call
        /// draws a new ticket.
        /// </summary>
        public ReturnCode BroadCastSdtiNetworkDatasChanged(IDASdtiNetworkDatas _SdtiNetworkDatas)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] CellData = null;
            byte[] InfraBuffData = null;
            try
            {
                MakeFrame_CMD_SDTI_NETOWRK_DATAS_CHANGED(out CellData, _SdtiNetworkDatas);

                ReturnCodeGeneric<byte[]> checkRet = Encode(true, CellData);
                ret = checkRet;
                if (ret == ReturnCode.OK)
                {
                    InfraBuffData = checkRet.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIPDPClassName, InfraBuffData));
                    return ReturnCode.OK;
                }
                else
                {
                    return ret;
                }
            }

            catch (System.Exception ex)
            {
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Addressed form: the same frame, sent to one machine and application.
        /// </summary>
        public ReturnCode SdtiNetworkDatasChanged(uint _MachineID, LogicSocketStaticType _ApplicationID, IDASdtiNetworkDatas _SdtiNetworkDatas)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] CellData = null;
            byte[] InfraBuffData = null;
            try
            {
                MakeFrame_CMD_SDTI_NETOWRK_DATAS_CHANGED(out CellData, _SdtiNetworkDatas);

                ReturnCodeGeneric<byte[]> checkRet = Encode(true, CellData);
                ret = checkRet;
                if (ret == ReturnCode.OK)
                {
                    InfraBuffData = checkRet.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIPDPClassName, _MachineID, ConvertSocketStaticType(_ApplicationID), InfraBuffData));
                    return ReturnCode.OK;
                }
                else
                {
                    return ret;
                }
            }

            catch (System.Exception ex)
            {
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// The data object is stored as it is in slot 3; turning it into bytes is left to Encode.
        /// </summary>
        private void MakeFrame_CMD_SDTI_NETOWRK_DATAS_CHANGED(out object[] _rParam, IDASdtiNetworkDatas _SdtiNetworkDatas)
        {
            _rParam = new object[4];
            _rParam[i_CMD_ROUTING_TYPE] = CMD_ROUTING_SYSTEM_COMMAND;
            _rParam[i_TICKET] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[i_COMMANDE] = SystemCommandDescriptionEnum_CMD_SDTI_NETOWRK_DATAS_CHANGED;
            _rParam[i_SDTI_NETWORK_DATAS_CHANGED] = _SdtiNetworkDatas;
        }

        /// <summary>
        /// Requests network data from one machine without handing back a ticket; the frame always
        /// carries ticket 0.
        /// </summary>
        public ReturnCode AskFromSdtiNetworkData(uint _MachineID, LogicSocketStaticType _ApplicationID)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] CellData = null;
            byte[] InfraBuffData = null;
            try
            {
                MakeFrame_CMD_SDTI_NETOWRK_DATAS_REQUIRED(out CellData);

                // This is the only frame here encoded with false as Encode's first argument.
                ReturnCodeGeneric<byte[]> checkRet = Encode(false, CellData);
                ret = checkRet;
                if (ret == ReturnCode.OK)
                {
                    InfraBuffData = checkRet.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIPDPClassName, _MachineID, ConvertSocketStaticType(_ApplicationID), InfraBuffData));
                    return ReturnCode.OK;
                }
                else
                {
                    return ret;
                }
            }

            catch (System.Exception ex)
            {
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Ticket 0 is boxed as uint, the same type as the echoed tickets placed in slot 1
        /// elsewhere.
        /// </summary>
        private void MakeFrame_CMD_SDTI_NETOWRK_DATAS_REQUIRED(out object[] _rParam)
        {
            _rParam = new object[3];
            _rParam[i_CMD_ROUTING_TYPE] = CMD_ROUTING_SYSTEM_COMMAND;
            _rParam[i_TICKET] = (uint)0;
            _rParam[i_COMMANDE] = SystemCommandDescriptionEnum_CMD_SDTI_NETOWRK_DATAS_REQUIRED;
        }

        /// <summary>
        /// Addressed form of BroadCastError; both share MakeFrame_CMD_BROADCAST_ERROR and draw a
        /// new ticket that the caller does not get back.
        /// </summary>
        public ReturnCode SendError(uint _MachineID, LogicSocketStaticType _ApplicationID, int _errCode, ulong _errDate, string[] _Param)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] CellData = null;
            byte[] InfraBuffData = null;
            try
            {
                MakeFrame_CMD_BROADCAST_ERROR(out CellData, _errCode, _errDate, _Param);

                ReturnCodeGeneric<byte[]> checkRet = Encode(true, CellData);
                ret = checkRet;
                if (ret == ReturnCode.OK)
                {
                    InfraBuffData = checkRet.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIPDPClassName, _MachineID, ConvertSocketStaticType(_ApplicationID), InfraBuffData));
                    return ReturnCode.OK;
                }
                else
                {
                    return ret;
                }
            }

            catch (System.Exception ex)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Sends the same error frame as SendError, but without an address.
        /// </summary>
        public ReturnCode BroadCastError(Int32 _errCode, ulong _errDate, string[] _Param)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] CellData = null;
            byte[] InfraBuffData = null;

            try
            {
                MakeFrame_CMD_BROADCAST_ERROR(out CellData, _errCode, _errDate, _Param);
                ReturnCodeGeneric<byte[]> checkRet = Encode(true, CellData);
                ret = checkRet;
                if (ret == ReturnCode.OK)
                {
                    InfraBuffData = checkRet.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIPDPClassName, InfraBuffData));
                    return ReturnCode.OK;
                }
                else
                {
                    return ret;
                }
            }

            catch (System.Exception ex)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Six cells: header, Int32 code, UInt64 date, and the string array stored whole in slot 5,
        /// matching the layout DataReceived decodes for code 11.
        /// </summary>
        private void MakeFrame_CMD_BROADCAST_ERROR(out object[] _rParam, Int32 _errCode, ulong _errDate, string[] _Param)
        {
            _rParam = new object[6];
            _rParam[i_CMD_ROUTING_TYPE] = CMD_ROUTING_SYSTEM_COMMAND;
            _rParam[i_TICKET] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[i_COMMANDE] = SystemCommandDescriptionEnum_CMD_BROADCAST_ERROR;

            _rParam[i_LOGIC_ERRCODE] = _errCode;
            _rParam[i_LOGIC_ERRDATE] = _errDate;

            _rParam[i_LOGIC_NUM_STRING] = _Param;
        }

        /// <summary>
        /// Sends the version as one UInt32 in slot 3 under a new ticket, which the caller does not
        /// get back.
        /// </summary>
        public ReturnCode SetIpDirectorVersion(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Version)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] CellData = new object[4];
            byte[] InfraBuffData = null;
            try
            {
                CellData[i_CMD_ROUTING_TYPE] = CMD_ROUTING_SYSTEM_COMMAND;
                CellData[i_TICKET] = m_LogicIpdp_Parent.GetNextTicket();
                CellData[i_COMMANDE] = SystemCommandDescriptionEnum_CMD_IP_DIRECTOR_VERSION;
                CellData[i_IP_DIRECTOR_VERSION] = _Version;


                ReturnCodeGeneric<byte[]> checkRet = Encode(true, CellData);
                ret = checkRet;
                if (ret == ReturnCode.OK)
                {
                    InfraBuffData = checkRet.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIPDPClassName, _MachineID, ConvertSocketStaticType(_ApplicationID), InfraBuffData));
                    return ReturnCode.OK;
                }
                else
                {
                    return ret;
                }
            }

            catch (System.Exception ex)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion

    }
}
