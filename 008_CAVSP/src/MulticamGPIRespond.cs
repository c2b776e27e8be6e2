/*
 * Decodes incoming reply frames of family 0xC6 and publishes them through two static events that
 * all instances share. DataReceived picks an expected field type from the reply code and lets the
 * inherited Decode fill a parameter array. It then raises the data event with that array on
 * success, or the error event with the return code otherwise. Apart from the constructor, the
 * class keeps only the parent reference, which it also passes to the encoder base.
 */
using System;
using System.Runtime.CompilerServices;
using CIpRemoteCom;
using IpdDataObject;
using TorvoLinReturnCode;
using RenlaNix;


namespace CAVSP
{
	[Serializable()]
	public class MulticamGPIRespond : AVSPEncoder
	{

		#region Variables para funciones SET y GET
		/// <summary>
		/// The reply codes below differ from the request codes of family 0x26; for example, the TTL
		/// reply is 0x03 while the TTL request is 0x05.
		/// </summary>
		public const byte FAMILLE_NUM 			 		 = 0xC6;
		public const byte CMD_REPLY_GET_GPI_IN_INFO	 	 = 0x01;
		public const byte CMD_REPLY_GET_GPI_OUT_INFO	 = 0x02;
		/// <summary>
		/// Named like the TTL request, but it is matched as a reply code and decoded as one byte.
		/// </summary>
		public const byte CMD_GET_TTL_GPI     		     = 0x03;
		#endregion
		CAVSP m_CAVSP_Parent;

		#region Declaraciones para incluir los eventos
		#region Vriable de control para los resources compartidos entre los objetos de la misma class
		/// <summary>
		/// Static, so subscriptions made through any instance are serialised on one lock.
		/// </summary>
		public static object s_ObjectLock = new object();
		#endregion
		#region Manejadores de eventos
		/// <summary>
		/// Shared by every instance: one subscription receives replies arriving at any object of
		/// this class.
		/// </summary>
		private static EventHandler Event_DataReceived_Handler;
		private static EventHandler Event_DataReceivedError_Handler;

		#endregion
		#region EventHandlers
		#region Public Events

		/// <summary>
		/// OnDataReceivedResult's Event Handler.
		/// </summary>
		/// <warning>
		/// Use only "AVSPProtocol.Event_DataReceived" event to recive data informations from remote channel.
		/// </warning>
		/// <note>
        /// L'object MulticamGPIRespond genere aquest event per passar informació  recibida per el protocol
		/// </note>	
		/// <remarks>
        /// Objecte event del objecte MulticamGPIRespond.
		/// </remarks>
		public static event EventHandler Event_DataReceived
		{
			add 
			{
				// The lock keeps the read, combine and write of the delegate field from
				// interleaving with another subscriber's change.
				lock(s_ObjectLock)
				{
					Event_DataReceived_Handler += value;
				}
			}
			remove
			{
				lock(s_ObjectLock)
				{
					Event_DataReceived_Handler -= value;
				}
			}
		}		
		#endregion
		#region Private Events

		/// <summary>
		/// OnDataReceivedResult's Event Handler.
		/// </summary>
		private static event EventHandler eEvent_DataReceived
		{
			// Adds to the same static field as Event_DataReceived, so DataReceived raises these
			// handlers as well.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add    { Event_DataReceived_Handler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { Event_DataReceived_Handler -= value; }
		}
		#endregion
		#endregion
		#region Public Events
		/// <summary>
		/// OnDataReceivedResult's Event Handler.
		/// </summary>
		/// <warning>
		/// Use only "AVSPProtocol.Event_DataReceivedError" event to recive error generate in the protocol package.
		/// </warning>
		/// <note>
        /// L'object MulticamGPIRespond genere aquest event per passar les errores que es genere al decodificar alguna 
		///  comanda de MulticamGPIRespond.
		/// </note>	
		/// <remarks>
        /// Objecte event del objecte MulticamGPIRespond.
		/// </remarks>
		public static event EventHandler Event_DataReceivedError
		{
			add 
			{
				lock(s_ObjectLock)
				{
					Event_DataReceivedError_Handler += value;
				}
			}
			remove
			{
				lock(s_ObjectLock)
				{
					Event_DataReceivedError_Handler -= value;
				}
			}
		}		
		#endregion
		#region Private Events

