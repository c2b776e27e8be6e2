using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using System.Text;

using TORBETOR.IPDirector.DataAccess.DADataObject;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;



namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Decodes incoming encoder, audio-video and server status replies and raises them to
    /// listeners, and builds and queues reply frames that echo the request ticket, with an optional
    /// timestamp.
    /// </summary>
    [Serializable]
    class IpClientCdm2Respond : IpdpEncoder , ILogicIpClientCdm2Respond
    {
        // The main controling instance
        private ILogicIpdpStaticPrivate _parent;



		////////////////////////////////////////////////////////////////////////////////////
		//
		//		Constructor
		//
		////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="parent">The instance of the main controling instance used to access the outgoing queue</param>
        public IpClientCdm2Respond(ILogicIpdpStaticPrivate parent) : base(parent)
        {
            // Kept so the reply methods can reach EnqueueData.
            _parent = parent;
        }

        #region handler des données reçues
		////////////////////////////////////////////////////////////////////////////////////
		//
		//		Method: IpClientCdm2Respond.DataReceived
		//
		////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// This is the entry point of Ipdp_CDM2Respond for all incoming reply
        /// </summary>
        /// <param name="bufferIn">the buffer recived</param>
        /// <returns>true when nobody listens or when the data were raised, false otherwise</returns>
        public bool DataReceived(IInfraDataBufferIn bufferIn)
        {
            // Starts as OK with no values. The default case overwrites the code for unknown
            // commands.
            ReturnCodeGeneric<System.Object[]> m_Return = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            System.Object[] rParams = null;
            // With no data listener, nothing is decoded and the call reports success, even if an
            // error listener exists.
            if (!LogicStaticInternal.Instance.IpClientCdm2RespondStatic.IsSomeoneListeningDataReceived())
                return true;

            // According the Command ID, encode the frame
            switch (bufferIn.Commande & 0x7F)
            {
                // Encoder status received
				case 1:
					// Uses false here, unlike the notification decoder, and this matches
					// Encode(false, ...) in the reply builders. The layout is the Int32 source
					// item id followed by the encoder status.
					m_Return = Decode(0,
						InfraSocketStaticType.Undefined, 0,
						false,
						bufferIn,
					    new IpdpType[] {
							Ipdp_Int32,
							Ipdp_Cdm2EncoderStatus});
					// May be null or partial on failure. It is only raised when the code is OK.
					rParams = m_Return.ReturnValue;
					break;
                // AVH status received
				case 2:
					// Same shape as case 1, with the audio-video status object.
					m_Return = Decode(0,
						InfraSocketStaticType.Undefined, 0,
						false,
						bufferIn,
                        new IpdpType[] {
							Ipdp_Int32,
							Ipdp_Cdm2AvhStatus});
					// May be null or partial on failure.
					rParams = m_Return.ReturnValue;
					break;
                // Server status received
				case 3:
					// Same shape as case 1, with the server status object.
					m_Return = Decode(0,
						InfraSocketStaticType.Undefined, 0,
						false,
						bufferIn,
                        new IpdpType[] {
							Ipdp_Int32,
							Ipdp_Cdm2ServerStatus});
					// May be null or partial on failure.
					rParams = m_Return.ReturnValue;
					break;
                default :
                    // Unknown commands, after masking with 0x7F, become IPDP_UNKNOWN_REPLY_TYPE.
                    m_Return.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Raise the data presence events
            if (LogicStaticInternal.Instance.IpClientCdm2RespondStatic.IsSomeoneListeningDataReceived() && (ReturnCode)m_Return == ReturnCode.OK)
            {
                // The listener is checked again because it may have unsubscribed while decoding
                // ran. Data is raised only on OK.
                LogicStaticInternal.Instance.IpClientCdm2RespondStatic.RaiseEventDataReceived(this,
                    FactoryPrivate.Instance.CreateILogicEventData(bufferIn.Commande,
                        LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                            bufferIn.MachineID,
                            ConvertSocketStaticType(bufferIn.ApplicationID),
                            bufferIn.HasTimeStamp,
                            FactoryPrivate.Instance.CreateILogicTimeStamp(bufferIn.TimeStampValue),
                            bufferIn.Ticket),
                        rParams
                        ));
                // Only successful delivery returns true.
                return true;
            }
            else if (LogicStaticInternal.Instance.IpClientCdm2RespondStatic.IsSomeoneListeningDataReceivedError())
            {
                // The error event carries one value, the whole return code object.
                rParams = new object[1];
                rParams[0] = m_Return;
                LogicStaticInternal.Instance.IpClientCdm2RespondStatic.RaiseEventDataReceivedError(this,
                    FactoryPrivate.Instance.CreateILogicEventData(bufferIn.Commande,
                    LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                        bufferIn.MachineID,
                        ConvertSocketStaticType(bufferIn.ApplicationID),
                        bufferIn.HasTimeStamp,
                        FactoryPrivate.Instance.CreateILogicTimeStamp(bufferIn.TimeStampValue),
                        bufferIn.Ticket),
                        rParams
                        ));
            }
            // Returned whether or not an error listener received the failure.
            return false;
        }
        #endregion

        #region state reply 
        /// <summary>
		/// This is the entry point of IpClientCdm2Respond for GetEncoderStatusReply. It builds and sends a message.
		/// </summary>
		/// <param name="_MachineID"> the id of the target machine</param>
		/// <param name="_ApplicationID"> the id of the target application</param>
		/// <param name="_sourceItemID"> the source item id</param>
		/// <param name="_status"> the status of the Encoder</param>
		/// <param name="ticket"> the ticket of the request</param>
		/// <returns>Error code</returns>
		public ReturnCode GetEncoderStatusReply(
			uint _MachineID, 
			LogicSocketStaticType _ApplicationID,
			Int32 _sourceItemID,
			IDACdm2EncoderStatus _status,
			uint ticket)
        {
			// The overload without a timestamp passes null, which produces the 5-slot frame with
			// no 0x80 flag.
			return GetEncoderStatusReply(
				_MachineID,
				_ApplicationID,
				null,
				_sourceItemID,
				_status,
				ticket);
        }

        /// <summary>
        /// Same send flow as the notification class, but it always targets one machine and
        /// application, and it passes false to Encode.
        /// </summary>
        public ReturnCode GetEncoderStatusReply(
			uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _timeStamp,
            Int32 _sourceItemID,
            IDACdm2EncoderStatus _status,
			uint ticket)
        {
            // Holds the code converted from the generic result.
            ReturnCode m_Return = ReturnCode.OK; 
            System.Object[] rParams = null;
            byte[] _rData = null;

            // Any exception, including one from a null status inside Encode, becomes NOT_OK.
            try
            {
                // Build the Ipdp frame for encoder status
                this.MakeFrame_CMD_GET_ENCODER_STATUS_REPLY_V1(out rParams, _timeStamp, _sourceItemID, _status, ticket);

                // Encode the message
                ReturnCodeGeneric<byte[]> rGeneric = Encode(false, rParams);
                // Only the code is kept here.
                m_Return = rGeneric;

                // Nothing is queued unless encoding succeeded.
                if (m_Return == ReturnCode.OK) // Success
                {
                    // Retrieve the encoded message
                    _rData = rGeneric.ReturnValue;

                    // Pass it to the output queue of IpClientCdm2Respond
                    _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _rData));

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

        ///<summary >build the frame for the encoder status code </summary>
        ///<param name="_rParam">the frame /></param>
        ///<param name="_sourceItemID">the source item id</param>
        ///<param name="_status"> the status of the Encoder</param>
        ///<param name="_ticket"> the ticket of the request</param>
        ///<returns>void</returns>
        private void MakeFrame_CMD_GET_ENCODER_STATUS_REPLY_V1(out object[] _rParam, ILogicTimeStamp _timeStamp,
            Int32 _sourceItemID, IDACdm2EncoderStatus _status, uint _ticket)
        {
            // An offset that moves the last two fields one slot right when a timestamp is
            // inserted.
            int I = 0;

            // The timestamp adds one slot: 5 slots without it, 6 with it.
            if (_timeStamp != null)
                _rParam = new Object[6];
            else
                _rParam = new Object[5];

            // All three status replies share this leading byte, so the version byte below tells
            // them apart.
            _rParam[I] = (byte)230;
            // The request ticket is echoed back so the requester can match the reply.
            _rParam[I + 1] = _ticket;
            // VERSION1 marks the encoder status reply.
            _rParam[I + 2] = (byte)CIPRemoteConstants.VERSION1;
            if (_timeStamp != null)
            {
                // Bit 0x80 on the version byte signals that a timestamp follows. For example, a
                // version of 1 becomes 0x81. This only fits while the version values stay below
                // 0x80.
                _rParam[I + 2] = Convert.ToByte((byte)_rParam[I + 2] | 0x80);
                // The timestamp sits right after the version byte, which pushes the item id and
                // status one slot later.
                _rParam[I + 3] = _timeStamp;
                // Must come after the timestamp is stored at I + 3, or the timestamp slot would be
                // overwritten by the item id.
                I++;
            }
            // This is slot 3 without a timestamp and slot 4 with one.
            _rParam[I + 3] = _sourceItemID;
            // This is the last slot, 4 or 5. It is decoded as Ipdp_Cdm2EncoderStatus.
            _rParam[I + 4] = _status;
        }

        ///<summary>GetAvhStatusReply. It builds and sends a message</summary>
        ///<param name="_MachineID"> the id of the target machine</param>
        ///<param name="_ApplicationID"> the id of the target application</param>
        ///<param name="_sourceItemID"> the source item id</param>
        ///<param name="_status">.</param>
        ///<param name="ticket"> the ticket of the request</param>
        ///<returns>Error code</returns>
        public ReturnCode GetAvhStatusReply(
			uint _MachineID, 
			LogicSocketStaticType _ApplicationID,
			Int32 _sourceItemID,
			IDACdm2AvhStatus _status,
			uint ticket)
        {
			// The overload without a timestamp passes null.
			return GetAvhStatusReply(
				_MachineID,
				_ApplicationID,
				null,
				_sourceItemID,
				_status,
				ticket);
        }

        /// <summary>
        /// Same flow as the encoder status reply, with the audio-video status frame.
        /// </summary>
        public ReturnCode GetAvhStatusReply(
			uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _timeStamp,
            Int32 _sourceItemID,
            IDACdm2AvhStatus _status,
            uint ticket)
        {
            // Holds the code converted from the result.
            ReturnCode m_Return = ReturnCode.OK;
            System.Object[] rParams = null;
            byte[] _rData = null;

            // Exceptions become NOT_OK.
            try
            {
                // Build the Ipdp frame for avh status
                this.MakeFrame_CMD_GET_AVH_STATUS_REPLY_V1(out rParams, _timeStamp, _sourceItemID, _status, ticket);

                // Encode the message
                ReturnCodeGeneric<byte[]> rGeneric = Encode(false, rParams);
                // Only the code is kept here.
                m_Return = rGeneric;

                // Nothing is queued unless encoding succeeded.
                if (m_Return == ReturnCode.OK) // Success
                {
                    // Retrieve the encoded message
                    _rData = rGeneric.ReturnValue;

                    // Pass it to the output queue of IpClientCdm2Respond
                    _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _rData));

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

        ///<summary >build the frame for the avh status code </summary>
        ///<param name="_rParam">the frame /></param>
        ///<param name="_sourceItemID">the source item id</param>
        ///<param name="_status"> the status of the Avh</param>
        ///<param name="_ticket"> the ticket of the request</param>
        ///<returns>void</returns>
        private void MakeFrame_CMD_GET_AVH_STATUS_REPLY_V1(out object[] _rParam, ILogicTimeStamp _timeStamp,
            Int32 _sourceItemID, IDACdm2AvhStatus _status, uint _ticket)
        {
            // Shifts the last fields when a timestamp is present.
            int I = 0;

            // 5 slots without a timestamp, 6 with one.
            if (_timeStamp != null)
                _rParam = new Object[6];
            else
                _rParam = new Object[5];

            // This leading byte is shared with the other status replies.
            _rParam[I] = (byte)230;
            // The echoed request ticket.
            _rParam[I + 1] = _ticket;
            // VERSION2 marks the audio-video status reply.
            _rParam[I + 2] = (byte)CIPRemoteConstants.VERSION2;
            if (_timeStamp != null)
            {
                // Sets the 0x80 timestamp flag on the version byte.
                _rParam[I + 2] = Convert.ToByte((byte)_rParam[I + 2] | 0x80);
                // The timestamp goes before the item id.
                _rParam[I + 3] = _timeStamp;
                // Must follow the timestamp store.
                I++;
            }
            // Slot 3, or slot 4 with a timestamp.
            _rParam[I + 3] = _sourceItemID;
            // Decoded as Ipdp_Cdm2AvhStatus.
            _rParam[I + 4] = _status;
        }

        /// <summary>
        /// GetServerStatusReply.
        /// </summary>
        /// <param name="_MachineID"> the id of the target machine</param>
        /// <param name="_ApplicationID"> the id of the target application</param>
        /// <param name="_sourceItemID"> the source item id</param>
        /// <param name="_status">the status of the server</param>
        /// <param name="ticket"> the ticket of the request</param>
        /// <returns>Error code</returns>
        public ReturnCode GetServerStatusReply(
			uint _MachineID, 
			LogicSocketStaticType _ApplicationID,
			Int32 _sourceItemID,
			IDACdm2ServerStatus _status,
			uint ticket)
        {
			// The overload without a timestamp passes null.
			return GetServerStatusReply(
				_MachineID,
				_ApplicationID,
				null,
				_sourceItemID,
				_status,
				ticket);
        }

        /// <summary>
        /// Same flow as the other replies, with the server status frame.
        /// </summary>
        public ReturnCode GetServerStatusReply(
			uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _timeStamp,
            Int32 _sourceItemID,
            IDACdm2ServerStatus _status,
            uint ticket)
        {
            // Holds the code converted from the result.
            ReturnCode m_Return = ReturnCode.OK;
            System.Object[] rParams = null;
            byte[] _rData = null;

            // Exceptions become NOT_OK.
            try
            {
                // Build the Ipdp frame for server status
                this.MakeFrame_CMD_GET_SERVER_STATUS_REPLY_V1(out rParams, _timeStamp, _sourceItemID, _status, ticket);

                // Encode the message
                ReturnCodeGeneric<byte[]> rGeneric = Encode(false, rParams);
                // Only the code is kept here.
                m_Return = rGeneric;

                // Nothing is queued unless encoding succeeded.
                if (m_Return == ReturnCode.OK) // Success
                {
                    // Retrieve the encoded message
                    _rData = rGeneric.ReturnValue;

                    // Pass it to the output queue of IpClientCdm2Respond
                    _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _rData));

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

        ///<summary >build the frame for the Server status code </summary>
        ///<param name="_rParam">the frame /></param>
        ///<param name="_sourceItemID">the source item id</param>
        ///<param name="_status">the status of the server</param>
        ///<param name="_ticket"> the ticket of the request</param>
        ///<returns>void</returns>
        private void MakeFrame_CMD_GET_SERVER_STATUS_REPLY_V1(out object[] _rParam, ILogicTimeStamp _timeStamp,
            Int32 _sourceItemID, IDACdm2ServerStatus _status, uint _ticket)
        {
            // Shifts the last fields when a timestamp is present.
            int I = 0;

            // 5 slots without a timestamp, 6 with one.
            if (_timeStamp != null)
                _rParam = new Object[6];
            else
                _rParam = new Object[5];

            // This leading byte is shared with the other status replies.
            _rParam[I] = (byte)230;
            // The echoed request ticket.
            _rParam[I + 1] = _ticket;
            // VERSION3 marks the server status reply.
            _rParam[I + 2] = (byte)CIPRemoteConstants.VERSION3;
            if (_timeStamp != null)
            {
                // Sets the 0x80 timestamp flag on the version byte.
                _rParam[I + 2] = Convert.ToByte((byte)_rParam[I + 2] | 0x80);
                // The timestamp goes before the item id.
                _rParam[I + 3] = _timeStamp;
                // Must follow the timestamp store.
                I++;
            }
            // Slot 3, or slot 4 with a timestamp.
            _rParam[I + 3] = _sourceItemID;
            // Decoded as Ipdp_Cdm2ServerStatus.
            _rParam[I + 4] = _status;
        }
        #endregion
    }
}
