/*
 * Builds and queues outgoing playlist commands of one command family, and decodes the replies to
 * them. Each public request has two overloads. The one without a timestamp passes null to the one
 * that takes a TimeStamp. That overload has a private MakeFrame method fill an object array:
 * family number, ticket, command byte, an optional timestamp, then the command's arguments. It
 * passes the array to the inherited Encode and, on success, queues the bytes on the CAVSP parent
 * and returns the ticket drawn from it. Replies come in through DataReceived, which decodes each
 * one by command number and raises one of two static events shared by every instance.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
namespace CAVSP
{
    using TorvoLinReturnCode;
    using CDataBufferOut = CIpRemoteCom.CDataBufferOut;
    using CDataBufferIn = CIpRemoteCom.CDataBufferIn;
    using IpdDataObject;
    using System;

    /***************************************************/
    /* Interface de commande pour les Commandes AVSenc */
    /***************************************************/
    [Serializable()]
    public class MulticamPlaylistCommand : AVSPEncoder
    {
        /// <summary>
        /// Family number written into slot 0 of every request array built here, ahead of the ticket
        /// and the command byte.
        /// </summary>
        public const byte FAMILLE_NUM = 34;

        /// <summary>
        /// Command numbers go into slot 2 of a request and are matched against
        /// _CDataBufferIn.Commande in DataReceived. A timestamped request ORs bit 0x80 into the
        /// byte, and every value listed here is below 0x80, so that bit stays free to carry the
        /// flag.
        /// </summary>
        public const byte CMD_GET_PLAYLISTS_DB_V1 = 1;
        public const byte CMD_STOP_NOTIFY_EVENT_PLAYLIST_V1 = 6;
        public const byte CMD_MODIFY_PLAYLIST_V1 = 7;
        public const byte CMD_INSERT_ELEM_PLAYLIST_V1 = 8;
        public const byte CMD_MODIFY_ELEM_PLAYLIST_V1 = 9;
        public const byte CMD_REMOVE_ELEM_PLAYLIST_V1 = 10;
        public const byte CMD_MOVE_ELEM_PLAYLIST_V1 = 11;
        public const byte CMD_MODIFY_AUXTRACK_PLAYLIST_V1 = 12;
        public const byte CMD_REMOVE_AUXTRACK_PLAYLIST_V1 = 13;
        public const byte CMD_CLEAR_PLAYLIST_V1 = 14;
        public const byte CMD_COPY_PLAYLIST_V1 = 15;
        public const byte CMD_CREATE_PLAYLIST_V1 = 16;
        public const byte CMD_APPEND_ELEM_PLAYLIST_V1 = 17;
        public const byte CMD_PLAYLIST_MODIFY_ALL_ELEM_V1 = 18;
        /// <summary>
        /// The three tag commands are sent by insertTagElem, modifyTagElem and removeTagElem, but
        /// DataReceived has no case for them, so a reply carrying these numbers falls to its
        /// default branch.
        /// </summary>
        public const byte CMD_INSERT_TAG_ELEM_V1 = 20;
        public const byte CMD_MODIFY_TAG_ELEM_V1 = 21;
        public const byte CMD_REMOVE_TAG_ELEM_V1 = 22;
        /// <summary>
        /// Sent by makeClipOnline; like the tag commands, this number has no case in DataReceived
        /// and a reply with it is reported as UNKNOWN_REPLY_TYPE.
        /// </summary>
        public const byte CMD_MAKE_CLIP_ONLINE = 23;
        /// <summary>
        /// The three loop commands sit apart from the others, at 48 to 50; with the 0x80 flag they
        /// become 0xB0, 0xB1 and 0xB2.
        /// </summary>
        public const byte CMD_PLAYLIST_ADD_INTERNAL_LOOP = 48;
        public const byte CMD_PLAYLIST_UPDATE_INTERNAL_LOOP = 49;
        public const byte CMD_PLAYLIST_REMOVE_INTERNAL_LOOP = 50;

        /// <summary>
        /// One lock object serves the add and remove accessors of both static events. Since it is
        /// public and static, other code can lock on it too and so share the same critical section.
        /// </summary>
        public static object s_ObjectLock = new object();

        /// <summary>
        /// Raised by DataReceived with the decoded reply values when decoding succeeds. Because the
        /// backing delegate is static, a handler added through any instance receives the replies
        /// processed by every instance.
        /// </summary>
        public static event EventHandler Event_DataReceived
        {
            add
            {
                // Combining delegates is a read and a write of the static field, so the lock stops
                // two concurrent subscribers from overwriting each other's handler.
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

        /// <summary>
        /// Raised by DataReceived when decoding fails or the command number is unknown, with a
        /// one-element payload holding the return code. It fires only when the success event was
        /// not raised and Event_DataReceived has at least one subscriber.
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

        // Déclaration des evenements static
        static event EventHandler eEvent_DataReceived;
        /// <summary>
        /// Backing delegates for the two public events. DataReceived reads them without taking
        /// s_ObjectLock and copies each into a local before invoking it.
        /// </summary>
        static event EventHandler eEvent_DataReceivedError;

        /// <summary>
        /// Parent communication object, also handed to the base class. Request methods use it for
        /// GetNextTicket and for queueing, through either EnqueueData or DataBufferOutArray.
        /// </summary>
        private CAVSP m_CAVSP_Parent;

        /// <summary>
        /// Constructeur de la Classe qui crée l'objet seulement
        /// </summary>
        /// <param name="CAVSP_Parent">Objet contenant la communication </param>
        public MulticamPlaylistCommand(CAVSP CAVSP_Parent) : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

        /// <summary>
        /// Decodes one incoming reply by its command number and reports it through the static
        /// events. Returns true when the success event was raised, and also when Event_DataReceived
        /// has no subscriber. In that case nothing is decoded and the error event is not raised
        /// either, even if it has subscribers. Returns false in every other case, including after
        /// the error event has been raised.
        /// </summary>
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            // Every branch of the switch below overwrites this initial OK, so the value tested
            // afterwards always comes from Decode or from the unknown-reply code.
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larObjRetour = null;
            // With no success subscriber the reply is dropped here, before any decoding work, and
            // reported as handled.
            if (eEvent_DataReceived == null)
            {
                return true;
            }
            // Each case gives Decode the field types the reply carries, in order, through the
            // trailing params arguments, together with the incoming buffer and the out array that
            // receives the values. The first four arguments are the same in every case.
            switch (_CDataBufferIn.Commande)
            {
                // Reply to GetAllPlaylist: one signed 16-bit value and no serial number, unlike
                // every other case here.
                case CMD_GET_PLAYLISTS_DB_V1:
                    legCodeRet = Decode(0, 0, 0, false, _CDataBufferIn, out larObjRetour, AVSPEncoder.AVSP_Int16);
                    break;
                // These two replies share one layout, a serial number followed by an unsigned
                // 16-bit playlist number.
                case CMD_REMOVE_AUXTRACK_PLAYLIST_V1:
                case CMD_CLEAR_PLAYLIST_V1:
                    legCodeRet = Decode(0, 0, 0, false, _CDataBufferIn, out larObjRetour, AVSPEncoder.AVSP_LsmSerialNum, AVSPEncoder.AVSP_UInt16);
                    break;
                // The playlist item is described by an AVSPType instance built from the
                // PlayListItem encoder type and the values -1 and 1, rather than by one of the
                // predefined static type entries.
                case CMD_MODIFY_PLAYLIST_V1:
                case CMD_CREATE_PLAYLIST_V1:
                    legCodeRet = Decode(0, 0, 0, false, _CDataBufferIn, out larObjRetour, AVSPEncoder.AVSP_LsmSerialNum, new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_PlayListItem, -1, 1));
                    break;
                // Insert and append replies share one layout: serial, playlist number, one 32-bit
                // value and one PlaylistElem. These are the same field kinds the two request
                // builders place after the command byte.
                case CMD_INSERT_ELEM_PLAYLIST_V1:
                case CMD_APPEND_ELEM_PLAYLIST_V1:
                    legCodeRet = Decode(0, 0, 0, false, _CDataBufferIn, out larObjRetour, AVSPEncoder.AVSP_LsmSerialNum, AVSPEncoder.AVSP_UInt16, AVSPEncoder.AVSP_UInt32, new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_PlaylistElem, -1, 1));
                    break;
                // Both modify replies carry serial, playlist number and a PlaylistElem, without
                // the 32-bit value that insert and append include.
                case CMD_MODIFY_ELEM_PLAYLIST_V1:
                case CMD_PLAYLIST_MODIFY_ALL_ELEM_V1:
                    legCodeRet = Decode(0, 0, 0, false, _CDataBufferIn, out larObjRetour, AVSPEncoder.AVSP_LsmSerialNum, AVSPEncoder.AVSP_UInt16, new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_PlaylistElem, -1, 1));
                    break;
                // Serial, playlist number and two 32-bit values, the same shape as the first and
                // last element values RemoveElemPlaylist sends.
                case CMD_REMOVE_ELEM_PLAYLIST_V1:
                    legCodeRet = Decode(0, 0, 0, false, _CDataBufferIn, out larObjRetour, AVSPEncoder.AVSP_LsmSerialNum, AVSPEncoder.AVSP_UInt16, AVSPEncoder.AVSP_UInt32, AVSPEncoder.AVSP_UInt32);
                    break;
                // Seven fields: serial, a 16-bit playlist number, four 32-bit values and a
                // trailing 16-bit value. MoveElemPlaylist sends the same sequence of field types.
                case CMD_MOVE_ELEM_PLAYLIST_V1:
                    legCodeRet = Decode(0, 0, 0, false, _CDataBufferIn, out larObjRetour, AVSPEncoder.AVSP_LsmSerialNum, AVSPEncoder.AVSP_UInt16, AVSPEncoder.AVSP_UInt32, AVSPEncoder.AVSP_UInt32, AVSPEncoder.AVSP_UInt32, AVSPEncoder.AVSP_UInt32, AVSPEncoder.AVSP_UInt16);
                    break;
                // Serial, playlist number and an IDLSMEx value, matching what
                // ModifyAuxTrackPlaylist sends.
                case CMD_MODIFY_AUXTRACK_PLAYLIST_V1:
                    legCodeRet = Decode(0, 0, 0, false, _CDataBufferIn, out larObjRetour, AVSPEncoder.AVSP_LsmSerialNum, AVSPEncoder.AVSP_UInt16, AVSPEncoder.AVSP_IDLSMEx);
                    break;
                // Serial, source and destination playlist numbers, then the single merge byte, as
                // CopyPlaylist sends them.
                case CMD_COPY_PLAYLIST_V1:
                    legCodeRet = Decode(0, 0, 0, false, _CDataBufferIn, out larObjRetour, AVSPEncoder.AVSP_LsmSerialNum, AVSPEncoder.AVSP_UInt16, AVSPEncoder.AVSP_UInt16, AVSPEncoder.AVSP_byte);
                    break;
                // This reply carries the serial number alone.
                case CMD_STOP_NOTIFY_EVENT_PLAYLIST_V1:
                    legCodeRet = Decode(0, 0, 0, false, _CDataBufferIn, out larObjRetour, AVSPEncoder.AVSP_LsmSerialNum);
                    break;
                // The three loop replies begin with serial and a signed 16-bit value, then shrink.
                // Add has two 32-bit values and a 16-bit count, update has one 32-bit value and a
                // count, and remove has one 32-bit value.
                case CMD_PLAYLIST_ADD_INTERNAL_LOOP:
                    legCodeRet = Decode(0, 0, 0, false, _CDataBufferIn, out larObjRetour, AVSPEncoder.AVSP_LsmSerialNum, AVSPEncoder.AVSP_Int16, AVSPEncoder.AVSP_UInt32, AVSPEncoder.AVSP_UInt32, AVSPEncoder.AVSP_UInt16);
                    break;
                case CMD_PLAYLIST_UPDATE_INTERNAL_LOOP:
                    legCodeRet = Decode(0, 0, 0, false, _CDataBufferIn, out larObjRetour, AVSPEncoder.AVSP_LsmSerialNum, AVSPEncoder.AVSP_Int16, AVSPEncoder.AVSP_UInt32, AVSPEncoder.AVSP_UInt16);
                    break;
                case CMD_PLAYLIST_REMOVE_INTERNAL_LOOP:
                    legCodeRet = Decode(0, 0, 0, false, _CDataBufferIn, out larObjRetour, AVSPEncoder.AVSP_LsmSerialNum, AVSPEncoder.AVSP_Int16, AVSPEncoder.AVSP_UInt32);
                    break;
                // Any other command number, including the tag commands and CMD_MAKE_CLIP_ONLINE,
                // is not decoded. The code becomes UNKNOWN_REPLY_TYPE and goes to the error branch
                // below.
                default:
                    legCodeRet = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }
            // The copies pin the delegates as they are now, so a handler removed on another thread
            // between the test and the call cannot turn the invoked value null.
            EventHandler lHandlerDataReceived = eEvent_DataReceived;
            EventHandler lHandlerDataReceivedError = eEvent_DataReceivedError;
            // Success needs a subscriber, checked again on the copy, and an OK code. The event
            // data carries the command number, a CMsgInfo built from the buffer's machine ID,
            // application ID, timestamp flag, timestamp value and ticket, and the decoded array.
            if (lHandlerDataReceived != null && legCodeRet == TorvoLinReturnCode.General.Default.OK)
            {
                lHandlerDataReceived(this, new RenlaNix.CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), larObjRetour));
                return true;
            }
            else if (lHandlerDataReceivedError != null)
            {
                // Whatever Decode produced is discarded. Error handlers always receive a
                // one-element array whose element 0 is the boxed TorvoLinCode.
                larObjRetour = new object[1];
                larObjRetour[0] = legCodeRet;
                lHandlerDataReceivedError(this, new RenlaNix.CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), larObjRetour));
            }
            // Reached after the error event or when no error subscriber exists; the caller gets
            // false in both cases.
            return false;
        }  // DataReceived

        #region GetAllPlaylist
        /// <summary>
        /// Overload without a timestamp; it passes null, so the frame is built with the shorter,
        /// untimestamped layout.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode GetAllPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            short _PLNbr,
            out uint _Ticket)
        {
            return GetAllPlaylist(_MachineID, _ApplicationID, null, _PLNbr, out _Ticket);
        } // GetAllPlaylist()

        /// <summary>
        /// Requests the playlist database for the given machine and application. Returns OK and the
        /// ticket once the frame is queued. If Encode fails, it returns Encode's code with ticket
        /// 0. If anything in building, encoding, queueing or reading the ticket throws, it returns
        /// NOT_OK with ticket 0.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode GetAllPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            short _PLNbr,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;

            try
            {
                // The builder draws a fresh ticket from the parent, so a ticket is used up even
                // when Encode later fails.
                MakeFrame_CMD_GET_PLAYLISTS_DB_V1(
                    out larrObjTableParam,
                    _TimeStamp,
                    _PLNbr);

                // The assignment inside the test keeps Encode's own return code, so a failure is
                // passed to the caller unchanged instead of being turned into NOT_OK.
                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // The encoded bytes are addressed to _MachineID and _ApplicationID and queued
                    // through the parent's EnqueueData.
                    m_CAVSP_Parent.EnqueueData(
                        new CIpRemoteCom.CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    // Slot 1 still holds the boxed ticket from GetNextTicket. The (uint) cast
                    // unboxes it, which works only if the stored value is exactly a uint;
                    // otherwise it throws into the catch below.
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                // Every non-OK result comes with ticket 0, whether it came from Encode or from an
                // exception.
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // GetAllPlaylist()

        /// <summary>
        /// Fills the request array for CMD_GET_PLAYLISTS_DB_V1: family, ticket and command byte, an
        /// optional timestamp in slot 3, and the playlist number. The array is one slot longer when
        /// a timestamp is given.
        /// </summary>
        private void MakeFrame_CMD_GET_PLAYLISTS_DB_V1(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            short _PLNbr)
        {
            // li_i is the shift added to every slot written after the command byte: 0 without a
            // timestamp and 1 with one, once the timestamp branch has run.
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }   // if timestamp
            else
            {
                _rParam = new object[6];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            // The ticket sits in slot 1 for every command; the calling method reads it back from
            // this same slot after encoding.
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_GET_PLAYLISTS_DB_V1;
            if (_TimeStamp != null)
            {
                // Bit 0x80 on the command byte marks a frame carrying a timestamp, so 1 becomes 1
                // | 0x80 = 0x81 (129). The slot holds a boxed byte, which is unboxed as byte,
                // combined as an int and converted back with Convert.ToByte.
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            // The short playlist number is cast to ushort before boxing, so a negative argument
            // such as -1 is stored as 65535.
            _rParam[li_i + 5] = (ushort)_PLNbr;
        }    // MakeFrame_CMD_GET_PLAYLISTS_DB_V1()
        #endregion

        #region StopNotifyEventPlaylist
        /// <summary>
        /// Timestamp-less overload; forwards null for the timestamp and keeps the same return and
        /// ticket rules as the full overload.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode StopNotifyEventPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            out uint _Ticket)
        {
            return StopNotifyEventPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, out _Ticket);
        } // StopNotifyEventPlaylist()

        /// <summary>
        /// Sends CMD_STOP_NOTIFY_EVENT_PLAYLIST_V1 for one serial number and no playlist number.
        /// Returns OK with the ticket, Encode's failure code with ticket 0, or NOT_OK with ticket 0
        /// when anything throws.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode StopNotifyEventPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;
            try
            {
                // The serial number goes into the array exactly as given and is not checked here,
                // so a null serial reaches Encode unchanged.
                MakeFrame_CMD_STOP_NOTIFY_EVENT_PLAYLIST_V1(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued through the parent's EnqueueData, as in GetAllPlaylist.
                    m_CAVSP_Parent.EnqueueData(
                        new CIpRemoteCom.CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                // The catch swallows the exception entirely, so callers see only NOT_OK and no
                // detail.
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // StopNotifyEventPlaylist()

        /// <summary>
        /// Array of 4 slots without a timestamp (family, ticket, command byte, serial) or 5 with
        /// one, where the timestamp takes slot 3 and pushes the serial to slot 4.
        /// </summary>
        private void MakeFrame_CMD_STOP_NOTIFY_EVENT_PLAYLIST_V1(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[5];
            }   // if timestamp
            else
            {
                _rParam = new object[4];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_STOP_NOTIFY_EVENT_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                // With a timestamp the command byte 6 becomes 6 | 0x80 = 0x86 (134).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            // li_i places the serial in slot 3, or in slot 4 after a timestamp.
            _rParam[li_i + 3] = _LsmSerialNum;
        }    // MakeFrame_CMD_STOP_NOTIFY_EVENT_PLAYLIST_V1()
        #endregion

        #region ModifyPlaylist
        /// <summary>
        /// Overload without a timestamp for ModifyPlaylist; it passes null and otherwise behaves
        /// like the full overload.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode ModifyPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            PlaylistItem _playlistInfo,
            out uint _Ticket)
        {
            return ModifyPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistInfo, out _Ticket);
        } // ModifyPlaylist()

        /// <summary>
        /// Sends CMD_MODIFY_PLAYLIST_V1 with one PlaylistItem for the given serial. Return values
        /// and ticket follow the same rules as the other request methods.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode ModifyPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            PlaylistItem _playlistInfo,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;
            try
            {

                // The item's CodageStyle is forced to VARIABLE before the frame is built, whatever
                // the caller set. If the item is a null reference, this throws and the method
                // returns NOT_OK.
                _playlistInfo.CodageStyle = CodageStyle.VARIABLE;

                // Building happens after the style change, so the array holds the item with its
                // VARIABLE style when Encode reads it.
                MakeFrame_CMD_MODIFY_PLAYLIST_V1(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistInfo);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued through EnqueueData with the machine and application given by the
                    // caller.
                    m_CAVSP_Parent.EnqueueData(
                        new CIpRemoteCom.CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // ModifyPlaylist()

        /// <summary>
        /// Array of 5 slots, or 6 with a timestamp: family, ticket, command byte, optional
        /// timestamp, serial and the PlaylistItem.
        /// </summary>
        private void MakeFrame_CMD_MODIFY_PLAYLIST_V1(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
	    PlaylistItem _playlistInfo)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }   // if timestamp
            else
            {
                _rParam = new object[5];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_MODIFY_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 7 | 0x80 = 0x87 (135).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            // The cast to PlaylistItem is to the parameter's own type and does not change the
            // value; the item sits last, in slot 4, or in slot 5 with a timestamp.
            _rParam[li_i + 4] = (PlaylistItem)_playlistInfo;
        }    // MakeFrame_CMD_MODIFY_PLAYLIST_V1()
        #endregion

        #region InsertElemPlaylist
        /// <summary>
        /// Overload without a timestamp; the element is inserted relative to _elemPlBefore in the
        /// given playlist.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode InsertElemPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _elemPlBefore,
            PlaylistElem _elemPLData,
            out uint _Ticket)
        {
            return InsertElemPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemPlBefore, _elemPLData, out _Ticket);
        } // InsertElemPlaylist()

        /// <summary>
        /// Sends CMD_INSERT_ELEM_PLAYLIST_V1 with the serial, a 16-bit playlist number, the 32-bit
        /// _elemPlBefore value and one PlaylistElem. Returns OK with the ticket once queued.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode InsertElemPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _elemPlBefore,
            PlaylistElem _elemPLData,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;
            try
            {

                // The element's style is forced to VARIABLE before framing. A null element
                // reference throws here and ends as NOT_OK with ticket 0.
                _elemPLData.CodageStyle = CodageStyle.VARIABLE;

                MakeFrame_CMD_INSERT_ELEM_PLAYLIST_V1(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistNum,
                    _elemPlBefore,
                    _elemPLData);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Unlike most senders in this class, this one calls Enqueue on the parent's
                    // DataBufferOutArray directly instead of EnqueueData. It also passes a fourth
                    // argument, true, to CDataBufferOut, which the other senders leave out.
                    m_CAVSP_Parent.DataBufferOutArray.Enqueue(
                        new CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame,
                        true));
                    // The ticket is read only after the enqueue call has returned, so an exception
                    // while queueing still yields ticket 0.
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // InsertElemPlaylist()

        /// <summary>
        /// Array of 7 slots, or 8 with a timestamp: family, ticket, command byte, optional
        /// timestamp, serial, playlist number, the before-element value and the element.
        /// </summary>
        private void MakeFrame_CMD_INSERT_ELEM_PLAYLIST_V1(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _elemPlBefore,
            PlaylistElem _elemPLData)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }   // if timestamp
            else
            {
                _rParam = new object[7];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_INSERT_ELEM_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 8 | 0x80 = 0x88 (136).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (ushort)_playlistNum;
            // Stored as a boxed UInt32, the same width as the 32-bit field the insert reply is
            // decoded with in DataReceived.
            _rParam[li_i + 5] = (UInt32)_elemPlBefore;
            _rParam[li_i + 6] = (PlaylistElem)_elemPLData;
        }    // MakeFrame_CMD_INSERT_ELEM_PLAYLIST_V1()
        #endregion

        #region ModifyElemPlaylist
        /// <summary>
        /// Overload without a timestamp for ModifyElemPlaylist; it passes null and otherwise
        /// behaves like the full overload.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode ModifyElemPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            PlaylistElem _elemPLData,
            out uint _Ticket)
        {
            return ModifyElemPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemPLData, out _Ticket);
        } // ModifyElemPlaylist()

        /// <summary>
        /// Sends CMD_MODIFY_ELEM_PLAYLIST_V1 with serial, playlist number and one PlaylistElem, and
        /// no position value. Returns OK with the ticket, or a failure code with ticket 0.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode ModifyElemPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            PlaylistElem _elemPLData,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;

            try
            {

                // VARIABLE style is imposed on the element before framing, as for insert and
                // append.
                _elemPLData.CodageStyle = CodageStyle.VARIABLE;

                MakeFrame_CMD_MODIFY_ELEM_PLAYLIST_V1(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistNum,
                    _elemPLData);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued directly on DataBufferOutArray, but unlike InsertElemPlaylist without
                    // the extra true argument to CDataBufferOut.
                    m_CAVSP_Parent.DataBufferOutArray.Enqueue(
                        new CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // ModifyElemPlaylist()

        /// <summary>
        /// Array of 6 slots, or 7 with a timestamp: family, ticket, command byte, optional
        /// timestamp, serial, playlist number and the element.
        /// </summary>
        private void MakeFrame_CMD_MODIFY_ELEM_PLAYLIST_V1(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            PlaylistElem _elemPLData)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }   // if timestamp
            else
            {
                _rParam = new object[6];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_MODIFY_ELEM_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 9 | 0x80 = 0x89 (137).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (ushort)_playlistNum;
            _rParam[li_i + 5] = (PlaylistElem)_elemPLData;
        }    // MakeFrame_CMD_MODIFY_ELEM_PLAYLIST_V1()
        #endregion

        #region modifyAllElemPlaylist
        /// <summary>
        /// Overload without a timestamp for modifyAllElemPlaylist; same arguments as
        /// ModifyElemPlaylist, but a different command number.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode modifyAllElemPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            PlaylistElem _elemPLData,
            out uint _Ticket)
        {
            return modifyAllElemPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemPLData, out _Ticket);
        } // modifyAllElemPlaylist()

        /// <summary>
        /// Sends CMD_PLAYLIST_MODIFY_ALL_ELEM_V1 with one PlaylistElem for a whole playlist number.
        /// DataReceived decodes the reply with the same layout as CMD_MODIFY_ELEM_PLAYLIST_V1.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode modifyAllElemPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            PlaylistElem _elemPLData,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;

            try
            {

                // The single element passed in gets the VARIABLE style before it goes into the
                // frame.
                _elemPLData.CodageStyle = CodageStyle.VARIABLE;

                MakeFrame_CMD_MODIFY_ALL_ELEM_PLAYLIST_V1(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistNum,
                    _elemPLData);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Unlike ModifyElemPlaylist, this request is queued through EnqueueData rather
                    // than directly on DataBufferOutArray.
                    m_CAVSP_Parent.EnqueueData(
                        new CIpRemoteCom.CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // modifyAllElemPlaylist()

        /// <summary>
        /// Same slot layout as the single-element modify frame: 6 slots, or 7 with a timestamp.
        /// Only the command byte in slot 2 differs.
        /// </summary>
        private void MakeFrame_CMD_MODIFY_ALL_ELEM_PLAYLIST_V1(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            PlaylistElem _elemPLData)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }   // if timestamp
            else
            {
                _rParam = new object[6];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_PLAYLIST_MODIFY_ALL_ELEM_V1;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 18 | 0x80 = 0x92 (146).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (ushort)_playlistNum;
            _rParam[li_i + 5] = (PlaylistElem)_elemPLData;
        }    // MakeFrame_CMD_MODIFY_ALL_ELEM_PLAYLIST_V1()
        #endregion

        #region RemoveElemPlaylist
        /// <summary>
        /// Overload without a timestamp; the two uint arguments are sent as given and are not
        /// compared or ordered here.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode RemoveElemPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _elemPlFirst,
            uint _elemPlLast,
            out uint _Ticket)
        {
            return RemoveElemPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemPlFirst, _elemPlLast, out _Ticket);
        } // RemoveElemPlaylist()

        /// <summary>
        /// Sends CMD_REMOVE_ELEM_PLAYLIST_V1 with serial, playlist number and the two 32-bit values
        /// _elemPlFirst and _elemPlLast. Returns OK with the ticket once queued.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode RemoveElemPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _elemPlFirst,
            uint _elemPlLast,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;
            try
            {
                // No element object is involved, so unlike insert and modify there is no style to
                // set before framing.
                MakeFrame_CMD_REMOVE_ELEM_PLAYLIST_V1(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistNum,
                    _elemPlFirst,
                    _elemPlLast);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued directly on DataBufferOutArray without the extra flag, as in
                    // ModifyElemPlaylist.
                    m_CAVSP_Parent.DataBufferOutArray.Enqueue(
                        new CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // RemoveElemPlaylist()

        /// <summary>
        /// Array of 7 slots, or 8 with a timestamp: family, ticket, command byte, optional
        /// timestamp, serial, playlist number, first value and last value.
        /// </summary>
        private void MakeFrame_CMD_REMOVE_ELEM_PLAYLIST_V1(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _elemPlFirst,
            uint _elemPlLast)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }   // if timestamp
            else
            {
                _rParam = new object[7];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_REMOVE_ELEM_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 10 | 0x80 = 0x8A (138).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (ushort)_playlistNum;
            // The casts to UInt32 keep the boxed type a uint, matching the 32-bit fields the reply
            // is decoded with.
            _rParam[li_i + 5] = (UInt32)_elemPlFirst;
            _rParam[li_i + 6] = (UInt32)_elemPlLast;
        }    // MakeFrame_CMD_REMOVE_ELEM_PLAYLIST_V1()
        #endregion

        #region MoveElemPlaylist
        /// <summary>
        /// Overload without a timestamp; five numeric values follow the playlist number: first,
        /// last, before, loop ID and run count.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode MoveElemPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _elemPlFirst,
            uint _elemPlLast,
            uint _elemPlBefore,
            uint _idInternalLoop,
            ushort _nbRunLoop,
            out uint _Ticket)
        {
            return MoveElemPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemPlFirst, _elemPlLast, _elemPlBefore, _idInternalLoop, _nbRunLoop, out _Ticket);
        } // MoveElemPlaylist()

        /// <summary>
        /// Sends CMD_MOVE_ELEM_PLAYLIST_V1 with serial, playlist number, four 32-bit values and a
        /// 16-bit run count. This request has the most arguments in the class.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode MoveElemPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _elemPlFirst,
            uint _elemPlLast,
            uint _elemPlBefore,
            uint _idInternalLoop,
            ushort _nbRunLoop,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;
            try
            {
                // The argument order passed here must match the order MakeFrame writes, since
                // every value is a plain number and a swap would still compile.
                MakeFrame_CMD_MOVE_ELEM_PLAYLIST_V1(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistNum,
                    _elemPlFirst,
                    _elemPlLast,
                    _elemPlBefore,
                    _idInternalLoop,
                    _nbRunLoop);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued through EnqueueData with the caller's machine and application.
                    m_CAVSP_Parent.EnqueueData(
                        new CIpRemoteCom.CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // MoveElemPlaylist()

        /// <summary>
        /// Without a timestamp the array has 7 + 3 = 10 slots (family, ticket, command byte and
        /// seven arguments). With one it has 11, and the arguments shift to slots 4 to 10.
        /// </summary>
        private void MakeFrame_CMD_MOVE_ELEM_PLAYLIST_V1(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _elemPlFirst,
            uint _elemPlLast,
            uint _elemPlBefore,
            uint _idInternalLoop,
            ushort _nbRunLoop)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[11];
            }   // if timestamp
            else
            {
                _rParam = new object[7 + 3];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_MOVE_ELEM_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 11 | 0x80 = 0x8B (139).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (ushort)_playlistNum;
            _rParam[li_i + 5] = (UInt32)_elemPlFirst;
            _rParam[li_i + 6] = (UInt32)_elemPlLast;
            _rParam[li_i + 7] = (UInt32)_elemPlBefore;
            _rParam[li_i + 8] = (UInt32)_idInternalLoop;
            // The run count is stored last as a UInt16, in slot 9 untimestamped or slot 10 when a
            // timestamp is present.
            _rParam[li_i + 9] = (UInt16)_nbRunLoop;
        }    // MakeFrame_CMD_MOVE_ELEM_PLAYLIST_V1()
        #endregion

        #region ModifyAuxTrackPlaylist
        /// <summary>
        /// Overload without a timestamp for ModifyAuxTrackPlaylist; it passes null and otherwise
        /// behaves like the full overload.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode ModifyAuxTrackPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            IDLSMEx _LsmClipID,
            out uint _Ticket)
        {
            return ModifyAuxTrackPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _LsmClipID, out _Ticket);
        } // ModifyAuxTrackPlaylist()

        /// <summary>
        /// Sends CMD_MODIFY_AUXTRACK_PLAYLIST_V1 with serial, playlist number and an IDLSMEx clip
        /// ID. Returns OK with the ticket, or a failure code with ticket 0.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode ModifyAuxTrackPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            IDLSMEx _LsmClipID,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;
            try
            {
                // The IDLSMEx value is put in the frame as given, with no style setting like the
                // playlist item and element requests.
                MakeFrame_CMD_MODIFY_AUXTRACK_PLAYLIST_V1(
                  out larrObjTableParam,
                  _TimeStamp,
                  _LsmSerialNum,
                  _playlistNum,
                  _LsmClipID);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued through the parent's EnqueueData.
                    m_CAVSP_Parent.EnqueueData(
                        new CIpRemoteCom.CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // ModifyAuxTrackPlaylist()

        /// <summary>
        /// Array of 6 slots, or 7 with a timestamp: family, ticket, command byte, optional
        /// timestamp, serial, playlist number and the clip ID.
        /// </summary>
        private void MakeFrame_CMD_MODIFY_AUXTRACK_PLAYLIST_V1(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            IDLSMEx _LsmClipID)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }   // if timestamp
            else
            {
                _rParam = new object[6];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_MODIFY_AUXTRACK_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 12 | 0x80 = 0x8C (140).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (ushort)_playlistNum;
            _rParam[li_i + 5] = (IDLSMEx)_LsmClipID;
        }    // MakeFrame_CMD_MODIFY_AUXTRACK_PLAYLIST_V1()
        #endregion

        #region RemoveAuxTrackPlaylist
        /// <summary>
        /// Overload without a timestamp for RemoveAuxTrackPlaylist; only the serial and playlist
        /// number are needed.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode RemoveAuxTrackPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            out uint _Ticket)
        {
            return RemoveAuxTrackPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, out _Ticket);
        } // RemoveAuxTrackPlaylist()

        /// <summary>
        /// Sends CMD_REMOVE_AUXTRACK_PLAYLIST_V1 with serial and playlist number. DataReceived
        /// decodes its reply with the same layout as the clear-playlist reply.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode RemoveAuxTrackPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;
            try
            {
                MakeFrame_CMD_REMOVE_AUXTRACK_PLAYLIST_V1(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistNum);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued through EnqueueData; the ticket below is read only after that call
                    // returns.
                    m_CAVSP_Parent.EnqueueData(
                        new CIpRemoteCom.CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // RemoveAuxTrackPlaylist()

        /// <summary>
        /// Array of 5 slots, or 6 with a timestamp: family, ticket, command byte, optional
        /// timestamp, serial and playlist number.
        /// </summary>
        private void MakeFrame_CMD_REMOVE_AUXTRACK_PLAYLIST_V1(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }   // if timestamp
            else
            {
                _rParam = new object[5];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_REMOVE_AUXTRACK_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 13 | 0x80 = 0x8D (141).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (ushort)_playlistNum;
        }    // MakeFrame_CMD_REMOVE_AUXTRACK_PLAYLIST_V1()
        #endregion

        #region ClearPlaylist
        /// <summary>
        /// Overload without a timestamp for ClearPlaylist; it passes null and otherwise behaves
        /// like the full overload.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode ClearPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            out uint _Ticket)
        {
            return ClearPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, out _Ticket);
        } // ClearPlaylist()

        /// <summary>
        /// Sends CMD_CLEAR_PLAYLIST_V1 with serial and playlist number, the same frame shape as
        /// RemoveAuxTrackPlaylist with a different command byte.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode ClearPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;
            try
            {
                MakeFrame_CMD_CLEAR_PLAYLIST_V1(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistNum);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued through EnqueueData for the given machine and application.
                    m_CAVSP_Parent.EnqueueData(
                        new CIpRemoteCom.CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // ClearPlaylist()

        /// <summary>
        /// Array of 5 slots, or 6 with a timestamp, laid out exactly like the remove-aux-track
        /// frame.
        /// </summary>
        private void MakeFrame_CMD_CLEAR_PLAYLIST_V1(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }   // if timestamp
            else
            {
                _rParam = new object[5];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_CLEAR_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 14 | 0x80 = 0x8E (142).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (ushort)_playlistNum;
        }    // MakeFrame_CMD_CLEAR_PLAYLIST_V1()
        #endregion

        #region CopyPlaylist
        /// <summary>
        /// Overload without a timestamp for CopyPlaylist; source and destination are plain playlist
        /// numbers and _Merge is a single byte sent as given.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode CopyPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            ushort _PlaylistSource,
            ushort _PlaylistDest,
            byte _Merge,
            out uint _Ticket)
        {
            return CopyPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _PlaylistSource, _PlaylistDest, _Merge, out _Ticket);
        } // CopyPlaylist()

        /// <summary>
        /// Sends CMD_COPY_PLAYLIST_V1 with serial, source playlist, destination playlist and the
        /// merge byte. Nothing here checks that source and destination differ.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode CopyPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _PlaylistSource,
            ushort _PlaylistDest,
            byte _Merge,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;
            try
            {
                MakeFrame_CMD_COPY_PLAYLIST_V1(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _PlaylistSource,
                    _PlaylistDest,
                    _Merge);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued through EnqueueData; on success the caller gets the ticket from slot
                    // 1.
                    m_CAVSP_Parent.EnqueueData(
                        new CIpRemoteCom.CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // CopyPlaylist()

        /// <summary>
        /// Array of 7 slots, or 8 with a timestamp: family, ticket, command byte, optional
        /// timestamp, serial, source, destination and merge byte.
        /// </summary>
        private void MakeFrame_CMD_COPY_PLAYLIST_V1(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _PlaylistSource,
            ushort _PlaylistDest,
            byte _Merge)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }   // if timestamp
            else
            {
                _rParam = new object[7];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_COPY_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 15 | 0x80 = 0x8F (143).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (ushort)_PlaylistSource;
            _rParam[li_i + 5] = (ushort)_PlaylistDest;
            // The merge value stays a boxed byte, matching the single byte the reply is decoded
            // with.
            _rParam[li_i + 6] = (byte)_Merge;
        }    // MakeFrame_CMD_COPY_PLAYLIST_V1()
        #endregion

        #region CreatePlaylist
        /// <summary>
        /// Overload without a timestamp for CreatePlaylist; it takes the same arguments as
        /// ModifyPlaylist.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode CreatePlaylist(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            PlaylistItem _playlistInfo,
            out uint _Ticket)
        {
            return CreatePlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistInfo, out _Ticket);
        } // CreatePlaylist()

        /// <summary>
        /// Sends CMD_CREATE_PLAYLIST_V1 with serial and one PlaylistItem. Apart from the command
        /// number, it builds the same frame as ModifyPlaylist and shares its reply layout in
        /// DataReceived.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode CreatePlaylist(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            PlaylistItem _playlistInfo,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;
            try
            {

                // The playlist item's style is forced to VARIABLE before framing, the same step
                // ModifyPlaylist takes. A null item reference ends as NOT_OK.
                _playlistInfo.CodageStyle = CodageStyle.VARIABLE;

                MakeFrame_CMD_CREATE_PLAYLIST_V1(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistInfo);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued through EnqueueData for the caller's machine and application.
                    m_CAVSP_Parent.EnqueueData(
                        new CIpRemoteCom.CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // CreatePlaylist()

        /// <summary>
        /// Array of 5 slots, or 6 with a timestamp: family, ticket, command byte, optional
        /// timestamp, serial and PlaylistItem.
        /// </summary>
        private void MakeFrame_CMD_CREATE_PLAYLIST_V1(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            PlaylistItem _playlistInfo)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }   // if timestamp
            else
            {
                _rParam = new object[5];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_CREATE_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 16 | 0x80 = 0x90 (144).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (PlaylistItem)_playlistInfo;
        }    // MakeFrame_CMD_CREATE_PLAYLIST_V1()
        #endregion

        #region appendElemPlaylist
        /// <summary>
        /// Overload without a timestamp for appendElemPlaylist; it takes the same arguments as
        /// InsertElemPlaylist, including _elemPlBefore.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode appendElemPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _elemPlBefore,
            PlaylistElem _elemPLData,
            out uint _Ticket)
        {
            return appendElemPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemPlBefore, _elemPLData, out _Ticket);
        } // appendElemPlaylist()

        /// <summary>
        /// Sends CMD_APPEND_ELEM_PLAYLIST_V1 with the same fields as an insert. It differs from
        /// InsertElemPlaylist in the command number and in being queued through EnqueueData.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode appendElemPlaylist(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _elemPlBefore,
            PlaylistElem _elemPLData,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;
            try
            {

                // The element's style is set to VARIABLE before framing, as for every PlaylistElem
                // request here.
                _elemPLData.CodageStyle = CodageStyle.VARIABLE;

                MakeFrame_CMD_APPEND_ELEM_PLAYLIST_V1(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistNum,
                    _elemPlBefore,
                    _elemPLData);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued through EnqueueData, without the extra true argument the insert
                    // request passes.
                    m_CAVSP_Parent.EnqueueData(
                        new CIpRemoteCom.CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // appendElemPlaylist()

        /// <summary>
        /// Array of 7 slots, or 8 with a timestamp: family, ticket, command byte, optional
        /// timestamp, serial, playlist number, before value and element.
        /// </summary>
        private void MakeFrame_CMD_APPEND_ELEM_PLAYLIST_V1(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _elemPlBefore,
            PlaylistElem _elemPLData)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }   // if timestamp
            else
            {
                _rParam = new object[7];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_APPEND_ELEM_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 17 | 0x80 = 0x91 (145).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (ushort)_playlistNum;
            // Cast to uint, the same type as the UInt32 used by the insert frame, so both frames
            // box the value identically.
            _rParam[li_i + 5] = (uint)_elemPlBefore;
            _rParam[li_i + 6] = (PlaylistElem)_elemPLData;
        }   // MakeFrame_CMD_APPEND_ELEM_PLAYLIST_V1()
        #endregion

        #region InsertTagElem
        /// <summary>
        /// Overload without a timestamp for insertTagElem; the element is identified by a signed
        /// int number.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode insertTagElem(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            int _elemNum,
            PlaylistTag _tag,
            out uint _Ticket)
        {
            return insertTagElem(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemNum, _tag, out _Ticket);
        } // insertTagElem()

        /// <summary>
        /// Sends CMD_INSERT_TAG_ELEM_V1 with serial, playlist number, element number and a
        /// PlaylistTag. No style is set on the tag. A reply with this command number is reported by
        /// DataReceived as UNKNOWN_REPLY_TYPE.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode insertTagElem(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            int _elemNum,
            PlaylistTag _tag,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;

            try
            {
                MakeFrame_CMD_INSERT_TAG_ELEM_V1(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistNum,
                    _elemNum,
                    _tag);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued directly on the parent's DataBufferOutArray, without the extra flag.
                    m_CAVSP_Parent.DataBufferOutArray.Enqueue(
                        new CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // insertTagElem()

        /// <summary>
        /// Array of 7 slots, or 8 with a timestamp: family, ticket, command byte, optional
        /// timestamp, serial, playlist number, element number and tag.
        /// </summary>
        private void MakeFrame_CMD_INSERT_TAG_ELEM_V1(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            int _elemNum,
            PlaylistTag _tag)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }   // if timestamp
            else
            {
                _rParam = new object[7];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_INSERT_TAG_ELEM_V1;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 20 | 0x80 = 0x94 (148).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (ushort)_playlistNum;
            // The element number is boxed as an int without a cast, so Encode receives a signed
            // 32-bit value here, while other builders store unsigned ones.
            _rParam[li_i + 5] = _elemNum;
            _rParam[li_i + 6] = _tag;
        }    // MakeFrame_CMD_INSERT_TAG_ELEM_V1()

        #endregion
        #region ModifyTagElem
        /// <summary>
        /// Overload without a timestamp for modifyTagElem; it passes null and otherwise behaves
        /// like the full overload.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode modifyTagElem(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            int _elemNum,
            PlaylistTag _tag,
            out uint _Ticket)
        {
            return modifyTagElem(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemNum, _tag, out _Ticket);
        } // modifyTagElem()

        /// <summary>
        /// Sends CMD_MODIFY_TAG_ELEM_V1 with the same fields as insertTagElem; only the command
        /// number differs.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode modifyTagElem(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            int _elemNum,
            PlaylistTag _tag,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;

            try
            {
                MakeFrame_CMD_MODIFY_TAG_ELEM_V1(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistNum,
                    _elemNum,
                    _tag);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued directly on DataBufferOutArray, like insertTagElem and unlike
                    // removeTagElem.
                    m_CAVSP_Parent.DataBufferOutArray.Enqueue(
                        new CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // modifyTagElem()

        /// <summary>
        /// Same slot layout as the insert-tag frame: 7 slots, or 8 with a timestamp.
        /// </summary>
        private void MakeFrame_CMD_MODIFY_TAG_ELEM_V1(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            int _elemNum,
            PlaylistTag _tag)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }   // if timestamp
            else
            {
                _rParam = new object[7];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_MODIFY_TAG_ELEM_V1;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 21 | 0x80 = 0x95 (149).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (ushort)_playlistNum;
            _rParam[li_i + 5] = _elemNum;
            _rParam[li_i + 6] = _tag;

        }    // MakeFrame_CMD_MODIFY_TAG_ELEM_V1()
        #endregion

        #region RemoveTagElem
        /// <summary>
        /// Overload without a timestamp for removeTagElem; it still takes a full PlaylistTag, which
        /// goes into the frame.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode removeTagElem(
          uint _MachineID,
          byte _ApplicationID,
          LsmSerialNum _LsmSerialNum,
          ushort _playlistNum,
          int _elemNum,
          PlaylistTag _tag,
          out uint _Ticket)
        {
            return removeTagElem(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemNum, _tag, out _Ticket);
        } // removeTagElem()

        /// <summary>
        /// Sends CMD_REMOVE_TAG_ELEM_V1 with serial, playlist number, element number and the tag.
        /// This is the one tag request queued through EnqueueData.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode removeTagElem(
          uint _MachineID,
          byte _ApplicationID,
          TimeStamp _TimeStamp,
          LsmSerialNum _LsmSerialNum,
          ushort _playlistNum,
          int _elemNum,
          PlaylistTag _tag,
          out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;

            try
            {
                MakeFrame_CMD_REMOVE_TAG_ELEM_V1(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistNum,
                    _elemNum,
                    _tag);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued through the parent's EnqueueData, where the other two tag requests
                    // enqueue on DataBufferOutArray directly.
                    m_CAVSP_Parent.EnqueueData(
                        new CIpRemoteCom.CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // removeTagElem()

        /// <summary>
        /// Array of 7 slots, or 8 with a timestamp, laid out like the other tag frames.
        /// </summary>
        private void MakeFrame_CMD_REMOVE_TAG_ELEM_V1(
          out object[] _rParam,
          TimeStamp _TimeStamp,
          LsmSerialNum _LsmSerialNum,
          ushort _playlistNum,
          int _elemNum,
          PlaylistTag _tag)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }   // if timestamp
            else
            {
                _rParam = new object[7];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_REMOVE_TAG_ELEM_V1;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 22 | 0x80 = 0x96 (150).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (ushort)_playlistNum;
            _rParam[li_i + 5] = _elemNum;
            _rParam[li_i + 6] = _tag;
        }    // MakeFrame_CMD_REMOVE_TAG_ELEM_V1()
        #endregion

        #region makeClipOnline
        /// <summary>
        /// Overload without a timestamp for makeClipOnline; _Mode is sent as one byte and _UserId
        /// as a signed int.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode makeClipOnline(
          uint _MachineID,
          byte _ApplicationID,
          LsmSerialNum _LsmSerialNum,
          ushort _playlistNum,
          byte _Mode,
          int _UserId,
          out uint _Ticket)
        {
            return makeClipOnline(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _Mode, _UserId, out _Ticket);
        } // makeClipOnline()

        /// <summary>
        /// Sends CMD_MAKE_CLIP_ONLINE with serial, playlist number, mode byte and user ID. Return
        /// values follow the same rules as the other requests. A reply with this command number is
        /// not decoded by DataReceived.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode makeClipOnline(
          uint _MachineID,
          byte _ApplicationID,
          TimeStamp _TimeStamp,
          LsmSerialNum _LsmSerialNum,
          ushort _playlistNum,
          byte _Mode,
          int _UserId,
          out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;

            try
            {
                MakeFrame_CMD_MAKE_CLIP_ONLINE(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistNum,
                    _Mode,
                    _UserId);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued through EnqueueData for the given machine and application.
                    m_CAVSP_Parent.EnqueueData(
                        new CIpRemoteCom.CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // makeClipOnline()

        /// <summary>
        /// Array of 7 slots, or 8 with a timestamp: family, ticket, command byte, optional
        /// timestamp, serial, playlist number, mode and user ID.
        /// </summary>
        private void MakeFrame_CMD_MAKE_CLIP_ONLINE(
          out object[] _rParam,
          TimeStamp _TimeStamp,
          LsmSerialNum _LsmSerialNum,
          ushort _playlistNum,
          byte _Mode,
          int _UserId)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }   // if timestamp
            else
            {
                _rParam = new object[7];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_MAKE_CLIP_ONLINE;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 23 | 0x80 = 0x97 (151).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (ushort)_playlistNum;
            _rParam[li_i + 5] = _Mode;
            // The int cast matches the parameter type, so the user ID is boxed as a signed 32-bit
            // value.
            _rParam[li_i + 6] = (int)_UserId;
        }    // MakeFrame_CMD_MAKE_CLIP_ONLINE()
        #endregion

        #region AddLoop
        /// <summary>
        /// Overload without a timestamp for AddLoop; the loop is given by a first and a last
        /// element value and a run count.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode AddLoop(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _idFirstElemInLoop,
            uint _idLastElemInLoop,
            ushort _nbRunLoop,
            out uint _Ticket)
        {
            return AddLoop(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _idFirstElemInLoop, _idLastElemInLoop, _nbRunLoop, out _Ticket);
        } // AddLoop()

        /// <summary>
        /// Sends CMD_PLAYLIST_ADD_INTERNAL_LOOP with serial, playlist number, two 32-bit element
        /// values and a 16-bit run count. Returns OK with the ticket once queued.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode AddLoop(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _idFirstElemInLoop,
            uint _idLastElemInLoop,
            ushort _nbRunLoop,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;
            try
            {
                MakeFrame_CMD_PLAYLIST_ADD_INTERNAL_LOOP(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistNum,
                    _idFirstElemInLoop,
                    _idLastElemInLoop,
                    _nbRunLoop);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued through EnqueueData for the caller's machine and application.
                    m_CAVSP_Parent.EnqueueData(
                        new CIpRemoteCom.CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // AddLoop()

        /// <summary>
        /// Array of 8 slots, or 9 with a timestamp: family, ticket, command byte, optional
        /// timestamp, serial, playlist number, first element, last element and run count.
        /// </summary>
        private void MakeFrame_CMD_PLAYLIST_ADD_INTERNAL_LOOP(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _idFirstElemInLoop,
            uint _idLastElemInLoop,
            ushort _nbRunLoop)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[9];
            }   // if timestamp
            else
            {
                _rParam = new object[8];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_PLAYLIST_ADD_INTERNAL_LOOP;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 48 | 0x80 = 0xB0 (176).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            // The playlist number is sent as an unsigned 16-bit value, while DataReceived reads
            // the matching reply field as a signed Int16.
            _rParam[li_i + 4] = (ushort)_playlistNum;
            _rParam[li_i + 5] = (UInt32)_idFirstElemInLoop;
            _rParam[li_i + 6] = (UInt32)_idLastElemInLoop;
            _rParam[li_i + 7] = (UInt16)_nbRunLoop;
        }    // MakeFrame_CMD_PLAYLIST_ADD_INTERNAL_LOOP()
        #endregion

        #region UpdateLoop
        /// <summary>
        /// Overload without a timestamp for UpdateLoop; the loop is named by its ID rather than by
        /// its element bounds.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode UpdateLoop(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _idInternalLoop,
            ushort _nbRunLoop,
            out uint _Ticket)
        {
            return UpdateLoop(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _idInternalLoop, _nbRunLoop, out _Ticket);
        } // UpdateLoop()

        /// <summary>
        /// Sends CMD_PLAYLIST_UPDATE_INTERNAL_LOOP with serial, playlist number, the 32-bit loop ID
        /// and a new 16-bit run count.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode UpdateLoop(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _idInternalLoop,
            ushort _nbRunLoop,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;
            try
            {
                MakeFrame_CMD_PLAYLIST_UPDATE_INTERNAL_LOOP(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistNum,
                    _idInternalLoop,
                    _nbRunLoop);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued through EnqueueData; the ticket comes from slot 1 after the call
                    // returns.
                    m_CAVSP_Parent.EnqueueData(
                        new CIpRemoteCom.CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // UpdateLoop()

        /// <summary>
        /// Array of 7 slots, or 8 with a timestamp: family, ticket, command byte, optional
        /// timestamp, serial, playlist number, loop ID and run count.
        /// </summary>
        private void MakeFrame_CMD_PLAYLIST_UPDATE_INTERNAL_LOOP(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _idInternalLoop,
            ushort _nbRunLoop)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }   // if timestamp
            else
            {
                _rParam = new object[7];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_PLAYLIST_UPDATE_INTERNAL_LOOP;
            if (_TimeStamp != null)
            {
                // Flagged command byte for this request: 49 | 0x80 = 0xB1 (177).
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (ushort)_playlistNum;
            _rParam[li_i + 5] = (UInt32)_idInternalLoop;
            _rParam[li_i + 6] = (UInt16)_nbRunLoop;
        }    // MakeFrame_CMD_PLAYLIST_UPDATE_INTERNAL_LOOP()
        #endregion

        #region RemoveLoop
        /// <summary>
        /// Overload without a timestamp for RemoveLoop; only the playlist number and loop ID
        /// identify the loop.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode RemoveLoop(
            uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _idInternalLoop,
            out uint _Ticket)
        {
            return RemoveLoop(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _idInternalLoop, out _Ticket);
        } // RemoveLoop()

        /// <summary>
        /// Sends CMD_PLAYLIST_REMOVE_INTERNAL_LOOP with serial, playlist number and the 32-bit loop
        /// ID, the shortest of the three loop frames.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode RemoveLoop(
            uint _MachineID,
            byte _ApplicationID,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _idInternalLoop,
            out uint _Ticket)
        {
            TorvoLinReturnDefinition.TorvoLinCode legCodeRet = TorvoLinReturnCode.General.Default.OK;
            object[] larrObjTableParam = null;
            byte[] larTabByteTrame = null;
            try
            {
                MakeFrame_CMD_PLAYLIST_REMOVE_INTERNAL_LOOP(
                    out larrObjTableParam,
                    _TimeStamp,
                    _LsmSerialNum,
                    _playlistNum,
                    _idInternalLoop);

                if ((legCodeRet = Encode(
                    false,
                    larrObjTableParam,
                    out larTabByteTrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued through EnqueueData for the given machine and application.
                    m_CAVSP_Parent.EnqueueData(
                        new CIpRemoteCom.CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        larTabByteTrame));
                    _Ticket = (uint)larrObjTableParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else   // if Enqueue_Msg
                {
                    _Ticket = 0;
                    return legCodeRet;
                }
            }  // try
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            } // catch
        }   // RemoveLoop()

        /// <summary>
        /// Array of 6 slots, or 7 with a timestamp: family, ticket, command byte, optional
        /// timestamp, serial, playlist number and loop ID.
        /// </summary>
        private void MakeFrame_CMD_PLAYLIST_REMOVE_INTERNAL_LOOP(
            out object[] _rParam,
            TimeStamp _TimeStamp,
            LsmSerialNum _LsmSerialNum,
            ushort _playlistNum,
            uint _idInternalLoop)
        {
            int li_i = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }   // if timestamp
            else
            {
                _rParam = new object[6];
            }   // else timestamp
            _rParam[li_i + 0] = FAMILLE_NUM;
            _rParam[li_i + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[li_i + 2] = CMD_PLAYLIST_REMOVE_INTERNAL_LOOP;
            if (_TimeStamp != null)
            {
                _rParam[li_i + 2] = Convert.ToByte(
                  ((byte)_rParam[li_i + 2] | (byte)0x80));
                _rParam[li_i + 3] = _TimeStamp;
                li_i = li_i + 1;
            }   // if timestamp
            _rParam[li_i + 3] = _LsmSerialNum;
            _rParam[li_i + 4] = (ushort)_playlistNum;
            // The loop ID is the last slot, at 5, or 6 with a timestamp, so the array is filled
            // exactly to its length in both layouts.
            _rParam[li_i + 5] = (UInt32)_idInternalLoop;
        }    // MakeFrame_CMD_PLAYLIST_REMOVE_INTERNAL_LOOP()
        #endregion
    } // class MulticamPlaylistCommand
}  // CAVSP
