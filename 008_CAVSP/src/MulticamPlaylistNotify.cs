/*
 * Sends and receives playlist change notifications for family 130. For incoming buffers,
 * DataReceived uses the command byte to pick a field layout, decodes the payload with the
 * inherited Decode, and raises one of two static events. All instances share these events, and
 * subscription to them is serialized on s_ObjectLock. For outgoing notifications, each Notify
 * method fills an object array with the family number, the command byte and its fields in wire
 * order, then passes it to the inherited Encode. On success it queues the bytes on the parent
 * CAVSP; every failure, including any exception, comes back as a TorvoLinCode rather than a throw.
 */
namespace CAVSP
{
    using System;
    using TorvoLinReturnCode;
    using RenlaNix;
    using IpdDataObject;

    /// <summary>
    /// One instance sends through a single CAVSP parent. Because the events are static, their
    /// subscribers hear notifications decoded by every instance, not only this one.
    /// </summary>
    [Serializable]
    public class MulticamPlaylistNotify : AVSPEncoder
    {
        // Famille de Notification
        public const byte FAMILLE_NUM = 130;

        // Element de playlist Inséré en v1
        public const byte CMD_NOTIFY_ELEM_INSERTED_V1 = 1;
        // Elément de Playlist Modifié
        public const byte CMD_NOTIFY_ELEM_MODIFIED_V1 = 2;
        // Elements de Playlist Supprimés
        public const byte CMD_NOTIFY_ELEM_REMOVED_V1 = 3;
        // Elements de Playlist déplacés
        public const byte CMD_NOTIFY_ELEM_MOVED_V1 = 4;
        // Playlist modifié
        public const byte CMD_NOTIFY_PLAYLIST_MODIFIED_V1 = 5;
        // Playlist Cleared
        public const byte CMD_NOTIFY_PLAYLIST_CLEARED_V1 = 6;
        // Playlist Copied
        public const byte CMD_NOTIFY_PLAYLIST_COPIED_V1 = 7;
        // Piste auxiliaire modifié
        public const byte CMD_NOTIFY_AUXTRACK_MODIFIED_V1 = 8;
        // Piste auxiliaire supprimé
        public const byte CMD_NOTIFY_AUXTRACK_REMOVED_V1 = 9;
        // Tag inséré
        public const byte CMD_NOTIFY_TAG_INSERTED_V1 = 10;
        // Tag modifié
        public const byte CMD_NOTIFY_TAG_MODIFIED_V1 = 11;
        // Tag supprimé
        public const byte CMD_NOTIFY_TAG_REMOVED_V1 = 12;
        // Liste des éléments de playlist modifiés
        public const byte CMD_PLAYLIST_MODIFY_ALL_NOTIFY_V1 = 13;



        // ---------------- Gestion des boucles internes --------------------
        // Ajout d'une boucle interne
        public const byte CMD_PLST_ADD_INTERNAL_LOOP = 32;
        // Modification d'une boucle interne
        public const byte CMD_PLST_MODIFY_INTERNAL_LOOP = 33;
        // Suppression d'une boucle interne
        public const byte CMD_PLST_REMOVE_INTERNAL_LOOP = 34;


        /// <summary>
        /// Parent channel on which every Notify method queues its finished frame. The constructor
        /// also passes it to the base class, so the base and this field refer to the same object.
        /// </summary>
        private CAVSP m_CAVSP_Parent;

        /// <summary>
        /// evenement
        /// </summary>
        public static event EventHandler Event_DataReceived
        {
            // Subscription is serialized on s_ObjectLock, which is static. One lock therefore
            // covers both events across all instances.
            add
            {
                lock (s_ObjectLock)
                {
                    // Delegate combination builds a new multicast delegate. A copy taken earlier
                    // in DataReceived keeps its old handler list while other threads subscribe.
                    eEvent_DataReceived += value;
                }
            }
            // Removing the last handler sets the backing field back to null. From then on,
            // DataReceived returns true without decoding anything.
            remove
            {
                lock (s_ObjectLock)
                {
                    // Removing a handler that was never added leaves the invocation list as it
                    // was.
                    eEvent_DataReceived -= value;
                }
            }
        }

