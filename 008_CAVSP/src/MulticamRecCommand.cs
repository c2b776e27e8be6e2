/*
 * Builds and sends the request frames of the multicam recording command family, and decodes the
 * replies that come back for it. Each public command has an overload without a timestamp that
 * forwards null to a fuller overload. The fuller overload fills an object array through a matching
 * MakeFrame method, encodes it with the inherited Encode, queues the bytes on the parent CAVSP and
 * returns the ticket stored in the frame, so the caller can match the reply. GetInfoRec and
 * GetAudioOutputLevel also register a three-byte mask table under that ticket with the parent.
 * Replies enter through DataReceived, which decodes the payload by command code and raises one of
 * two static events shared by every instance, with subscription guarded by the static
 * s_ObjectLock.
 */
using System;
using TorvoLinReturnCode.IpRemoteCom;
using CIpRemoteCom;

namespace CAVSP
{
  /// <summary>
  /// Static members such as the two event backing fields and s_ObjectLock are never part of
  /// instance serialization, so subscribers and the lock do not travel with a serialized instance.
  /// </summary>
  [System.Serializable]
  public class MulticamRecCommand : AVSPEncoder
  {
    #region FAMILLE_NUM
    /// <summary>
    /// First element of every frame built by the MakeFrame methods, and the family value passed
    /// with each field-selector registration in GetInfoRec and GetAudioOutputLevel.
    /// </summary>
    public const byte FAMILLE_NUM = 0x25;  // 37
    #endregion FAMILLE_NUM


    #region Paramètres pour le décodage spécifique de mon CAVSP
    // Commandes de Requêtes
    public const byte CMD_GET_INFO_REC_V1 = 0x01;
    /// <summary>
    /// Each code does two jobs: it is the command byte written at index 2 of outgoing frames, and
    /// it is a case label in DataReceived. When a timestamp is sent, the frame builders OR 0x80
    /// into the command byte, so a code that already had its high bit set could not show whether a
    /// timestamp is present.
    /// </summary>
    public const byte CMD_START_REC_V1 = 0x02;
    public const byte CMD_STOP_REC_V1 = 0x03;
    public const byte CMD_SYNC_TRAINS_V1 = 0x04;
    public const byte CMD_SYNC_FREE_RUN_TC_V1 = 0x05;
    public const byte CMD_TC_2_FIELD_V1 = 0x06;
    public const byte CMD_FIELD_2_TC_V1 = 0x07;
    public const byte CMD_GET_AUDIO_OUTPUT_LEVEL_V1 = 0x08;
    public const byte CMD_GET_EVENT_REC_V1 = 0x09;
	public const byte CMD_SET_IN_V1 = 0x0A;
	public const byte CMD_SET_OUT_V1 = 0x0B;
	public const byte CMD_RESET_IN_OUT_V1 = 0x0C;
	public const byte CMD_SET_TC_PRIMARY_V1 = 0x0D;
    /// <summary>
    /// These two codes are sent by MarkIn and MarkOut but have no case in DataReceived. A reply
    /// carrying either code therefore goes to the default branch and is reported as an unknown
    /// reply type.
    /// </summary>
    public const byte CMD_SET_IN_ONTHEFLY_REC_V1 = 0x0E;
    public const byte CMD_SET_OUT_ONTHEFLY_REC_V1 = 0x0F;
    #endregion Paramètres pour le décodage spécifique de mon CAVSP


    #region Event
    /// <summary>
    /// Backing delegate for the data event. It is static, so every instance raises to the same
    /// subscribers and they tell instances apart by the sender argument. A null value means no
    /// subscriber, which DataReceived tests before doing any decoding.
    /// </summary>
    private static event System.EventHandler eEvent_DataReceived;

    /// <summary>
    /// Backing delegate for the error event. It is raised only when the data event has a subscriber
    /// and the reply either failed to decode or carried an unknown command.
    /// </summary>
    private static event System.EventHandler eEvent_DataReceivedError;

    /// <summary>
    ///		Evenement de retour de données.
    ///		objet envoyé = RenlaNix.CEventData
    /// </summary>
    public static event System.EventHandler Event_DataReceived
    {
      // Delegate += is a read, combine and write on the static field. Holding the shared lock
      // stops two threads subscribing at the same moment from overwriting each other's result and
      // losing a handler.
      add
      {
        lock (s_ObjectLock)
        {
          eEvent_DataReceived += value;
        }
      }
      // Runs under the same lock as add. Removing a handler that was never subscribed leaves the
      // invocation list unchanged.
      remove
      {
        lock (s_ObjectLock)
        {
          eEvent_DataReceived -= value;
        }
      }
    }

    /// <summary>
    ///		Evenement de retour d'erreur de données.
    ///		objet envoyé = RenlaNix.CEventData
    /// </summary>
    public static event System.EventHandler Event_DataReceivedError
    {
      // Same locking scheme as the data event, with the same lock object, so subscriptions to
      // either event are serialized against each other.
      add
      {
        lock (s_ObjectLock)
        {
          eEvent_DataReceivedError += value;
        }
      }
      // Removal under the shared lock. Unsubscribing the last handler sets the backing field back
      // to null.
      remove
      {
        lock (s_ObjectLock)
        {
          eEvent_DataReceivedError -= value;
        }
      }
    }

    #endregion Event

    #region Objets
    
    //Reference sur le CAVSP
    private CAVSP m_CAVSP_Parent;

    #endregion Objets


    #region Constructeur

    // Constructeur
    public MulticamRecCommand(CAVSP CAVSP_Parent):base(CAVSP_Parent)
    {
        // The base class also receives the parent, but this class keeps its own reference to the
        // parent. It uses that reference for ticket allocation, queueing encoded frames and
        // registering field-selector entries.
        m_CAVSP_Parent = CAVSP_Parent;
    }

    #endregion Constructeur

    #region DataReceived (Obligatoire pour le fonctionnement du CAVSP)

