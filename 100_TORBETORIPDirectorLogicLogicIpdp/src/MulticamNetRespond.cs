/*
 * Handles replies in both directions for one kind of network exchange. DataReceived decodes an
 * incoming buffer by its Commande number (1, 2 or 3) with the matching decoder inherited from
 * IpdpEncoder. It then reports the result through the shared MulticamNetRespondStatic events,
 * either as data or as an error. The three reply methods go the other way: each fills a four-slot
 * object array, encodes it to bytes and hands the bytes to the parent's EnqueueData, addressed to
 * a machine and an application. The parent object given to the constructor serves both the base
 * encoder and this send queue.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [System.Serializable]
    class MulticamNetRespond : IpdpEncoder, ILogicMulticamNetRespond
    {
        /// <summary>
        /// Parent logic object, also passed to the base encoder. The reply methods push encoded
        /// frames onto its queue through EnqueueData.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        #region Constructor/Destructor

        public MulticamNetRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }
        #endregion

        #region DataReceived
        public bool DataReceived(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.IInfraDataBufferIn _CDataBufferIn)
        {
            ReturnCodeGeneric<object[]> retReadBuff = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);

            object[] rData = null;

            // With nobody subscribed to the data event, the buffer is not decoded at all and
            // counts as handled, so true is returned even for an unknown command.
            if (TORBETOR.IPDirector.Logic.LogicStaticInternal.Instance.MulticamNetRespondStatic.IsSomeoneListeningDataReceived() == false)
                return true;

            switch (_CDataBufferIn.Commande)
            {
                // Only case 1 passes the buffer's machine, application and ticket into Decode;
                // cases 2 and 3 pass zeros for all three.
                case 1:
                    {
                        retReadBuff = Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, Ipdp_CInfoNet);
                        rData = retReadBuff.ReturnValue;
                    }
                    break;

                case 2:
                    {
                        retReadBuff = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_CNetInfoMachine);
                        rData = retReadBuff.ReturnValue;
                    }
                    break;

                case 3:
                    {
                        retReadBuff = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_UInt16);
                        rData = retReadBuff.ReturnValue;
                    }
                    break;
                // An unknown command leaves rData null and sets a failure code, so the flow below
                // always ends in the error branch and a false result.
                default:
                    retReadBuff.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }
            // Listeners are checked again because the event is raised only after decoding. The
            // comparison of retReadBuff with a plain ReturnCode relies on a conversion or operator
            // defined on ReturnCodeGeneric. On success the event carries the command number,
            // message info built from the buffer header and timestamp, and the decoded objects.
            if (TORBETOR.IPDirector.Logic.LogicStaticInternal.Instance.MulticamNetRespondStatic.IsSomeoneListeningDataReceived() && retReadBuff == ReturnCode.OK)
            {
                TORBETOR.IPDirector.Logic.LogicStaticInternal.Instance.MulticamNetRespondStatic.RaiseEventDataReceived(
                         this,
                         FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                             TORBETOR.IPDirector.Logic.LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                     _CDataBufferIn.MachineID,
                                     IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                     _CDataBufferIn.HasTimeStamp,
                                     FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                     _CDataBufferIn.Ticket), rData));
                return true;
            }

            // This is reached on a decode failure, an unknown command, or when the data listeners
            // went away during decoding. The error event gets the whole ReturnCodeGeneric wrapped
            // as its only object.
            if (TORBETOR.IPDirector.Logic.LogicStaticInternal.Instance.MulticamNetRespondStatic.IsSomeoneListeningDataReceivedError())
            {
                rData = new Object[] { retReadBuff };
                TORBETOR.IPDirector.Logic.LogicStaticInternal.Instance.MulticamNetRespondStatic.RaiseEventDataReceivedError(
                            this,
                            FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                   TORBETOR.IPDirector.Logic.LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                            _CDataBufferIn.MachineID,
                                            IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                            _CDataBufferIn.HasTimeStamp,
                                            FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                            _CDataBufferIn.Ticket), rData));
            }
            // False is returned whether or not anyone listens to errors.
            return false;
        }
        #endregion

        #region replyGetInfoNet
        /// <summary>
        /// Sends the info-net reply: build the parameter array, encode it, then queue the bytes for
        /// _MachineID and the converted _ApplicationID. It returns the encoder's code if encoding
        /// fails and NOT_OK if anything throws, so OK means the buffer was queued, not that it was
        /// delivered.
        /// </summary>
        public ReturnCode replyGetInfoNet(uint _MachineID,
                                                    LogicSocketStaticType _ApplicationID,
                                                    uint _Ticket,
                                                    IDAInfoNet _infoNet)
        {
            ReturnCode rd = ReturnCode.OK;
            object[] EncodeData = null;
            byte[] bData = null;

            try
            {
                MakeFrame_CMD_REPLY_GET_INFO_NET_V1(out EncodeData,
                    _Ticket,
                    _infoNet);

                ReturnCodeGeneric<byte[]> retLocal;
                retLocal = Encode(false, EncodeData);

                // The implicit conversion keeps just the status; the bytes stay in
                // retLocal.ReturnValue.
                rd = retLocal;

                if (rd != ReturnCode.OK)
                    return rd;

                bData = retLocal.ReturnValue;

                // The component tag "LogicIpdp" is the same one used in the message info built for
                // incoming data.
                m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                            _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), bData));
            }
            catch (Exception ex)
            {
                // The catch covers exceptions from framing, Encode, the factory and EnqueueData
                // alike. The exception itself is dropped, and only NOT_OK leaves the method.
                return ReturnCode.NOT_OK;
            }
            return ReturnCode.OK;
        }
        // Version 01
        private void MakeFrame_CMD_REPLY_GET_INFO_NET_V1(out object[] _rParam,
                                                         uint _Ticket,
                                                         IDAInfoNet _infoNet)
        {
            // Frame layout handed to Encode: slot 0 is a byte 201 shared by all three replies,
            // slot 1 the request ticket, slot 2 a byte that differs per reply, slot 3 the payload
            // object. Here slot 2 is 1, the same number DataReceived's case 1 decodes as an
            // info-net payload.
            _rParam = new object[4];
            _rParam[0] = (byte)201;
            _rParam[1] = _Ticket;
            _rParam[2] = (byte)1;  //version
            _rParam[3] = _infoNet;
        }
        #endregion
        #region replyGetListMachine
        /// <summary>
        /// Same steps and return codes as replyGetInfoNet, with an IDANetInfoMachine payload.
        /// </summary>
        public ReturnCode replyGetListMachine(uint _MachineID,
                                                    LogicSocketStaticType _ApplicationID,
                                                    uint _Ticket,
                                                    IDANetInfoMachine _NetInfoMachine)
        {
            ReturnCode rd = ReturnCode.OK;
            object[] EncodeData = null;
            byte[] bData = null;

            try
            {
                MakeFrame_CMD_REPLY_GET_LIST_MACHINE_V1(out EncodeData,
                    _Ticket,
                    _NetInfoMachine);

                ReturnCodeGeneric<byte[]> retLocal;
                retLocal = Encode(false, EncodeData);

                rd = retLocal;

                if (rd != ReturnCode.OK)
                    return rd;

                bData = retLocal.ReturnValue;

                m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                            _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), bData));
            }
            catch (Exception ex)
            {
                return ReturnCode.NOT_OK;
            }
            return ReturnCode.OK;
        }
        // Version 01
        private void MakeFrame_CMD_REPLY_GET_LIST_MACHINE_V1(out object[] _rParam,
                                                         uint _Ticket,
                                                         IDANetInfoMachine _NetInfoMachine)
        {
            _rParam = new object[4];
            _rParam[0] = (byte)201;
            _rParam[1] = _Ticket;
            // Slot 2 is 2 here, the number DataReceived's case 2 decodes as a net-info-machine
            // payload.
            _rParam[2] = (byte)2;  //version
            _rParam[3] = _NetInfoMachine;
        }
        #endregion
        #region replySendSDTICmdUser
        /// <summary>
        /// Same steps and return codes again, with a ushort payload as the reply value.
        /// </summary>
        public ReturnCode replySendSDTICmdUser(uint _MachineID,
                                                    LogicSocketStaticType _ApplicationID,
                                                    uint _Ticket,
                                                    ushort _numCmdUser)
        {
            ReturnCode rd = ReturnCode.OK;
            object[] EncodeData = null;
            byte[] bData = null;

            try
            {
                MakeFrame_CMD_REPLY_SEND_SDTI_CMD_USER_V1(out EncodeData,
                    _Ticket,
                    _numCmdUser);

                ReturnCodeGeneric<byte[]> retLocal;
                retLocal = Encode(false, EncodeData);

                rd = retLocal;

                if (rd != ReturnCode.OK)
                    return rd;

                bData = retLocal.ReturnValue;

                m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                            _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), bData));
            }
            catch (Exception ex)
            {
                return ReturnCode.NOT_OK;
            }
            return ReturnCode.OK;
        }
        // Version 01
        private void MakeFrame_CMD_REPLY_SEND_SDTI_CMD_USER_V1(out object[] _rParam,
                                                         uint _Ticket,
                                                         ushort _numCmdUser)
        {
            _rParam = new object[4];
            _rParam[0] = (byte)201;
            _rParam[1] = _Ticket;
            _rParam[2] = (byte)3;  //version
            // The ushort is boxed into the object array; DataReceived's case 3 decodes a UInt16
            // payload for the same number in slot 2.
            _rParam[3] = _numCmdUser;
        }
        #endregion




    }
}
