using System;
using System.Runtime.CompilerServices;

using RenlaNix;
using TorvoLinReturnCode;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using CIpRemoteCom;

using IpdDataObject;

namespace CAVSP
{
	/// <summary>
	/// Contains methods that correspond to the status replies exchanged with a CDM 2 module (encoder, AVH, server).
	/// </summary>
    [Serializable]
    public class IpClientCdm2Respond : AVSPEncoder
	{
        /// <summary>
        /// Subscriptions are static, so one handler receives replies from every IpClientCdm2Respond
        /// instance. Add and remove lock s_ObjectLock.
        /// </summary>
        public static event EventHandler Event_DataReceived { add { lock (s_ObjectLock) { eEvent_DataReceived += value; } } remove { lock (s_ObjectLock) { eEvent_DataReceived -= value; } } }
        public static event EventHandler Event_DataReceivedError { add { lock (s_ObjectLock) { eEvent_DataReceivedError += value; } } remove { lock (s_ObjectLock) { eEvent_DataReceivedError -= value; } } }

		private CAVSP _parent;							// parent IpRemoteServer

        // Event_DataReceived & Event_DataReceivedError specific methods
        private static event EventHandler eEvent_DataReceived;
        private static event EventHandler eEvent_DataReceivedError;

        /// <summary>
        /// This is the lock used by both event accessors. It is separate from the lock in
        /// IpClientCdm2Notify.
        /// </summary>
        public static object s_ObjectLock = new object();

		// family
        public const byte FAMILLE_NUM = 0xe6;

        // Family CMDs
        public const byte CMD_GET_ENCODER_STATUS_REPLY_V1 = 0x01;
        public const byte CMD_GET_AVH_STATUS_REPLY_V1 = 0x02;
        /// <summary>
        /// Command values must stay below 0x80. Bit 0x80 marks a timestamped frame, and
        /// DataReceived masks it off.
        /// </summary>
        public const byte CMD_GET_SERVER_STATUS_REPLY_V1 = 0x03;

		/// <summary>
		/// Ctor.
		/// </summary>
		/// <param name="parent">Parent.</param>
		public IpClientCdm2Respond( CAVSP parent ) : base( parent )
		{
			_parent = parent;
		}
        

		/// <summary>
		/// Called when some data is sent from a IPRemote module corresponding to the current IpClientCdm2Respond object.
		/// This method decodes the binary data into object data then calls the appropriate method (based on the data command) 
		/// to handle the data. The data is then transfered via the Event_DataReceived event.
		/// </summary>
		/// <param name="bufferIn">The data buffer to decode.</param>
		/// <returns>True if the handling was sucessfull, false in case of failure.</returns>
        public bool DataReceived(CDataBufferIn bufferIn)
		{
            TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
			object[] Params = null;
            
            // if event data send is null we don't need to do more
            if (IpClientCdm2Respond.eEvent_DataReceived == null)
				return true;

			// depending on cmd psecify values to decode data

			switch( bufferIn.Commande & 0x7F )
			{
                case IpClientCdm2Respond.CMD_GET_ENCODER_STATUS_REPLY_V1:
                    {
                        // The fourth argument is false here, matching Encode(false, ...) in the
                        // reply senders. Each reply decodes an Int32 source id followed by its
                        // status type.
                        code = this.Decode(0, 0, 0, false, bufferIn, out Params, AVSP_Int32,
                                                                                  AVSP_Cdm2EncoderStatus);
                        break;
                    }

                case IpClientCdm2Respond.CMD_GET_AVH_STATUS_REPLY_V1:
                    {
                        code = this.Decode(0, 0, 0, false, bufferIn, out Params, AVSP_Int32,
                                                                                  AVSP_Cdm2AvhStatus);
                        break;
                    }

                case IpClientCdm2Respond.CMD_GET_SERVER_STATUS_REPLY_V1:
                    {
                        code = this.Decode(0, 0, 0, false, bufferIn, out Params, AVSP_Int32,
                                                                                  AVSP_Cdm2ServerStatus);
                        break;
                    }

                // Unknown commands leave Params null and raise only the error event.
                default:
				{
                    // NOT family Respond commands
                    code = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
					break;
				}
			}

			// in case on none errors (CCode == TorvoLinReturnCode.OK) send the event
            EventHandler dataReceivedHandler = IpClientCdm2Respond.eEvent_DataReceived;
            if (dataReceivedHandler != null && code == TorvoLinReturnCode.General.Default.OK)
			{
                // Handlers receive the raw Commande, including bit 0x80, plus the timestamp
                // information from the buffer header.
                dataReceivedHandler(this, new CEventData(bufferIn.Commande, new CMsgInfo(bufferIn.MachineID, bufferIn.ApplicationID, bufferIn.HasTimeStamp, bufferIn.TimeStampValue, bufferIn.Ticket), Params));

				return true;
			}

			// else send an error event
            EventHandler dataReceivedErrorHandler = IpClientCdm2Respond.eEvent_DataReceivedError;
            if (dataReceivedErrorHandler != null)
			{
				// The error event carries only the return code.
				Params = new object[1];

				Params[0] = code;

                dataReceivedErrorHandler(this, new CEventData(bufferIn.Commande, new CMsgInfo(bufferIn.MachineID, bufferIn.ApplicationID, bufferIn.HasTimeStamp, bufferIn.TimeStampValue, bufferIn.Ticket), Params));
			}
			return false;
		}