    /// <summary>
    /// Decodes one reply of this family and hands it to subscribers. It picks the list of payload
    /// types from the command code, calls the inherited Decode, then raises the data event with the
    /// decoded values if the result is OK, or the error event with the result code otherwise. Both
    /// events carry a CEventData holding the command as an int and a two-element array: a CMsgInfo
    /// built from the buffer's machine, application, timestamp and ticket, then the values. The
    /// method returns true when no data subscriber exists or when the reply was delivered, and
    /// false in every other case.
    /// </summary>
    public bool DataReceived(CDataBufferIn _CDataBufferIn)
    {
      //Attention ne pas changer l'initialisation de ce code...
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ErreurCode = TorvoLinReturnCode.General.Default.OK;
      // This array stays null for CMD_GET_EVENT_REC_V1, which skips Decode. Data subscribers
      // therefore receive null as the value part for that command.
      object[] rRetArray = null;

      // Si pas de Callback, pas de décodage.
      if (eEvent_DataReceived == null)
      {
          // The method returns here before looking at the command at all, even when an error
          // subscriber exists. With no data subscriber, decode failures and unknown commands are
          // never reported.
          return true;
      }
      // Commande
      switch (_CDataBufferIn.Commande)
      {
        #region Decodage des trames
        // The type list after the out array tells Decode which fields to expect in the payload and
        // in what order. Here that is a 16-bit integer followed by a byte.
        case CMD_GET_INFO_REC_V1:
        case CMD_GET_AUDIO_OUTPUT_LEVEL_V1:
         ErreurCode = this.Decode( 0,0,0, false, _CDataBufferIn, out rRetArray,
                                     AVSPEncoder.AVSP_Int16, AVSPEncoder.AVSP_byte);
          break;
        // Start, stop and free-run sync replies share one layout: a single 16-bit integer.
        case CMD_START_REC_V1:
        case CMD_STOP_REC_V1:
        case CMD_SYNC_FREE_RUN_TC_V1:
         ErreurCode = this.Decode( 0,0,0, false, _CDataBufferIn, out rRetArray,
                                    AVSPEncoder.AVSP_Int16);
          break;
        // The reply carries one byte, the same type as the train count sent by SyncTrains.
        case CMD_SYNC_TRAINS_V1:
         ErreurCode = this.Decode(0,0,0, false, _CDataBufferIn, out rRetArray,
                                     AVSPEncoder.AVSP_byte);
          break;
        // Same field order and types as the parameters MakeFrame_CMD_TC_2_FIELD_V1 writes after
        // the header: IDLSMEx, Int32, byte.
        case CMD_TC_2_FIELD_V1:
         ErreurCode = this.Decode(0,0,0, false, _CDataBufferIn, out rRetArray,
                                     AVSPEncoder.AVSP_IDLSMEx,
                                     AVSPEncoder.AVSP_Int32,
                                     AVSPEncoder.AVSP_byte);
          break;
        // Mirrors the parameters of MakeFrame_CMD_FIELD_2_TC_V1: IDLSMEx followed by Int32.
        case CMD_FIELD_2_TC_V1:
         ErreurCode = this.Decode(0,0,0, false, _CDataBufferIn, out rRetArray,
                                     AVSPEncoder.AVSP_IDLSMEx,
                                     AVSPEncoder.AVSP_Int32);
          break;
        // No payload is decoded for this command. The result is set to OK so the reply still
        // reaches data subscribers, with a null value array.
        case CMD_GET_EVENT_REC_V1:
		  ErreurCode = TorvoLinReturnCode.General.Default.OK;
          break;
		// Both replies use the order written by MakeFrame_CMD_SET_IN_V1 and
		// MakeFrame_CMD_SET_OUT_V1: recorder mask byte, serial number, time code, time code type
		// byte.
		case CMD_SET_IN_V1:
		case CMD_SET_OUT_V1:
			ErreurCode = this.Decode(0, 0, 0, false, _CDataBufferIn, out rRetArray,
										AVSPEncoder.AVSP_byte,
										AVSPEncoder.AVSP_LsmSerialNum,
										AVSPEncoder.AVSP_TimeCode,
										AVSPEncoder.AVSP_byte);
			break;
		// Matches the reset frame's parameters: mask byte, serial number, reset mask byte.
		case CMD_RESET_IN_OUT_V1:
			ErreurCode = this.Decode(0, 0, 0, false, _CDataBufferIn, out rRetArray,
										AVSPEncoder.AVSP_byte,
										AVSPEncoder.AVSP_LsmSerialNum,
										AVSPEncoder.AVSP_byte);
			break;
		// The final byte corresponds to the TC_PRIMARY value that MakeFrame_CMD_SET_TC_PRIMARY
		// writes as a byte.
		case CMD_SET_TC_PRIMARY_V1:
			ErreurCode = this.Decode(0, 0, 0, false, _CDataBufferIn, out rRetArray,
										AVSPEncoder.AVSP_byte,
										AVSPEncoder.AVSP_LsmSerialNum,
										AVSPEncoder.AVSP_byte);
			break;
        #endregion Decodage des trames

        // Any code without a case, including 0x0E and 0x0F, sets UNKNOWN_REPLY_TYPE. That result
        // sends control to the error branch below.
        default:
          // Traitement d'erreur
          ErreurCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
          break;
      }


      // Gestion des erreurs
      System.EventHandler dataHandler = eEvent_DataReceived;
      // The static field was read once into a local just above, so an unsubscription on another
      // thread between this test and the call cannot make the call run on null. The data event
      // fires only when the result is OK.
      if ((dataHandler != null)
					&& ErreurCode == TorvoLinReturnCode.General.Default.OK)
      {
        //Message OK et callback OK, on envoi le callback.
        dataHandler(this, new RenlaNix.CEventData((int)_CDataBufferIn.Commande,
          new object[]{  
            new CMsgInfo(	_CDataBufferIn.MachineID,
            _CDataBufferIn.ApplicationID,
            _CDataBufferIn.HasTimeStamp,
            _CDataBufferIn.TimeStampValue,
            _CDataBufferIn.Ticket),
            rRetArray
          }));

        // This is the only way a reply that has a command code returns true. Reaching it requires
        // both a data subscriber and a successful decode.
        return true;
      }
      else
      {
        //Traitement des erreurs
        System.EventHandler errorHandler = eEvent_DataReceivedError;
        // A local snapshot again, for the same reason as the data handler. With no error
        // subscriber the failure is dropped, and only the false return shows it.
        if (errorHandler != null)
        {
          // The decoded values are replaced by a one-element array holding the result code. Error
          // subscribers find the code at index 0 of the second element of the payload.
          rRetArray = new object[] { ErreurCode };
          errorHandler(this, new RenlaNix.CEventData((int)_CDataBufferIn.Commande,
            new object[]{  
              new CMsgInfo(	_CDataBufferIn.MachineID,
              _CDataBufferIn.ApplicationID,
              _CDataBufferIn.HasTimeStamp,
              _CDataBufferIn.TimeStampValue,
              _CDataBufferIn.Ticket),
              rRetArray
            }));
        }
      }
      // Returned for every non-OK result, whether or not an error subscriber was called.
      return false;
    }
    #endregion DataReceived (Obligatoire pour le fonctionnement du CAVSP)

    #region Commandes Sortantes Famille : Editeur 

    #region GetInfoRec
    /// <summary>
    /// Forwards a null timestamp, so the frame is built without the timestamp element and with the
    /// plain command byte 0x01.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetInfoRec( UInt32 _MachineID,
                                                                    byte _ApplicationID,
                                                                    UInt16 _maskRecorder,
                                                                    byte _mask,
                                                                    IpdDataObject.LsmSerialNum _MachineLsmSerialNum, 
                                                                    out UInt32 _Ticket)
    {
        return GetInfoRec(_MachineID, _ApplicationID, null, _maskRecorder, _mask, _MachineLsmSerialNum, out _Ticket);
    }

	/// <summary>
	/// Builds the info request, encodes it and queues it. If encoding succeeds it then records a
	/// three-byte mask table under the new ticket with the parent and returns OK with that ticket.
	/// An encode failure returns Encode's code with ticket 0. Any exception returns NOT_OK with
	/// ticket 0.
	/// </summary>
	public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetInfoRec( UInt32 _MachineID, 
																	byte _ApplicationID, 
																	IpdDataObject.TimeStamp _TimeStamp,
                                                                    UInt16 _maskRecorder,
                                                                    byte _mask, 
                                                                    IpdDataObject.LsmSerialNum _MachineLsmSerialNum, 
																	out UInt32 _Ticket)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Ret = TorvoLinReturnCode.General.Default.OK;
      object[] rData = null;
      byte[] rCmdSend = null;
      
      //Pour le CFieldSelector préparatoire, on compose le tableau des infos supplementaires
      byte[] maskrecordtable = null;
      // Receives the converter's byte form of the recorder mask. Only its first two bytes are
      // copied into the selector table.
      byte[] ret = null;