        /// <summary>
        /// evenement1
        /// </summary>
        public static event EventHandler Event_DataReceivedError
        {
            // Error subscribers alone do not enable processing. DataReceived stops before decoding
            // whenever Event_DataReceived has no handler.
            add
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceivedError += value;
                }
            }
            // Uses the same static lock as every other accessor, so adding and removing on either
            // event never interleave.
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
        // ---------------



        public MulticamPlaylistNotify(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            // Keeps the parent so that the Notify methods can reach EnqueueData after Encode
            // succeeds.
            this.m_CAVSP_Parent = CAVSP_Parent;
        }

        /// <summary>
        /// traitement
        /// </summary>
        /// <param name="_CDataBufferIn"></param>
        /// <returns></returns>
        public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
        {
            // Starts at OK, so only a failed Decode or the default branch can send the message
            // down the error path.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode uRc = TorvoLinReturnCode.General.Default.OK;
            // Stays null until a Decode call fills it. For an unknown command it is still null
            // when the error branch replaces it.
            object[] rParam = null;

            // Si code d'évènement pas abonné
            if (eEvent_DataReceived == null)
                return true;

            // The command byte selects which field layout Decode expects. Every layout begins with
            // the LSM serial number, just as every sender places it right after the family and
            // command bytes.
            switch (_CDataBufferIn.Commande)
            {
                #region Elément de playlist Inséré
                // An insertion carries the serial, the playlist number, two fixed-size character
                // fields, one playlist element and two UInt32 values. The character fields sit
                // where NotifyElementInserted places its UmID and VarID strings.
                case CMD_NOTIFY_ELEM_INSERTED_V1:
                    {
                        uRc = Decode(0, 0, 0, false, _CDataBufferIn,
                                     out rParam,
                                     AVSPEncoder.AVSP_LsmSerialNum,
                                     AVSPEncoder.AVSP_UInt16,
                                     new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_achar, 8),
                                     new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_achar, 32),
                                     new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_PlaylistElem, -1, 1),
                                     AVSPEncoder.AVSP_UInt32,
                                     AVSPEncoder.AVSP_UInt32
                                     );
                    }
                    // Each case leaves uRc holding whatever Decode returned; the event choice
                    // below reads that code.
                    break;
                #endregion

                #region Elément de Playlist Modifié
                // A modified element carries the serial, the playlist number, one playlist element
                // and a trailing UInt32.
                case CMD_NOTIFY_ELEM_MODIFIED_V1:
                    {
                        uRc = Decode(0, 0, 0, false, _CDataBufferIn,
                                     out rParam,
                                     AVSPEncoder.AVSP_LsmSerialNum,
                                     AVSPEncoder.AVSP_UInt16,
                                     new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_PlaylistElem, -1, 1),
                                     AVSPEncoder.AVSP_UInt32
                                     );
                    }
                    break;
                #endregion

                #region Elements de Playlist Supprimés
                // Two UInt32 values follow the playlist number: the first and last removed
                // element, in the order NotifyElementRemoved writes them.
                case CMD_NOTIFY_ELEM_REMOVED_V1:
                    {
                        uRc = Decode(0, 0, 0, false, _CDataBufferIn,
                                     out rParam,
                                     AVSPEncoder.AVSP_LsmSerialNum,
                                     AVSPEncoder.AVSP_UInt16,
                                     AVSPEncoder.AVSP_UInt32,
                                     AVSPEncoder.AVSP_UInt32
                                     );
                    }
                    break;
                #endregion

                #region Elements de Playlist déplacés
                // Four UInt32 values follow the playlist number in this layout.
                case CMD_NOTIFY_ELEM_MOVED_V1:
                    {
                        uRc = Decode(0, 0, 0, false, _CDataBufferIn,
                                     out rParam,
                                     AVSPEncoder.AVSP_LsmSerialNum,
                                     AVSPEncoder.AVSP_UInt16,
                                     AVSPEncoder.AVSP_UInt32,
                                     AVSPEncoder.AVSP_UInt32,
                                     AVSPEncoder.AVSP_UInt32,
                                     AVSPEncoder.AVSP_UInt32
                                     );
                    }
                    break;
                #endregion

                #region Playlist modifié
                // This layout has no separate playlist number: the PlaylistItem itself comes right
                // after the serial. A UInt32 follows it, matching the ticket that
                // NotifyPlayListModified appends.
                case CMD_NOTIFY_PLAYLIST_MODIFIED_V1:
                    {
                        uRc = Decode(0, 0, 0, false, _CDataBufferIn,
                                     out rParam,
                                     AVSPEncoder.AVSP_LsmSerialNum,
                                     new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_PlayListItem, -1, 1),
                                     AVSPEncoder.AVSP_UInt32
                                     );
                    }
                    break;
                #endregion

                #region Playlist Cleared / Playlist auxiliaire supprimé
                // A cleared playlist and a removed auxiliary track share one layout of serial plus
                // playlist number. Subscribers tell them apart only by the command code carried in
                // the event data.
                case CMD_NOTIFY_PLAYLIST_CLEARED_V1:
                case CMD_NOTIFY_AUXTRACK_REMOVED_V1:
                    {
                        uRc = Decode(0, 0, 0, false, _CDataBufferIn,
                                     out rParam,
                                     AVSPEncoder.AVSP_LsmSerialNum,
                                     AVSPEncoder.AVSP_UInt16
                                     );
                    }
                    break;
                #endregion

                #region Playlist Copied
                // A copy carries the source and destination playlist numbers, then three
                // single-byte flags, then a UInt32. This is the order in which
                // NotifyPlayListCopied writes merge, timeline, reload and the first copied element
                // id.
                case CMD_NOTIFY_PLAYLIST_COPIED_V1:
                    {
                        uRc = Decode(0, 0, 0, false, _CDataBufferIn,
                                     out rParam,
                                     AVSPEncoder.AVSP_LsmSerialNum,
                                     AVSPEncoder.AVSP_UInt16,
                                     AVSPEncoder.AVSP_UInt16,
                                     AVSPEncoder.AVSP_byte,
                                     AVSPEncoder.AVSP_byte,
                                     AVSPEncoder.AVSP_byte,
                                     AVSPEncoder.AVSP_UInt32
                                     );
                    }
                    break;
                #endregion

                #region Piste auxiliaire modifié
                // The auxiliary track change ends with an IDLSMEx value, which
                // NotifyAuxTrackModified supplies as the clip id.
                case CMD_NOTIFY_AUXTRACK_MODIFIED_V1:
                    {
                        uRc = Decode(0, 0, 0, false, _CDataBufferIn,
                                     out rParam,
                                     AVSPEncoder.AVSP_LsmSerialNum,
                                     AVSPEncoder.AVSP_UInt16,
                                     AVSPEncoder.AVSP_IDLSMEx
                                     );
                    }
                    break;
                #endregion

                #region Tag inséré / Tag modifié
                // Inserted and modified tags share one layout: serial, playlist number, UInt32,
                // one tag and a trailing UInt32.
                case CMD_NOTIFY_TAG_INSERTED_V1:
                case CMD_NOTIFY_TAG_MODIFIED_V1:
                    {
                        uRc = Decode(0, 0, 0, false, _CDataBufferIn,
                                     out rParam,
                                     AVSPEncoder.AVSP_LsmSerialNum,
                                     AVSPEncoder.AVSP_UInt16,
                                     AVSPEncoder.AVSP_UInt32,
                                     new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_PlaylistTag, -1, 1),
                                     AVSPEncoder.AVSP_UInt32
                                     );
                    }
                    break;
                #endregion

                #region Tag supprimé
                // A removed tag has the same fields as an inserted one, minus the trailing UInt32.
                case CMD_NOTIFY_TAG_REMOVED_V1:
                    {
                        uRc = Decode(0, 0, 0, false, _CDataBufferIn,
                                     out rParam,
                                     AVSPEncoder.AVSP_LsmSerialNum,
                                     AVSPEncoder.AVSP_UInt16,
                                     AVSPEncoder.AVSP_UInt32,
                                     new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_PlaylistTag, -1, 1)
                                     );
                    }
                    break;
                #endregion

                #region NOTIFICATION DES BOUCLES INTERNES
                // Of the loop fields, only the final loop count is signed (Int16). The others are
                // unsigned.
                case CMD_PLST_ADD_INTERNAL_LOOP:
                    {
                        uRc = Decode(0, 0, 0, false, _CDataBufferIn,
                                     out rParam,
                                     AVSPEncoder.AVSP_LsmSerialNum,
                                     AVSPEncoder.AVSP_UInt16,        // PlaylistNum
                                     AVSPEncoder.AVSP_UInt32,        // First Time
                                     AVSPEncoder.AVSP_UInt32,        // Last Time
                                     AVSPEncoder.AVSP_UInt32,        // Length
                                     AVSPEncoder.AVSP_UInt16,        // Current Loop
                                     AVSPEncoder.AVSP_Int16          // Loop count
                                     );
                    }
                    break;
                #endregion

                #region NOTIFICATION DES BOUCLES INTERNES
                // Modify and remove reuse the full seven-field layout of an added loop, so a
                // remove notification still carries times, length and counters.
                case CMD_PLST_MODIFY_INTERNAL_LOOP:
                case CMD_PLST_REMOVE_INTERNAL_LOOP:
                    {
                        uRc = Decode(0, 0, 0, false, _CDataBufferIn,
                                     out rParam,
                                     AVSPEncoder.AVSP_LsmSerialNum,
                                     AVSPEncoder.AVSP_UInt16,        // PlaylistNum
                                     AVSPEncoder.AVSP_UInt32,        // First Time
                                     AVSPEncoder.AVSP_UInt32,        // Last Time
                                     AVSPEncoder.AVSP_UInt32,        // Length
                                     AVSPEncoder.AVSP_UInt16,        // Current Loop
                                     AVSPEncoder.AVSP_Int16          // Loop count
                                     );
                    }
                    break;
                #endregion

                #region Liste des éléments de la playlist modifiés
                // The whole-list modification holds one playlist element field, using the same
                // type arguments as the single-element cases.
                case CMD_PLAYLIST_MODIFY_ALL_NOTIFY_V1:
                    {
                        uRc = Decode(0, 0, 0, false, _CDataBufferIn,
                                     out rParam,
                                     AVSPEncoder.AVSP_LsmSerialNum,
                                     AVSPEncoder.AVSP_UInt16,
                                     new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_PlaylistElem, -1, 1)
                                     );
                    }
                    break;
                #endregion

                #region Default
                // Any command code not listed here is reported as UNKNOWN_REPLY_TYPE. Error
                // handlers are called even though nothing was decoded.
                default:
                    uRc = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
                #endregion

            }

            // Si tout c'est bien passé
            EventHandler handlerReceived = eEvent_DataReceived;
            // Both delegates are read into locals before the test. An unsubscribe on another
            // thread between the test and the call therefore cannot make the invocation hit null.
            EventHandler handlerError = eEvent_DataReceivedError;
            // Success needs both an OK code and a handler that is still present. If the last
            // handler left after the early check, even a well-formed frame falls through to the
            // error branch or to false.
            if ((handlerReceived != null) && (uRc == TorvoLinReturnCode.General.Default.OK))
            {
                // The event data carries the command as an int, a CMsgInfo built from the incoming
                // buffer's machine, application, timestamp flag, timestamp value and ticket, and
                // the rParam array Decode produced.
                handlerReceived(this, new RenlaNix.CEventData((int)_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), rParam));

                // tout s'est bien passé
                return true;
            }
            else if (handlerError != null)
            {
                // On failure the payload is replaced by a single element holding the return code,
                // so error handlers must read index 0 as a TorvoLinCode.
                rParam = new object[1];
                rParam[0] = uRc;
                // Error handlers get the same message info as success handlers, so the ticket and
                // origin still identify the failed message. The method returns false whether or
                // not an error handler existed.
                handlerError(this, new RenlaNix.CEventData((int)_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), rParam));
            }

            // code d'erreur
            return false;
        }

        /// <summary>
        /// Envoi d'une notification sur insertion d'un élément en playlist
        /// </summary>
        /// <param name="_MachineID">N° de machine</param>
        /// <param name="_ApplicationID">N° d'application</param>
        /// <param name="_LsmSerialNum">Numéro de serie LSM</param>
        /// <param name="_playlistNum">Numéro de playlist</param>
        /// <param name="_elemPLData">Element de playlist inséré</param>
        /// <param name="_elemPlBefore">Element de playlist le précédant</param>
        /// <param name="_UmID">UMID de l'élement</param>
        /// <param name="_VarID">VARID de l'élement</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyElementInserted(uint _MachineID, byte _ApplicationID,
                                                                                  IpdDataObject.LsmSerialNum _LsmSerialNum,
                                                                                  ushort _playlistNum,
                                                                                  IpdDataObject.PlaylistElem _elemPLData,
                                                                                  uint _elemPlBefore,
                                                                                  string _UmID, string _VarID)
        {
            // Stays OK unless Encode reports otherwise; its value is returned as-is on an encode
            // failure.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode uRc = TorvoLinReturnCode.General.Default.OK;
            // Eight slots: family and command, then the six fields of this notification in the
            // order DataReceived lists them for this command.
            object[] rParam = new object[8];
            byte[] rData = null;

            // Any exception from setting the style, encoding or queuing is turned into NOT_OK, so
            // callers only ever see return codes.
            try
            {
                // Positionner le style de sérialisation
                _elemPLData.CodageStyle = CodageStyle.CodageReturn;

                // The family number goes first in every frame built here, followed directly by the
                // command byte.
                rParam[0] = FAMILLE_NUM;
                rParam[1] = CMD_NOTIFY_ELEM_INSERTED_V1;
                rParam[2] = _LsmSerialNum;
                rParam[3] = _playlistNum;
                rParam[4] = _UmID;
                rParam[5] = _VarID;
                // The element goes in after the two strings, so its CodageStyle, set above, is
                // already in place when Encode serializes it.
                rParam[6] = _elemPLData;
                rParam[7] = _elemPlBefore;

                // Encode turns the ordered array into bytes. rData is used only when it reports
                // OK.
                uRc = Encode(false, rParam, out rData);
                if (uRc == TorvoLinReturnCode.General.Default.OK)
                {
                    // The frame is addressed to the given machine and application and handed to
                    // the parent's queue. OK here means it was queued.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rData));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return uRc;
            }
            catch (Exception)
            {
                // The exception's details are dropped; only NOT_OK reaches the caller.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Envoi d'une notification sur modif d'un élément de playlist
        /// </summary>
        /// <param name="_MachineID">N° de machine</param>
        /// <param name="_ApplicationID">N° d'application</param>
        /// <param name="_LsmSerialNum">Numéro de serie LSM</param>
        /// <param name="_playlistNum">Numéro de playlist</param>
        /// <param name="_elemPLData">Element de playlist inséré</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyElementModified(uint _MachineID, byte _ApplicationID,
                                                                                  IpdDataObject.LsmSerialNum _LsmSerialNum,
                                                                                  ushort _playlistNum,
                                                                                  IpdDataObject.PlaylistElem _elemPLData)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode uRc = TorvoLinReturnCode.General.Default.OK;
            // Five slots: family, command, serial, playlist number and the element.
            object[] rParam = new object[5];
            byte[] rData = null;

            // Same error contract as the other senders: exceptions become NOT_OK.
            try
            {
                // Positionner le style de sérialisation
                _elemPLData.CodageStyle = CodageStyle.CodageReturn;

                rParam[0] = FAMILLE_NUM;
                rParam[1] = CMD_NOTIFY_ELEM_MODIFIED_V1;
                rParam[2] = _LsmSerialNum;
                rParam[3] = _playlistNum;
                // The element is encoded with the CodageReturn style set just before, like the
                // inserted case.
                rParam[4] = _elemPLData;

                uRc = Encode(false, rParam, out rData);
                if (uRc == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued only after a successful Encode; a failed encode returns its own code
                    // and queues nothing.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rData));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return uRc;
            }
            catch (Exception)
            {
                // Exception details are discarded here too.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Envoi d'une notification sur suppression d'un élément en playlist
        /// </summary>
        /// <param name="_MachineID">N° de machine</param>
        /// <param name="_ApplicationID">N° d'application</param>
        /// <param name="_LsmSerialNum">Numéro de serie LSM</param>
        /// <param name="_playlistNum">Numéro de playlist</param>
        /// <param name="_elemPlFirst">Temps du premier élément de playlist supprimé</param>
        /// <param name="_elemPlLast">Temps du dernier élément de playlist supprimé</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyElementRemoved(uint _MachineID, byte _ApplicationID,
                                                                                 IpdDataObject.LsmSerialNum _LsmSerialNum,
                                                                                 ushort _playlistNum,
                                                                                 uint _elemPlFirst,
                                                                                 uint _elemPlLast)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode uRc = TorvoLinReturnCode.General.Default.OK;
            // Six slots: family, command, serial, playlist number, then the first and last removed
            // element values.
            object[] rParam = new object[6];
            byte[] rData = null;

            try
            {
                rParam[0] = FAMILLE_NUM;
                rParam[1] = CMD_NOTIFY_ELEM_REMOVED_V1;
                rParam[2] = _LsmSerialNum;
                rParam[3] = _playlistNum;
                // First and last stay in this order, which is the order the removal layout in
                // DataReceived reads them.
                rParam[4] = _elemPlFirst;
                rParam[5] = _elemPlLast;

                uRc = Encode(false, rParam, out rData);
                if (uRc == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued on the same parent channel as every other notification.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rData));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return uRc;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Envoi d'une notification sur déplacement d'un élément en playlist
        /// </summary>
        /// <param name="_MachineID">N° de machine</param>
        /// <param name="_ApplicationID">N° d'application</param>
        /// <param name="_LsmSerialNum">Numéro de serie LSM</param>
        /// <param name="_playlistNum">Numéro de playlist</param>
        /// <param name="_elemPlFirst">Temps du premier élément de playlist déplacé</param>
        /// <param name="_elemPlLast">Temps du dernier élément de playlist déplacé</param>
        /// <param name="_elemPlBefore">Position d'insertion de l'élément</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyElementMoved(uint _MachineID, byte _ApplicationID, LsmSerialNum _LsmSerialNum, ushort _playlistNum, uint _elemPlFirst, uint _elemPlLast, uint _elemPlBefore)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode uRc = TorvoLinReturnCode.General.Default.OK;
            // Seven slots. The insertion position is written after the first and last moved
            // values.
            object[] rParam = new object[7];
            byte[] rData = null;

            try
            {
                rParam[0] = FAMILLE_NUM;
                rParam[1] = CMD_NOTIFY_ELEM_MOVED_V1;
                rParam[2] = _LsmSerialNum;
                rParam[3] = _playlistNum;
                rParam[4] = _elemPlFirst;
                rParam[5] = _elemPlLast;
                // The insertion position is the final field of the frame.
                rParam[6] = _elemPlBefore;

                uRc = Encode(false, rParam, out rData);
                if (uRc == TorvoLinReturnCode.General.Default.OK)
                {
                    // OK means the frame was queued for the given machine and application.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rData));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return uRc;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Envoi d'une notification sur modif d'une playlist
        /// </summary>
        /// <param name="_MachineID">N° de machine</param>
        /// <param name="_ApplicationID">N° d'application</param>
        /// <param name="_LsmSerialNum">Numéro de serie LSM</param>
        /// <param name="_playlistInfo">playlist modifiée</param>
        /// <param name="_ticket">Numéro du ticket affecté à la requête</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyPlayListModified(uint _MachineID, byte _ApplicationID,
                                                                                              IpdDataObject.LsmSerialNum _LsmSerialNum,
                                                                                              IpdDataObject.PlaylistItem _playlistInfo,
                                                                                              uint _ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode uRc = TorvoLinReturnCode.General.Default.OK;
            // Five slots: family, command, serial, the PlaylistItem and the ticket. No standalone
            // playlist number is sent.
            object[] rParam = new object[5];
            byte[] rData = null;

            try
            {
                // Positionner le style de sérialisation
                _playlistInfo.CodageStyle = CodageStyle.CodageReturn;

                rParam[0] = FAMILLE_NUM;
                rParam[1] = CMD_NOTIFY_PLAYLIST_MODIFIED_V1;
                rParam[2] = _LsmSerialNum;
                // The PlaylistItem is encoded with the CodageReturn style set just above.
                rParam[3] = _playlistInfo;
                // The ticket travels inside the payload. The CDataBufferOut below is built from
                // machine, application and data only.
                rParam[4] = _ticket;

                uRc = Encode(false, rParam, out rData);
                if (uRc == TorvoLinReturnCode.General.Default.OK)
                {
                    // Nothing is queued when Encode fails; its code is returned instead.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rData));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return uRc;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Envoi d'une notification sur la suppression de tous les élements d'une playlist
        /// </summary>
        /// <param name="_MachineID">N° de machine</param>
        /// <param name="_ApplicationID">N° d'application</param>
        /// <param name="_LsmSerialNum">Numéro de serie LSM</param>
        /// <param name="_playlistNum">N° playlist vidée</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyPlayListCleared(uint _MachineID, byte _ApplicationID,
                                                                                              IpdDataObject.LsmSerialNum _LsmSerialNum,
                                                                                              ushort _playlistNum)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode uRc = TorvoLinReturnCode.General.Default.OK;
            // Four slots. This shape is identical to NotifyAuxTrackRemoved apart from the command
            // byte.
            object[] rParam = new object[4];
            byte[] rData = null;

            try
            {
                rParam[0] = FAMILLE_NUM;
                // The command byte is the only part that tells a cleared playlist from a removed
                // auxiliary track on the wire.
                rParam[1] = CMD_NOTIFY_PLAYLIST_CLEARED_V1;
                rParam[2] = _LsmSerialNum;
                rParam[3] = _playlistNum;

                uRc = Encode(false, rParam, out rData);
                if (uRc == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued only after Encode returns OK.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rData));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return uRc;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Envoi d'une notification sur la copie d'une playlist
        /// </summary>
        /// <param name="_MachineID">N° de machine</param>
        /// <param name="_ApplicationID">N° d'application</param>
        /// <param name="_LsmSerialNum">Numéro de serie LSM</param>
        /// <param name="_playlistNumSource">N° playlist source</param>
        /// <param name="_playlistNumDest">N° playlist destination</param>
        /// <param name="_Merge">Mode merge</param>
        /// <param name="_IsTimeLine">sur la TimeLine</param>
        /// <param name="_MMustBeReload">reload mosaique</param>
        /// <param name="_idFirstElemCopy">id du premier element copié</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyPlayListCopied(uint _MachineID, byte _ApplicationID,
                                                                                              IpdDataObject.LsmSerialNum _LsmSerialNum,
                                                                                              ushort _playlistNumSource,
                                                                                              ushort _playlistNumDest,
                                                                                              byte _Merge, byte _IsTimeLine,
                                                                                              byte _MMustBeReload,
                                                                                              uint _idFirstElemCopy)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode uRc = TorvoLinReturnCode.General.Default.OK;
            // Nine slots: family, command, serial, source and destination playlists, three flag
            // bytes and the first copied element id.
            object[] rParam = new object[9];
            byte[] rData = null;

            try
            {
                rParam[0] = FAMILLE_NUM;
                rParam[1] = CMD_NOTIFY_PLAYLIST_COPIED_V1;
                rParam[2] = _LsmSerialNum;
                rParam[3] = _playlistNumSource;
                rParam[4] = _playlistNumDest;
                // The three flags are passed as bytes, not bools, matching the AVSP_byte fields
                // DataReceived expects for this command.
                rParam[5] = _Merge;
                rParam[6] = _IsTimeLine;
                rParam[7] = _MMustBeReload;
                // The first copied element id is the final UInt32 of the frame.
                rParam[8] = _idFirstElemCopy;

                uRc = Encode(false, rParam, out rData);
                if (uRc == TorvoLinReturnCode.General.Default.OK)
                {
                    // OK means the copy notification was queued.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rData));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return uRc;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Envoi d'une notification sur modif d'une playlist auxiliaire
        /// </summary>
        /// <param name="_MachineID">N° de machine</param>
        /// <param name="_ApplicationID">N° d'application</param>
        /// <param name="_LsmSerialNum">Numéro de serie LSM</param>
        /// <param name="_playlistNum">Numéro de playlist</param>
        /// <param name="_LsmClipID">LSM</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyAuxTrackModified(uint _MachineID, byte _ApplicationID,
                                                                                              IpdDataObject.LsmSerialNum _LsmSerialNum,
                                                                                              ushort _playlistNum,
                                                                                              IpdDataObject.IDLSMEx _LsmClipID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode uRc = TorvoLinReturnCode.General.Default.OK;
            // Five slots: family, command, serial, playlist number and the IDLSMEx clip id.
            object[] rParam = new object[5];
            byte[] rData = null;

            try
            {
                rParam[0] = FAMILLE_NUM;
                rParam[1] = CMD_NOTIFY_AUXTRACK_MODIFIED_V1;
                rParam[2] = _LsmSerialNum;
                rParam[3] = _playlistNum;
                // Encoded as the AVSP_IDLSMEx field that ends the auxiliary-track layout in
                // DataReceived.
                rParam[4] = _LsmClipID;

                uRc = Encode(false, rParam, out rData);
                if (uRc == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued on the parent only after a successful encode.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rData));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return uRc;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Envoi d'une notification sur la suppression d'une playlist auxiliaire
        /// </summary>
        /// <param name="_MachineID">N° de machine</param>
        /// <param name="_ApplicationID">N° d'application</param>
        /// <param name="_LsmSerialNum">Numéro de serie LSM</param>
        /// <param name="_playlistNum">N° playlist</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyAuxTrackRemoved(uint _MachineID, byte _ApplicationID,
                                                                                              IpdDataObject.LsmSerialNum _LsmSerialNum,
                                                                                              ushort _playlistNum)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode uRc = TorvoLinReturnCode.General.Default.OK;
            // Four slots, the same shape NotifyPlayListCleared produces.
            object[] rParam = new object[4];
            byte[] rData = null;

            try
            {
                rParam[0] = FAMILLE_NUM;
                // The only difference from the cleared notification is this command byte.
                rParam[1] = CMD_NOTIFY_AUXTRACK_REMOVED_V1;
                rParam[2] = _LsmSerialNum;
                rParam[3] = _playlistNum;

                uRc = Encode(false, rParam, out rData);
                if (uRc == TorvoLinReturnCode.General.Default.OK)
                {
                    // OK means the frame was handed to the parent's queue.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rData));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return uRc;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Static and public: it serializes subscription to both events across every instance. Any
        /// outside code holding this lock also holds off subscribers.
        /// </summary>
        public static object s_ObjectLock = new object();
    }
}