		/// <summary>
		/// OnDataReceivedResult's Event Handler.
		/// </summary>
		private static event EventHandler eEvent_DataReceivedError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add    { Event_DataReceivedError_Handler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { Event_DataReceivedError_Handler -= value; }
		}
		#endregion
		#endregion


		public MulticamGPIRespond(CAVSP CAVSP_Parent)  : base(CAVSP_Parent)
		{
            m_CAVSP_Parent = CAVSP_Parent;
		}

		#region Demulticam l'arribado dels FRAMES.
		/// <summary>
        /// Modul per a rebre dades de l'object CAVSPProtocol per a ser procesades.
		/// </summary>
		public bool DataReceived(CDataBufferIn _CDataBufferIn)
		{
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] object_aParam = null;
            if (Event_DataReceived_Handler == null)
            {
                return true;
            }
            // Fijamos el tipo de mensaje recibido.
            byte bCommande = _CDataBufferIn.Commande;

            // Each known reply is decoded against a one-element type list: GPI-in info with
            // AVSP_CInfoGPIIns, GPI-out info with AVSP_CInfoGPIOuts, and the TTL reply with
            // AVSP_byte. The buffer's machine, application and ticket are passed to Decode with
            // it.
            switch (bCommande)
            {
                case CMD_REPLY_GET_GPI_IN_INFO:
                        enumReturnCode = Decode(_CDataBufferIn.MachineID,
                                                     _CDataBufferIn.ApplicationID,
                                                     _CDataBufferIn.Ticket,
                                                     false,
                                                     _CDataBufferIn,
                                                     out object_aParam,
                                                     new AVSPType[] { AVSP_CInfoGPIIns});
                        break;
                case CMD_REPLY_GET_GPI_OUT_INFO:
                        enumReturnCode = Decode(_CDataBufferIn.MachineID,
                                                     _CDataBufferIn.ApplicationID,
                                                     _CDataBufferIn.Ticket,
                                                     false,
                                                     _CDataBufferIn,
                                                     out object_aParam,
                                                     new AVSPType[] { AVSP_CInfoGPIOuts});
                        break;
                case CMD_GET_TTL_GPI:
                        enumReturnCode = Decode(_CDataBufferIn.MachineID,
                                                     _CDataBufferIn.ApplicationID,
                                                     _CDataBufferIn.Ticket,
                                                     false,
                                                     _CDataBufferIn,
                                                     out object_aParam,
                                                     new AVSPType[] { AVSP_byte});
						break;

                // Any other code is reported as UNKNOWN_REPLY_TYPE, and object_aParam stays null.
                default:
                    {
                        enumReturnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                        break;
                    }
            }
            // The delegate is copied to a local so a concurrent removal cannot leave null between
            // the check and the call. The decoded array goes to subscribers as Decode returned it,
            // with the reply code and the sender's machine, application, timestamp and ticket.
            EventHandler dataHandler = Event_DataReceived_Handler;
            if ((dataHandler != null) && enumReturnCode == TorvoLinReturnCode.General.Default.OK)
            {
                dataHandler(this, new CEventData((int)_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), object_aParam));
                return true;
            }
            // After a failed decode, whatever Decode produced is replaced by a one-element array
            // holding the return code.
            EventHandler errorHandler = Event_DataReceivedError_Handler;
            if (errorHandler != null)
            {
                object_aParam = new object[1];
                object_aParam[0] = enumReturnCode;
                errorHandler(this, new CEventData((int)_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), object_aParam));
            }
            return false;
		}
		#endregion
	}
}
