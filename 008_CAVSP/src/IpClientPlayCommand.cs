/*
 * Builds, sends and decodes play-control messages of family 75 (cue, check, next, reset) for a
 * CAVSP parent. Each send method fills an object array with the family number, a fresh ticket from
 * the parent, the command code and its arguments. It passes the array to the inherited Encode, and
 * on success queues the bytes on the parent for one machine and application. Incoming buffers go
 * through DataReceived, which picks a field layout from the command code, decodes with the
 * inherited Decode and raises one of two static events. Every instance shares these events, and
 * their subscription is guarded by one shared lock.
 */
using System;

using ipd = IpdDataObject;
using CIpRemoteDb;
using CIpRemoteCom;

using TorvoLinReturnCode;
using CAVSP;
using RenlaNix;

namespace CAVSP
{
    /// <summary>
    /// Each send method below builds its frame layout independently of the matching case in
    /// DataReceived. Adding an argument to a command means changing both the MakeFrame method and
    /// the AVSPType array for that code.
    /// </summary>
    [Serializable]
    public class IpClientPlayCommand : AVSPEncoder
    {
        #region Const
        //
        // Famille Infos diffusees par l'ADS
        //
        public const byte FAMILLE_NUM = 75;

        //
        // Commande ADS
        //
        public const byte CMD_CUE = 1;
        /// <summary>
        /// The same code values go into slot 2 of every outgoing frame and select the decode layout
        /// in DataReceived, so they must stay equal on both sides.
        /// </summary>
        public const byte CMD_CHECK = 2;
        public const byte CMD_NEXT = 3;
        public const byte CMD_RESET = 4;
        #endregion

        /// <summary>
        /// The lock is static and public, so one lock serialises subscription to both events across
        /// all instances. Raising an event does not take it; the handlers are copied to a local
        /// first instead.
        /// </summary>
        public static object s_ObjectLock = new object();

        #region Event_Reveived

        // parent
        CAVSP m_CAVSP_Parent;

        // Evenement CONSOLE ECOUTE
        static event EventHandler eEvent_DataReceived;
        /// <summary>
        /// The backing event is static, so a handler added here receives messages decoded by every
        /// instance. Whether any handler is attached also decides whether DataReceived decodes at
        /// all.
        /// </summary>
        public static event EventHandler Event_DataReceived
        {
            add
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceived += value;
                }
            }

