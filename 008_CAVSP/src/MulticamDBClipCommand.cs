/*
 * Encodes commands of the clip database family into byte buffers and queues them on the parent
 * CAVSP for sending. It also decodes incoming messages of the same family into object arrays and
 * hands them to subscribers through two static events. Every send method follows one path: it
 * fills an object array with the family number, a new ticket from the parent, the command number
 * and then its own arguments in a fixed order. It then runs the inherited Encode and, on success,
 * wraps the bytes with the target machine and application IDs into a CDataBufferOut placed on the
 * parent's outgoing queue. DataReceived reverses this. It picks a list of field descriptors by
 * command number, calls Decode, and raises either the data event or the error event. Because both
 * events are static, handlers attached through any instance receive messages processed by every
 * instance.
 */
using System;
using RenlaNix;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using TorvoLinReturnCode.General;
using TorvoLinReturnCode.IpRemoteCom;
using CIpRemoteCom;
using IpdDataObject;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace CAVSP
{
    /// <summary>
    /// Relies on AVSPEncoder for Encode, Decode and the AVSP_* field descriptors. It also keeps its
    /// own reference to the parent for tickets and the outgoing queue.
    /// </summary>
    [Serializable]
    public class MulticamDBClipCommand : AVSPEncoder {
        
        #region Constantes
        /// <summary>
        /// Placed in slot 0 of every outgoing array, so all commands built here share this family
        /// number on the wire.
        /// </summary>
        public const byte FAMILLE_NUM           = 33;   
      
        /// <summary>
        /// Command numbers 5 to 12 serve both as slot 2 of outgoing arrays and as the case labels
        /// DataReceived switches on for incoming messages.
        /// </summary>
        public const byte CMD_STOP_NOTIFY_DB_V1 = 5;
        public const byte CMD_MAKE_CLIP_V1      = 6;        
        public const byte CMD_UPDATE_CLIP_V1    = 7;      
        public const byte CMD_MOVE_CLIP_V1      = 8;       
        public const byte CMD_CANCEL_CLIP_V1    = 9;       
        public const byte CMD_DELETE_CLIP_V1    = 10;      
        public const byte CMD_DELETE_ALL_CLIP_V1 = 11;
        public const byte CMD_MODIFY_TCIN_V1     = 12;
     
        /// <summary>
        /// Used only by GetClipDB when sending. DataReceived has no case for 1, so an incoming
        /// message carrying it ends in the default branch with UNKNOWN_REPLY_TYPE.
        /// </summary>
        public const byte CMD_GET_CLIPS_DB_V1   = 1;        
        #endregion  

        /// <summary>
        /// Serialises subscribe and unsubscribe on both static events. Raising the events does not
        /// take this lock; DataReceived copies the delegates into locals instead.
        /// </summary>
        public static Object s_ObjectLock = new Object();
        
        #region Attributs
        /// <summary>
        /// Static backing delegates for the public events, so all instances share one subscriber
        /// list. Null means nobody is subscribed.
        /// </summary>
        private static event System.EventHandler eEvent_DataReceived;
        /// <summary>
        /// Receives failed decodes and unknown commands. The payload is replaced by a one-element
        /// array holding the return code.
        /// </summary>
        private static event System.EventHandler eEvent_DataReceivedError;
        /// <summary>
        /// The same parent object given to the base constructor. Every send method uses it for
        /// GetNextTicket and for queueing the encoded buffer.
        /// </summary>
        private CAVSP m_CAVSP_Parent;
        #endregion

        #region Constructeur
        /// <summary>
        /// Stores the parent before any send method can run, since all of them dereference
        /// m_CAVSP_Parent inside their try block.
        /// </summary>
        public MulticamDBClipCommand(CAVSP CAVSP_Parent) : base(CAVSP_Parent) {
            m_CAVSP_Parent = CAVSP_Parent;
             
        }
        #endregion

        #region Evenements publics
        /// <summary>
        /// Custom accessors so that += and -= from several threads are applied one at a time under
        /// s_ObjectLock. Multicast delegate combination is not atomic on its own.
        /// </summary>
        public static event System.EventHandler Event_DataReceived {
            add {
                lock (s_ObjectLock) {
                    eEvent_DataReceived += value;                
                }
            }
            remove  {
                lock (s_ObjectLock) {
                    eEvent_DataReceived -= value;                
                }
            }
        }


        /// <summary>
        /// Same locked add/remove pattern as Event_DataReceived, applied to the error delegate.
        /// </summary>
        public static event System.EventHandler Event_DataReceivedError {
            add {
                lock (s_ObjectLock) {
                    eEvent_DataReceivedError += value;              
                }
            }
            remove {
                lock (s_ObjectLock) {
                    eEvent_DataReceivedError -= value;              
                }
            }
        }
        #endregion

        #region Interface public

        // Traitement d'un message provenant de la couche IpRemoteCom
        public bool DataReceived(CDataBufferIn _CDataBufferIn) 
        {
            // Each switch branch overwrites this value, so the initial OK only matters if the
            // switch were empty.
            TorvoLinCode l_Return = (TorvoLinCode)Default.OK;
            // Filled by Decode through its out parameter. It stays null for the default branch.
            Object[] l_DataOut = null;

            // With no data handler the message is not decoded at all and true is returned. An
            // attached error handler is not called in this case either.
            if (eEvent_DataReceived == null)
            {
                return true;
            }

            // Each case lists, in order, the descriptors Decode uses to read the payload fields
            // that follow the message header. The order of the descriptors must match the order of
            // fields in the buffer.
            switch (_CDataBufferIn.Commande)
            {
                case CMD_STOP_NOTIFY_DB_V1:
                    // The four leading arguments 0, 0, 0, false are identical for every command.
                    // Only the descriptor list after the out parameter differs between cases.
                    l_Return = Decode(0, 0, 0, false,
                                      _CDataBufferIn,
                                      out l_DataOut,
                                      AVSP_LsmSerialNum);
                    break;
                // Decodes four fields: an IDLSMEx, two bytes and a clip.
                case CMD_MAKE_CLIP_V1:
                    l_Return = Decode(0, 0, 0, false,
                                      _CDataBufferIn,
                                      out l_DataOut,
                                      AVSP_IDLSMEx, AVSP_byte, AVSP_byte, AVSP_Clip_V1);
                    break;
                case CMD_UPDATE_CLIP_V1:
                    l_Return = Decode(0, 0, 0, false,
                                      _CDataBufferIn,
                                      out l_DataOut,
                                      AVSP_IDLSMEx, AVSP_byte, AVSP_Clip_V1);
                    break;
                // Decodes two IDLSMEx values followed by one byte.
                case CMD_MOVE_CLIP_V1:
                    l_Return = Decode(0, 0, 0, false,
                                      _CDataBufferIn,
                                      out l_DataOut,
                                      AVSP_IDLSMEx, AVSP_IDLSMEx, AVSP_byte);
                    break;
                case CMD_CANCEL_CLIP_V1:
                    l_Return = Decode(0, 0, 0, false,
                                      _CDataBufferIn,
                                      out l_DataOut,
                                      AVSP_Clip_V1);
                    break;
                case CMD_DELETE_CLIP_V1:
                    l_Return = Decode(0, 0, 0, false,
                                      _CDataBufferIn,
                                      out l_DataOut,
                                      AVSP_IDLSMEx,AVSP_byte);
                    break;
                case CMD_DELETE_ALL_CLIP_V1:
                    l_Return = Decode(0, 0, 0, false,
                                      _CDataBufferIn,
                                      out l_DataOut,
                                      AVSP_LsmSerialNum, AVSP_byte);
                    break;
                // Decodes an IDLSMEx, two TimeCode values and a byte.
                case CMD_MODIFY_TCIN_V1:
                    l_Return = Decode(0, 0, 0, false,
                                      _CDataBufferIn,
                                      out l_DataOut,
                                      AVSP_IDLSMEx, AVSP_TimeCode, AVSP_TimeCode, AVSP_byte);
                    break;
                default:
                    // Any command number not listed, including CMD_GET_CLIPS_DB_V1, is reported
                    // through the error event with this code.
                    l_Return = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Copying the delegates into locals means the null test and the call see the same
            // delegate. A handler removed on another thread between the two cannot then cause a
            // null call.
            System.EventHandler l_DataReceived = eEvent_DataReceived;
            System.EventHandler l_DataReceivedError = eEvent_DataReceivedError;
            // Success requires both a subscriber still present and an OK result from Decode.
            // Otherwise control falls to the error branch.
            if((l_DataReceived != null) && (l_Return == (TorvoLinCode)Default.OK)) {
                // The event data carries the command number, a CMsgInfo built from the incoming
                // buffer's machine ID, application ID, timestamp flag and value, and ticket, plus
                // the decoded objects.
                l_DataReceived(this,
                                new CEventData(
                                _CDataBufferIn.Commande,
                                new CMsgInfo(_CDataBufferIn.MachineID,
                                             _CDataBufferIn.ApplicationID,
                                             _CDataBufferIn.HasTimeStamp,
                                             _CDataBufferIn.TimeStampValue,
                                             _CDataBufferIn.Ticket),
                                l_DataOut));
                // True is returned only on this path, meaning the message decoded and was
                // delivered.
                return true;
            } else if (l_DataReceivedError != null) {
                // Handlers read the failure code at index 0. If the data handler was removed after
                // the check at the top, this branch runs with an OK code.
                l_DataOut = new Object[] { l_Return };
                l_DataReceivedError(this,
                                    new CEventData(
                                    _CDataBufferIn.Commande,
                                      new CMsgInfo(_CDataBufferIn.MachineID,
                                                   _CDataBufferIn.ApplicationID,
                                                   _CDataBufferIn.HasTimeStamp,
                                                   _CDataBufferIn.TimeStampValue,
                                                   _CDataBufferIn.Ticket),
                                    l_DataOut));
            }

            // Reached on any decode failure or unknown command, whether or not an error handler
            // was invoked.
            return false;
        }
        #endregion



        //*******************************************************
        //** Commande du service NotifyDBClipCommands_V1
        //*******************************************************

        public TorvoLinCode stopNotifyDB(uint _MachineID,
                                    byte _ApplicationID,
						
			                        LsmSerialNum	_multicamSerialNum,
                                    out uint _Ticket)
        {
            //Constantes + Variables
            const byte l_FamilleNum = FAMILLE_NUM;
            // The array has four slots: family, ticket, command and the serial number. Encode
            // reads them in that order.
            byte l_CommandeNum = CMD_STOP_NOTIFY_DB_V1;
            TorvoLinCode l_returnCode = (TorvoLinCode)Default.OK;
            object[] l_CDataBufferInArray = new object[4];
            byte[] l_DataOut = null;
            
            try
            {
                //Preparation de la commande
                l_CDataBufferInArray[0] = l_FamilleNum;
                // The ticket is stored in slot 1 and read back by cast once encoding succeeds, so
                // the caller receives the same value that was encoded.
                l_CDataBufferInArray[1] = m_CAVSP_Parent.GetNextTicket();
                l_CDataBufferInArray[2] = l_CommandeNum;
                                       
		        //lsmSerialNum
		        l_CDataBufferInArray[3] = _multicamSerialNum;
     
                //Codage de la commande
                if ((l_returnCode = Encode(false, l_CDataBufferInArray, out l_DataOut)) == (TorvoLinCode)Default.OK)
                {
                    //Envoi du message a la couche IpRemoteCom
                    CDataBufferOut l_CDataBufferOut = new CDataBufferOut(_MachineID, _ApplicationID, l_DataOut);
                    // Queued through the parent's EnqueueData. The clip-editing methods further
                    // down call Enqueue on DataBufferOutArray directly instead.
                    m_CAVSP_Parent.EnqueueData(l_CDataBufferOut);

                    //Renvoi du ticket
                    _Ticket = (uint)l_CDataBufferInArray[1];
                }
                else
                {
			        // Encoding failed, so nothing is queued. The caller gets ticket 0 along with
			        // the code Encode returned.
			        _Ticket = 0;
                }

            }
            catch (Exception e)
            {
                // Any exception in preparation, encoding or queueing is swallowed. The method
                // reports NOT_OK with ticket 0 rather than propagating it.
                _Ticket = 0;
                l_returnCode = (TorvoLinCode)Default.NOT_OK;
            }

            // Retour du code de retour NOT_OK ou OK
            return l_returnCode;
        }
        
        
        
        
        
        
        
        
        //*******************************************************
        //** Commande du service NotifyDBClipCommands_V1
        //*******************************************************

        public TorvoLinCode GetClipDB(uint _MachineID,
                                 byte _ApplicationID,
                                 IDLSMEx _IDLsm,
                                 Boolean _AllClips,
                                 out uint _Ticket)
        {
            //Constantes + Variables
            const byte l_FamilleNum = FAMILLE_NUM;
            // Uses command number 1. This is the only send method whose command has no matching
            // case in DataReceived.
            byte l_CommandeNum = CMD_GET_CLIPS_DB_V1;
            TorvoLinCode l_returnCode = (TorvoLinCode)Default.OK;
            // Five slots: three header slots, then the IDLSMEx target and the all-clips flag.
            object[] l_CDataBufferInArray = new object[5];
            byte[] l_DataOut = null;
            
            try
            {
                //Preparation de la commande
                l_CDataBufferInArray[0] = l_FamilleNum;
                l_CDataBufferInArray[1] = m_CAVSP_Parent.GetNextTicket();
                l_CDataBufferInArray[2] = l_CommandeNum;
                
                
                l_CDataBufferInArray[3] = _IDLsm;
                // The Boolean is stored boxed. Encode works from the array's objects, so changing
                // its type here would change what is encoded.
                l_CDataBufferInArray[4] = _AllClips;
                    
                //Codage de la commande
                if ((l_returnCode = Encode(false, l_CDataBufferInArray, out l_DataOut)) == (TorvoLinCode)Default.OK)
                {
                    //Envoi du message a la couche IpRemoteCom
                    CDataBufferOut l_CDataBufferOut = new CDataBufferOut(_MachineID, _ApplicationID, l_DataOut);
                    // Same EnqueueData path as stopNotifyDB.
                    m_CAVSP_Parent.EnqueueData(l_CDataBufferOut);
                    
                    //Renvoi du ticket
                    _Ticket = (uint)l_CDataBufferInArray[1];
                }
                else
                {
                    _Ticket = 0;
                }
            }
            catch (Exception e)
            {
                _Ticket = 0;
                // Ticket 0 together with NOT_OK tells the caller that no request can be matched to
                // a reply.
                l_returnCode = (TorvoLinCode)Default.NOT_OK;
            }

            // Retour du code de retour NOT_OK ou OK
            return l_returnCode;
        }
        
        
        
        
        
        

        //*******************************************************
        //** Commande du service NotifyDBClipCommands_V1
        //*******************************************************

        public TorvoLinCode makeClip(uint _MachineID,
                                 byte _ApplicationID,
                                 IDLSMEx _idLsmSource,
                                 byte _Format,
                                 byte _ForceIDlsm,
                                 byte _IsGrowing,
                                 Clip _clipToCreate,
                                 out uint _Ticket)
        {
            //Constantes + Variables
            const byte l_FamilleNum = FAMILLE_NUM;
            // Builds an eight-slot array: header, then source ID, format, force flag, growing flag
            // and the clip itself.
            byte l_CommandeNum = CMD_MAKE_CLIP_V1;
            TorvoLinCode l_returnCode = (TorvoLinCode)Default.OK;
            object[] l_CDataBufferInArray = new object[8];
            byte[] l_DataOut = null;
            
            try
            {
                // The clip's serial number must have been set. If not, the method returns
                // ERROR_CLIP_ID_NOT_FOUND before any ticket is taken or any bytes are encoded.
                if (_clipToCreate.LsmSerialNum.WasChanged) // Ce champ est obligatoire
                {
                    //Forcage du style de codage tout
                    _clipToCreate.CodageStyle = CodageStyle.TOUT;

                    //Preparation de la commande
                    l_CDataBufferInArray[0] = l_FamilleNum;
                    // The ticket is taken only after the validation passes, so a rejected clip
                    // never consumes one.
                    l_CDataBufferInArray[1] = m_CAVSP_Parent.GetNextTicket();
                    l_CDataBufferInArray[2] = l_CommandeNum;
                    
		            l_CDataBufferInArray[3] = _idLsmSource;
		            l_CDataBufferInArray[4] = _Format;
		            l_CDataBufferInArray[5] = _ForceIDlsm;
                    l_CDataBufferInArray[6] = _IsGrowing;
		            // The clip goes in the last slot. Its CodageStyle was forced to TOUT just
		            // above, so Encode writes it in that style.
		            l_CDataBufferInArray[7] = _clipToCreate;
     
                    //Codage de la commande
                    if ((l_returnCode = Encode(false, l_CDataBufferInArray, out l_DataOut)) == (TorvoLinCode)Default.OK)
                    {
                        //Envoi du message a la couche IpRemoteCom
                        CDataBufferOut l_CDataBufferOut = new CDataBufferOut(_MachineID, _ApplicationID, l_DataOut);
                        // Enqueued directly on the parent's DataBufferOutArray rather than through
                        // EnqueueData.
                        m_CAVSP_Parent.DataBufferOutArray.Enqueue(l_CDataBufferOut);
                        
                        //Renvoi du ticket
                        _Ticket = (uint)l_CDataBufferInArray[1];
                    }
                    else
                    {
			            _Ticket = 0;
                    }
                }
                else
                {
                    _Ticket = 0;
                    // The caller receives ticket 0 and this specific code, separate from an encode
                    // failure or an exception.
                    l_returnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.ERROR_CLIP_ID_NOT_FOUND;
                }
            }
            catch (Exception e)
            {
                _Ticket = 0;
                l_returnCode = (TorvoLinCode)Default.NOT_OK;
            }

            // Retour du code de retour NOT_OK ou OK
            return l_returnCode;
        }
        
        
        
        
        
        
        
        

        //*******************************************************
        //** Commande du service NotifyDBClipCommands_V1
        //*******************************************************

        public TorvoLinCode updateClip(uint _MachineID,
                                  byte _ApplicationID,
                                  IDLSMEx _idLsm,                                 
                                  byte _ForceIDlsm,
                                  Clip _clipToModify,
                                  out uint _Ticket)
        {
            //Constantes + Variables
            const byte l_FamilleNum = FAMILLE_NUM;
            // Unlike makeClip and cancelClip, no WasChanged check is made here. Any clip passed in
            // is forced to TOUT and encoded.
            byte l_CommandeNum = CMD_UPDATE_CLIP_V1;
            TorvoLinCode l_returnCode = (TorvoLinCode)Default.OK;
            // Six slots: header, then the IDLSMEx, the force flag and the clip.
            object[] l_CDataBufferInArray = new object[6];
            byte[] l_DataOut = null;
            
            try
            {
                //Forcage du style de codage tout
                _clipToModify.CodageStyle = CodageStyle.TOUT;
                
                //Preparation de la commande
                l_CDataBufferInArray[0] = l_FamilleNum;
                l_CDataBufferInArray[1] = m_CAVSP_Parent.GetNextTicket();
                l_CDataBufferInArray[2] = l_CommandeNum;
                
		        l_CDataBufferInArray[3] = _idLsm;
		        l_CDataBufferInArray[4] = _ForceIDlsm;
		        // The clip is placed after its CodageStyle was set, so the forced style is the one
		        // that gets encoded.
		        l_CDataBufferInArray[5] = _clipToModify;
     
                //Codage de la commande
                if ((l_returnCode = Encode(false, l_CDataBufferInArray, out l_DataOut)) == (TorvoLinCode)Default.OK)
                {
                    //Envoi du message a la couche IpRemoteCom
                    CDataBufferOut l_CDataBufferOut = new CDataBufferOut(_MachineID, _ApplicationID, l_DataOut);
                    // Same direct enqueue as makeClip.
                    m_CAVSP_Parent.DataBufferOutArray.Enqueue(l_CDataBufferOut);
                                                           
                    //Renvoi du ticket
                    _Ticket = (uint)l_CDataBufferInArray[1];
                }
                else
                {
			        _Ticket = 0;
                }

            }
            catch (Exception e)
            {
                _Ticket = 0;
                // Also reached if _clipToModify is null, since setting its CodageStyle then throws
                // inside the try block.
                l_returnCode = (TorvoLinCode)Default.NOT_OK;
            }

            // Retour du code de retour NOT_OK ou OK
            return l_returnCode;
        }
        
        
        
        
        
        
        
        
        
        
        
        //*******************************************************
        //** Commande du service NotifyDBClipCommands_V1
        //*******************************************************

        public TorvoLinCode moveClip(uint _MachineID,
                                byte _ApplicationID,
                                IDLSMEx _idLsmSource,
                                IDLSMEx _idLsmDestination,		
		                        byte _ForceIDlsm,
                                out uint _Ticket)
        {
            //Constantes + Variables
            const byte l_FamilleNum = FAMILLE_NUM;
            // Carries no clip object, only two identifiers and a flag, so no CodageStyle is forced
            // here.
            byte l_CommandeNum = CMD_MOVE_CLIP_V1;
            TorvoLinCode l_returnCode = (TorvoLinCode)Default.OK;
            // Six slots: header, then source IDLSMEx, destination IDLSMEx and the force byte.
            object[] l_CDataBufferInArray = new object[6];
            byte[] l_DataOut = null;
            
            try
            {
                //Preparation de la commande
                l_CDataBufferInArray[0] = l_FamilleNum;
                l_CDataBufferInArray[1] = m_CAVSP_Parent.GetNextTicket();
                l_CDataBufferInArray[2] = l_CommandeNum;
                                       
                l_CDataBufferInArray[3] = _idLsmSource;
		        l_CDataBufferInArray[4] = _idLsmDestination;
		        l_CDataBufferInArray[5] = _ForceIDlsm;
                
                //Codage de la commande
                if ((l_returnCode = Encode(false, l_CDataBufferInArray, out l_DataOut)) == (TorvoLinCode)Default.OK)
                {
                    //Envoi du message a la couche IpRemoteCom
                    CDataBufferOut l_CDataBufferOut = new CDataBufferOut(_MachineID, _ApplicationID, l_DataOut);
                    // Direct enqueue on DataBufferOutArray, as in the other clip-editing commands.
                    m_CAVSP_Parent.DataBufferOutArray.Enqueue(l_CDataBufferOut);
                    
                    //Renvoi du ticket
                    _Ticket = (uint)l_CDataBufferInArray[1];
                }
                else
                {
			        _Ticket = 0;
                }

            }
            catch (Exception e)
            {
                _Ticket = 0;
                // The exception is discarded; only NOT_OK and ticket 0 reach the caller.
                l_returnCode = (TorvoLinCode)Default.NOT_OK;
            }

            // Retour du code de retour NOT_OK ou OK
            return l_returnCode;
        }
        
        
        
        
        
        
        
        //*******************************************************
        //** Commande du service NotifyDBClipCommands_V1
        //*******************************************************

        public TorvoLinCode cancelClip(uint _MachineID,
                                  byte _ApplicationID,
                                  Clip _clipToCancel,
                                  out uint _Ticket)
        {
            //Constantes + Variables
            const byte l_FamilleNum = FAMILLE_NUM;
            // Sends the clip as its only payload field, in a four-slot array.
            byte l_CommandeNum = CMD_CANCEL_CLIP_V1;
            TorvoLinCode l_returnCode = (TorvoLinCode)Default.OK;
            object[] l_CDataBufferInArray = new object[4];
            byte[] l_DataOut = null;
            
            try
            {
                //ClipLouthID est optionnel mais LsmSerialNum ainsi que LsmID plus Camera sont obligatoires
                if ((_clipToCancel.LsmSerialNum.WasChanged && _clipToCancel.ClipLouthID.WasChanged)
                    || (_clipToCancel.LsmSerialNum.WasChanged && _clipToCancel.LsmID.WasChanged && _clipToCancel.Camera.WasChanged))
                {
                    //Forcage du style de codage tout
                    _clipToCancel.CodageStyle = CodageStyle.TOUT;

                    //Preparation de la commande
                    l_CDataBufferInArray[0] = l_FamilleNum;
                    // As in makeClip, the ticket is drawn only after the identification check
                    // succeeds.
                    l_CDataBufferInArray[1] = m_CAVSP_Parent.GetNextTicket();
                    l_CDataBufferInArray[2] = l_CommandeNum;
                    
		            l_CDataBufferInArray[3] = _clipToCancel;
     
                    //Codage de la commande
                    if ((l_returnCode = Encode(false, l_CDataBufferInArray, out l_DataOut)) == (TorvoLinCode)Default.OK)
                    {
                        //Envoi du message a la couche IpRemoteCom
                        CDataBufferOut l_CDataBufferOut = new CDataBufferOut(_MachineID, _ApplicationID, l_DataOut);
                        // Direct enqueue on DataBufferOutArray.
                        m_CAVSP_Parent.DataBufferOutArray.Enqueue(l_CDataBufferOut);
                        
                        //Renvoi du ticket
                        _Ticket = (uint)l_CDataBufferInArray[1];
                    }
                    else
                    {
			            _Ticket = 0;
                    }
                }
                else
                {
                    _Ticket = 0;
                    // Uses the same code makeClip returns when its mandatory field is unset.
                    l_returnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.ERROR_CLIP_ID_NOT_FOUND;
                }
            }
            catch (Exception e)
            {
                _Ticket = 0;
                l_returnCode = (TorvoLinCode)Default.NOT_OK;
            }

            // Retour du code de retour NOT_OK ou OK
            return l_returnCode;
        }
        
        
        
        
        
        
        
        
        
        //*******************************************************
        //** Commande du service NotifyDBClipCommands_V1
        //*******************************************************

        public TorvoLinCode deleteClip(uint _MachineID,
                                 byte _ApplicationID,
                                 IDLSMEx _idLsm,
                                 byte _forceDelete,
                                 out uint _Ticket)
        {
            //Constantes + Variables
            const byte l_FamilleNum = FAMILLE_NUM;
            // Addresses one clip by IDLSMEx. The force byte is passed through unchanged to slot 4.
            byte l_CommandeNum = CMD_DELETE_CLIP_V1;
            TorvoLinCode l_returnCode = (TorvoLinCode)Default.OK;
            // Five slots: header, the identifier and the force byte.
            object[] l_CDataBufferInArray = new object[5];
            byte[] l_DataOut = null;
            
            try
            {
                //Preparation de la commande
                l_CDataBufferInArray[0] = l_FamilleNum;
                l_CDataBufferInArray[1] = m_CAVSP_Parent.GetNextTicket();
                l_CDataBufferInArray[2] = l_CommandeNum;
                                       
                l_CDataBufferInArray[3] = _idLsm;
                l_CDataBufferInArray[4] = _forceDelete;
     
                //Codage de la commande
                if ((l_returnCode = Encode(false, l_CDataBufferInArray, out l_DataOut)) == (TorvoLinCode)Default.OK)
                {
                    //Envoi du message a la couche IpRemoteCom
                    CDataBufferOut l_CDataBufferOut = new CDataBufferOut(_MachineID, _ApplicationID, l_DataOut);
                    // Direct enqueue on DataBufferOutArray.
                    m_CAVSP_Parent.DataBufferOutArray.Enqueue(l_CDataBufferOut);
                    
                    //Renvoi du ticket
                    _Ticket = (uint)l_CDataBufferInArray[1];
                }
                else
                {
			        _Ticket = 0;
                }
            }
            catch (Exception e)
            {
                _Ticket = 0;
                // Ticket 0 plus NOT_OK marks that nothing usable was queued.
                l_returnCode = (TorvoLinCode)Default.NOT_OK;
            }

            // Retour du code de retour NOT_OK ou OK
            return l_returnCode;
        }
        
        
        
        
        
        
        
        //*******************************************************
        //** Commande du service NotifyDBClipCommands_V1
        //*******************************************************

        public TorvoLinCode deleteAllClip(uint _MachineID,
                                    byte _ApplicationID,
			
			                        LsmSerialNum	_multicamSerialNum,
       		                        byte _forceDelete,
                                    out uint _Ticket)
        {
            //Constantes + Variables
            const byte l_FamilleNum = FAMILLE_NUM;
            // Targets a whole serial number rather than one clip ID, with the same force byte as
            // deleteClip.
            byte l_CommandeNum = CMD_DELETE_ALL_CLIP_V1;
            TorvoLinCode l_returnCode = (TorvoLinCode)Default.OK;
            // Five slots: header, then the serial number and the force byte.
            object[] l_CDataBufferInArray = new object[5];
            byte[] l_DataOut = null;
            
            try
            {
                //Preparation de la commande
                l_CDataBufferInArray[0] = l_FamilleNum;
                l_CDataBufferInArray[1] = m_CAVSP_Parent.GetNextTicket();
                l_CDataBufferInArray[2] = l_CommandeNum;
                                        
		        l_CDataBufferInArray[3] = _multicamSerialNum;
                l_CDataBufferInArray[4] = _forceDelete;
     
                //Codage de la commande
                if ((l_returnCode = Encode(false, l_CDataBufferInArray, out l_DataOut)) == (TorvoLinCode)Default.OK)
                {
                    //Envoi du message a la couche IpRemoteCom
                    CDataBufferOut l_CDataBufferOut = new CDataBufferOut(_MachineID, _ApplicationID, l_DataOut);
                    // Direct enqueue on DataBufferOutArray.
                    m_CAVSP_Parent.DataBufferOutArray.Enqueue(l_CDataBufferOut);
                    
                    //Renvoi du ticket
                    _Ticket = (uint)l_CDataBufferInArray[1];
                }
                else
                {
			        _Ticket = 0;
                }

            }
            catch (Exception e)
            {
                _Ticket = 0;
                // Same exception handling as the other send methods.
                l_returnCode = (TorvoLinCode)Default.NOT_OK;
            }

            // Retour du code de retour NOT_OK ou OK
            return l_returnCode;
        }
        
        
        
        
        
        
        
        
        
        //*******************************************************
        //** Commande du service NotifyDBClipCommands_V1
        //*******************************************************

        public TorvoLinCode modifyTCIn(uint _MachineID,
                                 byte _ApplicationID,

                                 LsmSerialNum _multicamSerialNum,
                                 IDLSMEx _idLsm,
		
		                         byte _ForceIDlsm,
                                 TimeCode _TCInTOD,
                                 TimeCode _TCInUSR,		
		                         CIPRemoteConstants.TC_PRIMARY _TCPrimary,
     
                                 out uint _Ticket)
        {
            //Constantes + Variables
            const byte l_FamilleNum = FAMILLE_NUM;
            // Eight slots: header, then identifier, force byte, two time codes and the primary
            // time code selector.
            byte l_CommandeNum = CMD_MODIFY_TCIN_V1;
            TorvoLinCode l_returnCode = (TorvoLinCode)Default.OK;
            object[] l_CDataBufferInArray = new object[8];
            byte[] l_DataOut = null;
            
            try
            {
                //Preparation de la commande
                l_CDataBufferInArray[0] = l_FamilleNum;
                l_CDataBufferInArray[1] = m_CAVSP_Parent.GetNextTicket();
                l_CDataBufferInArray[2] = l_CommandeNum;
                 
                // The payload starts with the IDLSMEx in slot 3. Encode processes slots 3 to 7 in
                // index order.
                l_CDataBufferInArray[3] = _idLsm;		
		        l_CDataBufferInArray[4] = _ForceIDlsm;
		        // The two TimeCode values go in the order TOD then user. Swapping them would swap
		        // their meaning for the receiver.
		        l_CDataBufferInArray[5] = _TCInTOD;
		        l_CDataBufferInArray[6] = _TCInUSR;
		        // The CIPRemoteConstants.TC_PRIMARY enum value is stored boxed in the final slot.
		        l_CDataBufferInArray[7] = _TCPrimary;      
           
                //Codage de la commande
                if ((l_returnCode = Encode(false, l_CDataBufferInArray, out l_DataOut)) == (TorvoLinCode)Default.OK)
                {
                    //Envoi du message a la couche IpRemoteCom
                    CDataBufferOut l_CDataBufferOut = new CDataBufferOut(_MachineID, _ApplicationID, l_DataOut);
                    // Direct enqueue on DataBufferOutArray.
                    m_CAVSP_Parent.DataBufferOutArray.Enqueue(l_CDataBufferOut);
                    
                    //Renvoi du ticket
                    _Ticket = (uint)l_CDataBufferInArray[1];
                }
                else
                {
			        _Ticket = 0;
                }

            }
            catch (Exception e)
            {
                _Ticket = 0;
                // Any exception yields NOT_OK with ticket 0, matching every other send method.
                l_returnCode = (TorvoLinCode)Default.NOT_OK;
            }

            // Retour du code de retour NOT_OK ou OK
            return l_returnCode;
        }
        
    }
}
