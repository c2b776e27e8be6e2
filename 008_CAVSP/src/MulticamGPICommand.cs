/*
 * Builds outgoing GPI command frames of family 0x26, queues them on the parent CAVSP, and routes
 * incoming frames of that family to two static events. Each public Get or Set method calls a
 * MakeFrame helper. The helper fills an object array with the family, a fresh ticket from the
 * parent, the command code and the command's own fields. The method then passes that array to the
 * inherited Encode and, if encoding succeeds, queues the bytes for the target machine and
 * application. The Get methods also hand the parent a field-selector record for the same ticket.
 * The event delegates are static, so every instance shares one set of subscribers.
 */
using System;
using System.Runtime.CompilerServices;
using CIpRemoteCom;
using IpdDataObject;
using TorvoLinReturnCode;
using RenlaNix;


namespace CAVSP
{
	/// <summary>
	/// Beyond the parent reference it keeps no per-instance state: tickets, the outgoing queue and
	/// field-selector records all live in the CAVSP passed to the constructor.
	/// </summary>
	[Serializable()]
	public class MulticamGPICommand : AVSPEncoder
	{

		#region Variables para funciones SET y GET
		/// <summary>
		/// Written as element 0 of every frame built below, and passed as the family of every
		/// field-selector record the Get methods add.
		/// </summary>
		public const byte FAMILLE_NUM 			 		 = 0x26;
		/// <summary>
		/// Command codes go in element 2 of the frame; when a timestamp is supplied the in/out info
		/// helpers set bit 0x80, so 0x01 is sent as 0x81.
		/// </summary>
		public const byte CMD_GET_GPI_IN_INFO	 		 = 0x01;
		public const byte CMD_SET_GPI_IN_INFO	 		 = 0x02;
		public const byte CMD_GET_GPI_OUT_INFO	 		 = 0x03;
		public const byte CMD_SET_GPI_OUT_INFO     		 = 0x04;
		/// <summary>
		/// The TTL helpers never take a timestamp, so these two codes are always sent without the
		/// 0x80 bit.
		/// </summary>
		public const byte CMD_GET_TTL_GPI     		     = 0x05;
		public const byte CMD_SET_TTL_GPI     		     = 0x06;
		#endregion
		/// <summary>
		/// Set once by the constructor; supplies tickets, receives encoded frames and stores
		/// field-selector records.
		/// </summary>
		CAVSP m_CAVSP_Parent;