            remove
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceived -= value;
                }
            }
        }

        // Evenement ERREUR CONSOLE ECOUTE
        static event EventHandler eEvent_DataReceivedError;
        /// <summary>
        /// Raised only when decoding fails or the command code is unknown. Its payload holds the
        /// return code in place of decoded values.
        /// </summary>
        public static event EventHandler Event_DataReceivedError
        {
            add
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceivedError += value;
                }
            }

            remove
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceivedError -= value;
                }
            }
        }

        #endregion Event_Reveived

        /// <summary>
        /// The parent is kept beside the base class because the send methods need it for ticket
        /// numbers and for queuing output.
        /// </summary>
        public IpClientPlayCommand(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

        //--------------------------------------------------------------------
        // Function : DataReceived
        // Object   : 
        // Ret      : FALSE si l'objet doit etre detruit, sinon autre chose
        // History  : 
        //--------------------------------------------------------------------
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;

            // With no success subscriber the buffer is neither decoded nor reported, even if error
            // handlers exist, and the method reports the object as still alive.
            if (eEvent_DataReceived == null)
                return true;

            //
            // Traitement du resultat
            //
            switch (_CDataBufferIn.Commande)
            {
                // The five types must match slots 3 to 7 written by MakeFrame_CMD_CUE_V1, in the
                // same order. For example, element id -1 with position 2 asks for the element at
                // position 2.
                case CMD_CUE:
                    rReturnCode = Decode(0, 0, 0, true, _CDataBufferIn,
                        out rParam,
                        new AVSPType[] {
                        AVSPEncoder.AVSP_byte,      // Roll Group Id
                        AVSPEncoder.AVSP_Int32,     // Element Id requested for diffusion or if negative (-1), then position is used.
                        AVSPEncoder.AVSP_byte,      // Type 1 = IPD_UNIT / Type 2 = DAYPART / Type 3 = MATERIAL / Type 4 for break (All Elements)
                        AVSPEncoder.AVSP_Int16,     // Position is used only when Element Id is negative (-1)
                        AVSPEncoder.AVSP_Boolean,   // load and play after preload completed
                });
                    break;
                // Two bytes, matching slots 3 and 4 of MakeFrame_CMD_NEXT_V1.
                case CMD_NEXT:
                    rReturnCode = Decode(0, 0, 0, true, _CDataBufferIn,
                        out rParam,
                        new AVSPType[] {
                        AVSPEncoder.AVSP_byte,      // Roll Group Id
                        AVSPEncoder.AVSP_byte,      // Roll Player number incase this is 0 means all roll player.
                });
                    break;
                // A byte then an Int32, matching MakeFrame_CMD_CHECK_V1, which stores the position
                // as an int (Cue uses a short).
                case CMD_CHECK:
                    rReturnCode = Decode(0, 0, 0, true, _CDataBufferIn,
                        out rParam,
                        new AVSPType[] {
                        AVSPEncoder.AVSP_byte,      // Roll Group Id
                        AVSPEncoder.AVSP_Int32,     // Position
                        
                });
                    break;


                // A byte then an Int32, matching the roll group and playlist id written by
                // MakeFrame_CMD_RESET_V1.
                case CMD_RESET:
                    rReturnCode = Decode(0, 0, 0, true, _CDataBufferIn,
                        out rParam,
                        new AVSPType[] {
                        AVSPEncoder.AVSP_byte,      // RollGrp 
                        AVSPEncoder.AVSP_Int32,    // PlId
                        
                });
                    break;
                default:
                    // Unknown codes skip decoding, leave rParam null and fall through to the error
                    // path.
                    rReturnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }

            // si recu
            EventHandler hDataReceived = eEvent_DataReceived;
            // The handler is read into a local first, so another thread removing the last
            // subscriber between the test and the call cannot make the call fail. The event data
            // is the raw command plus a two-item array: a CMsgInfo built from the buffer header,
            // then the decoded values.
            if (hDataReceived != null && rReturnCode == TorvoLinReturnCode.General.Default.OK)
            {
                hDataReceived(this, new RenlaNix.CEventData(_CDataBufferIn.Commande,
                        new object[]{
                    new CMsgInfo(_CDataBufferIn.MachineID , 
                                    _CDataBufferIn.ApplicationID ,
                                    _CDataBufferIn.HasTimeStamp,
                                    _CDataBufferIn.TimeStampValue ,
                                    _CDataBufferIn.Ticket),
                        rParam
                    }));
                return true;
            }

            // Erreur ?
            EventHandler hDataReceivedError = eEvent_DataReceivedError;
            // Reached on any decode failure or unknown command. rParam is replaced by a one-item
            // array holding the return code, so error handlers never see partial decode output.
            if (hDataReceivedError != null)
            {
                rParam = new object[] { rReturnCode };
                hDataReceivedError(this, new RenlaNix.CEventData(_CDataBufferIn.Commande,
                        new object[]{
                    new CMsgInfo(_CDataBufferIn.MachineID , 
                                    _CDataBufferIn.ApplicationID ,
                                    _CDataBufferIn.HasTimeStamp,
                                    _CDataBufferIn.TimeStampValue ,
                                    _CDataBufferIn.Ticket),
                        rParam
                    }));
            }
            // False is returned whether or not an error handler was attached.
            return false;
        }

        /// <summary>
        /// Builds the cue frame, encodes it and queues it for the given machine and application. It
        /// returns OK when the frame is queued, Encode's own code when encoding fails, or NOT_OK
        /// when anything in the try throws, including ticket allocation or queuing.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Cue(uint _MachineID, byte _ApplicationID, byte _RollGroupID, int _ElemPlID, byte _All, short _IpdPosition, bool _PreloadAndPlay)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] param = null;
            byte[] output = null;

            try
            {
                //------------------------
                MakeFrame_CMD_CUE_V1(out param, _RollGroupID,
                                    _ElemPlID,
                                    _All,
                                    _IpdPosition,
                                    _PreloadAndPlay
                                    );
                //travaux
                if ((rReturnCode = Encode(true, param, out output)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // The frame is queued only after a successful encode. A ticket has already
                    // been taken from the parent in either case.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, output));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return rReturnCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        

        //--------------------------------------------------------------------
        // Function : MakeFrame_CMD_CUE_V1
        // Object   : 
        // Ret      : 
        // History  : 09/27/06 New
        //--------------------------------------------------------------------
        private void MakeFrame_CMD_CUE_V1(out object[] _rParam,
                                            byte _RollGroupID,
                                            int _ElementID,
                                            byte _All,
                                            short _IpdPosition,
                                            bool _PreloadAndPlay
                                            )
        {
            // Eight slots: family, ticket and command in 0 to 2, then the five cue arguments in
            // the order DataReceived expects them.
            _rParam = new object[8];
            _rParam[0] = FAMILLE_NUM;                                       // famille message
            // A new ticket is requested from the parent for every frame built.
            _rParam[1] = m_CAVSP_Parent.GetNextTicket();                    // numero de message pour le versioning
            _rParam[2] = CMD_CUE;                                           // command
            _rParam[3] = _RollGroupID;                                      // RollGrp 
            _rParam[4] = _ElementID;                                        // ID element à jouer 
            _rParam[5] = _All;                                              // Type
            _rParam[6] = _IpdPosition;                                        // Position
            _rParam[7] = _PreloadAndPlay;                                   // Preload and Play
        }

        //--------------------------------
        #region NEXT
        //--------------------------------
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Next(uint _MachineID, byte _ApplicationID, byte _RollGroupID, byte _RollPlayerNum)
        {
            // Same encode-then-queue flow as Cue. A player number of 0 is passed through
            // unchanged; the decode layout's comment gives it the meaning of all players.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] param = null;
            byte[] output = null;

            try
            {
                MakeFrame_CMD_NEXT_V1(out param, _RollGroupID, _RollPlayerNum);
                //travaux
                if ((rReturnCode = Encode(true, param, out output)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, output));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return rReturnCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
      
        private void MakeFrame_CMD_NEXT_V1(out object[] _rParam, byte _RollGroupID, byte _RollPlayerNum )
        {
            // Five slots; both arguments are bytes, as in the CMD_NEXT decode layout.
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;                                       // famille message
            _rParam[1] = m_CAVSP_Parent.GetNextTicket();                    // numero de message pour le versioning
            _rParam[2] = CMD_NEXT;                                          // command
            _rParam[3] = _RollGroupID;                                      // RollGrp       
            _rParam[4] = _RollPlayerNum;                                    // RollPlyr
        }

        //------------------------------
        #endregion NEXT
        //------------------------------



        //--------------------------------
        #region CHECK
        //--------------------------------
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Check( uint _MachineID, byte _ApplicationID, byte _RollGroupID, int _IpdPosition)
        {
            // Same encode-then-queue flow as Cue, with failures mapped to Encode's code or to
            // NOT_OK on an exception.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] param = null;
            byte[] output = null;

            try
            {
                MakeFrame_CMD_CHECK_V1(out param, _RollGroupID, _IpdPosition);
                //travaux
                if ((rReturnCode = Encode(true, param, out output)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, output));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return rReturnCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_CHECK_V1(out object[] _rParam, byte _RollGroupID, int _IpdPosition)
        {
            // Five slots; the position is stored as an int to match the Int32 in the CMD_CHECK
            // decode layout.
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;                                       // famille message
            _rParam[1] = m_CAVSP_Parent.GetNextTicket();                    // numero de message pour le ersioning
            _rParam[2] = CMD_CHECK;                                         // command
            _rParam[3] = _RollGroupID;                                      // RollGrp 
            _rParam[4] = _IpdPosition;
        }
        //------------------------------
        #endregion CHECK
        //------------------------------


        //--------------------------------
        #region RESET
        //--------------------------------
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Reset(uint _MachineID, byte _ApplicationID, byte _RollGroupID, int _PlId)
        {
            // Same encode-then-queue flow as Cue, sending a roll group and a playlist id.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] param = null;
            byte[] output = null;

            try
            {
                MakeFrame_CMD_RESET_V1(out param, _RollGroupID, _PlId);
                //travaux
                if ((rReturnCode = Encode(true, param, out output)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, output));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return rReturnCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        private void MakeFrame_CMD_RESET_V1(out object[] _rParam, byte _RollGroupID, int _PlId)
        {
            // Five slots, ending with the playlist id as an int to match the Int32 in the
            // CMD_RESET layout.
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;                                       // famille message
            _rParam[1] = m_CAVSP_Parent.GetNextTicket();                    // numero de message pour le versioning
            _rParam[2] = CMD_RESET;                                         // command
            _rParam[3] = _RollGroupID;                                      // RollGrp     
            _rParam[4] = _PlId;                                             // Playlist Id
        }
        //------------------------------
        #endregion RESET
        //------------------------------


        }
    }
