using System;
using CIpRemoteCom;
using TorvoLinReturnCode;
using RenlaNix;
using System.Runtime.CompilerServices;
using IpdDataObject;


namespace CAVSP
{
    [Serializable]
    public class MulticamNetRespond : AVSPEncoder
    {
        #region Private Members

        // Events
        private static EventHandler s_DataReceived;
        /// <summary>
        /// Both handlers are static, so every MulticamNetRespond instance raises to the same
        /// listeners, and subscribing once covers all parents.
        /// </summary>
        private static EventHandler s_DataReceivedError;

        /// <summary>
        /// Kept separately from the base class so replies can be queued on the same parent that was
        /// given to the encoder.
        /// </summary>
        private CAVSP m_CAVSP_Parent;

        #endregion // Private Members

        #region Public Members

        // We use an EventHandler Multicast to avoid missing any Event 
        public static object s_ObjectLock = new object();

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode replyGetInfoNet(
                uint _MachineID,
                byte _ApplicationID,
                uint _Ticket,
                InfoNet _infoNet)
        {

            // if an error occured during the encodage we return it.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _Result = TorvoLinReturnCode.General.Default.OK;

            // This represents the data of the frame in an un-encoded format.
            object[] _rParam = null;

            // Tis represents the data of the frame in an encoded format.
            byte[] _rEncodedFrame = null;

            try
            {
                // The parameter array is encoded in order: family, ticket, command, payload. The
                // decoder on the other side relies on this order.
                MakeFrame_CMD_REPLY_GET_INFO_NET_V1(out _rParam, _Ticket, _infoNet);

                // Encode the data
                if ((_Result = this.Encode(false, _rParam, out _rEncodedFrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // The frame is queued only after a successful encode, so a failed encode never
                    // leaves a partial frame in the outgoing queue.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _rEncodedFrame));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return _Result;
            }
            catch (Exception)
            {
                // Any exception from building, encoding or queueing is reduced to NOT_OK, which
                // hides the cause from the caller.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the four-element frame for a network-info reply; the ticket lets the requester
        /// match this reply to its request.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_INFO_NET_V1(out object[] _rParam, uint _Ticket, InfoNet _infoNet)
        {
            // Always four slots: family number, ticket, command code, then one payload object
            // whose type must match what the decoder expects for this command.
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = _Ticket;
            _rParam[2] = CMD_REPLY_GET_INFO_NET_V1;
            _rParam[3] = _infoNet;
        }

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode replyGetListMachine(
                uint _MachineID,
                byte _ApplicationID,
                uint _Ticket,
                NetInfoMachine _NetInfoMachine)
        {

            // if an error occured during the encodage we return it.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _Result = TorvoLinReturnCode.General.Default.OK;

            // This represents the data of the frame in an un-encoded format.
            object[] _rParam = null;

            // Tis represents the data of the frame in an encoded format.
            byte[] _rEncodedFrame = null;

            try
            {
                // Same layout as the info-net reply; only the command code and payload type
                // differ.
                MakeFrame_CMD_REPLY_GET_LIST_MACHINE_V1(out _rParam, _Ticket, _NetInfoMachine);

                // Encode the data
                if ((_Result = this.Encode(false, _rParam, out _rEncodedFrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _rEncodedFrame));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return _Result;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the frame for a machine-list reply, carrying a NetInfoMachine as its payload.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_LIST_MACHINE_V1(out object[] _rParam, uint _Ticket, NetInfoMachine _NetInfoMachine)
        {
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = _Ticket;
            _rParam[2] = CMD_REPLY_GET_LIST_MACHINE_V1;
            _rParam[3] = _NetInfoMachine;
        }

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode replySendSDTICmdUser(
                uint _MachineID,
                byte _ApplicationID,
                uint _Ticket,
                ushort _numCmdUser)
        {

            // if an error occured during the encodage we return it.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _Result = TorvoLinReturnCode.General.Default.OK;

            // This represents the data of the frame in an un-encoded format.
            object[] _rParam = null;

            // Tis represents the data of the frame in an encoded format.
            byte[] _rEncodedFrame = null;

            try
            {
                // The payload here is a 16-bit user command number, matching the AVSP_UInt16 type
                // used when this reply is decoded.
                MakeFrame_CMD_REPLY_SEND_SDTI_CMD_USER_V1(out _rParam, _Ticket, _numCmdUser);

                // Encode the data
                if ((_Result = this.Encode(false, _rParam, out _rEncodedFrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _rEncodedFrame));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return _Result;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the frame for a user-command acknowledgement.
        /// </summary>
        private void MakeFrame_CMD_REPLY_SEND_SDTI_CMD_USER_V1(out object[] _rParam, uint _Ticket, ushort _numCmdUser)
        {
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = _Ticket;
            _rParam[2] = CMD_REPLY_SEND_SDTI_CMD_USER_V1;
            // Kept as ushort so it encodes as a 16-bit value; a wider type would not match the
            // AVSP_UInt16 decode.
            _rParam[3] = _numCmdUser;
        }

        #endregion // Public Members

        #region Constructors - Destructor

        /// <summary>
        /// Constructor of the MulticamNetRespond class.
        /// </summary>
        public MulticamNetRespond(CAVSP CAVSP_Parent) : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }


        #endregion // Constructors - Destructor

        #region Events's definition

        /// <summary>
        /// Raised only for a decoded reply with a known command; listeners get a CMsgInfo and the
        /// decoded object array.
        /// </summary>
        public static event EventHandler Event_DataReceived
        {
            add
            {
                // Additions and removals share s_ObjectLock with the error event, so both delegate
                // chains change under one lock; raising them below takes no lock.
                lock (s_ObjectLock)
                {
                    s_DataReceived += value;
                }
            }
            remove
            {
                lock (s_ObjectLock)
                {
                    s_DataReceived -= value;
                }
            }
        }

        /// <summary>
        /// Raised for decode failures and unknown commands; ignored by DataReceived if the success
        /// event has no listener.
        /// </summary>
        public static event EventHandler Event_DataReceivedError
        {
            // There are 3 levels of locking in .NET.
            // - Put the Synchronized attribute on the method.
            // - Protect your instance or shared state at the individual statement level 
            //   by wrapping them inside a GetSharedState and a ReleaseSharedState call.
            // - Do this, as it is the most efficient way.
            //
            // When the Compiler perceives the Method attribute
            // It adds try/finally around the entire method body
            // This is inefficient IL
            add
            {
                lock (s_ObjectLock)
                {
                    s_DataReceivedError += value;
                }
            }
            remove
            {
                lock (s_ObjectLock)
                {
                    s_DataReceivedError -= value;
                }
            }
        }

        #endregion // Events's definition

        #region public function

        /// <summary>
        /// Decodes an incoming reply and raises exactly one of the two events; returns true when
        /// there is no success listener at all, or when the success event was raised.
        /// </summary>
        public bool DataReceived(
            CIpRemoteCom.CDataBufferIn _CDataBufferIn
            )
        {
            // if an error occured during the decodage we return it.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _Result = TorvoLinReturnCode.General.Default.OK;

            // This represents the data of the frame in an un-decoded format.
            object[] _rDecodedFrame = null;

            //  If there is no event attached, then do not process the frame.
            if (s_DataReceived == null)
                return true;

            // Only the three reply command codes are decoded here; any other code becomes
            // UNKNOWN_REPLY_TYPE and is reported through the error event, not the data event.
            switch (_CDataBufferIn.Commande)
            {

                case MulticamNetRespond.CMD_REPLY_GET_INFO_NET_V1 :

                    // Decode the data.
                    _Result = this.Decode(
                        _CDataBufferIn.MachineID,
                        _CDataBufferIn.ApplicationID,
                         _CDataBufferIn.Ticket,
                        false, /* No Ticket handling for this event */
                        _CDataBufferIn,
                        out _rDecodedFrame,
                            	new AVSPType[] { 
                            		AVSP_CInfoNet,  
                            	}
                        );
                    break;
                
                // Unlike the info-net reply, this decode is given zero for machine, application
                // and ticket, so only the buffer itself supplies those values to the raised event.
                case MulticamNetRespond.CMD_REPLY_GET_LIST_MACHINE_V1 :
                    // Decode the data.
                    _Result = this.Decode(
                        0,
                        0,
                        0,
                        false, /* No Ticket handling for this event */
                        _CDataBufferIn,
                        out _rDecodedFrame,
                            	new AVSPType[] { 
                            		AVSP_CNetInfoMachine,  
                            	}
                        );
                    break;
                
                case MulticamNetRespond.CMD_REPLY_SEND_SDTI_CMD_USER_V1 :
                	
                    // Decode the data.
                    _Result = this.Decode(
                        0,
                        0,
                        0,
                        false, /* No Ticket handling for this event */
                        _CDataBufferIn,
                        out _rDecodedFrame,
                            	new AVSPType[] { 
                            		AVSP_UInt16,  
                            	}
                        );
                    break;
                
                default:
                    // The buffer is not decoded, so the error event carries this code alone.
                    _Result = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }


            // if we did not succeed the decodage, by contract we can ensure that _rDecodedFrame == null.
            // else we sent the event.
            EventHandler _DataReceived = s_DataReceived;
            EventHandler _DataReceivedError = s_DataReceivedError;
            if (_DataReceived != null && _Result == TorvoLinReturnCode.General.Default.OK)
            {

                // We raise the event.
                _DataReceived(this, new CEventData(
                    (int)(_CDataBufferIn.Commande),
                    new object[2]
                    {
                        new CMsgInfo (
                            _CDataBufferIn.MachineID,
                            _CDataBufferIn.ApplicationID,
                            _CDataBufferIn.HasTimeStamp,
                            _CDataBufferIn.TimeStampValue,
                            _CDataBufferIn.Ticket
                            ),
                        _rDecodedFrame
                    }
                ));

                return true;
            }
            else if (_DataReceivedError != null)
            {
                // On failure the listener gets the return code itself as the single decoded item,
                // in place of the frame contents, so error handlers must read element 0 as a
                // TorvoLinCode.
                _rDecodedFrame = new object[] { _Result } /* Reason Of Event */;
                // Decodage error.
                // We raise the event.
                _DataReceivedError(this, new CEventData(
                    (int)(_CDataBufferIn.Commande),
                    new object[2] {
						new CMsgInfo (
                          	_CDataBufferIn.MachineID,
                           	_CDataBufferIn.ApplicationID,
                           	_CDataBufferIn.HasTimeStamp,
                           	_CDataBufferIn.TimeStampValue,
                           	_CDataBufferIn.Ticket
                           ),
                           _rDecodedFrame
                    }
                    ));
            }
            // False covers both a failed decode with an error listener and one with no error
            // listener, in which case the failure is dropped silently.
            return false;
        }

        #endregion

        #region Family definition ( uint8_t8 - 8 bit)

        /// <summary>
        /// Family number written first in every reply frame; together with the command codes below
        /// it identifies the reply type on the wire.
        /// </summary>
        public const byte FAMILLE_NUM = 201; // uint8_t

        /// <summary>
        /// Command codes are unique within this family and are sent as one byte, so values stay in
        /// 0..255.
        /// </summary>
        public const byte CMD_REPLY_GET_INFO_NET_V1 = 1; // uint8_t
        public const byte CMD_REPLY_GET_LIST_MACHINE_V1 = 2; // uint8_t
        public const byte CMD_REPLY_SEND_SDTI_CMD_USER_V1 = 3; // uint8_t

        #endregion
    }
}
