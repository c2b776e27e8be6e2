/*
 * Decodes incoming multicam-system replies by command byte and reports them through the shared
 * static dispatcher for this class, and builds the matching outgoing replies for system status,
 * capacity, version, log mask and TC-in. On the receive side, DataReceived picks a list of field
 * decoders by command number, calls the inherited Decode, and raises either a data-received event
 * with the decoded values or an error event carrying the failed return code. On the send side,
 * each Reply method has a MakeFrame helper fill an object array, passes it to the inherited
 * Encode, and on success wraps the bytes in an outgoing buffer and enqueues it on the parent.
 * Every frame array starts with the same three slots: the byte 192, the ticket, then a command
 * byte from 1 to 5.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;


namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    internal class MulticamSystemRespond : IpdpEncoder, ILogicMulticamSystemRespond
    {
        /// <summary>
        /// Parent used only to enqueue encoded reply frames; it is the same object handed to the
        /// base encoder.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        #region methodes publiques

        /// <summary>
        /// Keeps the parent both in the base class and in this field, so encoding and enqueuing use
        /// the same owner.
        /// </summary>
        public MulticamSystemRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        /// <summary>
        /// Indique que des données ont été reçues par Ipdr 
        /// </summary>
        /// <param name="_CDataBufferIn">Données reçues par Ipdr</param>
        /// <returns> Résultat de l'opération</returns>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with no value, so only the default branch needs to set an error code;
            // every known command overwrites it with Decode's result.
            ReturnCodeGeneric<object[]> iRet = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] _rParam = null;

            // quelqu'un ecoute ?
            if (!LogicStaticInternal.Instance.MulticamSystemRespondStatic.IsSomeoneListeningDataReceived())
            {
                // With no DataReceived subscriber the buffer is not decoded at all and true is
                // returned, even if an error subscriber exists.
                return true;
            }

            // The command byte alone chooses the decoder list; the decoders are passed
            // positionally and must match the order of the fields in the received frame.
            Byte tmpCommand = _CDataBufferIn.Commande;

            switch (tmpCommand)
            {
                // Commands 1 to 5 decode the same layouts that the Reply methods below build with
                // command bytes 1 to 5, e.g. 1 is a time stamp followed by a multicam status,
                // matching the status reply frame.
                case 1:
                    iRet = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_TimeStamp, Ipdp_CIDAMulticamStatut);
                    _rParam = iRet.ReturnValue;
                    break;
                case 2:
                    // Unlike most cases, this one and case 8 pass the buffer's MachineID,
                    // ApplicationID and Ticket to Decode instead of zeros.
                    iRet = Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, Ipdp_CIDAMulticamCapacity);
                    _rParam = iRet.ReturnValue;
                    break;
                case 3:
                    // Three single bytes, in the same order as the revision, major and minor bytes
                    // written by the version reply.
                    iRet = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_byte, Ipdp_byte, Ipdp_byte);
                    _rParam = iRet.ReturnValue;
                    break;
                case 4:
                    iRet = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_Int32);
                    _rParam = iRet.ReturnValue;
                    break;
                case 5:
                    iRet = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_TimeCode);
                    _rParam = iRet.ReturnValue;
                    break;
                case 6:
                // Commands 6 and 7 share one layout of two UInt32 values, so one decode serves
                // both.
                case 7:
                    iRet = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_UInt32, Ipdp_UInt32);
                    _rParam = iRet.ReturnValue;
                    break;
                case 8:
                    iRet = Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, Ipdp_CIPDirectorZalneVels);
                    _rParam = iRet.ReturnValue;
                    break;
                case 9:
                    // Cases 9 and 10 pass only the buffer's ticket and differ in field order after
                    // the serial number: 9 ends with a UInt32 and two time codes, 10 with a time
                    // code, a byte and a UInt32.
                    iRet = Decode(0, 0, _CDataBufferIn.Ticket, false, _CDataBufferIn, Ipdp_byte, Ipdp_UInt32, Ipdp_LsmSerialNum,
                        Ipdp_byte, Ipdp_UInt32, Ipdp_TimeCode, Ipdp_TimeCode);
                    _rParam = iRet.ReturnValue;
                    break;
                case 10:
                    iRet = Decode(0, 0, _CDataBufferIn.Ticket, false, _CDataBufferIn, Ipdp_byte, Ipdp_UInt32, Ipdp_LsmSerialNum,
                        Ipdp_byte, Ipdp_TimeCode, Ipdp_byte, Ipdp_UInt32);
                    _rParam = iRet.ReturnValue;
                    break;
                case 11:
                    iRet = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_MulticamInformation);
                    _rParam = iRet.ReturnValue;
                    break;
                case 12:
                    iRet = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_CInfoPLOSD);
                    _rParam = iRet.ReturnValue;
                    break;
                default:
                    // An unknown command leaves _rParam null; since the code is no longer OK, the
                    // success event is skipped below and only the error path can run.
                    iRet.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // quelqu'un ecoute ?
            if (LogicStaticInternal.Instance.MulticamSystemRespondStatic.IsSomeoneListeningDataReceived() && (ReturnCode)iRet == ReturnCode.OK)
            {
                // The event data carries the command byte, a message info built from the buffer's
                // machine id, converted application id, time stamp flag and value, and ticket, and
                // the decoded values in field order.
                LogicStaticInternal.Instance.MulticamSystemRespondStatic.RaiseEventDataReceived(this,
                    FactoryPrivate.Instance.CreateILogicEventData
                        (
                            _CDataBufferIn.Commande,
                        // Valeur a retourner
                            LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
                            _rParam)
                    );
                // True is returned only when the success event was raised.
                return true;
            }
            else if (LogicStaticInternal.Instance.MulticamSystemRespondStatic.IsSomeoneListeningDataReceivedError())
            {
                // For the error event the decoded values are replaced by a one-element array
                // holding the whole return object, so handlers see the failing code rather than
                // partial fields.
                _rParam = new object[] { iRet };
                LogicStaticInternal.Instance.MulticamSystemRespondStatic.RaiseEventDataReceivedError(this,
                    FactoryPrivate.Instance.CreateILogicEventData
                        (
                            _CDataBufferIn.Commande,
                        // Valeur a retourner
                            LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
                            _rParam)
                    );
            }

            // False whenever the success event was not raised, whether or not an error event was
            // sent.
            return false;
        }

        #endregion

        #region methodes publiques

        /// <summary>
        /// Builds the status reply, encodes it and queues it for the given machine and application;
        /// a non-OK code from Encode is returned as is, and the time stamp and status objects are
        /// passed to the encoder without checks.
        /// </summary>
        public ReturnCode ReplySystemStatusRequest(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket, ILogicTimeStamp _TimeStamp, IDAMulticamStatut _IDAMulticamStatut)
        {
            ReturnCode iRet = ReturnCode.OK;
            byte[] tmpframe1 = null;

            /// en-tête de la trame structure_00_datagram.jpg
            Object[] _Param;

            try
            {
                // Constitution de la trame
                // 0 CMD_REPLY_STATUS_RQST_V1
                // 2 (byte)192       // (0x000000c0)
                // 4 _Ticket             // transmis recu sur la request
                // 8 (byte)1         // 1 bits
                // 12 _TimeStamp     // Valeur du Time Stamp
                // 16 _IDAMulticamStatut

                MakeFrame_CMD_REPLY_STATUS_RQST_V1(out _Param, _Ticket, _TimeStamp, _IDAMulticamStatut);

                // The same false flag is given to Encode here as to Decode in DataReceived.
                ReturnCodeGeneric<byte[]> iRetGeneric = Encode(false, _Param);

                // The implicit conversion keeps just the code; the encoded bytes are read from
                // iRetGeneric afterwards.
                iRet = iRetGeneric;

                if (iRet == ReturnCode.OK)
                {
                    tmpframe1 = iRetGeneric.ReturnValue;
                    // OK means the frame was handed to the parent's queue, not that it was
                    // delivered.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), tmpframe1));

                    return ReturnCode.OK; //OK	
                }

                // sortir s'i erreur
                return iRet;
            }
            catch (System.Exception)
            {
                // Any exception while building, encoding or enqueuing is reduced to NOT_OK; the
                // exception itself is discarded.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Five slots: the three-slot header with command byte 1, then the time stamp and the
        /// status, in the order the command 1 decoder reads them back.
        /// </summary>
        private void MakeFrame_CMD_REPLY_STATUS_RQST_V1(out Object[] _rParam, UInt32 _Ticket, ILogicTimeStamp _TimeStamp, IDAMulticamStatut _IDAMulticamStatut)
        {
            // The array length must equal the number of fields Encode should write; an unset slot
            // would stay null.
            _rParam = new Object[5];

            // 2 (byte)192 // (0x000000c0)
            _rParam[0] = (byte)192;

            // 4 _Ticket  // transmis recu sur la request
            _rParam[1] = _Ticket;

            // 8 (byte)1  // 1 bits
            _rParam[2] = (byte)1;

            // 12 _TimeStamp
            _rParam[3] = _TimeStamp;

            // 16 infoMulticamStatut
            _rParam[4] = _IDAMulticamStatut;

            return;
        }

        /// <summary>
        /// Same build, encode and enqueue sequence as the status reply, with only the ticket and
        /// capacity object as frame content.
        /// </summary>
        public ReturnCode ReplyGetCapacity(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket, IDAMulticamCapacity _IDAMulticamCapacity)
        {
            ReturnCode iRet = ReturnCode.OK;
            byte[] tmpframe1 = null;

            /// en-tête de la trame structure_00_datagram.jpg
            Object[] _Param;

            try
            {
                // Constitution de la trame
                // 0 CMD_REPLY_GET_CAPACITY_V1
                // 2 (byte)192       // (0x000000c0)
                // 4 _Ticket             // transmis recu sur la request
                // 8 (byte)2         // 1 bits
                // 12 _IDAMulticamCapacity

                MakeFrame_CMD_REPLY_GET_CAPACITY_V1(out _Param, _Ticket, _IDAMulticamCapacity);

                // Only the four slots filled by the helper are encoded; the machine and
                // application ids address the outgoing buffer, not the frame.
                ReturnCodeGeneric<byte[]> iRetGeneric = Encode(false, _Param);

                iRet = iRetGeneric;

                if (iRet == ReturnCode.OK)
                {
                    tmpframe1 = iRetGeneric.ReturnValue;
                    // The application id is converted to the socket type the outgoing buffer
                    // needs, as in the other Reply methods.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), tmpframe1));
                    return ReturnCode.OK; //OK	
                }

                // sortir s'i erreur
                return iRet;

            }
            catch (System.Exception)
            {
                // Exceptions become NOT_OK here too, so callers cannot tell an encode failure from
                // a queue failure.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Header with command byte 2 followed by the capacity object, which command 2 decodes as a
        /// single field.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_CAPACITY_V1(out Object[] _rParam, UInt32 _Ticket, IDAMulticamCapacity _IDAMulticamCapacity)
        {
            _rParam = new Object[4];

            _rParam[0] = (byte)192;
            _rParam[1] = _Ticket;
            _rParam[2] = (byte)2;
            _rParam[3] = _IDAMulticamCapacity;

            return;
        }

        /// <summary>
        /// Sends the three version bytes; the order revision, major, minor is what puts them in the
        /// three byte slots read by command 3.
        /// </summary>
        public ReturnCode ReplyGetVersion(
                    UInt32 _MachineID,
            LogicSocketStaticType _ApplicationID,
            UInt32 _Ticket,
            Byte _Revision,
            Byte _Major,
            Byte _Minor
            )
        {
            ReturnCode iRet = ReturnCode.OK;
            byte[] tmpframe1 = null;

            /// en-tête de la trame structure_00_datagram.jpg
            Object[] _Param;

            try
            {
                // Constitution de la trame
                // 0 CMD_REPLY_GET_VERSION_V1
                // 2 (byte)192       // (0x000000c0)
                // 4 _Ticket
                // 8 (byte)3         // 1 bits
                // 12 _Revision
                // 15 _Major
                // 18 _Minor

                MakeFrame_CMD_REPLY_GET_VERSION_V1(out _Param, _Ticket, _Revision, _Major, _Minor);

                // Each byte parameter is boxed as a byte, so Encode receives byte values here and
                // not wider integers.
                ReturnCodeGeneric<byte[]> iRetGeneric = Encode(false, _Param);

                iRet = iRetGeneric;

                if (iRet == ReturnCode.OK)
                {
                    tmpframe1 = iRetGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), tmpframe1));
                    return ReturnCode.OK; //OK	
                }

                // sortir s'i erreur
                return iRet;
            }
            catch (System.Exception)
            {
                // Any exception returns NOT_OK and nothing is queued.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Six slots: the header with command byte 3, then revision, major and minor.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_VERSION_V1(out object[] _rParam,
            UInt32 _Ticket,
            Byte _Revision,
            Byte _Major,
            Byte _Minor
            )
        {
            // Length 6 = 3 header slots + 3 version bytes.
            _rParam = new object[6];

            // 2 (byte)192 // (0x000000c0)
            _rParam[0] = (byte)192;

            // 4 _Ticket
            _rParam[1] = _Ticket;

            // 8 (byte)3  // 1 bits
            _rParam[2] = (byte)3;

            // 12 _Revision
            _rParam[3] = _Revision;

            // 15 _MajorRevision
            _rParam[4] = _Major;

            // 18 _MinorRevision
            _rParam[5] = _Minor;

            return;
        }

        /// <summary>
        /// Sends the log mask as a signed 32-bit value, which command 4 reads back with a single
        /// Int32 decoder.
        /// </summary>
        public ReturnCode ReplyGetLog(
            UInt32 _MachineID,
            LogicSocketStaticType _ApplicationID,
            UInt32 _Ticket,
            Int32 _mask
            )
        {
            ReturnCode iRet = ReturnCode.OK;
            byte[] tmpframe1 = null;

            /// en-tête de la trame structure_00_datagram.jpg
            Object[] _Param;

            try
            {
                // Constitution de la trame
                // 0 CMD_REPLY_GET_LOG_V1
                // 2 (byte)192       // (0x000000c0)
                // 4 _Ticket
                // 8 (byte)4         // 1 bits
                // 12 _mask

                MakeFrame_CMD_REPLY_GET_LOG_V1(out _Param, _Ticket, _mask);

                // Encode gets the header and mask only; the log content itself is not part of this
                // frame.
                ReturnCodeGeneric<byte[]> iRetGeneric = Encode(false, _Param);

                iRet = iRetGeneric;

                if (iRet == ReturnCode.OK)
                {
                    tmpframe1 = iRetGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), tmpframe1));
                    return ReturnCode.OK; //OK	
                }

                // sortir s'i erreur
                return iRet;

            }
            catch (System.Exception)
            {
                // Exceptions are mapped to NOT_OK, like the other replies.
                return ReturnCode.NOT_OK;
            }
        }


        /// <summary>
        /// Header with command byte 4 followed by the mask; the mask stays an Int32 when boxed.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_LOG_V1(out object[] _rParam,
            UInt32 _Ticket,
            Int32 _mask
            )
        {
            // Length 4 = 3 header slots + the mask.
            _rParam = new object[4];

            // 2 (byte)192 // (0x000000c0)
            _rParam[0] = (byte)192;

            // 4 _Ticket
            _rParam[1] = _Ticket;

            // 8 (byte)4  // 1 bits
            _rParam[2] = (byte)4;

            // 12 _mask
            _rParam[3] = _mask;

            return;
        }

        /// <summary>
        /// Sends one time code as the TC-in reply; command 5 in DataReceived decodes the same
        /// single time code.
        /// </summary>
        public ReturnCode ReplyGetTcIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket,
            TimeCode _TcIn)
        {
            ReturnCode iRet = ReturnCode.OK;
            byte[] tmpframe1 = null;

            /// en-tête de la trame structure_00_datagram.jpg
            Object[] _Param;

            try
            {
                // Constitution de la trame
                // 0 CMD_REPLY_GET_TC_IN_V1
                // 2 (byte)192       // (0x000000c0)
                // 4 _Ticket             // transmis recu sur la request
                // 8 (byte)5         // 1 bits
                // 12 _TcIn

                MakeFrame_CMD_REPLY_GET_TC_IN_V1(out _Param, _Ticket, _TcIn);

                // Only the header and the time code are encoded for this reply.
                ReturnCodeGeneric<byte[]> iRetGeneric = Encode(false, _Param);

                iRet = iRetGeneric;

                if (iRet == ReturnCode.OK)
                {
                    tmpframe1 = iRetGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), tmpframe1));
                    return ReturnCode.OK; //OK	
                }

                // sortir s'i erreur
                return iRet;
            }
            catch (System.Exception)
            {
                // Exceptions become NOT_OK and no frame is queued.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Header with command byte 5 followed by the time code, which is passed to the encoder as
        /// given.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_TC_IN_V1(out object[] _rParam, UInt32 _Ticket, TimeCode _TcIn)
        {
            // Length 4 = 3 header slots + the time code.
            _rParam = new object[4];

            // 2 (byte)192 // (0x000000c0)
            _rParam[0] = (byte)192;

            // 4 _Ticket  // transmis recu sur la request
            _rParam[1] = _Ticket;

            // 8 (byte)5  // 1 bits
            _rParam[2] = (byte)5;

            // 12 _TcIn
            _rParam[3] = _TcIn;

            return;
        }  
        #endregion
    }
}
