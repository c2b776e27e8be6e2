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
    /// Summary description for IpClientVirtuelPlaylistElemCommand.
    /// </summary>
    [Serializable()]
    public class IpClientVirtuelPlaylistElemCommand : AVSPEncoder
    {
        /// <summary>
        /// Static lock shared by all instances; it serialises subscribing and unsubscribing on the
        /// two events below.
        /// </summary>
        public static object s_ObjectLock = new System.Object();

        /// <summary>
        /// Family byte stored as element 0 of every frame this class builds.
        /// </summary>
        public const byte FAMILLE_NUM			= 0x50;
        /* Commands list from client to server */
        /* --> No command */
        /* Commands list from server to client */
        public const byte CMD_CHECK_FOR_BEST_V1						= 0x01;  //v1829
        /// <summary>
        /// Each value selects a decode layout in DataReceived and is written as element 2 of the
        /// matching outgoing frame.
        /// </summary>
        public const byte CMD_CHECK_FOR_BEST_BY_CLIP_ID_V1			= 0x02;  //v1829
      
        #region Member Events

        /// <summary>
        /// Static backing delegates: one subscription covers buffers decoded by any instance.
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
        /// Parent that supplies tickets through GetNextTicket and accepts encoded buffers through
        /// EnqueueData.
        /// </summary>
        private CAVSP m_CAVSP_Parent;

        #endregion

        #region Constructor/Destructor

        public IpClientVirtuelPlaylistElemCommand(CAVSP CAVSP_Parent):
            base(CAVSP_Parent)
        {
            this.m_CAVSP_Parent = CAVSP_Parent;
        }

        #endregion
        #region Member Methods

        /// <summary>
        /// Decodes an incoming check-for-best buffer and raises the data or error event. The return
        /// rules match the other receivers: true when delivered or when no data handler exists,
        /// false on a decode failure or an unknown command.
        /// </summary>
        public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ret = TorvoLinReturnCode.General.Default.OK;
			
            object[] l_rData = null;

            // Without a data subscriber nothing is decoded, and the error event is not raised.
            if (eEvent_DataReceived == null)
            {
                return true;
            }

            switch ((_CDataBufferIn.Commande))
            {
								// Payload is a playlist element described by a custom AVSPType,
								// then an Int32 and a Boolean. This matches the element, serial
								// number and retrim flag order of MakeFrame_CMD_CHECK_FOR_BEST_V1.
								case IpClientVirtuelPlaylistElemCommand.CMD_CHECK_FOR_BEST_V1:
					{
								
		                //Decode the information.
                        l_ret = Decode(
                            0,
                            0,
                            0,
                            false,
                            _CDataBufferIn,
                            out l_rData,
                         
                            new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_PlaylistElem, -1, 2),
							AVSP_Int32,
							AVSP_Boolean							
							);

		                break;
                    }
								// By-clip-ID form: an Int32 asset item ID replaces the playlist
								// element, so the payload is two Int32 values followed by a
								// Boolean.
								case IpClientVirtuelPlaylistElemCommand.CMD_CHECK_FOR_BEST_BY_CLIP_ID_V1:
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
							AVSP_Int32,
							AVSP_Boolean							
							);

		                break;
                    }
				
                // An unrecognised command becomes UNKNOWN_REPLY_TYPE and is routed to the error
                // event.
                default:
                {
                    l_ret = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
                }
            }

            System.EventHandler l_DataReceivedHandler = eEvent_DataReceived;
            System.EventHandler l_DataReceivedErrorHandler = eEvent_DataReceivedError;
            if ((l_DataReceivedHandler != null)&&
                (l_ret == TorvoLinReturnCode.General.Default.OK))
            {
                l_DataReceivedHandler(this, 
                new RenlaNix.CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue,_CDataBufferIn.Ticket),l_rData));
                return true;
            }
            else if (l_DataReceivedErrorHandler != null)
            {
                // The error payload is a one-element array holding the return code, replacing any
                // partly decoded data.
                l_rData = new object[1];
                l_rData[0] = l_ret;
                l_DataReceivedErrorHandler(this, 
                    new RenlaNix.CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID,_CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue,_CDataBufferIn.Ticket),l_rData));
            }
            return false;
        }
				
				/// <summary>
				/// Builds a CHECK_FOR_BEST frame with a fresh ticket, queues it for the given
				/// machine and application, and returns that ticket through _Ticket. On an encoder
				/// failure or any exception, _Ticket is 0 and an error code is returned.
				/// </summary>
				public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode checkForTheBest(uint _MachineID,
                                                                                                                         byte _ApplicationID,
																			IpdDataObject.PlaylistElem _playlistElem,
																			int  _playlistLsmSerialNum,
																			bool _dueToARetrimOfTheClip,
																			out uint _Ticket)
				{
					TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ret = TorvoLinReturnCode.General.Default.OK;
					object[] l_rParam = null;
					byte[] l_DataOut  = null;

					try
					{
						// Set before framing, so the element placed in the frame, and seen by the
						// encoder, carries the vSPECIAL coding style.
						_playlistElem.CodageStyle = IpdDataObject.CodageStyle.vSPECIAL;
						this.MakeFrame_CMD_CHECK_FOR_BEST_V1(out l_rParam,
														_playlistElem,
														_playlistLsmSerialNum,
														_dueToARetrimOfTheClip																												
														);
						
						// Nothing is queued unless encoding succeeds, and _Ticket stays 0 in that
						// case.
						if ((l_ret = base.Encode(false, l_rParam, out l_DataOut)) == TorvoLinReturnCode.General.Default.OK)
						{
							m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, l_DataOut));
							// The ticket is read back from element 1, where MakeFrame stored the
							// GetNextTicket value. This unboxing succeeds only for a boxed uint;
							// otherwise the exception is caught and NOT_OK is returned with ticket
							// 0.
							_Ticket = (uint) l_rParam[1];
							return TorvoLinReturnCode.General.Default.OK;
						}
						_Ticket = (uint) 0;
						return l_ret;
					}
					catch (Exception l_e)
					{
						_Ticket = (uint) 0;
						return TorvoLinReturnCode.General.Default.NOT_OK;
					}
				}
				
				/// <summary>
				/// Fills six elements: family, ticket, command, playlist element, serial number and
				/// retrim flag. Encode and the receiving Decode both rely on this order.
				/// </summary>
				private void MakeFrame_CMD_CHECK_FOR_BEST_V1(out object[] _rParam,																									
																	IpdDataObject.PlaylistElem _playlistElem,
																	int  _playlistLsmSerialNum,
																	bool _dueToARetrimOfTheClip																																		
																	)
				{
					int indice = 0;

					_rParam = new object[6];
					_rParam[indice++]        = (byte) IpClientVirtuelPlaylistElemCommand.FAMILLE_NUM;
					// One ticket is drawn from the parent per frame, even if encoding later fails.
					_rParam[indice++]        = m_CAVSP_Parent.GetNextTicket();
					_rParam[indice++]        = (byte) IpClientVirtuelPlaylistElemCommand.CMD_CHECK_FOR_BEST_V1;
					_rParam[indice++]        = (IpdDataObject.PlaylistElem) _playlistElem;
					_rParam[indice++]        = (int) _playlistLsmSerialNum;
					_rParam[indice++]        = (bool) _dueToARetrimOfTheClip;					
					
				}
				
				/// <summary>
				/// Same flow as checkForTheBest, but the clip is identified by an asset item ID
				/// instead of a playlist element, so no coding style is set.
				/// </summary>
				public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode checkForTheBestByClipID(uint _MachineID,
                                                                                                                         byte _ApplicationID,
																			int _assetItemID,
																			int  _playlistLsmSerialNum,
																			bool _dueToARetrimOfTheClip,
																			out uint _Ticket)
				{
					TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ret = TorvoLinReturnCode.General.Default.OK;
					object[] l_rParam = null;
					byte[] l_DataOut  = null;

					try
					{
						this.MakeFrame_CMD_CHECK_FOR_BEST_BY_CLIP_ID_V1(out l_rParam,
														_assetItemID,
														_playlistLsmSerialNum,
														_dueToARetrimOfTheClip																												
														);
						
						// Only a successful encode queues data and reports the ticket; every other
						// path returns ticket 0.
						if ((l_ret = base.Encode(false, l_rParam, out l_DataOut)) == TorvoLinReturnCode.General.Default.OK)
						{
							m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, l_DataOut));
							_Ticket = (uint) l_rParam[1];
							return TorvoLinReturnCode.General.Default.OK;
						}
						_Ticket = (uint) 0;
						return l_ret;
					}
					catch (Exception l_e)
					{
						_Ticket = (uint) 0;
						return TorvoLinReturnCode.General.Default.NOT_OK;
					}
				}
				
				/// <summary>
				/// Same six-element layout as the element variant, with the Int32 asset item ID at
				/// index 3.
				/// </summary>
				private void MakeFrame_CMD_CHECK_FOR_BEST_BY_CLIP_ID_V1(out object[] _rParam,																									
																	int _assetItemID,
																	int  _playlistLsmSerialNum,
																	bool _dueToARetrimOfTheClip																																		
																	)
				{
					int indice = 0;

					_rParam = new object[6];
					_rParam[indice++]        = (byte) IpClientVirtuelPlaylistElemCommand.FAMILLE_NUM;
					// Draws a fresh ticket from the parent; checkForTheBestByClipID returns it to
					// the caller from this slot.
					_rParam[indice++]        = m_CAVSP_Parent.GetNextTicket();
					_rParam[indice++]        = (byte) IpClientVirtuelPlaylistElemCommand.CMD_CHECK_FOR_BEST_BY_CLIP_ID_V1;
					_rParam[indice++]        = (int) _assetItemID;
					_rParam[indice++]        = (int) _playlistLsmSerialNum;
					_rParam[indice++]        = (bool) _dueToARetrimOfTheClip;					
					
				}
				#endregion
    }
}
