using System;

using IpdDataObject;

namespace CAVSP
{
	/// <summary>
	/// commande CDM2 (vue comme "client")
	/// </summary>
	[Serializable]
	public class IpClientCdm2Command : AVSPEncoder
	{
		/// <summary>
		/// Every frame built here starts with this family number, then the ticket, then the command
		/// byte. These three header slots come before any optional timestamp and the payload.
		/// </summary>
		public const byte FAMILLE_NUM = 70;
		public const byte CMD_START_ENCODER_V1 = 1;
        public const byte CMD_STOP_ENCODER_V1 = 2;
        public const byte CMD_START_ENCODER_TC_V1 = 3;
        public const byte CMD_STOP_ENCODER_TC_V1 = 4;
		public const byte CMD_GET_ENCODER_STATUS_V1 = 5;
		public const byte CMD_GET_AVH_STATUS_V1 = 6;
		public const byte CMD_GET_SERVER_STATUS_V1 = 7;
		public const byte CMD_ENCODER_PROFILE_SEND_V1 = 8;

		/// <summary>
		/// Both static event backing fields are shared by all instances, so add, remove and the
		/// checks in DataReceived all lock on this one object.
		/// </summary>
		public static object s_ObjectLock = new object(); // un seul thread à la fois peut entrer dans les méthodes sécurisées du singleton

		private CAVSP		m_Parent;

		#region Constructor & Destructor
		//------------------------------
		// Constructor & Destructor
		//------------------------------
		/// <summary>
		/// Constructeur
		/// </summary>
		public IpClientCdm2Command(CAVSP parent): base(parent)
		{
			// The parent supplies the ticket counter and the outgoing queue that every command
			// method relies on.
			m_Parent = parent;
		}
		#endregion

		#region Events
		//------------------
		// Events
		//------------------
		private static EventHandler eEvent_DataReceived = null;	// event qui required une nouvelle donnée
		private static EventHandler eEvent_DataReceivedError = null;	// event qui required une nouvelle donnée
		/// <summary>
		/// Event public pour notifier l'attente d'un resultat data
		/// </summary>
		public static event EventHandler Event_DataReceived
		{
			add
			{
				lock (s_ObjectLock) // synchronisation de thread
				{
					// Delegate combination returns a new delegate, so the field is reassigned
					// under the lock. This keeps concurrent subscribers from losing each other's
					// handlers.
					eEvent_DataReceived = (EventHandler)(( eEvent_DataReceived == null) ? value : eEvent_DataReceived + value);
				}
			}
			remove
			{
				lock (s_ObjectLock) // synchronisation de thread
				{
					// Removing a handler that is not present leaves the delegate unchanged, and
					// removing the last handler leaves the field null.
					eEvent_DataReceived = (EventHandler)(( eEvent_DataReceived == null) ? null : eEvent_DataReceived - value);
				}
			}
		}

		/// <summary>
		/// Event public pour notifier l'attente d'un resultat data
		/// </summary>
		public static event EventHandler Event_DataReceivedError
		{
			add
			{
				lock (s_ObjectLock) // synchronisation de thread
				{
					// Same locked combine as the data event, applied to the error event's own
					// field.
					eEvent_DataReceivedError = (EventHandler)(( eEvent_DataReceivedError == null) ? value : eEvent_DataReceivedError + value);
				}
			}
			remove
			{
				lock (s_ObjectLock) // synchronisation de thread
				{
					// Removing the last handler leaves the field null, so DataReceived skips
					// raising the error event.
					eEvent_DataReceivedError = (EventHandler)(( eEvent_DataReceivedError == null) ? null : eEvent_DataReceivedError - value);
				}
			}
		}
		#endregion

