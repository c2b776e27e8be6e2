using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Decodes incoming encoder started, stopped and error notifications and raises them to
    /// listeners, and builds and queues the matching outgoing frames, either to one target or as a
    /// broadcast.
    /// </summary>
    [Serializable]
    class IpClientCdm2Notify : IpdpEncoder, ILogicIpClientCdm2Notify
    {
        // The main controling instance
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;



        ////////////////////////////////////////////////////////////////////////////////////
        //
        //		Constructor
        //
        ////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="LogicIpdp_Parent">The instance of the main controling instance used to access the outgoing queue</param>
        public IpClientCdm2Notify(ILogicIpdpStaticPrivate LogicIpdp_Parent) : base(LogicIpdp_Parent)
        {
            // Kept separately from the base class so the send methods can reach EnqueueData on the
            // parent.
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        #region handler des données reçues
        ////////////////////////////////////////////////////////////////////////////////////
        //
        //		Method: IpClientCdm2Notify.DataReceived
        //
        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// This is the entry point of Ipdp_CDM2Notify for all incoming reply
        /// </summary>
        /// <param name="_CDataBufferIn">the buffer recived</param>
        /// <returns>true when nobody listens or when the data were raised, false otherwise</returns>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with no values, so an unknown command has to overwrite the code
            // explicitly to be treated as a failure.
            ReturnCodeGeneric<System.Object[]> m_Return = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            System.Object[] rParams = null;
            // With no data listener, the frame is not decoded at all and the call reports success.
            // The error listener is not consulted here, so decoding failures go unreported in that
            // case.
            if (!LogicStaticInternal.Instance.IpClientCdm2NotifyStatic.IsSomeoneListeningDataReceived())
                return true;

            // According the Command ID, encode the frame
            switch (_CDataBufferIn.Commande & 0x7F)
            {
                // encoder started
                case 1:
                // encoder stopped
                case 2:
                    // Case 1 and case 2 share one layout: a single Int32, the source item id. The
                    // true flag matches the one the send methods pass to Encode for these
                    // notification frames.
                    m_Return = Decode(
						0,
						InfraSocketStaticType.Undefined, 0,
						true,
						_CDataBufferIn, 
						new IpdpType[] {Ipdp_Int32});
                    // On a decoding failure this may hold null or partial values. It is only
                    // raised when the code below is OK.
                    rParams = m_Return.ReturnValue;
                    break;
                // encoder error
				case 3:
                    // The error layout is the Int32 source item id followed by a fixed-size char
                    // field of Cdm2MaxEncoderErrorLength. It must stay in step with
                    // MakeFrame_CMD_ENCODER_ERROR_V1_V1, which pads or truncates to that same
                    // length.
                    m_Return = Decode(0,
						InfraSocketStaticType.Undefined, 0,
						true,
						_CDataBufferIn,
						new IpdpType[] {Ipdp_Int32,
                                        new IpdpType(IpdpEncoder.IpdpEncoderType.Ipdp_achar,
                                        CIPRemoteConstants.Cdm2MaxEncoderErrorLength)
                                       });
                    rParams = m_Return.ReturnValue;
                    break;
                default :
                    // Any other command, after masking with 0x7F, is reported as an unknown reply
                    // type rather than thrown.
                    m_Return.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Raise the data presence events
            if (LogicStaticInternal.Instance.IpClientCdm2NotifyStatic.IsSomeoneListeningDataReceived() && (ReturnCode) m_Return == ReturnCode.OK)
            {
                // The listener check is repeated because the listener may have unsubscribed while
                // decoding ran. Data is raised only when decoding returned OK.
                LogicStaticInternal.Instance.IpClientCdm2NotifyStatic.RaiseEventDataReceived(
					this,
                    FactoryPrivate.Instance.CreateILogicEventData(
						_CDataBufferIn.Commande,
                        LogicFactoryInternal.Instance.CreateILogicMsgInfo(
							"LogicIpdp",
                            _CDataBufferIn.MachineID,
                            ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                            _CDataBufferIn.HasTimeStamp,
                            FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
							_CDataBufferIn.Ticket),
                        rParams
                        ));
                // Only this path returns true. A decode failure returns false even when it was
                // reported to an error listener.
                return true;
            }
            else if (LogicStaticInternal.Instance.IpClientCdm2NotifyStatic.IsSomeoneListeningDataReceivedError())
            {
                // The error event carries one value, the whole return code object, so listeners
                // can read both the code and any partial result.
                rParams = new object[1];
                rParams[0] = m_Return;
                LogicStaticInternal.Instance.IpClientCdm2NotifyStatic.RaiseEventDataReceivedError(
					this,
                    FactoryPrivate.Instance.CreateILogicEventData(
						_CDataBufferIn.Commande,
                        LogicFactoryInternal.Instance.CreateILogicMsgInfo(
							"LogicIpdp",
                            _CDataBufferIn.MachineID,
                            ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                            _CDataBufferIn.HasTimeStamp,
                            FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                            _CDataBufferIn.Ticket),
                        rParams
                        ));
            }
            // Reached both when the error event was raised and when nobody listens for errors, so
            // false does not mean the error was delivered.
            return false;
        }
        #endregion

        #region encoder start / stop / error 
        /// <summary>
        /// This is the entry point of IpClientCdm2Notify for EncoderStarted. It builds and sends a message
        /// </summary>
        /// <param name="_MachineID"> the id of the target machine</param>
        /// <param name="_ApplicationID"> the id of the target application</param>
        /// <param name="_sourceItemID"> the source item id</param>
        /// <returns></returns>
        public ReturnCode EncoderStarted(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _sourceItemID)
        {
            // Holds the implicit conversion from the generic result, so only the code is compared
            // below.
            ReturnCode m_Return = ReturnCode.OK;
            System.Object[] rParams = null;
            byte[] _rData = null;

            // Any exception from frame building, encoding or enqueueing is turned into NOT_OK, so
            // callers never see it.
            try
            {
                // Build the Ipdp frame
                this.MakeFrame_CMD_ENCODER_STARTED_V1_V1(out rParams, _sourceItemID);

                // Encode the message
                ReturnCodeGeneric<byte[]> rGeneric = Encode(true, rParams);
                // Only the return code is kept here. The encoded bytes are read from rGeneric.
                m_Return = rGeneric;

                // Nothing is queued unless encoding succeeded.
                if (m_Return == ReturnCode.OK) // Success
                {
					// Retrieve the encoded message
                    _rData = rGeneric.ReturnValue;

                    // Pass it to the output queue of IpdpService
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _rData));

                    // it's OK
                    return ReturnCode.OK;
                }
                else // An error occurs, return it
                    return m_Return;
            }
            catch (Exception )
            {
                // The exception detail is dropped and only NOT_OK is returned.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Same frame as EncoderStarted, but the output buffer is created without a machine or
        /// application id, which is what makes it a broadcast.
        /// </summary>
        public ReturnCode BroadcastEncoderStarted(Int32 _sourceItemID)
        {
            // Follows the same flow as EncoderStarted. Only the queued buffer differs.
            ReturnCode m_Return = ReturnCode.OK;
            System.Object[] rParams = null;
            byte[] _rData = null;

            // Exceptions are mapped to NOT_OK exactly as in the targeted version.
            try
            {
                // Build the Ipdp frame
                this.MakeFrame_CMD_ENCODER_STARTED_V1_V1(out rParams, _sourceItemID);

                // Encode the message
                ReturnCodeGeneric<byte[]> rGeneric = Encode(true, rParams);
                // Only the code is compared below.
                m_Return = rGeneric;

                // Nothing is broadcast unless encoding succeeded.
                if (m_Return == ReturnCode.OK) // Success
                {
                    // Retrieve the encoded message
                    _rData = rGeneric.ReturnValue;

                    // Pass it to the output queue of IpdpService
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _rData));

                    // it's OK
                    return ReturnCode.OK;
                }
                else // An error occurs, return it
                    return m_Return;
            }
            catch (Exception )
            {
                // The exception detail is dropped.
                return ReturnCode.NOT_OK;
            }
        }

        ///<summary >build the frame for the encoder started code </summary>
        ///<param name="_rParam">the frame /></param>
        ///<param name="_sourceItemID">the source item id</param>
        ///<returns>void</returns>
        private void MakeFrame_CMD_ENCODER_STARTED_V1_V1(out object[] _rParam, Int32 _sourceItemID)
        {
            // There are three slots: a leading byte, a version byte and the source item id. All
            // three notifications use the same leading byte, so the version byte is what tells
            // started (VERSION1), stopped (VERSION2) and error (VERSION3) apart.
            _rParam = new Object[3];
			// This value must be identical in all three notification frame builders.
			_rParam[0] = (byte)156;
            // VERSION1 marks the started notification. Changing it would make receivers read the
            // frame as another notification.
            _rParam[1] = (byte)CIPRemoteConstants.VERSION1;
            // Decoded on the receiving side as Ipdp_Int32.
            _rParam[2] = _sourceItemID;
        }



        ///<summary>This is the entry point of IpClientCdm2Notify for EncoderStopped. It builds and sends a message</summary>
        ///<param name="_MachineID"> the id of the target machine</param>
        ///<param name="_ApplicationID"> the id of the target application</param>
        ///<param name="_sourceItemID"> the source item id</param>
        ///<returns></returns>
        public ReturnCode EncoderStopped(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _sourceItemID)
        {
            // Same flow as EncoderStarted, with the stopped frame.
            ReturnCode m_Return = ReturnCode.OK;
            System.Object[] rParams = null;
            byte[] _rData = null;

            // Exceptions map to NOT_OK.
            try
            {
                // Build the Ipdp frame for encoder status
                this.MakeFrame_CMD_ENCODER_STOPPED_V1_V1_V1(out rParams, _sourceItemID);

                // Encode the message
                ReturnCodeGeneric<byte[]> rGeneric = Encode(true, rParams);
                // Only the code is kept here.
                m_Return = rGeneric;

                // Nothing is queued unless encoding succeeded.
                if (m_Return == ReturnCode.OK) // Success
                {
                    // Retrieve the encoded message
                    _rData = rGeneric.ReturnValue;

                    // Pass it to the output queue of IpClientCdm2Notify
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _rData));

                    // it's OK
                    return ReturnCode.OK;
                }
                else // An error occurs, return it
                    return m_Return;
            }
            catch (Exception )
            {
                // The exception detail is dropped.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The broadcast form of EncoderStopped: the buffer has no machine or application id.
        /// </summary>
        public ReturnCode BroadcastEncoderStopped(Int32 _sourceItemID)
        {
            // Same flow as BroadcastEncoderStarted.
            ReturnCode m_Return = ReturnCode.OK;
            System.Object[] rParams = null;
            byte[] _rData = null;

            // Exceptions map to NOT_OK.
            try
            {
                // Build the Ipdp frame for encoder status
                this.MakeFrame_CMD_ENCODER_STOPPED_V1_V1_V1(out rParams, _sourceItemID);

                // Encode the message
                ReturnCodeGeneric<byte[]> rGeneric = Encode(true, rParams);
                // Only the code is kept here.
                m_Return = rGeneric;

                // Nothing is broadcast unless encoding succeeded.
                if (m_Return == ReturnCode.OK) // Success
                {
                    // Retrieve the encoded message
                    _rData = rGeneric.ReturnValue;

                    // Pass it to the output queue of IpClientCdm2Notify
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _rData));

                    // it's OK
                    return ReturnCode.OK;
                }
                else // An error occurs, return it
                    return m_Return;
            }
            catch (Exception )
            {
                // The exception detail is dropped.
                return ReturnCode.NOT_OK;
            }
        }


        ///<summary >build the frame for the encoder stopped code </summary>
        ///<param name="_rParam">the frame /></param>
        ///<param name="_sourceItemID">the source item id</param>
        ///<returns>void</returns>
        private void MakeFrame_CMD_ENCODER_STOPPED_V1_V1_V1(out object[] _rParam, Int32 _sourceItemID)
        {
            // Same layout as the started frame. Only the version byte differs.
            _rParam = new Object[3];
            // This leading byte is shared with the started and error frames.
            _rParam[0] = (byte)156;
            // VERSION2 marks the stopped notification.
            _rParam[1] = (byte)CIPRemoteConstants.VERSION2;
            // Decoded as Ipdp_Int32.
            _rParam[2] = _sourceItemID;
        }

        ///<summary>This is the entry point of IpClientCdm2Notify for encoder error. It builds and sends a message</summary>
        ///<param name="_MachineID"> the id of the target machine</param>
        ///<param name="_ApplicationID"> the id of the target application</param>
        ///<param name="_sourceItemID"> the source item id</param>
        ///<param name="_error"> .</param>
        ///<returns></returns>
        public ReturnCode EncoderError(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _sourceItemID, string _error)
        {
            // Same flow as EncoderStarted, with the error text added to the frame.
            ReturnCode m_Return = ReturnCode.OK;
            System.Object[] rParams = null;
            byte[] _rData = null;

            // A null _error throws inside ToCharArray while the frame is built, and the catch
            // turns that into NOT_OK.
            try
            {
                // Build the Ipdp frame for encoder status
                this.MakeFrame_CMD_ENCODER_ERROR_V1_V1(out rParams, _sourceItemID, _error);

                // Encode the message
                ReturnCodeGeneric<byte[]> rGeneric = Encode(true, rParams);
                // Only the code is kept here.
                m_Return = rGeneric;

                // Nothing is queued unless encoding succeeded.
                if (m_Return == ReturnCode.OK) // Success
                {
                    // Retrieve the encoded message
                    _rData = rGeneric.ReturnValue;

                    // Pass it to the output queue of IpClientCdm2Notify
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _rData));

                    // it's OK
                    return ReturnCode.OK;
                }
                else // An error occurs, return it
                    return m_Return;
            }
            catch (Exception )
            {
                // The exception detail is dropped.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The broadcast form of EncoderError: the buffer has no machine or application id.
        /// </summary>
        public ReturnCode BroadcastEncoderError(Int32 _sourceItemID, string _error)
        {
            // Same flow as EncoderError.
            ReturnCode m_Return = ReturnCode.OK;
            System.Object[] rParams = null;
            byte[] _rData = null;

            // A null _error ends up here as NOT_OK as well.
            try
            {
                // Build the Ipdp frame for encoder status
                this.MakeFrame_CMD_ENCODER_ERROR_V1_V1(out rParams, _sourceItemID, _error);

                // Encode the message
                ReturnCodeGeneric<byte[]> rGeneric = Encode(true, rParams);
                // Only the code is kept here.
                m_Return = rGeneric;

                // Nothing is broadcast unless encoding succeeded.
                if (m_Return == ReturnCode.OK) // Success
                {
                    // Retrieve the encoded message
                    _rData = rGeneric.ReturnValue;

                    // Pass it to the output queue of IpClientCdm2Notify
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",  _rData));

                    // it's OK
                    return ReturnCode.OK;
                }
                else // An error occurs, return it
                    return m_Return;
            }
            catch (Exception )
            {
                // The exception detail is dropped.
                return ReturnCode.NOT_OK;
            }
        }

        

        ///<summary >build the frame for the encoder error code </summary>
        ///<param name="_rParam">the frame /></param>
        ///<param name="_sourceItemID">the source item id</param>
        ///<param name="_error"> .</param>
        ///<returns>void</returns>
        private void MakeFrame_CMD_ENCODER_ERROR_V1_V1(out object[] _rParam, Int32 _sourceItemID, string _error)
        {
            // There are four slots: a leading byte, a version byte, the source item id and the
            // fixed-size error text.
            _rParam = new Object[4];
            // Throws on a null _error. The callers catch it.
            char[] _buffer = _error.ToCharArray();
            // The field always has exactly Cdm2MaxEncoderErrorLength chars, whatever the text
            // length, because the decoder reads that fixed size. Unused slots stay '\0'.
            char[] _sizedbuffer = new char[CIPRemoteConstants.Cdm2MaxEncoderErrorLength];
            // Copies at most the field length. For example, with a length of 64, a 100-char text
            // keeps its first 64 chars, and a 10-char text fills 10 slots and leaves 54 as '\0'.
            // An empty text gives an all-'\0' field.
            Array.Copy(_buffer, _sizedbuffer, _error.Length > CIPRemoteConstants.Cdm2MaxEncoderErrorLength ? CIPRemoteConstants.Cdm2MaxEncoderErrorLength : _error.Length);
			
            // This leading byte is shared with the started and stopped frames.
            _rParam[0] = (byte)156;
			// VERSION3 marks the error notification.
			_rParam[1] = (byte)CIPRemoteConstants.VERSION3;
			// Decoded as Ipdp_Int32.
			_rParam[2] = _sourceItemID;			
			// Decoded as an Ipdp_achar field of Cdm2MaxEncoderErrorLength.
			_rParam[3] = _sizedbuffer;
        }
        #endregion

    }
}