		#region Declaraciones para incluir los eventos
		#region Vriable de control para los resources compartidos entre los objetos de la misma class
		/// <summary>
		/// Static, so it serialises add and remove on the public events across all instances of
		/// this class.
		/// </summary>
		public static object s_ObjectLock = new object();
		#endregion
		#region Manejadores de eventos
		/// <summary>
		/// Shared by every instance: a handler added through one object is raised for frames
		/// arriving at any object of this class.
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
        /// L'object MulticamGPICommand genere aquest event per passar informació recibida per el protocol
		/// </note>	
		/// <remarks>
        /// Objecte event del objecte MulticamGPICommand.
		/// </remarks>
		public static event EventHandler Event_DataReceived
		{
			add 
			{
				// Delegate combination reads, combines and writes the field, so without the lock
				// two concurrent subscribers could lose each other's handler.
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
			// Adds to the same static field as Event_DataReceived, so handlers added here are
			// raised by DataReceived as well.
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
        /// L'object MulticamGPICommand genere aquest event per passar les errores que es genere al decodificar alguna comanda de MulticamGPICommand.
		/// </note>	
		/// <remarks>
        /// Objecte event del objecte MulticamGPICommand.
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
			// Writes the same static field as Event_DataReceivedError, so DataReceived raises
			// these handlers too.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add    { Event_DataReceivedError_Handler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { Event_DataReceivedError_Handler -= value; }
		}
		#endregion
		#endregion


		/// <summary>
		/// If the parent is null, every send method below fails inside its try block and returns
		/// NOT_OK with ticket 0.
		/// </summary>
		public MulticamGPICommand(CAVSP CAVSP_Parent)  : base(CAVSP_Parent)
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

            // The switch has only a default branch, so every command code leaves object_aParam
            // null and sets enumReturnCode to UNKNOWN_REPLY_TYPE.
            switch (bCommande)
            {
                default:
                    {
                        enumReturnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                        break;
                    }
            }
            // Copying the static delegate before the check means that a handler removed on another
            // thread between the check and the call cannot leave a null delegate to invoke.
            EventHandler dataReceivedHandler = Event_DataReceived_Handler;
            if ((dataReceivedHandler != null) && enumReturnCode == TorvoLinReturnCode.General.Default.OK)
            {
                dataReceivedHandler(this, new CEventData((int)_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), object_aParam));
                return true;
            }
            // Error subscribers receive a one-element parameter array holding the return code,
            // together with the command code and the sender's machine, application, timestamp and
            // ticket.
            EventHandler dataReceivedErrorHandler = Event_DataReceivedError_Handler;
            if (dataReceivedErrorHandler != null)
            {
                object_aParam = new object[1];
                object_aParam[0] = enumReturnCode;
                dataReceivedErrorHandler(this, new CEventData((int)_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), object_aParam));
            }
            return false;
		}
		#endregion

        #region Funciones SET y GET
        /// <summary>
        /// Forwards a null timestamp, so the request is built as a four-element frame without the
        /// 0x80 flag.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetGpiInfoIn(
			uint _MachineID, 
            byte _ApplicationID,
            byte _mask,   
		    out uint _Ticket)
		{
			return GetGpiInfoIn(_MachineID, _ApplicationID, null, _mask, out _Ticket );
		}

        /// <summary>
        /// Returns OK with the ticket of the queued request, or else the encoder's code or NOT_OK
        /// with ticket 0. The ticket is drawn inside MakeFrame before encoding, so a failed encode
        /// still uses one up without reporting it.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetGpiInfoIn(  
			uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            byte _mask,   
		    out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumResult = TorvoLinReturnCode.General.Default.OK;
			object[] object_aParam = null;
			byte[] byte_aBufferOut = null;
            byte[] byte_aFieldSelectorCommandSend = null;

			try 
			{
	            MakeFrame_CMD_GET_GPI_IN_INFO (
                    out object_aParam,
        			_TimeStamp,
                    _mask);

				enumResult = Encode(false,object_aParam, out byte_aBufferOut);				

				if(enumResult == TorvoLinReturnCode.General.Default.OK)
				{
					// The frame is queued first. The selector record added next uses the same
					// ticket, object_aParam[1].
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID , byte_aBufferOut));

                    // The mask is the record's only selector byte, and the record's object array
                    // is empty.
                    byte_aFieldSelectorCommandSend = new byte[1];
                    byte_aFieldSelectorCommandSend[0] = _mask;

                    m_CAVSP_Parent.AddfieldSelectorCommandSend(
						new CInfoFieldSelectorCommandSend(
							(uint)object_aParam[1],
				    		byte_aFieldSelectorCommandSend,
							_MachineID,
							_ApplicationID,
							FAMILLE_NUM,
							new object[0]));
					// Unboxing with (uint) needs element 1 to hold a boxed uint; any other boxed
					// type throws and is turned into NOT_OK below.
					_Ticket = (uint)object_aParam[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return enumResult;
				}
			} 
			catch (System.Exception err) 
			{
				// Any exception from building, encoding, queuing or recording ends here: ticket 0
				// and NOT_OK, with the exception itself discarded.
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}

		}
        /// <summary>
        /// Without a timestamp the layout is [0x26, ticket, 0x01, mask] in 4 elements; with one it
        /// is [0x26, ticket, 0x81, timestamp, mask] in 5 elements. iWhat starts at 0 and is moved
        /// past the timestamp slot, so the mask always follows it.
        /// </summary>
        void MakeFrame_CMD_GET_GPI_IN_INFO(
		    out object[] _rParam,
			TimeStamp _TimeStamp,
            byte _mask)
		{
			int iWhat;
		
			// Nos aseguramos el espacio necesario...
			iWhat = 0;
			if ((TimeStamp)_TimeStamp != null)
			{
				_rParam = new object[5];
			}
			else
			{
				_rParam = new object[4];
			}
			_rParam[iWhat + 0] = 	FAMILLE_NUM;
			_rParam[iWhat + 1] = 	m_CAVSP_Parent.GetNextTicket();
			_rParam[iWhat + 2] =	CMD_GET_GPI_IN_INFO;

			// Opcional:
			if ((TimeStamp)_TimeStamp != null)
			{
				// Aqui hay Time code
				_rParam[iWhat + 2] = (byte)(((byte)(_rParam[iWhat + 2])) | 0x80); 
				_rParam[iWhat + 3] =  _TimeStamp;
				iWhat++;
			}
			_rParam[iWhat + 3] = _mask;
		}

		/// <summary>
		/// Forwards a null timestamp, giving the five-element frame with the plain command code.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetGpiInfoIn(
			uint _MachineID, 
            byte _ApplicationID,
            InfoGPIIns _InfoGPIIns,
		    out uint _Ticket)
		{
			return SetGpiInfoIn(_MachineID, _ApplicationID, null, 
			_InfoGPIIns, out _Ticket );
		}

        /// <summary>
        /// Unlike the Get methods it adds no field-selector record: it only encodes, queues and
        /// returns the ticket, or ticket 0 with the encoder's code or NOT_OK.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetGpiInfoIn(  
			uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            InfoGPIIns _InfoGPIIns,
		    out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumResult = TorvoLinReturnCode.General.Default.OK;
			object[] object_aParam = null;
			byte[] byte_aBufferOut = null;
			try 
			{
	            MakeFrame_CMD_SET_GPI_IN_INFO (
                    out object_aParam,
        			_TimeStamp,
                    _InfoGPIIns);

				enumResult = Encode(false,object_aParam, out byte_aBufferOut);				

				if(enumResult == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, byte_aBufferOut));

					_Ticket = (uint)object_aParam[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return enumResult;
				}
			} 
			catch (System.Exception err) 
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}

		}
        /// <summary>
        /// Layout is [0x26, ticket, 0x02 or 0x82, optional timestamp, first FieldSelector byte, the
        /// InfoGPIIns object] in 5 or 6 elements. A null _InfoGPIIns or an empty FieldSelector
        /// throws here, and the caller returns NOT_OK.
        /// </summary>
        private void MakeFrame_CMD_SET_GPI_IN_INFO(
		    out object[] _rParam,
			TimeStamp _TimeStamp,
            InfoGPIIns _InfoGPIIns)
		{
			int iWhat;
		
			// Nos aseguramos el espacio necesario...
			iWhat = 0;
			if ((TimeStamp)_TimeStamp != null)
			{
				_rParam = new object[6];
			}
			else
			{
				_rParam = new object[5];
			}
			_rParam[iWhat + 0] = 	FAMILLE_NUM;
			_rParam[iWhat + 1] = 	m_CAVSP_Parent.GetNextTicket();
			_rParam[iWhat + 2] =	CMD_SET_GPI_IN_INFO;

			// Opcional:
			if ((TimeStamp)_TimeStamp != null)
			{
				// Aqui hay Time code
				_rParam[iWhat + 2] = (byte)(((byte)(_rParam[iWhat + 2])) | 0x80); 
				_rParam[iWhat + 3] =  _TimeStamp;
				iWhat++;
			}
			_rParam[iWhat + 3] = _InfoGPIIns.FieldSelector[0];
			_rParam[iWhat + 4] = _InfoGPIIns;
		}

		/// <summary>
		/// Forwards a null timestamp, so the command goes out as plain 0x03.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetGpiInfoOut(
			uint _MachineID, 
            byte _ApplicationID,
            byte _mask,   
		    out uint _Ticket)
		{
			return GetGpiInfoOut(_MachineID, _ApplicationID, null, _mask, out _Ticket );
		}

        /// <summary>
        /// Follows GetGpiInfoIn step for step; only the frame helper, and so the command code,
        /// differs. The mask is again stored as the record's single selector byte.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetGpiInfoOut(  
			uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            byte _mask,   
		    out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumResult = TorvoLinReturnCode.General.Default.OK;
			object[] object_aParam = null;
			byte[] byte_aBufferOut = null;
            byte[] byte_aFieldSelectorCommandSend = null;

			try 
			{
	            MakeFrame_CMD_GET_GPI_OUT_INFO (
                    out object_aParam,
        			_TimeStamp,
                    _mask);

				enumResult = Encode(false,object_aParam, out byte_aBufferOut);				

				if(enumResult == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID , byte_aBufferOut));

                    byte_aFieldSelectorCommandSend = new byte[1];
                    byte_aFieldSelectorCommandSend[0] = _mask;

                    m_CAVSP_Parent.AddfieldSelectorCommandSend(
						new CInfoFieldSelectorCommandSend(
							(uint)object_aParam[1],
				    		byte_aFieldSelectorCommandSend,
							_MachineID,
							_ApplicationID,
							FAMILLE_NUM,
							new object[0]));
					_Ticket = (uint)object_aParam[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return enumResult;
				}
			} 
			catch (System.Exception err) 
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}

		}
        /// <summary>
        /// Same shape as the GPI-in request: [0x26, ticket, 0x03, mask] in 4 elements, or [0x26,
        /// ticket, 0x83, timestamp, mask] in 5.
        /// </summary>
        void MakeFrame_CMD_GET_GPI_OUT_INFO(
		    out object[] _rParam,
			TimeStamp _TimeStamp,
            byte _mask)
		{
			int iWhat;
		
			// Nos aseguramos el espacio necesario...
			iWhat = 0;
			if ((TimeStamp)_TimeStamp != null)
			{
				_rParam = new object[5];
			}
			else
			{
				_rParam = new object[4];
			}
			_rParam[iWhat + 0] = 	FAMILLE_NUM;
			_rParam[iWhat + 1] = 	m_CAVSP_Parent.GetNextTicket();
			_rParam[iWhat + 2] =	CMD_GET_GPI_OUT_INFO;

			// Opcional:
			if ((TimeStamp)_TimeStamp != null)
			{
				// Aqui hay Time code
				_rParam[iWhat + 2] = (byte)(((byte)(_rParam[iWhat + 2])) | 0x80); 
				_rParam[iWhat + 3] =  _TimeStamp;
				iWhat++;
			}
			_rParam[iWhat + 3] = _mask;
		}

		/// <summary>
		/// Forwards a null timestamp to the full overload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetGpiInfoOut(
			uint _MachineID, 
            byte _ApplicationID,
            InfoGPIOuts _InfoGPIOuts,
		    out uint _Ticket)
		{
			return SetGpiInfoOut(_MachineID, _ApplicationID, null, _InfoGPIOuts,
			    out _Ticket);
		}

        /// <summary>
        /// Follows SetGpiInfoIn with command 0x04. It adds no field-selector record, and the same
        /// outcomes give ticket 0.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetGpiInfoOut(  
			uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            InfoGPIOuts _InfoGPIOuts,
		    out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumResult = TorvoLinReturnCode.General.Default.OK;
			object[] object_aParam = null;
			byte[] byte_aBufferOut = null;
			try 
			{
	            MakeFrame_CMD_SET_GPI_OUT_INFO (
                    out object_aParam,
        			_TimeStamp,
                    _InfoGPIOuts);

				enumResult = Encode(false,object_aParam, out byte_aBufferOut);				

				if(enumResult == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, byte_aBufferOut));

					_Ticket = (uint)object_aParam[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return enumResult;
				}
			} 
			catch (System.Exception err) 
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}

		}
        /// <summary>
        /// Layout is [0x26, ticket, 0x04 or 0x84, optional timestamp, first FieldSelector byte, the
        /// InfoGPIOuts object]. A null argument or an empty FieldSelector throws and is turned into
        /// NOT_OK by the caller.
        /// </summary>
        private void MakeFrame_CMD_SET_GPI_OUT_INFO(
		    out object[] _rParam,
			TimeStamp _TimeStamp,
            InfoGPIOuts _InfoGPIOuts)
		{
			int iWhat;
		
			// Nos aseguramos el espacio necesario...
			iWhat = 0;
			if ((TimeStamp)_TimeStamp != null)
			{
				_rParam = new object[6];
			}
			else
			{
				_rParam = new object[5];
			}
			_rParam[iWhat + 0] = 	FAMILLE_NUM;
			_rParam[iWhat + 1] = 	m_CAVSP_Parent.GetNextTicket();
			_rParam[iWhat + 2] =	CMD_SET_GPI_OUT_INFO;

			// Opcional:
			if ((TimeStamp)_TimeStamp != null)
			{
				// Aqui hay Time code
				_rParam[iWhat + 2] = (byte)(((byte)(_rParam[iWhat + 2])) | 0x80); 
				_rParam[iWhat + 3] =  _TimeStamp;
				iWhat++;
			}
			_rParam[iWhat + 3] = _InfoGPIOuts.FieldSelector[0];
			_rParam[iWhat + 4] = _InfoGPIOuts;
		}

		/// <summary>
		/// Takes no timestamp and no mask, but still registers a field-selector record for its
		/// ticket, this time with an empty selector array.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetTtlGpi(
			uint _MachineID, 
            byte _ApplicationID,
		    out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumResult = TorvoLinReturnCode.General.Default.OK;
			object[] object_aParam = null;
			byte[] byte_aBufferOut = null;
            byte[] byte_aFieldSelectorCommandSend = null;

			try 
			{
	            MakeFrame_CMD_GET_TTL_GPI (
                    out object_aParam
		    );

				enumResult = Encode(false,object_aParam, out byte_aBufferOut);				

				if(enumResult == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID , byte_aBufferOut));

                    byte_aFieldSelectorCommandSend = new byte[0];

                    m_CAVSP_Parent.AddfieldSelectorCommandSend(
						new CInfoFieldSelectorCommandSend(
							(uint)object_aParam[1],
				    		byte_aFieldSelectorCommandSend,
							_MachineID,
							_ApplicationID,
							FAMILLE_NUM,
							new object[0]));
					_Ticket = (uint)object_aParam[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return enumResult;
				}
			} 
			catch (System.Exception err) 
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}

		}
        /// <summary>
        /// Fixed three-element frame [0x26, ticket, 0x05]. No timestamp slot exists, so the code
        /// never gets the 0x80 bit.
        /// </summary>
        void MakeFrame_CMD_GET_TTL_GPI(
		    out object[] _rParam
		)
		{
			int iWhat;
		
			iWhat = 0;
			_rParam = new object[3];
			_rParam[iWhat + 0] = 	FAMILLE_NUM;
			_rParam[iWhat + 1] = 	m_CAVSP_Parent.GetNextTicket();
			_rParam[iWhat + 2] =	CMD_GET_TTL_GPI;
		}

        /// <summary>
        /// Sends the single _input byte. Like the other Set methods it records no field selector
        /// and returns ticket 0 on any failure.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetTtlGpi(
			uint _MachineID, 
            byte _ApplicationID,
            byte _input,
		    out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumResult = TorvoLinReturnCode.General.Default.OK;
			object[] object_aParam = null;
			byte[] byte_aBufferOut = null;
			try 
			{
	            MakeFrame_CMD_SET_TTL_GPI (
                    out object_aParam,
                    _input);

				enumResult = Encode(false,object_aParam, out byte_aBufferOut);				

				if(enumResult == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, byte_aBufferOut));

					_Ticket = (uint)object_aParam[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return enumResult;
				}
			} 
			catch (System.Exception err) 
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}

		}
        /// <summary>
        /// Fixed four-element frame [0x26, ticket, 0x06, _input].
        /// </summary>
        private void MakeFrame_CMD_SET_TTL_GPI(
		    out object[] _rParam, byte _input)
		{
			int iWhat;
		
			// Nos aseguramos el espacio necesario...
			iWhat = 0;
			_rParam = new object[4];
			_rParam[iWhat + 0] = 	FAMILLE_NUM;
			_rParam[iWhat + 1] = 	m_CAVSP_Parent.GetNextTicket();
			_rParam[iWhat + 2] =	CMD_SET_TTL_GPI;
			_rParam[iWhat + 3] = _input;
		}
		#endregion
	}
}
