/*
 * Decodes playlist replies of family 194. DataReceived maps the command byte to a payload layout,
 * runs the inherited Decode and raises one of two static events shared by all instances, with
 * subscription serialized on s_ObjectLock. A list-of-playlists reply decodes to a single Playlists
 * value, and a create reply decodes to one UInt16. A private helper assembles the parameter array
 * for a create reply.
 */
namespace CAVSP
{
    using System;
    using TorvoLinReturnCode;
    using RenlaNix;
    using IpdDataObject;

    /// <summary>
    /// Shares its events across all instances, as the notification class does, but keeps its own
    /// lock and its own handler lists.
    /// </summary>
    [Serializable]
    public class MulticamPlaylistRespond : AVSPEncoder
    {
        // Famille des réponses playlist
        public const byte FAMILLE_NUM = 194;

        // Lecture de la liste des playlists et de leurs propriétés V1
        public const byte CMD_REPLY_GET_PLAYLISTS_DB_V1 = 1;
        // Création d'une playlist
        public const byte CMD_REPLY_CREATE_PLAYLIST_V1 = 4;

        /// <summary>
        /// Same object that the constructor also passes to the base class.
        /// </summary>
        private CAVSP m_CAVSP_Parent;

        /// <summary>
        /// evenement
        /// </summary>
        public static event EventHandler Event_DataReceived
        {
            // Handler changes are serialized on this class's static lock.
            add
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceived += value;
                }
            }
            // Removing the last handler makes DataReceived return true without decoding.
            remove
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceived -= value;
                }
            }
        }
        /// <summary>
        /// evenement1
        /// </summary>
        public static event EventHandler Event_DataReceivedError
        {
            // Error handlers are never reached unless Event_DataReceived also has a subscriber.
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
        /// <summary>
        /// evenement
        /// </summary>
        private static event EventHandler eEvent_DataReceived;
        /// <summary>
        /// evenement1
        /// </summary>
        private static event EventHandler eEvent_DataReceivedError;


        public MulticamPlaylistRespond(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            this.m_CAVSP_Parent = CAVSP_Parent;
        }

        /// <summary>
        /// traitement
        /// </summary>
        /// <param name="_CDataBufferIn"></param>
        /// <returns></returns>
        public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
        {
            // Starts at OK; only a failed Decode or an unknown command changes it.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode uRc = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;

            // Si code d'évènement pas abonné
            if (eEvent_DataReceived == null)
                return true;

            // Only two command codes are recognized; anything else becomes UNKNOWN_REPLY_TYPE.
            switch (_CDataBufferIn.Commande)
            {
                #region Lecture de la liste des playlists
                // The playlists reply decodes into a single AVSP_Playlists value after the leading
                // zero and false arguments.
                case CMD_REPLY_GET_PLAYLISTS_DB_V1:
                    {
                        uRc = Decode(0,                     // MachineID (tjs a zero apres decodage)
                                     0,                     // ApplicationID (tjs a zero apres decodage)
                                     0,                     // HasTimeStamp (tjs a zero apres decodage)
                                     false,                 // HasTimeStamp (tjs a false apres decodage)
                                     _CDataBufferIn,
                                     out rParam,            // parametres résultant du decodage
                                     AVSPEncoder.AVSP_Playlists
                                    );
                    }
                    break;
                #endregion

                #region Création de playlist
                // The create reply carries one UInt16, the same type
                // MakeFrame_CMD_REPLY_CREATE_PLAYLIST_V1 stores as the created playlist number.
                case CMD_REPLY_CREATE_PLAYLIST_V1:
                    {
                        uRc = Decode(0,                     // MachineID (tjs a zero apres decodage)
                                     0,                     // ApplicationID (tjs a zero apres decodage)
                                     0,                     // HasTimeStamp (tjs a zero apres decodage)
                                     false,                 // HasTimeStamp (tjs a false apres decodage)
                                     _CDataBufferIn,
                                     out rParam,            // parametres résultant du decodage
                                     AVSPEncoder.AVSP_UInt16
                                    );
                    }
                    break;
                #endregion

                #region
                // An unrecognized command leaves rParam null, so only error handlers can be
                // called.
                default:
                    uRc = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
                #endregion
            }

            // Si tout c'est bien passé
            EventHandler handlerReceived = eEvent_DataReceived;
            // Copied to locals so that an unsubscribe on another thread cannot null a delegate
            // between the test and the call.
            EventHandler handlerError = eEvent_DataReceivedError;
            // Both an OK code and a handler that is still subscribed are needed to report success.
            if ((handlerReceived != null) && (uRc == TorvoLinReturnCode.General.Default.OK))
            {
                handlerReceived(this, new RenlaNix.CEventData((int)_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), rParam));
                // tout s'est bien passé
                return true;
            }
            else if (handlerError != null)
            {
                // On failure, the error handler gets a one-element array holding the TorvoLinCode
                // in place of decoded data.
                rParam = new object[1];
                rParam[0] = uRc;
                handlerError(this, new RenlaNix.CEventData((int)_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), rParam));
            }

            // code d'erreur
            return false;
        }

        /// <summary>
        /// Fills four slots in the order family, ticket, command, new playlist number. Unlike the
        /// notification frames, the ticket sits between the family and the command here.
        /// </summary>
        private void MakeFrame_CMD_REPLY_CREATE_PLAYLIST_V1(out object[] _rParam,
                                                           uint _Ticket,
                                                           ushort _numPlaylistCreated)
        {
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = _Ticket;
            _rParam[2] = CMD_REPLY_CREATE_PLAYLIST_V1;
            _rParam[3] = _numPlaylistCreated;
        }

        /// <summary>
        /// Lock object shared by both event accessors of this class only.
        /// </summary>
        public static object s_ObjectLock = new object();
    }
}