      // Framing, encoding, queueing, selector registration and the ticket unboxing all run inside
      // this block. An exception from any of them ends in the catch below.
      try
      {
        // Création de la trame à partir des paramètres
        this.MakeFrame_CMD_GET_INFO_REC_V1( out rData, _TimeStamp,
                                            _maskRecorder, _mask, _MachineLsmSerialNum);

        //Encodage
        if ((Ret = this.Encode(false, rData, out rCmdSend)) == TorvoLinReturnCode.General.Default.OK)
        {            
          // Envoi de la commande.                                   
          m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut((byte)0,//No Ack
                                                                     _MachineID,
                                                                     _ApplicationID,
                                                                     rCmdSend));

          // Builds the selector table: the two bytes of the UInt16 mask in the converter's byte
          // order, then the byte mask. For example, mask 0x0005 with byte mask 0x03 gives the two
          // converter bytes of 0x0005 followed by 0x03.
          ret = RenlaNix.CConvert.Converter.UInt16ToByteArray(_maskRecorder);
          maskrecordtable = new Byte[3];
          Array.Copy(ret, 0, maskrecordtable, 0, 2);
          maskrecordtable[2] = _mask;
          // Registration happens only after a successful encode and enqueue, so a request that
          // failed to encode leaves no entry with the parent. The ticket is unboxed from the frame
          // array, which works only if GetNextTicket's value was boxed as a uint.
          m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend(((uint)rData[AVSPEncoder.AVSP_Ticket]), 
                                                                                                maskrecordtable,
                                                                                                _MachineID,
                                                                                                _ApplicationID,
                                                                                                FAMILLE_NUM));  //Pour mettre a jour les fieldelector quand on connait le ticket
          // Same element as the one just registered. The caller receives the ticket the frame
          // actually carries, so it can pair the reply with this request.
          _Ticket = ((UInt32)rData[AVSPEncoder.AVSP_Ticket]);
          return TorvoLinReturnCode.General.Default.OK;
        }
        else
        {
          // Nothing is queued or registered on this path. The ticket already drawn from the parent
          // is not returned to the caller.
          _Ticket = 0;
          return Ret;    
        }
      }
      catch(Exception)
      {
        // Zero is the ticket value on every failure path, so callers must check the return code
        // before using the ticket.
        _Ticket = 0;
        return TorvoLinReturnCode.General.Default.NOT_OK;
      }      
    }
    /// <summary>
    /// Fills the frame for CMD_GET_INFO_REC_V1. Without a timestamp the layout is [0]=family,
    /// [1]=ticket, [2]=0x01, [3]=recorder mask, [4]=byte mask, [5]=serial number, giving 6
    /// elements. With a timestamp, [2] becomes 0x81, the timestamp goes in [3] and the rest shift
    /// by one, giving 7 elements. The recorder mask is stored as a short, so in the default
    /// unchecked context 0x8001 becomes -32767 with the same bits.
    /// </summary>
    private void MakeFrame_CMD_GET_INFO_REC_V1(
												out object[] _rParam, 
												IpdDataObject.TimeStamp _TimeStamp,
                                                UInt16 _maskRecorder,
                                                byte _mask,
                                                IpdDataObject.LsmSerialNum _MachineLsmSerialNum)
		{
			// After the header, i stays on the command slot (2) so the timestamp step can change
			// that byte in place. Every later field then uses ++i.
			int i =0;

			//Mise en place des parametres
			if(_TimeStamp != null)
			{
				// The size must equal the 3 header elements plus 3 parameters plus 1 for the
				// timestamp. A wrong size makes a later ++i write throw, and the caller turns that
				// into NOT_OK.
				_rParam = new object[7];
			}
			else
			{	
				_rParam = new object[6];
			}

			//Header standard de toutes les trames AVSP
			_rParam[i++]= FAMILLE_NUM;
			// A new ticket is taken for every frame built, before encoding. A request that later
			// fails to encode still uses up a ticket number.
			_rParam[i++]= m_CAVSP_Parent.GetNextTicket();
			_rParam[i  ]= CMD_GET_INFO_REC_V1;

			//TimeStamp
			if(_TimeStamp != null)
			{
				// The command was stored boxed as a byte, so the unboxing cast works. The OR
				// produces an int, which Convert.ToByte narrows back: 0x01 | 0x80 = 0x81.
				_rParam[i] = Convert.ToByte((byte)_rParam[i] | (0x80));
				_rParam[++i] = _TimeStamp;
			}

			//Paramètres spécifiques de la trame
			_rParam[++i] = (short)_maskRecorder;
            _rParam[++i] = _mask;
            // The serial number object is placed in the frame as given, after the two masks.
            _rParam[++i] = _MachineLsmSerialNum;
		}
    #endregion GetInfoRec

    #region StartRec

    /// <summary>
    /// Forwards a null timestamp, so the frame has 4 elements and command byte 0x02.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StartRec( UInt32 _MachineID,
                                                                byte _ApplicationID,
                                                                UInt16 _maskRecorder,
                                                                out UInt32 _Ticket)
    {
        return StartRec(_MachineID, _ApplicationID, null, _maskRecorder, out _Ticket);
    }
    
    /// <summary>
    /// Same build, encode and queue sequence as GetInfoRec, but it registers no field selector and
    /// uses the three-argument CDataBufferOut constructor. Returns OK with the frame's ticket,
    /// Encode's code with ticket 0, or NOT_OK with ticket 0 after an exception.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StartRec( UInt32 _MachineID,
																  byte _ApplicationID,
																  IpdDataObject.TimeStamp _TimeStamp,
                                                                  UInt16 _maskRecorder,
																  out UInt32 _Ticket)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Ret = TorvoLinReturnCode.General.Default.OK;
      object[] rData = null;
      byte[] rCmdSend = null;

      // Exceptions from framing, Encode, EnqueueData or the ticket unboxing all end in the catch,
      // which reports NOT_OK.
      try
      {
        // Création de la trame à partir des paramètres
        this.MakeFrame_CMD_START_REC_V1(out rData, _TimeStamp, _maskRecorder);

        //Encodage
        if ((Ret = this.Encode(false, rData, out rCmdSend)) == TorvoLinReturnCode.General.Default.OK)
        {            
          // Envoi de la commande.                                   
          m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                                                                     _ApplicationID,
                                                                     rCmdSend));
          // The ticket comes from index AVSP_Ticket of the frame array, where MakeFrame stored the
          // value from GetNextTicket.
          _Ticket = ((UInt32)rData[AVSPEncoder.AVSP_Ticket]);
          return TorvoLinReturnCode.General.Default.OK;
        }
        else
        {
          // On an encode failure nothing is queued, and the code from Encode is passed up
          // unchanged.
          _Ticket = 0;
          return Ret;    
        }
      }
      catch(Exception)
      {
        _Ticket = 0;
        return TorvoLinReturnCode.General.Default.NOT_OK;
      }      
    }
		/// <summary>
		/// Layout without a timestamp: [0]=family, [1]=ticket, [2]=0x02, [3]=recorder mask as
		/// short, 4 elements. With a timestamp: [2]=0x82, [3]=timestamp, [4]=mask, 5 elements.
		/// </summary>
		private void MakeFrame_CMD_START_REC_V1(	out object[] _rParam, 
													IpdDataObject.TimeStamp _TimeStamp,
                                                    UInt16 _maskRecorder)
		{
			int i =0;

			//Mise en place des parametres
			if(_TimeStamp != null)
			{
				_rParam = new object[5];
			}
			else
			{	
				_rParam = new object[4];
			}

			//Header standard de toutes les trames AVSP
			_rParam[i++]= FAMILLE_NUM;
			// A new ticket is allocated for each StartRec call, whatever the outcome of encoding.
			_rParam[i++]= m_CAVSP_Parent.GetNextTicket();
			_rParam[i  ]= CMD_START_REC_V1;

			//TimeStamp
			if(_TimeStamp != null)
			{
				// 0x02 | 0x80 = 0x82 marks that a timestamp follows at index 3.
				_rParam[i] = Convert.ToByte((byte)_rParam[i] | (0x80));
				_rParam[++i] = _TimeStamp;
			}

			//Paramètres spécifiques de la trame
			_rParam[++i] = (short)_maskRecorder;
		}
    #endregion StartRec

    #region StopRec
    /// <summary>
    /// Forwards a null timestamp, so the frame has 4 elements and command byte 0x03.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StopRec( UInt32 _MachineID,                                                         
                                                                 byte _ApplicationID,
                                                                 UInt16 _maskRecorder,
                                                                 out UInt32 _Ticket)
    {
        return StopRec(_MachineID, _ApplicationID, null, _maskRecorder, out _Ticket);
    }
	/// <summary>
	/// Same sequence as StartRec, but the frame carries CMD_STOP_REC_V1. The result and ticket
	/// rules are the same: OK with the ticket, or a failure code with ticket 0.
	/// </summary>
	public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StopRec( UInt32 _MachineID, 
																byte _ApplicationID,
																IpdDataObject.TimeStamp _TimeStamp,
                                                                UInt16 _maskRecorder,
																out UInt32 _Ticket)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Ret = TorvoLinReturnCode.General.Default.OK;
      object[] rData = null;
      byte[] rCmdSend = null;

      try
      {
        // Création de la trame à partir des paramètres
        this.MakeFrame_CMD_STOP_REC_V1(out rData, _TimeStamp, _maskRecorder);

        //Encodage
        if ((Ret = this.Encode(false, rData, out rCmdSend)) == TorvoLinReturnCode.General.Default.OK)
        {            
          // Envoi de la commande.                                   
          m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,                                                                     
                                                                     _ApplicationID,
                                                                     rCmdSend));
          // Read after the frame has been queued. The value is the one the encoded frame carries.
          _Ticket = ((UInt32)rData[AVSPEncoder.AVSP_Ticket]);
          return TorvoLinReturnCode.General.Default.OK;
        }
        else
        {
          _Ticket = 0;
          return Ret;    
        }
      }
      catch(Exception)
      {
        _Ticket = 0;
        return TorvoLinReturnCode.General.Default.NOT_OK;
      }      
    }
		/// <summary>
		/// Same shape as the start-recording frame: header, optional timestamp, recorder mask as
		/// short. That gives 4 or 5 elements.
		/// </summary>
		private void MakeFrame_CMD_STOP_REC_V1(	out object[] _rParam, 
												IpdDataObject.TimeStamp _TimeStamp,
                                                UInt16 _maskRecorder)
		{
			int i =0;

			//Mise en place des parametres
			if(_TimeStamp != null)
			{
				_rParam = new object[5];
			}
			else
			{	
				_rParam = new object[4];
			}

			//Header standard de toutes les trames AVSP
			_rParam[i++]= FAMILLE_NUM;
			_rParam[i++]= m_CAVSP_Parent.GetNextTicket();
			_rParam[i  ]= CMD_STOP_REC_V1;

			//TimeStamp
			if(_TimeStamp != null)
			{
				// 0x03 | 0x80 = 0x83.
				_rParam[i] = Convert.ToByte((byte)_rParam[i] | (0x80));
				_rParam[++i] = _TimeStamp;
			}

			//Paramètres spécifiques de la trame
            _rParam[++i] = (short)_maskRecorder;
		}
    #endregion StopRec

    #region SyncTrains
    /// <summary>
    /// Forwards a null timestamp, so the frame has 4 elements and command byte 0x04.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SyncTrains(UInt32 _MachineID,
                                                                byte _ApplicationID,
                                                                byte _nbTrain,
                                                                out UInt32 _Ticket)
    {
        return SyncTrains(_MachineID, _ApplicationID, null, _nbTrain, out _Ticket);
    }
    
    /// <summary>
    /// Sends a train count instead of a recorder mask. Otherwise it follows the same build, encode,
    /// queue and ticket sequence as StartRec.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SyncTrains(UInt32 _MachineID,
                                                                  byte _ApplicationID,
                                                                  IpdDataObject.TimeStamp _TimeStamp,
                                                                  byte _nbTrain,
                                                                  out UInt32 _Ticket)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Ret = TorvoLinReturnCode.General.Default.OK;
      object[] rData = null;
      byte[] rCmdSend = null;

      try
      {
        // Création de la trame à partir des paramètres
        this.MakeFrame_CMD_SYNC_TRAINS_V1(out rData, _TimeStamp, _nbTrain);

        //Encodage
        if ((Ret = this.Encode(false, rData, out rCmdSend)) == TorvoLinReturnCode.General.Default.OK)
        {            
          // Envoi de la commande.                                   
          m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                                                                     _ApplicationID,
                                                                     rCmdSend));
          _Ticket = ((UInt32)rData[AVSPEncoder.AVSP_Ticket]);
          return TorvoLinReturnCode.General.Default.OK;
        }
        else
        {
          _Ticket = 0;
          return Ret;    
        }
      }
      catch(Exception)
      {
        _Ticket = 0;
        return TorvoLinReturnCode.General.Default.NOT_OK;
      }      
    }
    /// <summary>
    /// Layout: [0]=family, [1]=ticket, [2]=0x04 or 0x84, an optional timestamp, then the train
    /// count stored as a byte with no cast. That gives 4 or 5 elements.
    /// </summary>
    private void MakeFrame_CMD_SYNC_TRAINS_V1(out object[] _rParam, 
                                                IpdDataObject.TimeStamp _TimeStamp,
                                                byte _nbTrain)
    {
      int i =0;

      //Mise en place des parametres
      if(_TimeStamp != null)
      {
        _rParam = new object[5];
      }
      else
      {	
        _rParam = new object[4];
      }

      //Header standard de toutes les trames AVSP
      _rParam[i++]= FAMILLE_NUM;
      _rParam[i++]= m_CAVSP_Parent.GetNextTicket();
      _rParam[i  ]= CMD_SYNC_TRAINS_V1;

      //TimeStamp
      if(_TimeStamp != null)
      {
        // 0x04 | 0x80 = 0x84.
        _rParam[i] = Convert.ToByte((byte)_rParam[i] | (0x80));
        _rParam[++i] = _TimeStamp;
      }

      //Paramètres spécifiques de la trame
      _rParam[++i] = _nbTrain;
    }
    #endregion SyncTrains

    #region SyncFreeRunTc
    /// <summary>
    /// Forwards a null timestamp, so the frame has 4 elements and command byte 0x05.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SyncFreeRunTc(UInt32 _MachineID,
                                                                byte _ApplicationID,
                                                                UInt16 _maskRecorder,
                                                                out UInt32 _Ticket)
    {
        return SyncFreeRunTc(_MachineID, _ApplicationID, null, _maskRecorder, out _Ticket);
    }

    /// <summary>
    /// Same sequence and failure rules as StartRec, with CMD_SYNC_FREE_RUN_TC_V1 and the recorder
    /// mask as the only parameter.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SyncFreeRunTc(UInt32 _MachineID,
                                                                  byte _ApplicationID,
                                                                  IpdDataObject.TimeStamp _TimeStamp,
                                                                  UInt16 _maskRecorder,
                                                                  out UInt32 _Ticket)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Ret = TorvoLinReturnCode.General.Default.OK;
      object[] rData = null;
      byte[] rCmdSend = null;

      try
      {
        // Création de la trame à partir des paramètres
        this.MakeFrame_CMD_SYNC_FREE_RUN_TC_V1(out rData, _TimeStamp, _maskRecorder);

        //Encodage
        if ((Ret = this.Encode(false, rData, out rCmdSend)) == TorvoLinReturnCode.General.Default.OK)
        {            
          // Envoi de la commande.                                   
          m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                                                                     _ApplicationID,
                                                                     rCmdSend));
          _Ticket = ((UInt32)rData[AVSPEncoder.AVSP_Ticket]);
          return TorvoLinReturnCode.General.Default.OK;
        }
        else
        {
          _Ticket = 0;
          return Ret;    
        }
      }
      catch(Exception)
      {
        _Ticket = 0;
        return TorvoLinReturnCode.General.Default.NOT_OK;
      }      
    }
    /// <summary>
    /// Header, optional timestamp, then the recorder mask as a short. That gives 4 or 5 elements,
    /// the same layout as the start and stop frames.
    /// </summary>
    private void MakeFrame_CMD_SYNC_FREE_RUN_TC_V1(out object[] _rParam, 
                                                    IpdDataObject.TimeStamp _TimeStamp,
                                                    UInt16 _maskRecorder)
    {
      int i =0;

      //Mise en place des parametres
      if(_TimeStamp != null)
      {
        _rParam = new object[5];
      }
      else
      {	
        _rParam = new object[4];
      }

      //Header standard de toutes les trames AVSP
      _rParam[i++]= FAMILLE_NUM;
      _rParam[i++]= m_CAVSP_Parent.GetNextTicket();
      _rParam[i  ]= CMD_SYNC_FREE_RUN_TC_V1;

      //TimeStamp
      if(_TimeStamp != null)
      {
        // 0x05 | 0x80 = 0x85.
        _rParam[i] = Convert.ToByte((byte)_rParam[i] | (0x80));
        _rParam[++i] = _TimeStamp;
      }

      //Paramètres spécifiques de la trame
      _rParam[++i] = (short)_maskRecorder;
    }
    #endregion SyncFreeRunTc

    #region Tc2field
    /// <summary>
    /// Forwards a null timestamp, so the frame has 6 elements and command byte 0x06.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Tc2field(UInt32 _MachineID,
                                                                byte _ApplicationID,
                                                                IpdDataObject.IDLSMEx _IdLSM,
                                                                UInt32 _TimeCode,
                                                                byte _TcExtended,
                                                                out UInt32 _Ticket)
    {
        return Tc2field(_MachineID, _ApplicationID, null, _IdLSM, _TimeCode, _TcExtended, out _Ticket);
    }

    /// <summary>
    /// Sends an LSM identifier, a time code and an extension byte. It shares StartRec's encode,
    /// queue and ticket rules. The reply is decoded in DataReceived with the same three types in
    /// the same order.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Tc2field(UInt32 _MachineID,
                                                                  byte _ApplicationID,
                                                                  IpdDataObject.TimeStamp _TimeStamp,
                                                                  IpdDataObject.IDLSMEx _IdLSM,
                                                                  UInt32 _TimeCode,
                                                                  byte _TcExtended,
                                                                  out UInt32 _Ticket)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Ret = TorvoLinReturnCode.General.Default.OK;
      object[] rData = null;
      byte[] rCmdSend = null;

      try
      {
        // Création de la trame à partir des paramètres
        this.MakeFrame_CMD_TC_2_FIELD_V1(out rData, _TimeStamp, _IdLSM, _TimeCode, _TcExtended);

        //Encodage
        if ((Ret = this.Encode(false, rData, out rCmdSend)) == TorvoLinReturnCode.General.Default.OK)
        {            
          // Envoi de la commande.                                   
          m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                                                                     _ApplicationID,
                                                                     rCmdSend));
          _Ticket = ((UInt32)rData[AVSPEncoder.AVSP_Ticket]);
          return TorvoLinReturnCode.General.Default.OK;
        }
        else
        {
          _Ticket = 0;
          return Ret;    
        }
      }
      catch(Exception)
      {
        _Ticket = 0;
        return TorvoLinReturnCode.General.Default.NOT_OK;
      }      
    }
    /// <summary>
    /// Without a timestamp: [3]=identifier, [4]=time code, [5]=extension byte, 6 elements. With a
    /// timestamp, [3] holds it and the parameters shift, giving 7 elements.
    /// </summary>
    private void MakeFrame_CMD_TC_2_FIELD_V1(out object[] _rParam, 
                                                IpdDataObject.TimeStamp _TimeStamp,
                                                IpdDataObject.IDLSMEx _IdLSM,
                                                UInt32 _TimeCode,
                                                byte _TcExtended)
    {
      int i =0;

      //Mise en place des parametres
      if(_TimeStamp != null)
      {
        _rParam = new object[7];
      }
      else
      {	
        _rParam = new object[6];
      }

      //Header standard de toutes les trames AVSP
      _rParam[i++]= FAMILLE_NUM;
      _rParam[i++]= m_CAVSP_Parent.GetNextTicket();
      _rParam[i  ]= CMD_TC_2_FIELD_V1;

      //TimeStamp
      if(_TimeStamp != null)
      {
        // 0x06 | 0x80 = 0x86.
        _rParam[i] = Convert.ToByte((byte)_rParam[i] | (0x80));
        _rParam[++i] = _TimeStamp;
      }

      //Paramètres spécifiques de la trame
      _rParam[++i] = _IdLSM;
      // The UInt32 time code is stored as Int32. In the default unchecked context 0x80000000
      // becomes -2147483648 with the same bits.
      _rParam[++i] = (Int32)_TimeCode;
      // The extension byte is the last element, matching the final byte type DataReceived expects
      // for this command.
      _rParam[++i] = _TcExtended;
    }
    #endregion Tc2field

    #region  Field2tc
    /// <summary>
    /// Forwards a null timestamp, so the frame has 5 elements and command byte 0x07.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Field2tc(UInt32 _MachineID,
                                                                byte _ApplicationID,
                                                                IpdDataObject.IDLSMEx _IdLSM,
                                                                UInt32 _TimeCode,
                                                                out UInt32 _Ticket)
    {
        return Field2tc(_MachineID, _ApplicationID, null, _IdLSM, _TimeCode, out _Ticket);
    }

    /// <summary>
    /// Same as Tc2field without the extension byte. The result is OK with the frame's ticket, or a
    /// failure code with ticket 0.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Field2tc(UInt32 _MachineID,
                                                                  byte _ApplicationID,
                                                                  IpdDataObject.TimeStamp _TimeStamp,
                                                                  IpdDataObject.IDLSMEx _IdLSM,
                                                                  UInt32 _TimeCode,
                                                                  out UInt32 _Ticket)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Ret = TorvoLinReturnCode.General.Default.OK;
      object[] rData = null;
      byte[] rCmdSend = null;

      try
      {
        // Création de la trame à partir des paramètres
        this.MakeFrame_CMD_FIELD_2_TC_V1(out rData, _TimeStamp, _IdLSM, _TimeCode);

        //Encodage
        if ((Ret = this.Encode(false, rData, out rCmdSend)) == TorvoLinReturnCode.General.Default.OK)
        {            
          // Envoi de la commande.                                   
          m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                                                                     _ApplicationID,
                                                                     rCmdSend));
          _Ticket = ((UInt32)rData[AVSPEncoder.AVSP_Ticket]);
          return TorvoLinReturnCode.General.Default.OK;
        }
        else
        {
          _Ticket = 0;
          return Ret;    
        }
      }
      catch(Exception)
      {
        _Ticket = 0;
        return TorvoLinReturnCode.General.Default.NOT_OK;
      }      
    }
    /// <summary>
    /// Without a timestamp: [3]=identifier, [4]=time code, 5 elements. With a timestamp there are 6
    /// elements, the timestamp taking [3].
    /// </summary>
    private void MakeFrame_CMD_FIELD_2_TC_V1(out object[] _rParam, 
                                                IpdDataObject.TimeStamp _TimeStamp,
                                                IpdDataObject.IDLSMEx _IdLSM,
                                                UInt32 _TimeCode)
    {
      int i =0;

      //Mise en place des parametres
      if(_TimeStamp != null)
      {
        _rParam = new object[6];
      }
      else
      {	
        _rParam = new object[5];
      }

      //Header standard de toutes les trames AVSP
      _rParam[i++]= FAMILLE_NUM;
      _rParam[i++]= m_CAVSP_Parent.GetNextTicket();
      _rParam[i  ]= CMD_FIELD_2_TC_V1;

      //TimeStamp
      if(_TimeStamp != null)
      {
        // 0x07 | 0x80 = 0x87.
        _rParam[i] = Convert.ToByte((byte)_rParam[i] | (0x80));
        _rParam[++i] = _TimeStamp;
      }

      //Paramètres spécifiques de la trame
      _rParam[++i] = _IdLSM;
      // Same UInt32 to Int32 reinterpretation as in the time-code-to-field frame.
      _rParam[++i] = (Int32)_TimeCode;
    }
    #endregion Field2tc

    #region GetAudioOutputLevel
    /// <summary>
    /// Forwards a null timestamp, so the frame has 5 elements and command byte 0x08.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetAudioOutputLevel(UInt32 _MachineID,
                                                                            byte _ApplicationID,
                                                                            UInt16 _maskRecorder,
                                                                            byte _maskMono,
                                                                            out UInt32 _Ticket)
    {
        return GetAudioOutputLevel(_MachineID, _ApplicationID, null, _maskRecorder, _maskMono, out _Ticket);
    }

    /// <summary>
    /// Follows the GetInfoRec pattern. After a successful encode and enqueue it registers a
    /// three-byte table under the ticket: the two converter bytes of the recorder mask, then the
    /// mono mask. It differs from GetInfoRec in that the frame carries no serial number and the
    /// three-argument CDataBufferOut constructor is used.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetAudioOutputLevel(UInt32 _MachineID,
                                                                            byte _ApplicationID,
                                                                            IpdDataObject.TimeStamp _TimeStamp,
                                                                            UInt16 _maskRecorder,
                                                                            byte _maskMono,
                                                                            out UInt32 _Ticket)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Ret = TorvoLinReturnCode.General.Default.OK;
      object[] rData = null;
      byte[] rCmdSend = null;

      //Pour le CFieldSelector préparatoire, on compose le tableau des infos supplementaires
      byte[] maskrecordtable = null;
      // Holds the converter's output for the recorder mask, of which the first two bytes are
      // copied.
      byte[] ret = null;

      try
      {
        // Création de la trame à partir des paramètres
        this.MakeFrame_CMD_GET_AUDIO_OUTPUT_LEVEL_V1(out rData, _TimeStamp, _maskRecorder, _maskMono);

        //Encodage
        if ((Ret = this.Encode(false, rData, out rCmdSend)) == TorvoLinReturnCode.General.Default.OK)
        {            
          // Envoi de la commande.                                   
          m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                                                                    _ApplicationID,
                                                                    rCmdSend));

          // Example: recorder mask 0x0102 and mono mask 0x04 give the two converter bytes of
          // 0x0102 at [0] and [1], and 0x04 at [2].
          ret = RenlaNix.CConvert.Converter.UInt16ToByteArray(_maskRecorder);
          maskrecordtable = new Byte[3];
          Array.Copy(ret, 0, maskrecordtable, 0, 2);
          maskrecordtable[2] = _maskMono;
          // The entry pairs this table with the ticket, machine, application and family, so the
          // parent can associate the later reply with these masks.
          m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend(((uint)rData[AVSPEncoder.AVSP_Ticket]), 
																							maskrecordtable,																							
                                                                                            _MachineID,
                                                                                            _ApplicationID,
                                                                                            FAMILLE_NUM));  //Pour mettre a jour les fieldelector quand on connait le ticket
          _Ticket = ((UInt32)rData[AVSPEncoder.AVSP_Ticket]);
          return TorvoLinReturnCode.General.Default.OK;
        }
        else
        {
          _Ticket = 0;
          return Ret;    
        }
      }
      catch(Exception)
      {
        _Ticket = 0;
        return TorvoLinReturnCode.General.Default.NOT_OK;
      }      
    }
    /// <summary>
    /// Without a timestamp: [3]=recorder mask as short, [4]=mono mask byte, 5 elements. With a
    /// timestamp there are 6 elements. The short and byte types match those DataReceived uses for
    /// this reply.
    /// </summary>
    private void MakeFrame_CMD_GET_AUDIO_OUTPUT_LEVEL_V1(out object[] _rParam, 
                                                            IpdDataObject.TimeStamp _TimeStamp,
                                                            UInt16 _maskRecorder,
                                                            byte _maskMono)
    {
      int i =0;

      //Mise en place des parametres
      if(_TimeStamp != null)
      {
        _rParam = new object[6];
      }
      else
      {	
        _rParam = new object[5];
      }

      //Header standard de toutes les trames AVSP
      _rParam[i++]= FAMILLE_NUM;
      _rParam[i++]= m_CAVSP_Parent.GetNextTicket();
      _rParam[i  ]= CMD_GET_AUDIO_OUTPUT_LEVEL_V1;

      //TimeStamp
      if(_TimeStamp != null)
      {
        // 0x08 | 0x80 = 0x88.
        _rParam[i] = Convert.ToByte((byte)_rParam[i] | (0x80));
        _rParam[++i] = _TimeStamp;
      }

      //Paramètres spécifiques de la trame
      _rParam[++i] = (short)_maskRecorder;
      // The mono mask is the last element, written as a byte.
      _rParam[++i] = _maskMono;
    }
    #endregion GetAudioOutputLevel

    #region GetEventRec
    /// <summary>
    /// Forwards a null timestamp, giving the minimal 3-element frame with command byte 0x09.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetEventRec(UInt32 _MachineID,
                                                                    byte _ApplicationID,
                                                                    out UInt32 _Ticket)
    {
        return GetEventRec(_MachineID, _ApplicationID, null, out _Ticket);
    }
    
    /// <summary>
    /// Sends a request with no parameters beyond the header. The reply for this command is passed
    /// to data subscribers without decoding any payload.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetEventRec(UInt32 _MachineID,
                                                                  byte _ApplicationID,
                                                                  IpdDataObject.TimeStamp _TimeStamp,
                                                                  out UInt32 _Ticket)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Ret = TorvoLinReturnCode.General.Default.OK;
      object[] rData = null;
      byte[] rCmdSend = null;

      try
      {
        // Création de la trame à partir des paramètres
        this.MakeFrame_CMD_GET_EVENT_REC_V1(out rData, _TimeStamp);

        //Encodage
        if ((Ret = this.Encode(false, rData, out rCmdSend)) == TorvoLinReturnCode.General.Default.OK)
        {            
          // Envoi de la commande.                                   
          m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                                                                     _ApplicationID,
                                                                     rCmdSend));
          _Ticket = ((UInt32)rData[AVSPEncoder.AVSP_Ticket]);
          return TorvoLinReturnCode.General.Default.OK;
        }
        else
        {
          _Ticket = 0;
          return Ret;    
        }
      }
      catch(Exception)
      {
        _Ticket = 0;
        return TorvoLinReturnCode.General.Default.NOT_OK;
      }      
    }
    /// <summary>
    /// The only frame here with no specific parameters: header only, 3 elements, or 4 with a
    /// timestamp at [3].
    /// </summary>
    private void MakeFrame_CMD_GET_EVENT_REC_V1(out object[] _rParam, 
                                                IpdDataObject.TimeStamp _TimeStamp)
    {
      int i =0;

      //Mise en place des parametres
      if(_TimeStamp != null)
      {
        _rParam = new object[4];
      }
      else
      {	
        _rParam = new object[3];
      }

      //Header standard de toutes les trames AVSP
      _rParam[i++]= FAMILLE_NUM;
      _rParam[i++]= m_CAVSP_Parent.GetNextTicket();
      _rParam[i  ]= CMD_GET_EVENT_REC_V1;

      //TimeStamp
      if(_TimeStamp != null)
      {
        // 0x09 | 0x80 = 0x89, followed by the timestamp as the last element.
        _rParam[i] = Convert.ToByte((byte)_rParam[i] | (0x80));
        _rParam[++i] = _TimeStamp;
      }
    }
    #endregion GetEventRec

    #region setIn
    /// <summary>
    /// Forwards a null timestamp, so the frame has 7 elements and command byte 0x0A.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode setIn(UInt32 _MachineID, 
                                                                byte _ApplicationID,
                                                                byte _maskRecorder, 
                                                                IpdDataObject.LsmSerialNum _RecorderLsmSerialNum,
                                                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, 
                                                                byte _TCType, 
																out UInt32 _Ticket)
    {
        return setIn(_MachineID, _ApplicationID, null, _maskRecorder, _RecorderLsmSerialNum, _TC, _TCType, out _Ticket);
    }
    /// <summary>
    /// Frames and queues a set-in request. The time code passed to the frame is a Clone of _TC, not
    /// the caller's instance, so later changes to the caller's object do not reach the frame. A
    /// null _TC throws on Clone, and the catch turns that into NOT_OK with ticket 0.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode setIn( UInt32 _MachineID, 
																byte _ApplicationID,
																IpdDataObject.TimeStamp _TimeStamp,
                                                                byte _maskRecorder, 
                                                                IpdDataObject.LsmSerialNum _RecorderLsmSerialNum,
                                                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, 
                                                                byte _TCType, 
																out UInt32 _Ticket)
	{
		TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Ret = TorvoLinReturnCode.General.Default.OK;
		object[] rData = null;
		byte[] rCmdSend = null;

		// Exceptions from the Clone call, framing, Encode, EnqueueData or the ticket unboxing are
		// all caught below.
		try
		{
            // Création de la trame à partir des paramètres
			this.MakeFrame_CMD_SET_IN_V1(out rData, _TimeStamp,
                                            _maskRecorder, 
                                            _RecorderLsmSerialNum,
                                            ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)(_TC.Clone())), 
                                            _TCType);

			//Encodage
			if( (Ret = this.Encode(false, rData, out rCmdSend) ) == TorvoLinReturnCode.General.Default.OK)			
			{			
				// Envoi de la commande.										
				m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(	_MachineID,
																			 _ApplicationID,
																			rCmdSend));
				// The same ticket the encoded frame carries. The caller uses it to match the
				// reply.
				_Ticket = ((UInt32)rData[AVSPEncoder.AVSP_Ticket]);
				return TorvoLinReturnCode.General.Default.OK;
			}
			else
			{
				_Ticket = 0;
				return Ret;		
			}
		}
		catch(Exception)
		{
			_Ticket = 0;
			return TorvoLinReturnCode.General.Default.NOT_OK;
		}		
	}
	/// <summary>
	/// Without a timestamp: [3]=recorder mask byte, [4]=serial number, [5]=time code, [6]=time code
	/// type, 7 elements. With a timestamp there are 8 elements. This order matches the types
	/// DataReceived decodes for the set-in reply.
	/// </summary>
	private void MakeFrame_CMD_SET_IN_V1(	out object[] _rParam, 
											IpdDataObject.TimeStamp _TimeStamp,
                                            byte _maskRecorder, 
                                            IpdDataObject.LsmSerialNum _RecorderLsmSerialNum,
                                            TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TimeCodeIn, 
                                            byte _TCType)
	{
		int i =0;

		//Mise en place des parametres
		if(_TimeStamp != null)
		{
			_rParam = new object[8];
		}
		else
		{	
			_rParam = new object[7];
		}

		//Header standard de toutes les trames AVSP
		_rParam[i++]= FAMILLE_NUM;
		_rParam[i++]= m_CAVSP_Parent.GetNextTicket();
		_rParam[i  ]= CMD_SET_IN_V1;

		//TimeStamp
		if(_TimeStamp != null)
		{
			// 0x0A | 0x80 = 0x8A.
			_rParam[i] = Convert.ToByte((byte)_rParam[i] | (0x80));
			_rParam[++i] = _TimeStamp;
		}

		//Paramètres spécifiques de la trame
        _rParam[++i] = _maskRecorder;
        _rParam[++i] = _RecorderLsmSerialNum;
        // This is the clone made by setIn, so it is owned by the frame.
        _rParam[++i] = _TimeCodeIn;
        _rParam[++i] = _TCType;
	}
    #endregion setIn

    #region MarkIn
    /// <summary>
    /// Forwards a null timestamp, so the frame has 7 elements and command byte 0x0E.
    /// </summary>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MarkIn( UInt32 _MachineID, 
                                                                byte _ApplicationID,
                                                                byte _maskRecorder, 
                                                                IpdDataObject.LsmSerialNum _RecorderLsmSerialNum,
																out UInt32 _Ticket)
	{
		return MarkIn(_MachineID, _ApplicationID, null, _maskRecorder, _RecorderLsmSerialNum, out  _Ticket);
	}
	/// <summary>
	/// Sends the on-the-fly in-point command. The caller supplies no time code; the frame builder
	/// fills in an empty time code and type 0. The return and ticket rules are the same as setIn.
	/// </summary>
	public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MarkIn( UInt32 _MachineID, 
																byte _ApplicationID,
																IpdDataObject.TimeStamp _TimeStamp,
                                                                byte _maskRecorder, 
                                                                IpdDataObject.LsmSerialNum _RecorderLsmSerialNum, 
																out UInt32 _Ticket)
	{
		TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Ret = TorvoLinReturnCode.General.Default.OK;
		object[] rData = null;
		byte[] rCmdSend = null;

		try
		{
			// Création de la trame à partir des paramètres
			this.MakeFrame_CMD_SET_IN_ONTHEFLY_REC_V1(out rData, _TimeStamp,
                                                            _maskRecorder,
                                                            _RecorderLsmSerialNum);
		 
			//Encodage
			if((Ret = this.Encode(false, rData, out rCmdSend)) == TorvoLinReturnCode.General.Default.OK)
			{			
				// Envoi de la commande.										
				m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
																		 _ApplicationID,
																		 rCmdSend));
				_Ticket = ((UInt32)rData[AVSPEncoder.AVSP_Ticket]);
				return TorvoLinReturnCode.General.Default.OK;
			}
			else
			{
				_Ticket = 0;
				return Ret;		
			}
		}
		catch(Exception)
		{
			_Ticket = 0;
			return TorvoLinReturnCode.General.Default.NOT_OK;
		}		
	}
    /// <summary>
    /// Has the same 7 or 8 element shape as the set-in frame, but with command 0x0E and fixed
    /// values in the time code and type slots.
    /// </summary>
    private void MakeFrame_CMD_SET_IN_ONTHEFLY_REC_V1(  out object[] _rParam, 
														IpdDataObject.TimeStamp _TimeStamp,
                                                        byte _maskRecorder,
                                                        IpdDataObject.LsmSerialNum _RecorderLsmSerialNum)
    {
        int i = 0;

        //Mise en place des parametres
        if (_TimeStamp != null)
        {
            _rParam = new object[8];
        }
        else
        {
            _rParam = new object[7];
        }

        //Header standard de toutes les trames AVSP
        _rParam[i++] = FAMILLE_NUM;
        _rParam[i++] = m_CAVSP_Parent.GetNextTicket();
        _rParam[i] = CMD_SET_IN_ONTHEFLY_REC_V1;

        //TimeStamp
        if (_TimeStamp != null)
        {
            // 0x0E | 0x80 = 0x8E.
            _rParam[i] = Convert.ToByte((byte)_rParam[i] | (0x80));
            _rParam[++i] = _TimeStamp;
        }

        //Paramètres spécifiques de la trame
        _rParam[++i] = _maskRecorder;
        _rParam[++i] = _RecorderLsmSerialNum;
        // A placeholder keeps the frame the same shape as a set-in frame, even though this command
        // takes no caller time code.
        _rParam[++i] = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
        // The type slot is always 0 for this command.
        _rParam[++i] = (byte)0;
    }
	#endregion MarkIn

	#region setOut
	/// <summary>
	/// Forwards a null timestamp, so the frame has 7 elements and command byte 0x0B.
	/// </summary>
	public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode setOut(UInt32 _MachineID, 
																byte _ApplicationID,
                                                                byte _maskRecorder, 
                                                                IpdDataObject.LsmSerialNum _RecorderLsmSerialNum, 
                                                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, 
                                                                byte _TCType, 
																out UInt32 _Ticket)
	{
		return setOut(_MachineID, _ApplicationID, null, _maskRecorder, _RecorderLsmSerialNum, _TC, _TCType, out _Ticket);
	}
	/// <summary>
	/// Same sequence as setIn for the out point, except that _TC goes into the frame as the
	/// caller's own instance, not a clone. No member of _TC is called here.
	/// </summary>
	public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode setOut( UInt32 _MachineID, 
																byte _ApplicationID,
																IpdDataObject.TimeStamp _TimeStamp,
                                                                byte _maskRecorder, 
                                                                IpdDataObject.LsmSerialNum _RecorderLsmSerialNum, 
                                                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, 
                                                                byte _TCType, 
																out UInt32 _Ticket)
	{
		TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Ret = TorvoLinReturnCode.General.Default.OK;
		object[] rData = null;
		byte[] rCmdSend = null;

		try
		{
			// Création de la trame à partir des paramètres
			this.MakeFrame_CMD_SET_OUT_V1(out rData, _TimeStamp,
                                            _maskRecorder,
                                            _RecorderLsmSerialNum,
                                            _TC, 
                                            _TCType);
		 
			//Encodage
			if((Ret = this.Encode(false, rData, out rCmdSend)) == TorvoLinReturnCode.General.Default.OK)
			{			
				// Envoi de la commande.										
				m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
																		 _ApplicationID,
																		 rCmdSend));
				// Read from the frame after queueing. Failure paths return 0 instead.
				_Ticket = ((UInt32)rData[AVSPEncoder.AVSP_Ticket]);
				return TorvoLinReturnCode.General.Default.OK;
			}
			else
			{
				_Ticket = 0;
				return Ret;		
			}
		}
		catch(Exception)
		{
			_Ticket = 0;
			return TorvoLinReturnCode.General.Default.NOT_OK;
		}		
	}
	/// <summary>
	/// Same layout as the set-in frame: mask byte, serial number, time code, type byte, giving 7 or
	/// 8 elements. The command byte is 0x0B.
	/// </summary>
	private void MakeFrame_CMD_SET_OUT_V1(out object[] _rParam, 
											IpdDataObject.TimeStamp _TimeStamp,
                                            byte _maskRecorder,
                                            IpdDataObject.LsmSerialNum _RecorderLsmSerialNum,	
                                            TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TimeCodeOut, 
                                            byte _TCType)
	{
		int i =0;
		
		//Mise en place des parametres
		if(_TimeStamp != null)
		{
			_rParam = new object[8];
		}
		else
		{	
			_rParam = new object[7];
		}

		//Header standard de toutes les trames AVSP
		_rParam[i++]= FAMILLE_NUM;
		_rParam[i++]= m_CAVSP_Parent.GetNextTicket();
		_rParam[i  ]= CMD_SET_OUT_V1;
        
		//TimeStamp
		if(_TimeStamp != null)
		{
			// 0x0B | 0x80 = 0x8B.
			_rParam[i] = Convert.ToByte((byte)_rParam[i] | (0x80));
			_rParam[++i] = _TimeStamp;
		}

		//Paramètres spécifiques de la trame
        _rParam[++i] = _maskRecorder;
        _rParam[++i] = _RecorderLsmSerialNum; 
        // The caller's TimeCode object as passed to setOut.
        _rParam[++i] = _TimeCodeOut;
        _rParam[++i] = _TCType;
	}

	#endregion setOut

	#region MarkOut
	/// <summary>
	/// Forwards a null timestamp, so the frame has 7 elements and command byte 0x0F.
	/// </summary>
	public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MarkOut(UInt32 _MachineID, 
																byte _ApplicationID,
                                                                byte _maskRecorder, 
                                                                IpdDataObject.LsmSerialNum _RecorderLsmSerialNum, 
																out UInt32 _Ticket)
	{
		return MarkOut(_MachineID, _ApplicationID, null, _maskRecorder, _RecorderLsmSerialNum, out  _Ticket);
	}
	/// <summary>
	/// Sends the on-the-fly out-point command. Like MarkIn, the frame builder supplies an empty
	/// time code and type 0, and the return and ticket rules are unchanged.
	/// </summary>
	public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MarkOut(  UInt32 _MachineID, 
																byte _ApplicationID,
                                                                IpdDataObject.TimeStamp _TimeStamp,
                                                                byte _maskRecorder, 
                                                                IpdDataObject.LsmSerialNum _RecorderLsmSerialNum, 
																out UInt32 _Ticket)
	{
		TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Ret = TorvoLinReturnCode.General.Default.OK;
		object[] rData = null;
		byte[] rCmdSend = null;

		try
		{
            // Création de la trame à partir des paramètres
            this.MakeFrame_CMD_SET_OUT_ONTHEFLY_REC_V1(out rData, _TimeStamp,
                                                                _maskRecorder,
                                                                _RecorderLsmSerialNum);
		 
			//Encodage
			if((Ret = this.Encode(false, rData, out rCmdSend)) == TorvoLinReturnCode.General.Default.OK)
			{			
				// Envoi de la commande.										
				m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
																		 _ApplicationID,
																		 rCmdSend));
				_Ticket = ((UInt32)rData[AVSPEncoder.AVSP_Ticket]);
				return TorvoLinReturnCode.General.Default.OK;
			}
			else
			{
				_Ticket = 0;
				return Ret;		
			}
		}
		catch(Exception)
		{
			_Ticket = 0;
			return TorvoLinReturnCode.General.Default.NOT_OK;
		}		
	}
    /// <summary>
    /// The same 7 or 8 element shape as the set-out frame, with command 0x0F and fixed time code
    /// and type values.
    /// </summary>
    private void MakeFrame_CMD_SET_OUT_ONTHEFLY_REC_V1(out object[] _rParam, 
														IpdDataObject.TimeStamp _TimeStamp,
                                                        byte _maskRecorder, 
                                                        IpdDataObject.LsmSerialNum _RecorderLsmSerialNum)
    {
        int i = 0;

        //Mise en place des parametres
        if (_TimeStamp != null)
        {
            _rParam = new object[8];
        }
        else
        {
            _rParam = new object[7];
        }

        //Header standard de toutes les trames AVSP
        _rParam[i++] = FAMILLE_NUM;
        _rParam[i++] = m_CAVSP_Parent.GetNextTicket();
        _rParam[i] = CMD_SET_OUT_ONTHEFLY_REC_V1;

        //TimeStamp
        if (_TimeStamp != null)
        {
            // 0x0F | 0x80 = 0x8F.
            _rParam[i] = Convert.ToByte((byte)_rParam[i] | (0x80));
            _rParam[++i] = _TimeStamp;
        }

        //Paramètres spécifiques de la trame
        _rParam[++i] = _maskRecorder;
        _rParam[++i] = _RecorderLsmSerialNum;
        // The empty time code fills the slot that a set-out frame would use for the caller's time
        // code.
        _rParam[++i] = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
        // A fixed zero type byte ends the frame.
        _rParam[++i] = (byte)0;
    }
	#endregion MarkOut

	#region ResetInOut
	/// <summary>
	/// Forwards a null timestamp, so the frame has 6 elements and command byte 0x0C.
	/// </summary>
	public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ResetInOut(UInt32 _MachineID, 
																byte _ApplicationID,
																byte _maskRecorder, 
																IpdDataObject.LsmSerialNum _RecorderLsmSerialNum,
																byte _maskReset, 
																out UInt32 _Ticket)
	{
		return ResetInOut(_MachineID, _ApplicationID, null, _maskRecorder, _RecorderLsmSerialNum, _maskReset, out  _Ticket);
	}
	/// <summary>
	/// Sends a reset of the in and out points for the given recorder and serial number. The reset
	/// mask goes in the last byte. Return and ticket rules match the other commands.
	/// </summary>
	public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ResetInOut(  UInt32 _MachineID, 
																	byte _ApplicationID,																
																	IpdDataObject.TimeStamp _TimeStamp,
																	byte _maskRecorder, 
																	IpdDataObject.LsmSerialNum _RecorderLsmSerialNum, 
																	byte _maskReset, 
																	out UInt32 _Ticket)
	{
		TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Ret = TorvoLinReturnCode.General.Default.OK;
		object[] rData = null;
		byte[] rCmdSend = null;

		try
		{
			// Création de la trame à partir des paramètres
			this.MakeFrame_CMD_RESET_IN_OUT_V1(out rData, _TimeStamp,
                                                _maskRecorder, 
                                                _RecorderLsmSerialNum,
                                                _maskReset);
		 
			//Encodage
			if((Ret = this.Encode(false, rData, out rCmdSend)) == TorvoLinReturnCode.General.Default.OK)
			{			
				// Envoi de la commande.										
				m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
																		 _ApplicationID,
																		 rCmdSend));
				// The ticket pairs the request with its reply, which DataReceived decodes as byte,
				// serial number, byte.
				_Ticket = ((UInt32)rData[AVSPEncoder.AVSP_Ticket]);
				return TorvoLinReturnCode.General.Default.OK;
			}
			else
			{
				_Ticket = 0;
				return Ret;		
			}
		}
		catch(Exception)
		{
			_Ticket = 0;
			return TorvoLinReturnCode.General.Default.NOT_OK;
		}		
	}
	/// <summary>
	/// Without a timestamp: [3]=recorder mask, [4]=serial number, [5]=reset mask, 6 elements. With
	/// a timestamp there are 7 elements.
	/// </summary>
	private void MakeFrame_CMD_RESET_IN_OUT_V1(	out object[] _rParam, 
												IpdDataObject.TimeStamp _TimeStamp,
                                                byte _maskRecorder,
                                                IpdDataObject.LsmSerialNum _RecorderLsmSerialNum,	
                                                byte _maskReset)
	{
		int i =0;

		//Mise en place des parametres
		if(_TimeStamp != null)
		{
			_rParam = new object[7];
		}
		else
		{	
			_rParam = new object[6];
		}

		//Header standard de toutes les trames AVSP
		_rParam[i++]= FAMILLE_NUM;
		_rParam[i++]= m_CAVSP_Parent.GetNextTicket();
		_rParam[i  ]= CMD_RESET_IN_OUT_V1;
        
		//TimeStamp
		if(_TimeStamp != null)
		{
			// 0x0C | 0x80 = 0x8C.
			_rParam[i] = Convert.ToByte((byte)_rParam[i] | (0x80));
			_rParam[++i] = _TimeStamp;
		}

		//Paramètres spécifiques de la trame
        _rParam[++i] = _maskRecorder;
        _rParam[++i] = _RecorderLsmSerialNum;
        // The reset mask is the final byte, matching the last type DataReceived expects for this
        // reply.
        _rParam[++i] = _maskReset;
	}

	#endregion ResetInOut

	#region SetTcPrimary
	/// <summary>
	/// Forwards a null timestamp, so the frame has 6 elements and command byte 0x0D.
	/// </summary>
	public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetTcPrimary(UInt32 _MachineID, 
																	byte _ApplicationID,
																	byte _maskRecorder, 
																	IpdDataObject.LsmSerialNum _RecorderLsmSerialNum, 
                                                                    RenlaNix.CIPRemoteConstants.TC_PRIMARY _TcPrimaryType, 
																	out UInt32 _Ticket)
	{
		return SetTcPrimary(_MachineID, _ApplicationID, null, _maskRecorder, _RecorderLsmSerialNum, _TcPrimaryType, out  _Ticket);
	}
	/// <summary>
	/// Sends the primary time code choice as a byte, after the recorder mask and serial number.
	/// Return and ticket rules match the other commands.
	/// </summary>
	public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetTcPrimary(   UInt32 _MachineID, 
																		byte _ApplicationID,
																		IpdDataObject.TimeStamp _TimeStamp,
																		byte _maskRecorder, 
																		IpdDataObject.LsmSerialNum _RecorderLsmSerialNum, 
                                                                        RenlaNix.CIPRemoteConstants.TC_PRIMARY _TcPrimaryType, 
																		out UInt32 _Ticket)
	{
		TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Ret = TorvoLinReturnCode.General.Default.OK;
		object[] rData = null;
		byte[] rCmdSend = null;

		try
		{

			// Création de la trame à partir des paramètres
			this.MakeFrame_CMD_SET_TC_PRIMARY(out rData, _TimeStamp,
                                                        _maskRecorder, 
                                                        _RecorderLsmSerialNum,
                                                        _TcPrimaryType);
		 
			//Encodage
			if((Ret = this.Encode(false, rData, out rCmdSend)) == TorvoLinReturnCode.General.Default.OK)
			{			
				// Envoi de la commande.										
				m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(	_MachineID,
																			_ApplicationID,
																			rCmdSend));
				_Ticket = ((UInt32)rData[AVSPEncoder.AVSP_Ticket]);
				return TorvoLinReturnCode.General.Default.OK;
			}
			else
			{
				_Ticket = 0;
				return Ret;		
			}
		}
		catch(Exception)
		{
			_Ticket = 0;
			return TorvoLinReturnCode.General.Default.NOT_OK;
		}		
	}
	/// <summary>
	/// Same 6 or 7 element shape as the reset frame, with the TC_PRIMARY value in the last slot.
	/// </summary>
	private void MakeFrame_CMD_SET_TC_PRIMARY(	out object[] _rParam, 
												IpdDataObject.TimeStamp _TimeStamp,
                                                byte _maskRecorder,
                                                IpdDataObject.LsmSerialNum _RecorderLsmSerialNum,	
                                                RenlaNix.CIPRemoteConstants.TC_PRIMARY _TcPrimaryType)
	{
		int i =0;

		//Mise en place des parametres
		if(_TimeStamp != null)
		{
			_rParam = new object[7];
		}
		else
		{	
			_rParam = new object[6];
		}

		//Header standard de toutes les trames AVSP
		_rParam[i++]= FAMILLE_NUM;
		_rParam[i++]= m_CAVSP_Parent.GetNextTicket();
		_rParam[i  ]= CMD_SET_TC_PRIMARY_V1;
        
		//TimeStamp
		if(_TimeStamp != null)
		{
			// 0x0D | 0x80 = 0x8D.
			_rParam[i] = Convert.ToByte((byte)_rParam[i] | (0x80));
			_rParam[++i] = _TimeStamp;
		}

		//Paramètres spécifiques de la trame
        _rParam[++i] = _maskRecorder;
        _rParam[++i] = _RecorderLsmSerialNum;
		// The enum is written as its byte value, so the frame holds a byte and not the enum type,
		// matching the byte DataReceived decodes for this reply.
		_rParam[++i] = (byte)(RenlaNix.CIPRemoteConstants.TC_PRIMARY)_TcPrimaryType;
	}

	#endregion SetTcPrimary
    #endregion Commandes Sortantes Famille : Editeur 

    #region membre statique

    /// <summary>
    /// One lock shared by the add and remove accessors of both static events. It is a static field
    /// with an initializer, so it exists before any subscription runs. Because it is public, any
    /// other code that locks on it competes with those subscriptions.
    /// </summary>
    public static System.Object s_ObjectLock = new System.Object();

    #endregion membre statique
  }
}