		#region Réception des Trames IP
		//-----------------------------------------------
		// Réception des Trames IP
		//-----------------------------------------------
		/// <summary>
		/// a la reception de donnees sur le port IP
		/// </summary>
		public bool DataReceived(CIpRemoteCom.CDataBufferIn bufferIn)
		{
			// The reply stays OK only if the case below decodes it, and an unknown command code
			// replaces it with an error.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.OK;
			object[] pFrame = null;
			// With no data subscriber the reply is not decoded at all, and it counts as handled.
			// In that case error subscribers are never notified, even for unknown commands.
			if (eEvent_DataReceived == null)
			{
				return true;
			}

			// The command byte selects the field layout for Decode. Each list of types must match
			// what the remote side sends for that reply, or decoding fails or shifts fields.
			switch (bufferIn.Commande)
			{
					//Stop encoder v1
					case CMD_STOP_ENCODER_V1:
						// A stop reply carries two Int32 fields, matching the two ids sent in the
						// stop request.
						ret = Decode(0, 0, 0, false, bufferIn, out pFrame, AVSPEncoder.AVSP_Int32, AVSPEncoder.AVSP_Int32);
						break;

					//get server status v1
					case CMD_GET_SERVER_STATUS_V1:
					//get avh status v1
					case CMD_GET_AVH_STATUS_V1:
					//get encoder status v1
					case CMD_GET_ENCODER_STATUS_V1:
						// All three status replies share one layout with a single Int32, so these
						// cases fall through to one Decode.
						ret = Decode(0, 0, 0, false, bufferIn, out pFrame, AVSPEncoder.AVSP_Int32);
						break;

					//CmdEncoderRecRequest v1
					case CMD_START_ENCODER_V1:
						// The middle field is a fixed-width char block of Cdm2MaxFilenameLength,
						// the same width the request pads the file name to.
						ret = Decode(0, 0, 0, false, bufferIn, out pFrame, 
							AVSPEncoder.AVSP_Int32,
							new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_achar, RenlaNix.CIPRemoteConstants.Cdm2MaxFilenameLength),
							AVSPEncoder.AVSP_Int32);
						break;

					//CMD_STOP_ENCODER_TC_V1;
					case CMD_STOP_ENCODER_TC_V1:
						// The tail is read as a UInt32, the same type the timecode is sent as.
						ret = Decode(0, 0, 0, false, bufferIn, out pFrame, 
							AVSPEncoder.AVSP_Int32,
							new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_achar, RenlaNix.CIPRemoteConstants.Cdm2MaxFilenameLength),
							AVSPEncoder.AVSP_UInt32);
						break;

					//CMD_START_ENCODER_TC_V1;
					case CMD_START_ENCODER_TC_V1:
						// A start-by-timecode reply decodes two trailing UInt32 values after the
						// file name block.
						ret = Decode(0, 0, 0, false, bufferIn, out pFrame, 
						AVSPEncoder.AVSP_Int32,
						new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_achar, RenlaNix.CIPRemoteConstants.Cdm2MaxFilenameLength),
						AVSPEncoder.AVSP_UInt32,
						AVSPEncoder.AVSP_UInt32);
						break;