        #region GetEncoderStatusReply_V1

        /// <summary>
        /// Returns the GetEncoderStatusReply to the ip destination specified
        /// </summary>
        /// <param name="_MachineID">Machine id received from client connection</param>
        /// <param name="_status"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetEncoderStatusReply(uint _MachineID, byte _ApplicationID,
                                                                                   int _sourceItemID, Cdm2EncoderStatus _status, uint ticket)
        {
            // This overload sends the reply without a timestamp by passing null.
            return GetEncoderStatusReply(_MachineID, _ApplicationID, null, _sourceItemID, _status, ticket);
        }

        /// <summary>
        /// Returns the GetEncoderStatusReply to the ip destination specified. The data are timestamped
        /// </summary>
        /// <param name="_MachineID">Machine id received from client connection</param>
        /// <param name="_sourceItemID"></param>
        /// <param name="_status"></param>
        /// <param name="_timeStamp"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetEncoderStatusReply(uint _MachineID, byte _ApplicationID, TimeStamp _timeStamp,
                                                                                   int _sourceItemID, Cdm2EncoderStatus _status, uint ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] Params = null;
            byte[] Data = null;

            try
            {
                // The ticket from the request is placed in the frame.
                this.MakeFrame_CMD_GET_ENCODER_STATUS_REPLY_V1(out Params, _timeStamp,
                                                               _sourceItemID, _status, ticket);

                if ((code = this.Encode(false, Params, out Data)) == TorvoLinReturnCode.General.Default.OK)
                {

                    // A reply always goes to one addressed client, never to all clients.
                    _parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, Data));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return code;
            }
            catch (Exception )
            {
                // Any exception is reduced to NOT_OK, and nothing is enqueued.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        #region MakeFrame_CMD_GET_ENCODER_STATUS_REPLY_V1
        /// <summary>
        /// Encodes the data.
        /// </summary>
        /// <param name="_rParam">Where encoded data are stored.</param>
        private void MakeFrame_CMD_GET_ENCODER_STATUS_REPLY_V1(out object[] _rParam, TimeStamp _timeStamp,
                                                               int _sourceItemID, Cdm2EncoderStatus _status,
                                                                uint _ticket)
        {
            // cursor moves by one when a timestamp is inserted, which shifts the id and status one
            // slot later.
            int cursor = 0;

            // include time stamp in the encoding params
            if (_timeStamp != null)
            {
                // With a timestamp there are six slots: family, ticket, command, timestamp, id,
                // status.
                _rParam = new object[6];

            }
            // else no time stamp supplied
            else
            {
                // Without a timestamp there are five slots: family, ticket, command, id, status.
                _rParam = new object[5];
            }

            // The family and command constants are boxed as byte. The unboxing cast (byte) below
            // depends on this.
            _rParam[cursor] = IpClientCdm2Respond.FAMILLE_NUM;
            _rParam[cursor + 1] = _ticket;
            _rParam[cursor + 2] = IpClientCdm2Respond.CMD_GET_ENCODER_STATUS_REPLY_V1;

            if (_timeStamp != null)
            {
                // Setting bit 0x80 flags the frame as timestamped, turning 0x01 into 0x81. The OR
                // yields an int, so it is converted back to byte to keep a one-byte field.
                _rParam[cursor + 2] = Convert.ToByte((byte)_rParam[cursor + 2] | 0x80);

                // The timestamp must come directly after the command byte.
                _rParam[cursor + 3] = _timeStamp;

                cursor++;
            }

            // Without a timestamp the id lands at index 3 and the status at index 4. With one,
            // they land at indices 4 and 5.
            _rParam[cursor + 3] = _sourceItemID;
            _rParam[cursor + 4] = _status;
        }
        #endregion
        #endregion
        
        #region GetAvhStatusReply_V1

        //It's the same logic as GetEncoderStatusReply.
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetAvhStatusReply(uint _MachineID, byte _ApplicationID,
                                                                                   int _sourceItemID, Cdm2AvhStatus _status, uint ticket)
        {
            // This overload sends the reply without a timestamp by passing null.
            return GetAvhStatusReply(_MachineID, _ApplicationID, null, _sourceItemID, _status, ticket);
        }

        /// <summary>
        /// Returns the GetAvhStatusReply to the ip destination specified. The data are timestamped
        /// </summary>
        /// <param name="_MachineID">Machine id received from client connection</param>
        /// <param name="_sourceItemID"></param>
        /// <param name="_status"></param>
        /// <param name="_timeStamp"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetAvhStatusReply(uint _MachineID, byte _ApplicationID, TimeStamp _timeStamp,
                                                                                   int _sourceItemID, Cdm2AvhStatus _status, uint ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] Params = null;
            byte[] Data = null;

            try
            {
                this.MakeFrame_CMD_GET_AVH_STATUS_REPLY_V1(out Params, _timeStamp,
                                                               _sourceItemID, _status, ticket);

                if ((code = this.Encode(false, Params, out Data)) == TorvoLinReturnCode.General.Default.OK)
                {

                    // A reply always goes to one addressed client.
                    _parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, Data));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return code;
            }
            catch (Exception )
            {
                // Any exception is reduced to NOT_OK, and nothing is enqueued.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        #region MakeFrame_CMD_GET_STATUS_REPLY_V1
        /// <summary>
        /// Encodes the data.
        /// </summary>
        /// <param name="_rParam">Where encoded data are stored.</param>
        private void MakeFrame_CMD_GET_AVH_STATUS_REPLY_V1(out object[] _rParam, TimeStamp _timeStamp,
                                                               int _sourceItemID, Cdm2AvhStatus _status,
                                                                uint _ticket)
        {
            // This uses the same layout as the encoder reply, with the AVH status in the last
            // slot. cursor adds one when a timestamp is present.
            int cursor = 0;

            // include time stamp in the encoding params
            if (_timeStamp != null)
            {
                _rParam = new object[6];

            }
            // else no time stamp supplied
            else
            {
                _rParam = new object[5];
            }

            _rParam[cursor] = IpClientCdm2Respond.FAMILLE_NUM;
            _rParam[cursor + 1] = _ticket;
            _rParam[cursor + 2] = IpClientCdm2Respond.CMD_GET_AVH_STATUS_REPLY_V1;

            if (_timeStamp != null)
            {
                // Setting bit 0x80 marks the frame as timestamped. The int result of the OR is
                // converted back to byte.
                _rParam[cursor + 2] = Convert.ToByte((byte)_rParam[cursor + 2] | 0x80);

                _rParam[cursor + 3] = _timeStamp;

                cursor++;
            }

            // Without a timestamp these fill indices 3 and 4. With one, they fill indices 4 and 5.
            _rParam[cursor + 3] = _sourceItemID;
            _rParam[cursor + 4] = _status;
        }
        #endregion
        #endregion

        #region GetServerStatusReply_V1
        /// <summary>
        /// This overload sends the reply without a timestamp by passing null.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetServerStatusReply(uint _MachineID, byte _ApplicationID,
                                                                                   int _sourceItemID, Cdm2ServerStatus _status, uint ticket)
        {
            return GetServerStatusReply(_MachineID, _ApplicationID, null, _sourceItemID, _status, ticket);
        }

        /// <summary>
        /// Returns the GetServerStatusReply to the ip destination specified. The data are timestamped
        /// </summary>
        /// <param name="_MachineID">Machine id received from client connection</param>
        /// <param name="_sourceItemID"></param>
        /// <param name="_status"></param>
        /// <param name="_timeStamp"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetServerStatusReply(uint _MachineID, byte _ApplicationID, TimeStamp _timeStamp,
                                                                                   int _sourceItemID, Cdm2ServerStatus _status, uint ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] Params = null;
            byte[] Data = null;

            try
            {
                this.MakeFrame_CMD_GET_SERVER_STATUS_REPLY_V1(out Params, _timeStamp,
                                                               _sourceItemID, _status, ticket);

                if ((code = this.Encode(false, Params, out Data)) == TorvoLinReturnCode.General.Default.OK)
                {

                    // A reply always goes to one addressed client.
                    _parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, Data));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return code;
            }
            catch (Exception )
            {
                // Any exception is reduced to NOT_OK, and nothing is enqueued.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        #region MakeFrame_CMD_GET_STATUS_REPLY_V1
        /// <summary>
        /// Encodes the data.
        /// </summary>
        /// <param name="_rParam">Where encoded data are stored.</param>
        private void MakeFrame_CMD_GET_SERVER_STATUS_REPLY_V1(out object[] _rParam, TimeStamp _timeStamp,
                                                               int _sourceItemID, Cdm2ServerStatus _status,
                                                                uint _ticket)
        {
            // This uses the same layout as the encoder reply, with the server status in the last
            // slot. cursor adds one when a timestamp is present.
            int cursor = 0;

            // include time stamp in the encoding params
            if (_timeStamp != null)
            {
                _rParam = new object[6];

            }
            // else no time stamp supplied
            else
            {
                _rParam = new object[5];
            }

            _rParam[cursor] = IpClientCdm2Respond.FAMILLE_NUM;
            _rParam[cursor + 1] = _ticket;
            _rParam[cursor + 2] = IpClientCdm2Respond.CMD_GET_SERVER_STATUS_REPLY_V1;

            if (_timeStamp != null)
            {
                // Setting bit 0x80 marks the frame as timestamped. The int result of the OR is
                // converted back to byte.
                _rParam[cursor + 2] = Convert.ToByte((byte)_rParam[cursor + 2] | 0x80);

                _rParam[cursor + 3] = _timeStamp;

                cursor++;
            }

            // Without a timestamp these fill indices 3 and 4. With one, they fill indices 4 and 5.
            _rParam[cursor + 3] = _sourceItemID;
            _rParam[cursor + 4] = _status;
        }
        #endregion
        #endregion
    }
}
