/*
 * Converts Multicam notification traffic in both directions. Incoming buffers are decoded by
 * command code into an object array of typed fields, then handed to listeners of the shared
 * MulticamNetNotifyStatic notifier as either a data event or an error event. Outgoing
 * notifications are built as object arrays whose first element is the family byte and whose second
 * is a subcommand number from 1 to 14, followed by that subcommand's fields. Each array is encoded
 * by the base encoder, and the bytes are queued on the parent for the given machine and
 * application.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Each public sender method has the same shape. It fills an array, calls Encode, queues the
    /// frame only when the code is OK, and otherwise returns the encoder's code. Any exception
    /// becomes ReturnCode.NOT_OK, so callers never see an exception from these methods.
    /// </summary>
    [Serializable]
    internal class MulticamNetNotify : IpdpEncoder , ILogicMulticamNetNotify
    {
        // Command codes of this family (values as in the older CAVSP part 008).
        // Multicam_CmdConnectedToSDTI is the family byte the frames start with (LogicIpdpFamily.MulticamNetNotify).
        internal static class Multicam_Cmd
        {
            /// <summary>
            /// Each value from 1 to 14 is matched against the incoming Commande in DataReceived.
            /// The outgoing subcommand numbers placed in element 1 are separate literals and do not
            /// follow these constants. For example, outgoing subcommand 1 is ConnectedToSDTI, while
            /// incoming 1 is ShutDown.
            /// </summary>
            internal const byte Multicam_CmdShutDown = 1, Multicam_CmdPing = 11, Multicam_CmdPong = 2,
                Multicam_CmdConnected = 3, Multicam_CmdDiscon = 5, Multicam_CmdNotSaved = 4, Multicam_CmdBadLogin = 7,
                Multicam_CmdFlPullUp = 10, Multicam_CmdSaved = 6, Multicam_CmdFileError = 8,
                Multicam_CmdFlCriticalError = 9, Multicam_CmdFlVideoImpact = 12, Multicam_CmdFlSectionStatus = 13,
                Multicam_CmdFlRecordStatus = 14, Multicam_CmdConnectedToSDTI = 0x89;
        }

        /// <summary>
        /// The parent is kept here only so that encoded frames can be queued through EnqueueData.
        /// The same object is also passed to the base encoder.
        /// </summary>
        ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        public MulticamNetNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        /// <summary>
        /// Returns true when the frame was delivered as a data event, or when nobody listens for
        /// data at all. Returns false when decoding failed or the command is unknown, whether or
        /// not an error listener received it.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // IPDP
            ReturnCodeGeneric<object[]> retIpdp = new ReturnCodeGeneric<object[]>(ReturnCode.OK , null);
            // Stays null for Pong, so a Pong is reported to listeners with a null value array.
            object[] value = null;

            // Skips decoding entirely when no data listener is registered. In that case the frame
            // counts as handled, and no error event is raised even for an unknown command.
            if (!LogicStaticInternal.Instance.MulticamNetNotifyStatic.IsSomeoneListeningDataReceived())
                return true;

            // Commands that share a payload layout share a case. The IpdpType list gives the field
            // types in wire order, and the decoded array holds the fields in that same order.
            switch (_CDataBufferIn.Commande)
            {
                case (byte)Multicam_Cmd.Multicam_CmdShutDown:
                case (byte)Multicam_Cmd.Multicam_CmdPing:
                    // ShutDown and Ping each carry a single byte.
                    retIpdp = Decode(0, 0, 0, false, _CDataBufferIn, new[] { Ipdp_byte });
                    value = retIpdp.ReturnValue;
                    break;

                case (byte)Multicam_Cmd.Multicam_CmdPong:
                    // Pong carries no payload, so there is nothing to decode and the code stays
                    // OK.
                    retIpdp.ReturnCode = ReturnCode.OK;
                    break;

                case (byte)Multicam_Cmd.Multicam_CmdConnected:
                case (byte)Multicam_Cmd.Multicam_CmdDiscon:
                    // Connected and Discon carry one machine-info record.
                    retIpdp = Decode(0, 0, 0, false, _CDataBufferIn, new[] { Ipdp_CNetInfoMachine });
                    value = retIpdp.ReturnValue;
                    break;

                case (byte)Multicam_Cmd.Multicam_CmdNotSaved:
                case (byte)Multicam_Cmd.Multicam_CmdBadLogin:
                case (byte)Multicam_Cmd.Multicam_CmdFlPullUp:
                    // NotSaved, BadLogin and FlPullUp each carry only a serial number.
                    retIpdp = Decode(0, 0, 0, false, _CDataBufferIn, new[] { Ipdp_LsmSerialNum });
                    value = retIpdp.ReturnValue;
                    break;

                case (byte)Multicam_Cmd.Multicam_CmdSaved:
                case (byte)Multicam_Cmd.Multicam_CmdFileError:
                    // Saved and FileError carry a serial number followed by an Int16, so the
                    // decoded array has two entries.
                    retIpdp = Decode(0, 0, 0, false, _CDataBufferIn, new[] { Ipdp_LsmSerialNum, Ipdp_Int16 });
                    value = retIpdp.ReturnValue;
                    break;

                case (byte)Multicam_Cmd.Multicam_CmdFlCriticalError:
                    retIpdp = Decode(0, 0, 0, false, _CDataBufferIn, new[] { Ipdp_Int16 });
                    value = retIpdp.ReturnValue;
                    break;

                case (byte)Multicam_Cmd.Multicam_CmdFlVideoImpact:
                    // The payload is a fixed array of 3 chars.
                    retIpdp = Decode(0, 0, 0, false, _CDataBufferIn, new[] { new IpdpType(IpdpEncoderType.Ipdp_achar , 3) });
                    value = retIpdp.ReturnValue;
                    break;

                case (byte)Multicam_Cmd.Multicam_CmdFlSectionStatus:
                    // The payload is five consecutive Int16 fields, which decode to a five-entry
                    // array.
                    retIpdp = Decode(0, 0, 0, false, _CDataBufferIn, new[] { Ipdp_Int16, Ipdp_Int16, Ipdp_Int16, Ipdp_Int16, Ipdp_Int16 });
                    value = retIpdp.ReturnValue;
                    break;

                case (byte)Multicam_Cmd.Multicam_CmdFlRecordStatus:
                    // The record status has seven fields in order: a serial number, then two pairs
                    // of a 4-byte array and a UInt32, then a 12-char array and an 8-char array.
                    retIpdp = Decode(0, 0, 0, false, _CDataBufferIn, new[] { Ipdp_LsmSerialNum, new IpdpType(IpdpEncoderType.Ipdp_abyte , 4) , Ipdp_UInt32 ,
                                                                             new IpdpType( IpdpEncoderType.Ipdp_abyte , 4 ) , Ipdp_UInt32 , 
                                                                                new IpdpType( IpdpEncoderType.Ipdp_achar , 12) , new IpdpType(IpdpEncoderType.Ipdp_achar , 8) });
                    value = retIpdp.ReturnValue;
                    break;


                default:
                    // An unknown command makes the code non-OK, which routes the frame to the
                    // error branch below.
                    retIpdp.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Appel des Notify
            if (LogicStaticInternal.Instance.MulticamNetNotifyStatic.IsSomeoneListeningDataReceived() && (ReturnCode)retIpdp == ReturnCode.OK)
            {
                // The listener check is repeated here because listeners may have been removed
                // while decoding. The event carries the command code, a message-info built from
                // the buffer's machine, application, timestamp and ticket, and the decoded values.
                LogicStaticInternal.Instance.MulticamNetNotifyStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), value));
                return true;
            }
            else if (LogicStaticInternal.Instance.MulticamNetNotifyStatic.IsSomeoneListeningDataReceivedError())
            {
                // On failure, the event payload is replaced by a one-element array holding the
                // result object itself, so error listeners can read its return code.
                value = new object[1];
                value[0] = retIpdp;
                LogicStaticInternal.Instance.MulticamNetNotifyStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), value));
            }


            // Reached on any failure, including when no error listener exists and the frame is
            // silently dropped.
            return false;

        }

        // Machine en Connected notifiée de MulticamNetWork vers les clients
        public ReturnCode ConnectedToSDTI(uint _MachineID, LogicSocketStaticType _ApplicationID , byte _numMachineSDTI)
        {
            // Subcommand 1 sends a three-element array: the family byte, the byte 1 and the SDTI
            // machine number. For example, a machine number of 4 gives the array {family, 1, 4}
            // before encoding.
            ReturnCode retCode = ReturnCode.OK;
            object[] dataTabMul = new object[3];

            byte[] _CData = null;

            try
            {
                dataTabMul[0] = (byte)Multicam_Cmd.Multicam_CmdConnectedToSDTI;
                dataTabMul[1] = (byte)1;
                dataTabMul[2] = _numMachineSDTI;

                // Encode receives the array as is, so the element order and each element's runtime
                // type determine the frame contents.
                ReturnCodeGeneric<byte[]> retIpdp = Encode(true, dataTabMul);
                // The implicit conversion keeps only the return code. The encoded bytes are read
                // from ReturnValue only once that code is OK.
                retCode = retIpdp;

                if (retCode == ReturnCode.OK)
                {
                    _CData = retIpdp.ReturnValue;

                    // Queuing happens only after a successful encode, so no partial or empty frame
                    // is ever queued.
                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _CData));
                    return ReturnCode.OK;
                }

                return retCode;
            }
            catch (Exception)
            {
                // Any exception, whether from encoding, building the buffer or queuing, is
                // reported as NOT_OK.
                return ReturnCode.NOT_OK;
            }

        }

        // On notifie une Machine en Disconnected de MulticamNetWork vers les clients
        public ReturnCode DisconnectedFromSDTI(byte _MachineID, LogicSocketStaticType _ApplicationID)
        {
            // Subcommand 2 sends only the family byte and 2, with no further payload.
            ReturnCode retCode = ReturnCode.OK;
            object[] dataTabMul = new object[2];

            byte[] _CData = null;

            try
            {
                dataTabMul[0] = (byte)Multicam_Cmd.Multicam_CmdConnectedToSDTI;
                dataTabMul[1] = (byte)2;

                ReturnCodeGeneric<byte[]> retIpdp = Encode(true, dataTabMul);
                retCode = retIpdp;

                if (retCode == ReturnCode.OK)
                {
                    _CData = retIpdp.ReturnValue;

                    // The byte machine ID is widened wherever the buffer factory expects a wider
                    // type. This is the only sender whose machine ID is a byte.
                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _CData));
                    return ReturnCode.OK;
                }
                return retCode;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        public ReturnCode ReceiveNotifNewMachine(uint _MachineID, LogicSocketStaticType _ApplicationID , IDANetInfoMachine _infoMachine)
        {
            // Subcommand 3 sends the machine-info record of a newly seen machine as its third
            // element.
            ReturnCode retCode = ReturnCode.OK;
            object[] dataTabMul = new object[3];

            byte[] _CData = null;

            try
            {
                dataTabMul[0] = (byte)Multicam_Cmd.Multicam_CmdConnectedToSDTI;
                dataTabMul[1] = (byte)3;
                dataTabMul[2] = _infoMachine;

                ReturnCodeGeneric<byte[]> retIpdp = Encode(true, dataTabMul);
                retCode = retIpdp;

                if (retCode == ReturnCode.OK)
                {
                    _CData = retIpdp.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _CData));
                    return ReturnCode.OK;
                }

                return retCode;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        // Notifie version Client que la Machine est disconnecté.
        public ReturnCode ReceiveMachineDisconnected(uint _MachineID, LogicSocketStaticType _ApplicationID , IDALsmSerialNum _serialNum)
        {
            // Subcommand 4 identifies the disconnected machine by its serial number.
            ReturnCode retCode = ReturnCode.OK;
            object[] dataTabMul = new object[3];

            byte[] _CData = null;

            try
            {
                dataTabMul[0] = (byte)Multicam_Cmd.Multicam_CmdConnectedToSDTI;
                dataTabMul[1] = (byte)4;
                dataTabMul[2] = _serialNum;

                ReturnCodeGeneric<byte[]> retIpdp = Encode(true, dataTabMul);
                retCode = retIpdp;

                if (retCode == ReturnCode.OK)
                {
                    _CData = retIpdp.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _CData));
                    return ReturnCode.OK;
                }
                return retCode;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        public ReturnCode SetNotifyOnClipOk(uint _MachineID, LogicSocketStaticType _ApplicationID , IDANetInfoMachine _infoMachine)
        {
            // Subcommand 5 sends a machine-info record, while the failure variant, subcommand 6,
            // sends a serial number.
            ReturnCode retCode = ReturnCode.OK;
            object[] dataTabMul = new object[3];

            byte[] _CData = null;

            try
            {
                dataTabMul[0] = (byte)Multicam_Cmd.Multicam_CmdConnectedToSDTI;
                dataTabMul[1] = (byte)5;
                dataTabMul[2] = _infoMachine;

                ReturnCodeGeneric<byte[]> retIpdp = Encode(true, dataTabMul);
                retCode = retIpdp;

                if (retCode == ReturnCode.OK)
                {
                    _CData = retIpdp.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _CData));
                    return ReturnCode.OK;
                }
                return retCode;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        // Pour un OnClip donné
        public ReturnCode SetNotifyOnClipFailed(uint _MachineID, LogicSocketStaticType _ApplicationID , IDALsmSerialNum _serialNum, short _error)
        {
            // Subcommand 6 sends a serial number plus a short error code, giving a four-element
            // array.
            ReturnCode retCode = ReturnCode.OK;
            object[] dataTabMul = new object[4];

            byte[] _CData = null;

            try
            {
                dataTabMul[0] = (byte)Multicam_Cmd.Multicam_CmdConnectedToSDTI;
                dataTabMul[1] = (byte)6;
                dataTabMul[2] = _serialNum;
                dataTabMul[3] = _error;

                ReturnCodeGeneric<byte[]> retIpdp = Encode(true, dataTabMul);
                retCode = retIpdp;

                if (retCode == ReturnCode.OK)
                {
                    _CData = retIpdp.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _CData));
                    return ReturnCode.OK;
                }
                return retCode;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        public ReturnCode SetNotifyOffClipOk(uint _MachineID, LogicSocketStaticType _ApplicationID , IDALsmSerialNum _serialNum)
        {
            // Subcommand 7 sends the serial number alone.
            ReturnCode retCode = ReturnCode.OK;
            object[] dataTabMul = new object[3];

            byte[] _CData = null;

            try
            {
                dataTabMul[0] = (byte)Multicam_Cmd.Multicam_CmdConnectedToSDTI;
                dataTabMul[1] = (byte)7;
                dataTabMul[2] = _serialNum;

                ReturnCodeGeneric<byte[]> retIpdp = Encode(true, dataTabMul);
                retCode = retIpdp;

                if (retCode == ReturnCode.OK)
                {
                    _CData = retIpdp.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _CData));
                    return ReturnCode.OK;
                }
                return retCode;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        public ReturnCode SetNotifyOffClipFailed(uint _MachineID, LogicSocketStaticType _ApplicationID , IDALsmSerialNum _serialNum, short _error)
        {
            // Subcommand 8 has the same layout as subcommand 6, with a serial number then a short
            // error.
            ReturnCode retCode = ReturnCode.OK;
            object[] dataTabMul = new object[4];

            byte[] _CData = null;

            try
            {
                dataTabMul[0] = (byte)Multicam_Cmd.Multicam_CmdConnectedToSDTI;
                dataTabMul[1] = (byte)8;
                dataTabMul[2] = _serialNum;
                dataTabMul[3] = _error;

                ReturnCodeGeneric<byte[]> retIpdp = Encode(true, dataTabMul);
                retCode = retIpdp;

                if (retCode == ReturnCode.OK)
                {
                    _CData = retIpdp.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _CData));
                    return ReturnCode.OK;
                }
                return retCode;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        public ReturnCode WarningPlayerDataLost(uint _MachineID, LogicSocketStaticType _ApplicationID, short _maskPlayer)
        {
            // Subcommand 9 sends a short mask of players. The encoder writes it as a short value.
            ReturnCode retCode = ReturnCode.OK;
            object[] dataTabMul = new object[3];

            byte[] _CData = null;

            try
            {
                dataTabMul[0] = (byte)Multicam_Cmd.Multicam_CmdConnectedToSDTI;
                dataTabMul[1] = (byte)9;
                dataTabMul[2] = _maskPlayer;

                ReturnCodeGeneric<byte[]> retIpdp = Encode(true, dataTabMul);
                retCode = retIpdp;

                if (retCode == ReturnCode.OK)
                {
                    _CData = retIpdp.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _CData));
                    return ReturnCode.OK;
                }
                return retCode;

            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        public ReturnCode BadSerialNumber(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _serialNum)
        {
            // Subcommand 10 reports a serial number.
            ReturnCode retCode = ReturnCode.OK;
            object[] dataTabMul = new object[3];

            byte[] _CData = null;

            try
            {
                dataTabMul[0] = (byte)Multicam_Cmd.Multicam_CmdConnectedToSDTI;
                dataTabMul[1] = (byte)10;
                dataTabMul[2] = _serialNum;

                ReturnCodeGeneric<byte[]> retIpdp = Encode(true, dataTabMul);
                retCode = retIpdp;

                if (retCode == ReturnCode.OK)
                {
                    _CData = retIpdp.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _CData));
                    return ReturnCode.OK;
                }
                return retCode;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        public ReturnCode BadNumUser(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _numUser)
        {
            // Subcommand 11 sends the user number as a single byte.
            ReturnCode retCode = ReturnCode.OK;
            object[] dataTabMul = new object[3];

            byte[] _CData = null;

            try
            {
                dataTabMul[0] = (byte)Multicam_Cmd.Multicam_CmdConnectedToSDTI;
                dataTabMul[1] = (byte)11;
                dataTabMul[2] = _numUser;

                ReturnCodeGeneric<byte[]> retIpdp = Encode(true, dataTabMul);
                retCode = retIpdp;

                if (retCode == ReturnCode.OK)
                {
                    _CData = retIpdp.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _CData));
                    return ReturnCode.OK;
                }
                return retCode;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        public ReturnCode BadVersionSDTI(uint _MachineID, LogicSocketStaticType _ApplicationID, char[] _versionSDTI)
        {
            // Subcommand 12 sends the version as a char array. Its length is whatever the caller
            // passes, and this method does not fix or check it.
            ReturnCode retCode = ReturnCode.OK;
            object[] dataTabMul = new object[3];

            byte[] _CData = null;

            try
            {
                dataTabMul[0] = (byte)Multicam_Cmd.Multicam_CmdConnectedToSDTI;
                dataTabMul[1] = (byte) 12;
                dataTabMul[2] = _versionSDTI;

                ReturnCodeGeneric<byte[]> retIpdp = Encode(true, dataTabMul);
                retCode = retIpdp;

                if (retCode == ReturnCode.OK)
                {
                    _CData = retIpdp.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _CData));
                    return ReturnCode.OK;
                }
                return retCode;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        public ReturnCode CmdUserSDTIDone(uint _MachineID, LogicSocketStaticType _ApplicationID, short _numUser, short _res, short _cnl, short _cmd, short _error)
        {
            // Subcommand 13 sends five shorts in this order: user, res, cnl, cmd and error. The
            // array therefore has seven elements.
            ReturnCode retCode = ReturnCode.OK;
            object[] dataTabMul = new object[7];


            byte[] _CData = null;

            try
            {
                dataTabMul[0] = (byte)Multicam_Cmd.Multicam_CmdConnectedToSDTI;
                dataTabMul[1] = (byte)13;
                dataTabMul[2] = _numUser;
                dataTabMul[3] = _res;
                dataTabMul[4] = _cnl;
                dataTabMul[5] = _cmd;
                dataTabMul[6] = _error;

                ReturnCodeGeneric<byte[]> retIpdp = Encode(true, dataTabMul);
                retCode = retIpdp;

                if (retCode == ReturnCode.OK)
                {
                    _CData = retIpdp.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _CData));
                    return ReturnCode.OK;
                }
                return retCode;

            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        public ReturnCode UpdateGigabitInfo(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _serialNum, byte[] _ipaddress1, uint _port1, byte [] _ipaddress2, uint _port2, string _login, string _password)
        {
            // Subcommand 14 has the longest layout, at nine elements. The order is the serial
            // number, then two address byte arrays each followed by a uint port, then two strings.
            ReturnCode retCode = ReturnCode.OK;
            object[] dataTabMul = new object [9];

            byte[] _CData = null;

            try
            {
                // No address length or string content is checked here. Whatever Encode accepts for
                // byte arrays and strings is sent as given.
                dataTabMul[0] = (byte)Multicam_Cmd.Multicam_CmdConnectedToSDTI;
                dataTabMul[1] = (byte) 14 ;
                dataTabMul[2] = _serialNum;
                dataTabMul[3] = _ipaddress1;
                dataTabMul[4] = _port1;
                dataTabMul[5] = _ipaddress2;
                dataTabMul[6] = _port2;
                dataTabMul[7] = _login;
                dataTabMul[8] = _password;

                ReturnCodeGeneric<byte[]> retIpdp = Encode(true, dataTabMul);
                retCode = retIpdp;

                if (retCode == ReturnCode.OK)
                {
                    _CData = retIpdp.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _CData));
                    return ReturnCode.OK;
                }
                return retCode;

            }
            catch (Exception)
            {
                // An encoding failure for any of the nine fields returns the encoder's own code,
                // while an exception returns NOT_OK. In both cases nothing is queued.
                return ReturnCode.NOT_OK;
            }
        }

    }
}