					//encoder profile config
					case CMD_ENCODER_PROFILE_SEND_V1:
						// The profile reply is read as an Int32 followed by a char block of
						// Cdm2MaxEncoderProfileConfigLength, matching the padded config sent.
						ret = Decode(0, 0, 0, false, bufferIn, out pFrame, AVSPEncoder.AVSP_Int32,
							new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_achar, RenlaNix.CIPRemoteConstants.Cdm2MaxEncoderProfileConfigLength));
						break;


					//Unknown
					default:
						// Any unlisted command code is reported as an unknown reply type, not as
						// an exception.
						ret = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
						break;
			}

			// The subscriber check is repeated because a handler may have been removed since the
			// first check.
			EventHandler dataHandler = eEvent_DataReceived;
			EventHandler errorHandler = eEvent_DataReceivedError;
			if ((dataHandler != null) && (ret == TorvoLinReturnCode.General.Default.OK))
			{
				// event graphique
				dataHandler(this, new RenlaNix.CEventData((int)bufferIn.Commande, new Object[] {
																						new CMsgInfo(
                                                                                            bufferIn.MachineID,
																							bufferIn.ApplicationID,
																							bufferIn.HasTimeStamp,
																							bufferIn.TimeStampValue,
																							bufferIn.Ticket),
																						pFrame}));
				// The data event gets the sender info from the incoming buffer plus the decoded
				// field array.
				return true;
			}
			else if (errorHandler != null) // erreur
			{
				// On error the payload is a one-element array holding only the return code, in
				// place of the decoded fields.
				pFrame = new object[1];
				pFrame[0] = ret;
				errorHandler(this, new RenlaNix.CEventData((int)bufferIn.Commande, new Object[] {
																						 new CMsgInfo(
																							bufferIn.MachineID,
																							bufferIn.ApplicationID,
																							bufferIn.HasTimeStamp,
																							bufferIn.TimeStampValue,
                                                                                            bufferIn.Ticket),
																						 pFrame}));
			}
			// False means the reply was not decoded, whether or not anyone was told of the error.
			return false;
		}
		#endregion

		#region Start encoder v1
		//--------------------------------
		//Start encoder v1
		//--------------------------------
		/// <summary>
		/// Start encoder v1
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StartEncoder(	uint _MachineID,
																	byte _ApplicationID,
																	Int32 _sourceItemID,
																	String _fileName,
																	Int32 _AssetItemID,
																	out uint _ticket)
		{
			// A null timestamp gives the shorter frame with no timestamp slot and the 0x80 bit
			// left clear.
			return StartEncoder(	_MachineID,
                                _ApplicationID,
                                null,
																_sourceItemID,
																_fileName,
																_AssetItemID,
																out _ticket);
		}

		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StartEncoder(	uint _MachineID,
																	byte _ApplicationID,
																	TimeStamp _timeStamp,
																	Int32 _sourceItemID,
																	String _fileName,
																	Int32 _AssetItemID,
																	out uint _ticket)
		{
			// Every public send method follows the same steps: build the frame, encode it, queue
			// it, then report the ticket taken from frame slot 1.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.OK;
			object[] pFrame = null;
			byte[] pBuffer = null;
			try
			{
				// If _fileName is null the frame builder throws, and the catch below turns that
				// into NOT_OK with a ticket of 0.
				MakeFrame_CMD_START_ENCODER_V1(out pFrame, _timeStamp, _sourceItemID, _fileName, _AssetItemID);
				if ((ret = Encode(false, pFrame, out pBuffer)) == TorvoLinReturnCode.General.Default.OK)
				{
					// The buffer is only queued here, not sent, so OK means the frame was queued.
					// It does not mean the encoder accepted it.
					m_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pBuffer));	// on envoi c'est tout
					// Slot 1 holds the ticket. Unboxing to uint only works if GetNextTicket
					// returns exactly uint. The caller uses this ticket to match the reply event.
					_ticket = (uint)pFrame[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				// If encoding fails nothing is queued and the ticket reported is 0.
				_ticket = 0;
				return ret;
			}
			catch
			{
				_ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}


		/// <summary>
		/// Frame layout: family, ticket, command, optional timestamp, source id, file name block,
		/// asset id. That gives 6 slots, or 7 with a timestamp.
		/// </summary>
		private void MakeFrame_CMD_START_ENCODER_V1(out object[] objects,
													TimeStamp _timeStamp,
													Int32 _sourceItemID,
													String _fileName,
													Int32 _AssetItemID)
		{
			int i = 0;
			if (_timeStamp != null)
			{// Si un timestamp est demandé alors on en tient compte dans le header de la trame
				// One extra slot is made for the timestamp, which sits right after the command
				// byte.
				objects = new object[7];
			}
			else
			{// Sinon il n'y a pas de timestamp demandé
				objects = new object[6];
			}

			objects[i++] = FAMILLE_NUM;
			objects[i++] = m_Parent.GetNextTicket();
			// The index stays on the command slot so the 0x80 flag can be ORed into it. The next
			// ++i then lands after it, or after the timestamp when there is one.
			objects[i] = CMD_START_ENCODER_V1;
			if (_timeStamp != null)
			{// Si un timestamp est demandé alors on en tient compte dans le header de la trame
				// The high bit tells the receiver a timestamp follows. For example, command 1
				// becomes 0x81 (129). Command values must stay below 0x80 or the flag becomes
				// ambiguous.
				objects[i] = Convert.ToByte(((byte)objects[i])|(int)0x80);
				objects[++i] = _timeStamp;
			}

			char[] tab1 = _fileName.ToCharArray();
			// The name is sent as a fixed-width block. A shorter name is padded with '\0', and a
			// longer one is cut at Cdm2MaxFilenameLength.
			char[] tab2 = new char[RenlaNix.CIPRemoteConstants.Cdm2MaxFilenameLength];
			// For example, with a width of 32, a 10-char name copies 10 chars and leaves 22 '\0',
			// while a 40-char name copies only the first 32.
			Array.Copy(tab1, tab2, _fileName.Length > RenlaNix.CIPRemoteConstants.Cdm2MaxFilenameLength ? RenlaNix.CIPRemoteConstants.Cdm2MaxFilenameLength : _fileName.Length);

			objects[++i] = _sourceItemID;
			objects[++i] = tab2;
			objects[++i] = _AssetItemID;
		}
		#endregion

		#region Start encoder tc v1
		//--------------------------------
		//Start encoder tc v1
		//--------------------------------
		/// <summary>
		/// Start encoder tc v1
		/// </summary>
		/// <param name="_MachineID"></param>
		/// <param name="_ApplicationID"></param>
		/// <param name="_sourceItemID"></param>
		/// <param name="_fileName"></param>
		/// <param name="_tc"></param>
		/// <param name="_ticket"></param>
		/// <returns></returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StartEncoderTc(uint _MachineID,
																	byte _ApplicationID,
																	Int32 _sourceItemID,
																	String _fileName,
																	uint _tc,
																	out uint _ticket)
		{
			// A null timestamp selects the shorter frame with the timestamp flag clear.
			return StartEncoderTc(_MachineID,
									_ApplicationID,
                                    null,
																	_sourceItemID,
																	_fileName,
																	_tc,
																	out _ticket);
		}

		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StartEncoderTc(uint _MachineID,
																	byte _ApplicationID,
																	TimeStamp _timeStamp,
																	Int32 _sourceItemID,
																	String _fileName,
																	uint _tc,
																	out uint _ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.OK;
			object[] pFrame = null;
			byte[] pBuffer = null;
			try
			{
				// A null _fileName makes the frame builder throw, which returns NOT_OK and a
				// ticket of 0.
				MakeFrame_CMD_START_ENCODER_TC_V1(out pFrame, _timeStamp, _sourceItemID, _fileName, _tc);
				if ((ret = Encode(false, pFrame, out pBuffer)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pBuffer));	// on envoi c'est tout
					_ticket = (uint)pFrame[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				_ticket = 0;
				return ret;
			}
			catch
			{
				_ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}


		/// <summary>
		/// Layout: family, ticket, command, optional timestamp, source id, padded name, timecode.
		/// That gives 6 slots, or 7 with a timestamp.
		/// </summary>
		private void MakeFrame_CMD_START_ENCODER_TC_V1(out object[] objects,
													TimeStamp _timeStamp,
													Int32 _sourceItemID,
													String _fileName,
													uint _tc)
		{
			int i = 0;
			if (_timeStamp != null)
			{// Si un timestamp est demandé alors on en tient compte dans le header de la trame
				objects = new object[7];
			}
			else
			{// Sinon il n'y a pas de timestamp demandé
				objects = new object[6];
			}

			objects[i++] = FAMILLE_NUM;
			objects[i++] = m_Parent.GetNextTicket();
			objects[i] = CMD_START_ENCODER_TC_V1;
			if (_timeStamp != null)
			{// Si un timestamp est demandé alors on en tient compte dans le header de la trame
				// The 0x80 bit marks the timestamp. Command 3 becomes 0x83 (131).
				objects[i] = Convert.ToByte(((byte)objects[i])|(int)0x80);
				objects[++i] = _timeStamp;
			}

			char[] tab1 = _fileName.ToCharArray();
			// The name is padded with '\0' or cut to Cdm2MaxFilenameLength, as for the plain start
			// command.
			char[] tab2 = new char[RenlaNix.CIPRemoteConstants.Cdm2MaxFilenameLength];
			Array.Copy(tab1, tab2, _fileName.Length > RenlaNix.CIPRemoteConstants.Cdm2MaxFilenameLength ? RenlaNix.CIPRemoteConstants.Cdm2MaxFilenameLength : _fileName.Length);

			objects[++i] = _sourceItemID;
			objects[++i] = tab2;
			// The timecode is sent as a uint, and its meaning is left to the receiver.
			objects[++i] = _tc;
		}
		#endregion

		#region Stop encoder v1
		//--------------------------------
		//Stop encoder v1
		//--------------------------------
		/// <summary>
		/// Stop encoder v1
		/// </summary>
		/// <param name="_MachineID"></param>
		/// <param name="_ApplicationID"></param>
		/// <param name="_sourceItemID"></param>
		/// <param name="_AssetItemID"></param>
		/// <returns></returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StopEncoder(uint _MachineID,
																byte _ApplicationID,
																Int32 _sourceItemID,
																Int32 _AssetItemID,
																out uint _ticket)
		{
			// A null timestamp selects the 5-slot frame.
			return StopEncoder(	_MachineID,
								_ApplicationID,
                                null,
																_sourceItemID,
																_AssetItemID,
																out _ticket);
		}

		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StopEncoder(uint _MachineID,
																byte _ApplicationID,
																TimeStamp _timeStamp,
																Int32 _sourceItemID,
																Int32 _AssetItemID,
																out uint _ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.OK;
			object[] pFrame = null;
			byte[] pBuffer = null;
			try
			{
				MakeFrame_CMD_STOP_ENCODER_V1(out pFrame, _timeStamp, _sourceItemID, _AssetItemID);
				if ((ret = Encode(false, pFrame, out pBuffer)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pBuffer));	// on envoi c'est tout
					_ticket = (uint)pFrame[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				_ticket = 0;
				return ret;
			}
			catch
			{
				_ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}


		/// <summary>
		/// Layout: family, ticket, command, optional timestamp, source id, asset id. That gives 5
		/// slots, or 6 with a timestamp. No file name is sent.
		/// </summary>
		private void MakeFrame_CMD_STOP_ENCODER_V1(out object[] objects,
													TimeStamp _timeStamp,
													Int32 _sourceItemID,
													Int32 _AssetItemID)
		{
			int i = 0;
			if (_timeStamp != null)
			{// Si un timestamp est demandé alors on en tient compte dans le header de la trame
				objects = new object[6];
			}
			else
			{// Sinon il n'y a pas de timestamp demandé
				objects = new object[5];
			}

			objects[i++] = FAMILLE_NUM;
			objects[i++] = m_Parent.GetNextTicket();
			objects[i] = CMD_STOP_ENCODER_V1;
			if (_timeStamp != null)
			{// Si un timestamp est demandé alors on en tient compte dans le header de la trame
				// Command 2 becomes 0x82 (130) when a timestamp follows.
				objects[i] = Convert.ToByte(((byte)objects[i])|(int)0x80);
				objects[++i] = _timeStamp;
			}

			objects[++i] = _sourceItemID;
			objects[++i] = _AssetItemID;
		}
		#endregion

		#region Stop encoder Tc v1
		//--------------------------------
		//Stop encoder Tc v1
		//--------------------------------
		/// <summary>
		/// Stop encoder Tc v1
		/// </summary>
		/// <param name="_MachineID"></param>
		/// <param name="_ApplicationID"></param>
		/// <param name="_sourceItemID"></param>
		/// <param name="_fileName"></param>
		/// <param name="_tcEnd"></param>
		/// <param name="_ticket"></param>
		/// <returns></returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StopEncoderTc(	uint _MachineID,
																			byte _ApplicationID,
																			Int32 _sourceItemID,
																			String _fileName,
																			uint _tcEnd,
																			out uint _ticket)
		{
			// A null timestamp selects the 6-slot frame.
			return StopEncoderTc(_MachineID,
								_ApplicationID,
                                null,
								_sourceItemID,
								_fileName,
								_tcEnd,
								out _ticket);
		}

		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StopEncoderTc(	uint _MachineID,
																			byte _ApplicationID,
																			TimeStamp _timeStamp,
																			Int32 _sourceItemID,
																			String _fileName,
																			uint _tcEnd,
																			out uint _ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.OK;
			object[] pFrame = null;
			byte[] pBuffer = null;
			try
			{
				MakeFrame_CMD_STOP_ENCODER_TC_V1(out pFrame, _timeStamp, _sourceItemID, _fileName, _tcEnd);
				if ((ret = Encode(false, pFrame, out pBuffer)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pBuffer));	// on envoi c'est tout
					_ticket = (uint)pFrame[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				_ticket = 0;
				return ret;
			}
			catch
			{
				_ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}


		/// <summary>
		/// Layout: family, ticket, command, optional timestamp, source id, name, end timecode. That
		/// gives 6 slots, or 7 with a timestamp.
		/// </summary>
		private void MakeFrame_CMD_STOP_ENCODER_TC_V1(out object[] objects,
													TimeStamp _timeStamp,
													Int32 _sourceItemID,
													String _fileName,
													uint _tcEnd)
		{
			int i = 0;
			if (_timeStamp != null)
			{// Si un timestamp est demandé alors on en tient compte dans le header de la trame
				objects = new object[7];
			}
			else
			{// Sinon il n'y a pas de timestamp demandé
				objects = new object[6];
			}

			objects[i++] = FAMILLE_NUM;
			objects[i++] = m_Parent.GetNextTicket();
			objects[i] = CMD_STOP_ENCODER_TC_V1;
			if (_timeStamp != null)
			{// Si un timestamp est demandé alors on en tient compte dans le header de la trame
				// Command 4 becomes 0x84 (132) when a timestamp follows.
				objects[i] = Convert.ToByte(((byte)objects[i])|(int)0x80);
				objects[++i] = _timeStamp;
			}

			objects[++i] = _sourceItemID;
			// Here the name is placed as the string itself, with no fixed-width char block as the
			// start commands build. How it is written depends on Encode.
			objects[++i] = _fileName;
			objects[++i] = _tcEnd;
		}
		#endregion

		#region Get server status v1
		//--------------------------------
		//Get server status v1
		//--------------------------------
		/// <summary>
		/// Get server status v1
		/// </summary>
		/// <param name="_MachineID"></param>
		/// <param name="_ApplicationID"></param>
		/// <param name="_sourceItemID"></param>
		/// <returns></returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetServerStatus(uint _MachineID,
																		byte _ApplicationID,
																		Int32 _sourceItemID,
																		out uint _ticket)
		{
			// A null timestamp selects the 4-slot frame.
			return GetServerStatus(	_MachineID,
									_ApplicationID,
                                    null,
																	_sourceItemID,
																	out _ticket);
		}

		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetServerStatus(uint _MachineID,
																		byte _ApplicationID,
																		TimeStamp _timeStamp,
																		Int32 _sourceItemID,
																		out uint _ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.OK;
			object[] pFrame = null;
			byte[] pBuffer = null;
			try
			{
				MakeFrame_CMD_GET_SERVER_STATUS_V1(out pFrame, _timeStamp, _sourceItemID);
				if ((ret = Encode(false, pFrame, out pBuffer)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pBuffer));	// on envoi c'est tout
					_ticket = (uint)pFrame[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				_ticket = 0;
				return ret;
			}
			catch
			{
				_ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}


		/// <summary>
		/// Layout: family, ticket, command, optional timestamp, source id. That gives 4 slots, or 5
		/// with a timestamp.
		/// </summary>
		private void MakeFrame_CMD_GET_SERVER_STATUS_V1(out object[] objects,
														TimeStamp _timeStamp,
														Int32 _sourceItemID)
		{
			int i = 0;
			if (_timeStamp != null)
			{// Si un timestamp est demandé alors on en tient compte dans le header de la trame
				objects = new object[5];
			}
			else
			{// Sinon il n'y a pas de timestamp demandé
				objects = new object[4];
			}


			objects[i++] = FAMILLE_NUM;
			objects[i++] = m_Parent.GetNextTicket();
			objects[i] = CMD_GET_SERVER_STATUS_V1;
			if (_timeStamp != null)
			{// Si un timestamp est demandé alors on en tient compte dans le header de la trame
				// Command 7 becomes 0x87 (135) when a timestamp follows.
				objects[i] = Convert.ToByte(((byte)objects[i])|(int)0x80);
				objects[++i] = _timeStamp;
			}

			objects[++i] = _sourceItemID;
		}
		#endregion

		#region Get encoder status v1
		//--------------------------------
		//Get encoder status v1
		//--------------------------------
		/// <summary>
		/// Get encoder status v1
		/// </summary>
		/// <returns></returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetEncoderStatus(uint _MachineID,
																		byte _ApplicationID,
																		Int32 _sourceItemID,
																		out uint _ticket)
		{
			// A null timestamp selects the 4-slot frame.
			return GetEncoderStatus(	_MachineID,
										_ApplicationID,
                                        null,
																		_sourceItemID,
																		out _ticket);
		}

		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetEncoderStatus(uint _MachineID,
																		byte _ApplicationID,
																		TimeStamp _timeStamp,
																		Int32 _sourceItemID,
																		out uint _ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.OK;
			object[] pFrame = null;
			byte[] pBuffer = null;
			try
			{
				MakeFrame_CMD_GET_ENCODER_STATUS_V1(out pFrame, _timeStamp, _sourceItemID);
				if ((ret = Encode(false, pFrame, out pBuffer)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pBuffer));	// on envoi c'est tout
					_ticket = (uint)pFrame[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				_ticket = 0;
				return ret;
			}
			catch
			{
				_ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}


		/// <summary>
		/// Same 4- or 5-slot layout as the server status request, differing only in the command
		/// byte.
		/// </summary>
		private void MakeFrame_CMD_GET_ENCODER_STATUS_V1(out object[] objects,
														TimeStamp _timeStamp,
														Int32 _sourceItemID)
		{
			int i = 0;
			if (_timeStamp != null)
			{// Si un timestamp est demandé alors on en tient compte dans le header de la trame
				objects = new object[5];
			}
			else
			{// Sinon il n'y a pas de timestamp demandé
				objects = new object[4];
			}


			objects[i++] = FAMILLE_NUM;
			objects[i++] = m_Parent.GetNextTicket();
			objects[i] = CMD_GET_ENCODER_STATUS_V1;
			if (_timeStamp != null)
			{// Si un timestamp est demandé alors on en tient compte dans le header de la trame
				// Command 5 becomes 0x85 (133) when a timestamp follows.
				objects[i] = Convert.ToByte(((byte)objects[i])|(int)0x80);
				objects[++i] = _timeStamp;
			}

			objects[++i] = _sourceItemID;
		}
		#endregion

		#region Get Avh status v1
		//--------------------------------
		//Get Avh status v1
		//--------------------------------
		/// <summary>
		/// Get Avh status v1
		/// </summary>
		/// <returns></returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetAvhStatus(uint _MachineID,
																		byte _ApplicationID,
																		Int32 _sourceItemID,
																		out uint _ticket)
		{
			// A null timestamp selects the 4-slot frame.
			return GetAvhStatus(		_MachineID,
										_ApplicationID,
                                        null,
																		_sourceItemID,
																		out _ticket);
		}

		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetAvhStatus(uint _MachineID,
																		byte _ApplicationID,
																		TimeStamp _timeStamp,
																		Int32 _sourceItemID,
																		out uint _ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.OK;
			object[] pFrame = null;
			byte[] pBuffer = null;
			try
			{
				MakeFrame_CMD_GET_AVH_STATUS_V1(out pFrame, _timeStamp, _sourceItemID);
				if ((ret = Encode(false, pFrame, out pBuffer)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pBuffer));	// on envoi c'est tout
					_ticket = (uint)pFrame[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				_ticket = 0;
				return ret;
			}
			catch
			{
				_ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}


		/// <summary>
		/// Same 4- or 5-slot layout as the other status requests.
		/// </summary>
		private void MakeFrame_CMD_GET_AVH_STATUS_V1(out object[] objects,
														TimeStamp _timeStamp,
														Int32 _sourceItemID)
		{
			int i = 0;
			if (_timeStamp != null)
			{// Si un timestamp est demandé alors on en tient compte dans le header de la trame
				objects = new object[5];
			}
			else
			{// Sinon il n'y a pas de timestamp demandé
				objects = new object[4];
			}


			objects[i++] = FAMILLE_NUM;
			objects[i++] = m_Parent.GetNextTicket();
			objects[i] = CMD_GET_AVH_STATUS_V1;
			if (_timeStamp != null)
			{// Si un timestamp est demandé alors on en tient compte dans le header de la trame
				// Command 6 becomes 0x86 (134) when a timestamp follows.
				objects[i] = Convert.ToByte(((byte)objects[i])|(int)0x80);
				objects[++i] = _timeStamp;
			}

			objects[++i] = _sourceItemID;
		}
		#endregion

		#region Encoder profile config
		//--------------------------------
		//Encoder profile config
		//--------------------------------
		/// <summary>
		/// Encoder profile config
		/// </summary>
		/// <param name="_MachineID"></param>
		/// <param name="_ApplicationID"></param>
		/// <param name="_sourceItemID"></param>
		/// <param name="_xmlConfig"></param>
		/// <returns></returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode EncoderProfileSend(uint _MachineID,
                                                                                byte _ApplicationID,
                                                                                Int32 _sourceItemID,
                                                                                String _xmlConfig,
                                                                                out uint _ticket)
		{
			// A null timestamp selects the 5-slot frame.
			return EncoderProfileSend(_MachineID,
                                      _ApplicationID,
                                      null,
                                      _sourceItemID,
                                      _xmlConfig,
                                      out _ticket);
		}

		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode EncoderProfileSend(uint _MachineID,
																			   byte _ApplicationID,
																			   TimeStamp _timeStamp,
																			   Int32 _sourceItemID,
																			   String _xmlConfig,
																			   out uint _ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.OK;
			object[] pFrame = null;
			byte[] pBuffer = null;
			try
			{
				// A null _xmlConfig makes the frame builder throw, which returns NOT_OK and a
				// ticket of 0.
				MakeFrame_CMD_ENCODER_PROFILE_SEND_V1(out pFrame, _timeStamp, _sourceItemID, _xmlConfig);
				if ((ret = Encode(false, pFrame, out pBuffer)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pBuffer));	// on envoi c'est tout
					_ticket = (uint)pFrame[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				_ticket = 0;
				return ret;
			}
			catch
			{
				_ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}


		/// <summary>
		/// Layout: family, ticket, command, optional timestamp, source id, config block. That gives
		/// 5 slots, or 6 with a timestamp.
		/// </summary>
		private void MakeFrame_CMD_ENCODER_PROFILE_SEND_V1(out object[] objects,
															TimeStamp _timeStamp,
															Int32 _sourceItemID,
															String _xmlConfig)
		{
			int i = 0;
			if (_timeStamp != null)
			{// Si un timestamp est demandé alors on en tient compte dans le header de la trame
				objects = new object[6];
			}
			else
			{// Sinon il n'y a pas de timestamp demandé
				objects = new object[5];
			}

			objects[i++] = FAMILLE_NUM;
			objects[i++] = m_Parent.GetNextTicket();
			objects[i] = CMD_ENCODER_PROFILE_SEND_V1;
			if (_timeStamp != null)
			{// Si un timestamp est demandé alors on en tient compte dans le header de la trame
				// Command 8 becomes 0x88 (136) when a timestamp follows.
				objects[i] = Convert.ToByte(((byte)objects[i])|(int)0x80);
				objects[++i] = _timeStamp;
			}

			char[] tab1 = _xmlConfig.ToCharArray();
			// The config text is padded with '\0' to Cdm2MaxEncoderProfileConfigLength. Longer
			// text is cut at that width and the rest is not sent.
			char[] tab2 = new char[RenlaNix.CIPRemoteConstants.Cdm2MaxEncoderProfileConfigLength];
			Array.Copy(tab1, tab2, _xmlConfig.Length > RenlaNix.CIPRemoteConstants.Cdm2MaxEncoderProfileConfigLength ? RenlaNix.CIPRemoteConstants.Cdm2MaxEncoderProfileConfigLength : _xmlConfig.Length);

			objects[++i] = _sourceItemID;
			objects[++i] = tab2;
		}
		#endregion

	}
}
