// SYSTEM INCLUDE_FILES
using System;
using System.Runtime.CompilerServices;

// GLOBAL INCLUDE_FILES
using RenlaNix;
using TorvoLinReturnCode;
using IpdDataObject;


namespace CAVSP
{
    /// <summary>
    /// Summary description for IpClientTimeLineRespond.
    /// </summary>
    [Serializable()]
    public class IpClientTimeLineRespond : AVSPEncoder
    {
        /// <summary>
        /// Static, so one lock serves every instance. It guards only the add and remove accessors
        /// of the two static events below, not the raising of those events in DataReceived.
        /// </summary>
        public static object s_ObjectLock = new System.Object();

        /// <summary>
        /// Family byte written as element 0 of each frame built by ACKTimeline and
        /// PROCESSINGTimeline, ahead of the ticket and the command byte.
        /// </summary>
        public const byte FAMILLE_NUM			= 0xE5;
        /* Commands list from client to server */
        /* --> No command */
        /* Commands list from server to client */
        public const byte CMD_ACK_TL_V1                          = 0x01;  //v2230
        /// <summary>
        /// Both command bytes are matched against the incoming command in DataReceived and written
        /// as element 2 of each outgoing frame.
        /// </summary>
        public const byte CMD_PROCESSING_TL_V1                   = 0x02;  //v2230
      
        #region Member Events

        /// <summary>
        /// Static backing delegates, so a handler subscribed once receives data decoded by every
        /// instance of this class.
        /// </summary>
        private static event System.EventHandler eEvent_DataReceived;
        private static event System.EventHandler eEvent_DataReceivedError;

        public static event System.EventHandler Event_DataReceived
        {
			add { lock(s_ObjectLock) {eEvent_DataReceived += value;} }
			remove { lock(s_ObjectLock) {eEvent_DataReceived -= value;} }
        }
        public static event System.EventHandler Event_DataReceivedError
        {
			add { lock(s_ObjectLock) {eEvent_DataReceivedError += value;} }
			remove { lock(s_ObjectLock) {eEvent_DataReceivedError -= value;} }
        }

        #endregion
        #region Member Variables

        /// <summary>
        /// Parent connection; encoded frames are handed to its EnqueueData queue rather than sent
        /// from here.
        /// </summary>
        private CAVSP m_CAVSP_Parent;

        #endregion

        #region Constructor/Destructor

        public IpClientTimeLineRespond(CAVSP CAVSP_Parent):
            base(CAVSP_Parent)
        {
            this.m_CAVSP_Parent = CAVSP_Parent;
        }

        #endregion
        #region Member Methods

        /// <summary>
        /// Decodes an incoming timeline reply and raises Event_DataReceived with the decoded
        /// values, or Event_DataReceivedError with the return code. Returns true when a data
        /// handler received the buffer or no data handler exists, and false when decoding failed or
        /// the command is unknown.
        /// </summary>
        public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ret = TorvoLinReturnCode.General.Default.OK;
			
            object[] l_rData = null;

            // With no data subscriber the buffer is accepted without decoding, and the error event
            // is not raised either.
            if (eEvent_DataReceived == null)
            {
                return true;
            }

            switch ((_CDataBufferIn.Commande))
            {
								// Both commands carry the same payload, an Int32 followed by an
								// IpNumOpDB, in the order ACKTimeline and PROCESSINGTimeline write
								// them after the header.
								case IpClientTimeLineRespond.CMD_ACK_TL_V1:
					{
								
		                //Decode the information.
                        l_ret = Decode(
                            0,
                            0,
                            0,
                            false,
                            _CDataBufferIn,
                            out l_rData,
                         
                            AVSP_Int32,
							
							AVSP_IpNumOpDB							
							);

		                break;
                    }
								case IpClientTimeLineRespond.CMD_PROCESSING_TL_V1:
					{
								
		                //Decode the information.
                        l_ret = Decode(
                            0,
                            0,
                            0,
                            false,
                            _CDataBufferIn,
                            out l_rData,
                         
                            AVSP_Int32,
							
							AVSP_IpNumOpDB							
							);

		                break;
                    }
				
                // Any other command byte yields UNKNOWN_REPLY_TYPE, which sends the buffer to the
                // error event.
                default:
                {
                    l_ret = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
                }
            }

