/*
 * Turns XML unit events (a unit appearing, disappearing, or its warnings changing) into outgoing
 * protocol frames, and decodes the same three kinds of incoming frames into events. To send, a
 * method fills an object array with a private frame builder, passes it to the inherited Encode,
 * and hands the bytes to the parent's EnqueueData, either addressed to one machine and application
 * or as a broadcast. To receive, DataReceived picks the decode layout from the low seven bits of
 * the command and raises an event through the shared IpClientXMLUnitNotifyStatic: DataReceived on
 * success, DataReceivedError otherwise.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
    using System;

    [Serializable]
    internal class IpClientXMLUnitNotify : IpdpEncoder, ILogicIpClientXMLUnitNotify
    {
        /// <summary>
        /// Parent supplied at construction, also handed to the base encoder; every send method
        /// relies on it to queue encoded buffers.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        public IpClientXMLUnitNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent) : base(LogicIpdp_Parent)
        {
            this.m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        /// <summary>
        /// Returns true when the frame was decoded and delivered, or when nobody listens for
        /// DataReceived; returns false for any decode failure or unknown sub-command, whether or
        /// not an error listener exists.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            IInfraDataBufferIn _CDataBuffer_In = _CDataBufferIn;
            ReturnCodeGeneric<object[]> generic = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] nullable = null;
            // Without a DataReceived listener the buffer is not decoded at all and is reported as
            // handled.
            if (!LogicStaticInternal.Instance.IpClientXMLUnitNotifyStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }
            // Only the low seven bits select the case, so 0x81 and 0x01 both reach case 1 and 0x83
            // reaches case 3; the unmasked Commande is still what goes into the raised event.
            switch (_CDataBuffer_In.Commande & 127)
            {
                case 1:
                    // The Int32 and UInt32 layout matches what the appeared and disappeared frame
                    // builders put after their two header bytes: the int unit ID, then the uint
                    // serial number.
                    generic = Decode(0, 0, 0, true, _CDataBuffer_In, new IpdpType[] { Ipdp_Int32, Ipdp_UInt32 });
                    nullable = generic.ReturnValue;
                    break;

                case 2:
                    generic = Decode(0, 0, 0, true, _CDataBuffer_In, new IpdpType[] { Ipdp_Int32, Ipdp_UInt32 });
                    nullable = generic.ReturnValue;
                    break;

                case 3:
                    // Sub-command 3 carries a single warnings object, as written by the
                    // warnings-changed frame builder.
                    generic = Decode(0, 0, 0, true, _CDataBuffer_In, new IpdpType[] { Ipdp_XMLUnitWarnings });
                    nullable = generic.ReturnValue;
                    break;

                default:
                    // No decode runs here, so nullable stays null and the code falls through to
                    // the error path.
                    generic.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }
            // The listener check is repeated, so a decoded frame with no DataReceived listener at
            // this point also takes the error path; generic is compared through its ReturnCode.
            if (LogicStaticInternal.Instance.IpClientXMLUnitNotifyStatic.IsSomeoneListeningDataReceived() && (generic == ReturnCode.OK))
            {
                // The event payload holds the message info (source tag, machine ID, converted
                // application ID, timestamp flag and value, ticket) followed by the decoded values
                // array.
                LogicStaticInternal.Instance.IpClientXMLUnitNotifyStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBuffer_In.Commande, new object[] { LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBuffer_In.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBuffer_In.ApplicationID), _CDataBuffer_In.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBuffer_In.TimeStampValue), _CDataBuffer_In.Ticket), nullable }));
                return true;
            }
            if (LogicStaticInternal.Instance.IpClientXMLUnitNotifyStatic.IsSomeoneListeningDataReceivedError())
            {
                // On error the decoded values are replaced by a one-element array holding the
                // result object, so listeners receive the failure code rather than data.
                nullable = new object[] { generic };
                LogicStaticInternal.Instance.IpClientXMLUnitNotifyStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBuffer_In.Commande, new object[] { LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBuffer_In.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBuffer_In.ApplicationID), _CDataBuffer_In.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBuffer_In.TimeStampValue), _CDataBuffer_In.Ticket), nullable }));
            }
            return false;
        }

        /// <summary>
        /// Sends an appeared frame to one machine and application; an encoding failure returns
        /// Encode's own code, and any exception, including one from queueing, returns NOT_OK.
        /// </summary>
        public ReturnCode XMLUnitAppeared(uint _MachineID, LogicSocketStaticType _ApplicationID, int _XMLUnitID, uint _LSMSerialNum)
        {
            object[] nullable = null;
            ReturnCode rCFail = ReturnCode.OK;
            byte[] nullable2 = null;
            try
            {
                this.MakeFrame_CMD_XMLUNIT_APPEARED_V1(out nullable, _XMLUnitID, _LSMSerialNum);
                ReturnCodeGeneric<byte[]> generic = this.Encode(true, nullable);
                rCFail = generic;
                // Stops before queueing, so nothing is sent when encoding fails.
                if (rCFail != ReturnCode.OK)
                {
                    return rCFail;
                }
                nullable2 = generic.ReturnValue;
                // Uses the buffer overload with machine ID and converted application ID; the
                // broadcast variants use the overload that takes only the source tag and bytes.
                this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), nullable2));
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
            return ReturnCode.OK;
        }

        /// <summary>
        /// Same steps as XMLUnitAppeared, but the frame is queued without a destination.
        /// </summary>
        public ReturnCode BroadcastXMLUnitAppeared(int _XMLUnitID, uint _LSMSerialNum)
        {
            object[] nullable = null;
            ReturnCode rCFail = ReturnCode.OK;
            byte[] nullable2 = null;
            try
            {
                this.MakeFrame_CMD_XMLUNIT_APPEARED_V1(out nullable, _XMLUnitID, _LSMSerialNum);
                ReturnCodeGeneric<byte[]> generic = this.Encode(true, nullable);
                rCFail = generic;
                if (rCFail != ReturnCode.OK)
                {
                    return rCFail;
                }
                nullable2 = generic.ReturnValue;
                this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", nullable2));
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
            return ReturnCode.OK;
        }

        /// <summary>
        /// Frame layout is a shared header byte 0x87, the sub-command byte 1, then the unit ID and
        /// serial number; DataReceived case 1 reads this payload back.
        /// </summary>
        private void MakeFrame_CMD_XMLUNIT_APPEARED_V1(out object[] _rParam, int _XMLUnitID, uint _LSMSerialNum)
        {
            _rParam = new object[4];
            _rParam[0] = (byte)0x87;
            _rParam[1] = (byte)1;
            _rParam[2] = _XMLUnitID;
            _rParam[3] = _LSMSerialNum;
        }

        /// <summary>
        /// Same encode-then-queue steps and failure codes as XMLUnitAppeared, using the disappeared
        /// frame.
        /// </summary>
        public ReturnCode XMLUnitDisappeared(uint _MachineID, LogicSocketStaticType _ApplicationID, int _XMLUnitID, uint _LSMSerialNum)
        {
            object[] nullable = null;
            ReturnCode rCFail = ReturnCode.OK;
            byte[] nullable2 = null;
            try
            {
                this.MakeFrame_CMD_XMLUNIT_DISAPPEARED_V1(out nullable, _XMLUnitID, _LSMSerialNum);
                ReturnCodeGeneric<byte[]> generic = this.Encode(true, nullable);
                rCFail = generic;
                if (rCFail != ReturnCode.OK)
                {
                    return rCFail;
                }
                nullable2 = generic.ReturnValue;
                this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), nullable2));
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
            return ReturnCode.OK;
        }

        /// <summary>
        /// Broadcast form of XMLUnitDisappeared, queued with no machine or application.
        /// </summary>
        public ReturnCode BroadcastXMLUnitDisappeared(int _XMLUnitID, uint _LSMSerialNum)
        {
            object[] nullable = null;
            ReturnCode rCFail = ReturnCode.OK;
            byte[] nullable2 = null;
            try
            {
                this.MakeFrame_CMD_XMLUNIT_DISAPPEARED_V1(out nullable, _XMLUnitID, _LSMSerialNum);
                ReturnCodeGeneric<byte[]> generic = this.Encode(true, nullable);
                rCFail = generic;
                if (rCFail != ReturnCode.OK)
                {
                    return rCFail;
                }
                nullable2 = generic.ReturnValue;
                this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", nullable2));
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
            return ReturnCode.OK;
        }

        private void MakeFrame_CMD_XMLUNIT_DISAPPEARED_V1(out object[] _rParam, int _XMLUnitID, uint _LSMSerialNum)
        {
            _rParam = new object[4];
            _rParam[0] = (byte)0x87;
            // Sub-command 2 is the only byte that differs from the appeared frame, and it is what
            // routes the frame to case 2 on receipt.
            _rParam[1] = (byte)2;
            _rParam[2] = _XMLUnitID;
            _rParam[3] = _LSMSerialNum;
        }

        /// <summary>
        /// Sends a warnings-changed frame to one machine and application, with the same return
        /// codes as the other send methods.
        /// </summary>
        public ReturnCode XMLUnitWarningChanged(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAXMLUnitWarnings _warnings)
        {
            object[] nullable = null;
            ReturnCode rCFail = ReturnCode.OK;
            byte[] nullable2 = null;
            try
            {
                this.MakeFrame_CMD_XMLUNIT_WARNINGS_CHANGED_V1(out nullable, _warnings);
                ReturnCodeGeneric<byte[]> generic = this.Encode(true, nullable);
                rCFail = generic;
                if (rCFail != ReturnCode.OK)
                {
                    return rCFail;
                }
                nullable2 = generic.ReturnValue;
                this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), nullable2));
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
            return ReturnCode.OK;
        }

        /// <summary>
        /// Broadcast form of XMLUnitWarningChanged.
        /// </summary>
        public ReturnCode BroadcastXMLUnitWarningChanged(IDAXMLUnitWarnings _warnings)
        {
            object[] nullable = null;
            ReturnCode rCFail = ReturnCode.OK;
            byte[] nullable2 = null;
            try
            {
                this.MakeFrame_CMD_XMLUNIT_WARNINGS_CHANGED_V1(out nullable, _warnings);
                ReturnCodeGeneric<byte[]> generic = this.Encode(true, nullable);
                rCFail = generic;
                if (rCFail != ReturnCode.OK)
                {
                    return rCFail;
                }
                nullable2 = generic.ReturnValue;
                this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", nullable2));
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
            return ReturnCode.OK;
        }

        private void MakeFrame_CMD_XMLUNIT_WARNINGS_CHANGED_V1(out object[] _rParam, IDAXMLUnitWarnings _warnings)
        {
            // Three elements only: the 0x87 header, sub-command 3, and the warnings object, which
            // Encode must be able to serialise as an XML unit warnings type.
            _rParam = new object[3];
            _rParam[0] = (byte)0x87;
            _rParam[1] = (byte)3;
            _rParam[2] = _warnings;
        }
    }
}
