/*
 * Handles family 0xE1, the acknowledgement side of client logging. DataReceived decodes an
 * incoming CMD_ACK_LOGGING_V1 as a byte and an Int32 and raises a static event. AckLogging encodes
 * an acknowledgement and queues it on the parent CAVSP for a given machine and application. As in
 * the notify class, the two events are static and their subscription lists are guarded by a static
 * lock.
 */
using System;
using System.Net.Sockets;
using System.Xml.Serialization;

using TorvoLinReturnCode;
using RenlaNix;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

using CIpRemoteCom;

using IpdTypes = IpdDataObject.Classes;
using General = TorvoLinReturnCode.General;

namespace CAVSP
{
	/// Implements functions to Encode, Decode messages redused 128 (80 H).
	/// Messages user 0 -> 127 (00 -> 7F H).
    [Serializable]
    public class IpClientLoggingRespond : AVSPEncoder
	{
        #region General IpClientLoggingRespond
        // Define the  event handlers informing of data reception - synchronous.
        private static event EventHandler eEvent_DataReceived = null ;
        private static event EventHandler eEvent_DataReceivedError = null ;


        /// <summary>
        /// Locking mirrors the notify class, but the lock and the events here are separate fields
        /// belonging to this class.
        /// </summary>
        public static event EventHandler Event_DataReceived
        {
			add
			{
				lock(s_ObjectLock)
				{
					eEvent_DataReceived += value;
				}
			}
			remove
			{
				lock( s_ObjectLock )
				{
					eEvent_DataReceived -= value;
				}
			}
		}

		public static event EventHandler Event_DataReceivedError
		{
			add
			{
				lock(s_ObjectLock)
				{
					eEvent_DataReceivedError += value;
				}
			}
			remove
			{
				lock( s_ObjectLock )
				{
					eEvent_DataReceivedError -= value;
				}
			}
		}

		///Const.
		// Messages with this value in the family message field (80 to FF H) using this interface.
		public const byte FAMILLE_NUM =				0xE1;
		/// <summary>
		/// This is the only command of this family; both the incoming and outgoing paths use it.
		/// </summary>
		public const byte CMD_ACK_LOGGING_V1 =			0x01;

		/// <summary>
		/// Constructor of the class.
		/// </summary>
		/// <param name="CAVSP_Parent"></param>
		public IpClientLoggingRespond(CAVSP CAVSP_Parent):base(CAVSP_Parent)
		{
			// The parent is kept so that AckLogging can queue its encoded buffer on it.
			m_CAVSP_Parent = CAVSP_Parent;
		}
		
		// Object CAVSP instantiate into the application
		private CAVSP m_CAVSP_Parent = null;
		#endregion General IpClientLogging

        #region Incoming Messages
		/// <summary>
		/// Called by the remote control to notify a possible consumer for the received message.
		/// </summary>
		/// <param name="_CDataBufferIn"> a CDataBufferIn object containing the received data </param>
		/// <returntype>bool</returntype>
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            TorvoLinCode p_TorvoLinReturnCode = General.Default.OK;
            object[] p_aParam=null;

            // Without a data subscriber, the buffer is not decoded and true is returned.
            if( null == eEvent_DataReceived )
            {
                return true;
            }

            // Big switch on all commands.
            switch( _CDataBufferIn.Commande )
            {
				// Unlike the notify class, the command is compared unmasked, so a value of 0x81
				// falls to the default case. The layout is a byte followed by an Int32, the slots
				// AckLogging fills with _Type and _IdSql.
				case CMD_ACK_LOGGING_V1:
                {
                    p_TorvoLinReturnCode =
                        Decode(0, 0, 0,
                        true,
                        _CDataBufferIn,
                        out p_aParam,
                        AVSP_byte, AVSP_Int32);
                    break;
                }
                default:
                {
                    p_TorvoLinReturnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
                }
            }

            // Notify an eventual consumer for the message received
            EventHandler p_DataReceivedHandler = eEvent_DataReceived;
            // Copies the handler and then tests it, as in the notify class. Only an OK decode
            // reaches the data handlers, and they receive the unmasked command.
            if (( null != p_DataReceivedHandler ) && (p_TorvoLinReturnCode==(TorvoLinCode)General.Default.OK))
            {
                p_DataReceivedHandler(this, new CEventData( _CDataBufferIn.Commande, 
                                                     new CMsgInfo( _CDataBufferIn.MachineID,
                                                        _CDataBufferIn.ApplicationID,
                                                        _CDataBufferIn.HasTimeStamp,
                                                        _CDataBufferIn.TimeStampValue,
                                                        _CDataBufferIn.Ticket),
                                                     p_aParam));
                return true;
            }
            else
            {
                EventHandler p_DataReceivedErrorHandler = eEvent_DataReceivedError;
                if( null != p_DataReceivedErrorHandler )
                {
                    // Error handlers receive only the return code, at index 0.
                    p_aParam = new object[ 1 ];
                    p_aParam[0] = p_TorvoLinReturnCode;
                    p_DataReceivedErrorHandler(this, new CEventData(_CDataBufferIn.Commande, 
                                                    new CMsgInfo( _CDataBufferIn.MachineID,
                                                        _CDataBufferIn.ApplicationID,
                                                        _CDataBufferIn.HasTimeStamp,
                                                        _CDataBufferIn.TimeStampValue,
                                                        _CDataBufferIn.Ticket),
                                                    p_aParam));
                }
 
                return false;
            }
        }

        #endregion

        #region Outgoing Messages


		// command "CMD_ACK_LOGGING"

		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AckLogging(uint _MachineID, byte _ApplicationID, uint _Ticket, byte _Type,int _IdSql)
		{
			TorvoLinCode p_TorvoLinReturnCode = General.Default.OK ;
			// The slot order is family, ticket, command, then payload, so the ticket sits between
			// family and command, unlike the notify frames. There is no try/catch here, so
			// exceptions from Encode or EnqueueData reach the caller.
			object[] p_aParam = new object[5];
			byte[] aBuff = null;
			
			// Fill the parameter array
			
			p_aParam[0] = FAMILLE_NUM;		
		    p_aParam[1] = _Ticket;
			p_aParam[2]=	CMD_ACK_LOGGING_V1;	
			p_aParam[3]= _Type;	
			p_aParam[4] = _IdSql;
			
			// Encode the outgoing message
			p_TorvoLinReturnCode = Encode(true, p_aParam, out aBuff);

            if (p_TorvoLinReturnCode == (TorvoLinCode)General.Default.OK)
			{
				// The queued buffer carries the target machine and application IDs, unlike the
				// broadcast buffers in the notify class, which are built from the bytes alone.
				m_CAVSP_Parent.EnqueueData( new CDataBufferOut( _MachineID, _ApplicationID, aBuff ) );
				return General.Default.OK;
			}
			return p_TorvoLinReturnCode;
			
		}

		#endregion Outgoing Messages

        /// <summary>
        /// Public static lock shared by every instance of this class; it guards the two event
        /// subscription lists.
        /// </summary>
        public static object s_ObjectLock = new object();
	}
}