            // The null check is repeated because a handler can be removed after the first check;
            // the event is copied to a local here so it cannot change between the check and the call.
            System.EventHandler l_Handler = eEvent_DataReceived;
            System.EventHandler l_ErrorHandler = eEvent_DataReceivedError;
            if ((l_Handler != null)&&
                (l_ret == TorvoLinReturnCode.General.Default.OK))
            {
                // Event data holds the command, a CMsgInfo built from the buffer's machine,
                // application, timestamp and ticket fields, and the decoded value array.
                l_Handler(this, 
                new RenlaNix.CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue,_CDataBufferIn.Ticket),l_rData));
                return true;
            }
            else if (l_ErrorHandler != null)
            {
                // On failure the payload becomes a one-element array holding the return code, so
                // error handlers read element 0.
                l_rData = new object[1];
                l_rData[0] = l_ret;
                l_ErrorHandler(this, 
                    new RenlaNix.CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID,_CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue,_CDataBufferIn.Ticket),l_rData));
            }
            return false;
        }
				
				/// <summary>
				/// Builds and queues an ACK timeline frame for one machine and application. The
				/// ticket is supplied by the caller instead of coming from the parent's
				/// GetNextTicket, which the playlist command class uses.
				/// </summary>
				public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ACKTimeline(uint _MachineID,
                                                                                                                         byte _ApplicationID,
																			uint _Ticket,
																			int  _IPTimelineID,
																			IpNumOpDB _IPNumOpDB)
				{
					TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ret = TorvoLinReturnCode.General.Default.OK;

					// Five elements in encoder order: family, ticket, command, timeline ID,
					// IpNumOpDB.
					object[] m_Param = new object[5];
					byte[] m_DataOut = null;

					int indice = 0;

					m_Param[indice++]        = (byte) IpClientTimeLineRespond.FAMILLE_NUM;
					m_Param[indice++]        = _Ticket;
					m_Param[indice++]        = (byte) CMD_ACK_TL_V1;
					m_Param[indice++]        = (int) _IPTimelineID;
					m_Param[indice++]        = (IpNumOpDB) _IPNumOpDB;

					// Data is queued only when Encode returns OK; otherwise nothing is queued and
					// the encoder's code is returned unchanged.
					if ((l_ret = base.Encode(true, m_Param, out m_DataOut)) == TorvoLinReturnCode.General.Default.OK)
					{
						m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, m_DataOut));
						return TorvoLinReturnCode.General.Default.OK;
					}
					return l_ret;
				}
				
				/// <summary>
				/// Same as ACKTimeline except that the command byte is CMD_PROCESSING_TL_V1.
				/// </summary>
				public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PROCESSINGTimeline(uint _MachineID,
                                                                                                                         byte _ApplicationID,
																			uint _Ticket,
																			int  _IPTimelineID,
																			IpNumOpDB _IPNumOpDB)
				{
					TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ret = TorvoLinReturnCode.General.Default.OK;

					object[] m_Param = new object[5];
					byte[] m_DataOut = null;

					int indice = 0;

					m_Param[indice++]        = (byte) IpClientTimeLineRespond.FAMILLE_NUM;
					m_Param[indice++]        = _Ticket;
					m_Param[indice++]        = (byte) CMD_PROCESSING_TL_V1;
					m_Param[indice++]        = (int) _IPTimelineID;
					m_Param[indice++]        = (IpNumOpDB) _IPNumOpDB;

					if ((l_ret = base.Encode(true, m_Param, out m_DataOut)) == TorvoLinReturnCode.General.Default.OK)
					{
						m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, m_DataOut));
						return TorvoLinReturnCode.General.Default.OK;
					}
					return l_ret;
				}
				#endregion
    }
}
