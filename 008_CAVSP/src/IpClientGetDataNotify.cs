/*
 * Encodes and decodes the notification messages of command family 155 for a CAVSP peer. Incoming
 * frames enter through DataReceived, which switches on the command byte. For most message kinds,
 * an optional static accept handler can veto the frame from a peek at its leading identifier.
 * Accepted frames are decoded with the base encoder, and one of two static events reports the
 * outcome. Outgoing messages go the other way: each send method fills an object array through a
 * MakeFrame helper, encodes it and enqueues the bytes on the parent CAVSP. Every handler list is
 * static, so all instances share the same subscribers, while each instance keeps its own parent
 * for sending.
 */
using System;


using RenlaNix;
#region Definition des réponses / messages

namespace CAVSP
{
    /// <summary>
    /// Derives from AVSPEncoder, which supplies Decode, Encode and the AVSP_* type descriptors used
    /// throughout. The constructor hands the parent to that base and also keeps its own reference
    /// for sending.
    /// </summary>
    [Serializable]
    public class IpClientGetDataNotify: AVSPEncoder
    {
        #region Definition variables
        // Definition de __FAMILLE__
        public const byte FAMILLE_NUM = 155;

        /// <summary>
        /// Command codes are shared by both directions. DataReceived switches on them, and each
        /// MakeFrame helper writes one as the second frame element. No constant has the value 13,
        /// so an incoming command 13 falls into the default branch and is reported as an unknown
        /// reply type.
        /// </summary>
        public const byte CMD_NOTIFY_INFO_PLAY_V1					= 1;
        public const byte CMD_NOTIFY_INFO_REC_V1					= 2;
        public const byte CMD_NOTIFY_TC_IN_V1						= 3;
        public const byte CMD_NOTIFY_MULTICAM_CONFIG_V1				= 4;
        public const byte CMD_NOTIFY_CAPACITY_V1					= 5;
        public const byte CMD_NOTIFY_INFO_TIME_LINE_V1				= 6;
        public const byte CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1		= 7;
        public const byte CMD_NOTIFY_GPI_IN_INFO_V1					= 8;
        public const byte CMD_NOTIFY_GPI_OUT_INFO_V1				= 9;
        public const byte CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1		= 10;
        public const byte CMD_NOTIFY_CDM_2_SERVER_STATUS_V1			= 11;
        public const byte CMD_NOTIFY_MULTICAM_INFORMATION_V1		= 12;
        /// <summary>
        /// This is the only received command that no accept handler filters. Whenever
        /// Event_DataReceived has a subscriber, every frame with this code is decoded.
        /// </summary>
        public const byte CMD_NOTIFY_LTC_V1							= 14;
        /// <summary>
        /// On receipt this command is gated by the TC-in accept handler, not by a handler of its
        /// own. Whoever subscribes to AcceptMsg_CMD_NOTIFY_TC_IN_V1 therefore also decides whether
        /// alive messages are decoded.
        /// </summary>
        public const byte CMD_IS_ALIVE_V1							= 15;
        public const byte CMD_NOTIFY_OC_REC_STATUS_V1               = 16;

        #endregion

        /// <summary>
        /// Every outgoing buffer is enqueued here, and only after Encode has returned OK. The
        /// constructor assigns it once; nothing in this class reassigns it.
        /// </summary>
        private CAVSP m_CAVSP_Parent;

        // -------------   Event zone ---------------
        public static event EventHandler Event_DataReceived
        {
		    // The add and remove accessors take s_ObjectLock, so concurrent subscriptions cannot
		    // overwrite each other's combined delegate. The result lives in the static backing
		    // field below, shared by all instances.
		    add { lock (s_ObjectLock) { Event_DataReceivedInternal += value; } }
		    remove { lock (s_ObjectLock) { Event_DataReceivedInternal -= value; } }
	    }
		/// <summary>
		/// DataReceived reads this field directly twice: first for the early exit when nobody
		/// listens, then again when raising the success notification.
		/// </summary>
		private static EventHandler Event_DataReceivedInternal;
		
		/// <summary>
		/// Raised when the command is unknown or Decode does not return OK. Its argument carries
		/// the command and header, plus a one-element array holding the failure code in place of
		/// decoded values.
		/// </summary>
		public static event EventHandler Event_DataReceivedError
		{
			add { lock (s_ObjectLock) { Event_DataReceivedErrorInternal += value; } }
			remove { lock (s_ObjectLock) { Event_DataReceivedErrorInternal -= value; } }
		}
		/// <summary>
		/// An empty error list does not short-circuit anything. Decoding still runs and
		/// DataReceived still returns false; the failure just goes unreported.
		/// </summary>
		private static EventHandler Event_DataReceivedErrorInternal;
	

		/// <summary>
		/// Monitor object taken by the public add and remove accessors of both data events. Because
		/// it is public, outside code that locks on it is serialized with those subscriptions.
		/// </summary>
		public static object s_ObjectLock = new object();
 		/// <summary>
 		/// A second, private pair of accessors writes the same backing field.
 		/// MethodImplOptions.Synchronized on a static accessor locks on the class's Type object,
 		/// not on s_ObjectLock.
 		/// </summary>
 		private static event EventHandler eEvent_DataReceived
        {
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { Event_DataReceivedInternal += value; }

            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { Event_DataReceivedInternal -= value; }
        }
        /// <summary>
        /// Same arrangement for the error backing field, again locked on the Type object through
        /// MethodImplOptions.Synchronized.
        /// </summary>
        private static event EventHandler eEvent_DataReceivedError
        {
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { Event_DataReceivedErrorInternal += value; }

            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { Event_DataReceivedErrorInternal -= value; }
        }

        // -----------------------------------------------

        #region Dlg pour le delegate event CAVSP dans playout

        public delegate bool Delegate_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1 (uint _MachineID, byte MaskPlay);

        /// <summary>
        /// The handler gets the payload's leading uint and a 16-bit value built from the bytes at
        /// offsets 5 and 6 past OffsetForDecode. The play variant above gets a single byte from
        /// offset 5 instead. Returning false drops the message before any decoding.
        /// </summary>
        public delegate bool Delegate_AcceptMsg_CMD_NOTIFY_INFO_REC_V1 (uint _MachineID, UInt16 MaskRec);

        /// <summary>
        /// This and the following filters see only the leading identifier: a uint for machine-keyed
        /// commands and an int for the source-item ones. Each value comes from the first four
        /// payload bytes.
        /// </summary>
        public delegate bool Delegate_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1 (uint _MachineID);

        public delegate bool Delegate_AcceptMsg_CMD_NOTIFY_TC_IN_V1 (uint _MachineID);

        public delegate bool Delegate_AcceptMsg_CMD_NOTIFY_CAPACITY_V1 (uint _MachineID);

        public delegate bool Delegate_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1 (uint _MachineID);

        public delegate bool Delegate_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1 (uint _MachineID);

        public delegate bool Delegate_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1 (uint _MachineID);

        public delegate bool Delegate_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1 (uint _MachineID);

        /// <summary>
        /// The three int-based filters read the same four bytes as a signed value through
        /// ByteArrayToInt32. This matches the AVSP_Int32 first field that these commands decode and
        /// the int the senders place in the frame.
        /// </summary>
        public delegate bool Delegate_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1 (int SourceItemID);

        public delegate bool Delegate_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1 (int SourceItemID);

        public delegate bool Delegate_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1 (int SourceItemID);

        /// <summary>
        /// Despite the _STATUS_ in its name, DataReceived binds this delegate type to
        /// CMD_NOTIFY_MULTICAM_INFORMATION_V1.
        /// </summary>
        public delegate bool Delegate_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1 (uint _MachineID);

        #endregion

        #region Delegate
        /// <summary>
        /// Public filter for play notifications, exposed as a static event with a bool-returning
        /// delegate. When several handlers subscribe, invoking the multicast delegate returns only
        /// the last handler's result. The earlier ones run, but their verdict is discarded.
        /// </summary>
        public static event Delegate_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1 AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1
        {
            // Synchronized on a static accessor locks on the type object. Concurrent add and
            // remove on this handler list are therefore serialized with every other Synchronized
            // accessor of the class.
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1 += value; }

            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1 -= value; }
        }

        /// <summary>
        /// The INFO_REC branch consults this handler with the machine ID and the 16-bit value read
        /// from offsets 5 and 6.
        /// </summary>
        public static event Delegate_AcceptMsg_CMD_NOTIFY_INFO_REC_V1 AcceptMsg_CMD_NOTIFY_INFO_REC_V1
        {
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_AcceptMsg_CMD_NOTIFY_INFO_REC_V1 += value; }

            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_AcceptMsg_CMD_NOTIFY_INFO_REC_V1 -= value; }
        }

        public static event Delegate_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1 AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1
        {
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1 += value; }

            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1 -= value; }
        }

        /// <summary>
        /// Two branches of DataReceived consult this handler: TC_IN and IS_ALIVE. Removing its last
        /// subscriber makes both kinds of frame return true without decoding or raising any event.
        /// </summary>
        public static event Delegate_AcceptMsg_CMD_NOTIFY_TC_IN_V1 AcceptMsg_CMD_NOTIFY_TC_IN_V1
        {
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_AcceptMsg_CMD_NOTIFY_TC_IN_V1 += value; }

            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_AcceptMsg_CMD_NOTIFY_TC_IN_V1 -= value; }
        }

        public static event Delegate_AcceptMsg_CMD_NOTIFY_CAPACITY_V1 AcceptMsg_CMD_NOTIFY_CAPACITY_V1
        {
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_AcceptMsg_CMD_NOTIFY_CAPACITY_V1 += value; }

            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_AcceptMsg_CMD_NOTIFY_CAPACITY_V1 -= value; }
        }

        public static event Delegate_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1 AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1
        {
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1 += value; }

            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1 -= value; }
        }

        public static event Delegate_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1 AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1
        {
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1 += value; }

            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1 -= value; }
        }

        public static event Delegate_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1 AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1
        {
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1 += value; }

            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1 -= value; }
        }

        public static event Delegate_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1 AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1
        {
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1 += value; }

            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1 -= value; }
        }

        /// <summary>
        /// Receives a signed source-item ID rather than a machine ID; see the encoder-status branch
        /// of DataReceived.
        /// </summary>
        public static event Delegate_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1 AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1
        {
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1 += value; }

            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1 -= value; }
        }

        public static event Delegate_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1 AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1
        {
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1 += value; }

            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1 -= value; }
        }

        public static event Delegate_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1 AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1 += value; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1 -= value; }
        }

        /// <summary>
        /// Bound to the multicam-information command. Unlike most machine-keyed notifications, that
        /// command's decode list has no field selector.
        /// </summary>
        public static event Delegate_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1 AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1
        {
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1 += value; }

            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1 -= value; }
        }


        #endregion

        #region Event

        /// <summary>
        /// Backing lists for the public filter events. DataReceived copies each one into a local
        /// before the null test and the call.
        /// </summary>
        private static event Delegate_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1 m_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1;
        private static event Delegate_AcceptMsg_CMD_NOTIFY_INFO_REC_V1 m_AcceptMsg_CMD_NOTIFY_INFO_REC_V1;
        private static event Delegate_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1 m_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1;
        private static event Delegate_AcceptMsg_CMD_NOTIFY_TC_IN_V1 m_AcceptMsg_CMD_NOTIFY_TC_IN_V1;
        private static event Delegate_AcceptMsg_CMD_NOTIFY_CAPACITY_V1 m_AcceptMsg_CMD_NOTIFY_CAPACITY_V1;
        private static event Delegate_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1 m_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1;
        private static event Delegate_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1 m_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1;
        private static event Delegate_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1 m_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1;
        private static event Delegate_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1 m_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1;
        private static event Delegate_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1 m_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1;
        private static event Delegate_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1 m_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1;
        private static event Delegate_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1 m_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1;
        private static event Delegate_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1 m_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1;

        #endregion

        /// <summary>
        /// Passes the parent both to AVSPEncoder and to m_CAVSP_Parent. No other per-instance state
        /// exists, since all handler lists are static.
        /// </summary>
        public IpClientGetDataNotify (CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

        #region Méthodes

        /// <summary>
        /// Returns true when the message was delivered, filtered out, or nobody listens. It returns
        /// false only when a message reached the result handling without firing the success event:
        /// a decode failure, an unknown command, or the success list emptying during the call.
        /// Exceptions from short buffers, Decode or handlers are not caught here.
        /// </summary>
        public bool DataReceived (CIpRemoteCom.CDataBufferIn _CDataBufferIn)
        {
            // Starts as NOT_OK. Every path that reaches the shared result handling overwrites it,
            // either with Decode's result or with the default branch's unknown-type code.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPDecodeCode = TorvoLinReturnCode.General.Default.NOT_OK;
            // Receives Decode's out array, whose element order follows the branch's type list. On
            // success it becomes the second element of the event payload.
            object[] Param = null;
          
            // With no success subscriber, the frame is neither filtered nor decoded. No error
            // event fires either, even for an unknown command, and the caller sees true.
            if (Event_DataReceivedInternal == null)
            {
                return true;
            }
            // Commande selects the branch. Most branches follow one pattern: copy the accept
            // handler, read the leading identifier straight from ByteData, ask the handler, then
            // decode the whole payload.
            switch (_CDataBufferIn.Commande)
            {
                #region NOTIFY_INFO_PLAY
                case (CMD_NOTIFY_INFO_PLAY_V1):
                    {
                        // The local copy ensures that an unsubscribe on another thread after the
                        // null test cannot turn the call into a null invocation.
                        Delegate_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1 AcceptPlay = m_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1;
                        // When no accept handler is present, nobody asked for this kind of
                        // message, so it is dropped with a true result instead of being decoded.
                        if (AcceptPlay != null)
                        {
                            // Reads payload bytes 0 to 3 past OffsetForDecode; for OffsetForDecode
                            // 10 that is ByteData[10] through ByteData[13]. A buffer too short for
                            // these indices throws IndexOutOfRangeException out of DataReceived.
                            uint MachineID = RenlaNix.CConvert.Converter.ByteArrayToUInt32 (new byte[4] {_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[1 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[2 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[3 + _CDataBufferIn.OffsetForDecode]});
                            // Byte 4 is skipped. The mask comes from offset 5, inside the region
                            // that Decode reads after the machine ID, without that field selector
                            // being decoded first. With OffsetForDecode 10, this reads
                            // ByteData[15].
                            byte MaskPlay = _CDataBufferIn.ByteData[5 + _CDataBufferIn.OffsetForDecode];
                            // Both values reach the handler before any decoding, so a rejected
                            // message costs only five byte reads and a conversion.
                            if (AcceptPlay (MachineID, MaskPlay))
                            {
                                // The three zeros and false are passed unchanged in every branch.
                                // The type list must match the MakeFrame_CMD_NOTIFY_INFO_PLAY_V1
                                // array minus its family and command entries: uint, field
                                // selector, players. Reordering either side breaks the other.
                                CAVSPDecodeCode = Decode (0, 0, 0, false, _CDataBufferIn, out Param, new AVSPType[] { 
                                                                                                AVSP_UInt32, 
                                                                                                AVSP_InfoFieldSelector, /* _FieldSelector = InfoFieldSelector pour tous les messages */
                                                                                                AVSP_InfoPlayers });
                            }
                            else
                            {
                                // Rejection is reported as success, so the caller does not treat
                                // filtered traffic as an error, and neither event fires.
                                return true; /* si non acceptés */
                            }
                        }
                        else
                        {
                            // Same outcome as a rejection: true, with nothing decoded or raised.
                            return true;
                        }
                        // Leaves the switch with the decode code set; the shared handling below
                        // picks the event.
                        break;
                    }
                #endregion
                #region NOTIFY_INFO_REC
                // Same pattern as the play branch, except that the filter also receives a two-byte
                // value.
                case (CMD_NOTIFY_INFO_REC_V1):
                    {
                        Delegate_AcceptMsg_CMD_NOTIFY_INFO_REC_V1 AcceptRec = m_AcceptMsg_CMD_NOTIFY_INFO_REC_V1;
                        if (AcceptRec != null)
                        {
                            uint MachineID = RenlaNix.CConvert.Converter.ByteArrayToUInt32 (new byte[4] {_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[1 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[2 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[3 + _CDataBufferIn.OffsetForDecode]});
                            // Bytes 5 and 6 past OffsetForDecode are converted together; with
                            // OffsetForDecode 10 these are ByteData[15] and ByteData[16]. Their
                            // combination into one value is left to ByteArrayToUInt16.
                            UInt16 MaskRec = RenlaNix.CConvert.Converter.ByteArrayToUInt16 (new byte[2] {_CDataBufferIn.ByteData[5 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[6 + _CDataBufferIn.OffsetForDecode]});
                            if (AcceptRec (MachineID, MaskRec))
                            {
                                // Decodes uint, field selector and recorder info, mirroring the
                                // five-entry MakeFrame_CMD_NOTIFY_INFO_REC_V1 array.
                                CAVSPDecodeCode = Decode (0, 0, 0, false, _CDataBufferIn, out Param, new AVSPType[] { 
                                                                                                AVSP_UInt32, 
                                                                                                AVSP_InfoFieldSelector, /* _FieldSelector = InfoFieldSelector pour tous les messages */
                                                                                                AVSP_CInfoRecorders });
                            }
                            else
                            {
                                return true; /* si non acceptés */
                            }
                        }
                        else
                        {
                            return true;
                        }
                        break;
                    }
                #endregion
                #region NOTIFY_MULTICAM_CONFIG
                // This filter sees only the machine ID, with no mask beside it.
                case (CMD_NOTIFY_MULTICAM_CONFIG_V1):
                    {
                        Delegate_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1 AcceptMulticamConfig = m_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1;
                        if (AcceptMulticamConfig != null)
                        {
                            uint MachineID = RenlaNix.CConvert.Converter.ByteArrayToUInt32 (new byte[4] {_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[1 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[2 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[3 + _CDataBufferIn.OffsetForDecode]});
                            if (AcceptMulticamConfig (MachineID))
                            {
                                // Mirrors MakeFrame_CMD_NOTIFY_MULTICAM_CONFIG_V1: uint, field
                                // selector, multicam configuration.
                                CAVSPDecodeCode = Decode (0, 0, 0, false, _CDataBufferIn, out Param, new AVSPType[] { 
                                                                                                AVSP_UInt32, 
                                                                                                AVSP_InfoFieldSelector, /* _FieldSelector = InfoFieldSelector pour tous les messages */
                                                                                                AVSP_ConfigMulticam });
                            }
                            else
                            {
                                return true; /* si non acceptés */
                            }
                        }
                        else
                        {
                            return true;
                        }
                        break;
                    }
                #endregion
                #region NOTIFY_TC_IN
                // One of the machine-keyed kinds without a field selector. Only the uint and a
                // time code are decoded, matching the four-entry frame built by
                // MakeFrame_CMD_NOTIFY_TC_IN_V1.
                case (CMD_NOTIFY_TC_IN_V1):
                    {
                        Delegate_AcceptMsg_CMD_NOTIFY_TC_IN_V1 AcceptTcIn = m_AcceptMsg_CMD_NOTIFY_TC_IN_V1;
                        if (AcceptTcIn != null)
                        {
                            uint MachineID = RenlaNix.CConvert.Converter.ByteArrayToUInt32 (new byte[4] {_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[1 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[2 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[3 + _CDataBufferIn.OffsetForDecode]});
                            if (AcceptTcIn (MachineID))
                            {
                                // Two types only. Adding a field selector here without adding one
                                // to the sender's frame would desynchronize the two sides.
                                CAVSPDecodeCode = Decode (0, 0, 0, false, _CDataBufferIn, out Param, new AVSPType[] { 
                                                                                                AVSP_UInt32, 
                                                                                                AVSP_TimeCode});
                            }
                            else
                            {
                                return true; /* si non acceptés */
                            }
                        }
                        else
                        {
                            return true;
                        }
                        break;
                    }
                #endregion
                #region NOTIFY_CAPACITY
                // Decodes uint, field selector and capacity. The sending side places
                // _MulticamCapacity.FieldSelector in the same second position.
                case (CMD_NOTIFY_CAPACITY_V1):
                    {
                        Delegate_AcceptMsg_CMD_NOTIFY_CAPACITY_V1 AcceptCapacity = m_AcceptMsg_CMD_NOTIFY_CAPACITY_V1;
                        if (AcceptCapacity != null)
                        {
                            uint MachineID = RenlaNix.CConvert.Converter.ByteArrayToUInt32 (new byte[4] {_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[1 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[2 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[3 + _CDataBufferIn.OffsetForDecode]});
                            if (AcceptCapacity (MachineID))
                            {
                                CAVSPDecodeCode = Decode (0, 0, 0, false, _CDataBufferIn, out Param, new AVSPType[] { 
                                                                                                AVSP_UInt32, 
                                                                                                AVSP_InfoFieldSelector, /* _FieldSelector = InfoFieldSelector pour tous les messages */
                                                                                                AVSP_CMulticamCapacity });
                            }
                            else
                            {
                                return true; /* si non acceptés */
                            }
                        }
                        else
                        {
                            return true;
                        }
                        break;
                    }
                #endregion
                #region NOTIFY_INFO_TIME_LINE
                // Same three-part layout as the play branch: uint, field selector, time-line info.
                case (CMD_NOTIFY_INFO_TIME_LINE_V1):
                    {
                        Delegate_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1 AcceptTimeLine = m_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1;
                        if (AcceptTimeLine != null)
                        {
                            uint MachineID = RenlaNix.CConvert.Converter.ByteArrayToUInt32 (new byte[4] {_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[1 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[2 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[3 + _CDataBufferIn.OffsetForDecode]});
                            if (AcceptTimeLine (MachineID))
                            {
                                CAVSPDecodeCode = Decode (0, 0, 0, false, _CDataBufferIn, out Param, new AVSPType[] { 
                                                                                                AVSP_UInt32, 
                                                                                                AVSP_InfoFieldSelector, /* _FieldSelector = InfoFieldSelector pour tous les messages */
                                                                                                AVSP_CInfoTimeLine });
                            }
                            else
                            {
                                return true; /* si non acceptés */
                            }
                        }
                        else
                        {
                            return true;
                        }
                        break;
                    }
                #endregion
                #region NOTIFY_IPDIRECTOR_ZALNEVEL
                // Same three-part layout; the filter again sees only the machine ID.
                case (CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1):
                    {
                        Delegate_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1 AcceptZalnevel = m_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1;
                        if (AcceptZalnevel != null)
                        {
                            uint MachineID = RenlaNix.CConvert.Converter.ByteArrayToUInt32 (new byte[4] {_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[1 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[2 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[3 + _CDataBufferIn.OffsetForDecode]});
                            if (AcceptZalnevel (MachineID))
                            {
                                CAVSPDecodeCode = Decode (0, 0, 0, false, _CDataBufferIn, out Param, new AVSPType[] { 
                                                                                                AVSP_UInt32, 
                                                                                                AVSP_InfoFieldSelector, /* _FieldSelector = InfoFieldSelector pour tous les messages */
                                                                                                AVSP_CIPDirectorZalneVels });
                            }
                            else
                            {
                                return true; /* si non acceptés */
                            }
                        }
                        else
                        {
                            return true;
                        }
                        break;
                    }
                #endregion
                #region NOTIFY_GPI_IN_INFO
                // GPI input and output notifications are filtered by separate handlers, so one
                // kind can be accepted while the other is dropped.
                case (CMD_NOTIFY_GPI_IN_INFO_V1):
                    {
                        Delegate_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1 AcceptGpiIn = m_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1;
                        if (AcceptGpiIn != null)
                        {
                            uint MachineID = RenlaNix.CConvert.Converter.ByteArrayToUInt32 (new byte[4] {_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[1 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[2 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[3 + _CDataBufferIn.OffsetForDecode]});
                            if (AcceptGpiIn (MachineID))
                            {
                                CAVSPDecodeCode = Decode (0, 0, 0, false, _CDataBufferIn, out Param, new AVSPType[] { 
                                                                                                AVSP_UInt32, 
                                                                                                AVSP_InfoFieldSelector, /* _FieldSelector = InfoFieldSelector pour tous les messages */
                                                                                                AVSP_CInfoGPIIns });
                            }
                            else
                            {
                                return true; /* si non acceptés */
                            }
                        }
                        else
                        {
                            return true;
                        }
                        break;
                    }
                #endregion
                #region NOTIFY_GPI_OUT_INFO
                // Output counterpart of the branch above, with its own handler list and the
                // AVSP_CInfoGPIOuts payload type.
                case (CMD_NOTIFY_GPI_OUT_INFO_V1):
                    {
                        Delegate_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1 AcceptGpiOut = m_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1;
                        if (AcceptGpiOut != null)
                        {
                            uint MachineID = RenlaNix.CConvert.Converter.ByteArrayToUInt32 (new byte[4] {_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[1 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[2 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[3 + _CDataBufferIn.OffsetForDecode]});
                            if (AcceptGpiOut (MachineID))
                            {
                                CAVSPDecodeCode = Decode (0, 0, 0, false, _CDataBufferIn, out Param, new AVSPType[] { 
                                                                                                AVSP_UInt32, 
                                                                                                AVSP_InfoFieldSelector, /* _FieldSelector = InfoFieldSelector pour tous les messages */
                                                                                                AVSP_CInfoGPIOuts });
                            }
                            else
                            {
                                return true; /* si non acceptés */
                            }
                        }
                        else
                        {
                            return true;
                        }
                        break;
                    }
                #endregion
                #region CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1
                // The first field is signed here. The four bytes become an int through
                // ByteArrayToInt32, and the decode list starts with AVSP_Int32 to match the int
                // _SourceItem that the sender boxes.
                case (CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1):
                    {
                        Delegate_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1 AcceptCdm2Encoder = m_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1;
                        if (AcceptCdm2Encoder  != null)
                        {
                            int SourceItemID = RenlaNix.CConvert.Converter.ByteArrayToInt32 (new byte[4] {_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[1 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[2 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[3 + _CDataBufferIn.OffsetForDecode]});
                            if (AcceptCdm2Encoder (SourceItemID))
                            {
                                // Two fields and no field selector, matching the four-entry
                                // MakeFrame_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1 array.
                                CAVSPDecodeCode = Decode (0, 0, 0, false, _CDataBufferIn, out Param, new AVSPType[] { 
                                                                                                 AVSP_Int32,
                                                                                                 AVSP_Cdm2EncoderStatus});
                            }
                            else
                            {
                                return true; /* si non acceptés */
                            }
                        }
                        else
                        {
                            return true;
                        }
                        break;
                    }

                #endregion
                #region CMD_NOTIFY_CDM_2_SERVER_STATUS_V1
                // Same signed-ID layout as the encoder-status branch, but with its own handler
                // list.
                case (CMD_NOTIFY_CDM_2_SERVER_STATUS_V1):
                    {
                        Delegate_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1 AcceptCdm2Server = m_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1;
                        if (AcceptCdm2Server != null)
                        {
                            int SourceItemID = RenlaNix.CConvert.Converter.ByteArrayToInt32 (new byte[4] {_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[1 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[2 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[3 + _CDataBufferIn.OffsetForDecode]});
                            if (AcceptCdm2Server (SourceItemID))
                            {
                                CAVSPDecodeCode = Decode (0, 0, 0, false, _CDataBufferIn, out Param, new AVSPType[] { 
                                                                                                AVSP_Int32,
                                                                                                AVSP_Cdm2ServerStatus});
                            }
                            else
                            {
                                return true; /* si non acceptés */
                            }
                        }
                        else
                        {
                            return true;
                        }
                        break;
                    }
                #endregion
                #region NOTIFY_OC_REC_STATUS_V1
                // Signed-ID layout again. The matching senders fill the frame through
                // MakeFrame_CMD_NOTIFY_OC_REC_STATUS_V01.
                case (CMD_NOTIFY_OC_REC_STATUS_V1):
                    {
                        Delegate_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1 AcceptOcRec = m_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1;
                        if (AcceptOcRec != null)
                        {
                            int SourceItemID = RenlaNix.CConvert.Converter.ByteArrayToInt32 (new byte[4] {_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[1 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[2 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[3 + _CDataBufferIn.OffsetForDecode]});
                            if (AcceptOcRec (SourceItemID))
                            {
                                CAVSPDecodeCode = Decode (0, 0, 0, false, _CDataBufferIn, out Param, new AVSPType[] { 
                                                                                                AVSP_Int32,
                                                                                                AVSP_OCRecStatus});
                            }
                            else
                            {
                                return true; /* si non acceptés */
                            }
                        }
                        else
                        {
                            return true;
                        }
                        break;
                    }
                #endregion
                #region NOTIFY_MULTICAM_INFORMATION
                // Decoded as uint plus multicam information, with no field selector between them.
                case (CMD_NOTIFY_MULTICAM_INFORMATION_V1):
                    {
                        Delegate_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1 AcceptMulticamInformation = m_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1;
                        if (AcceptMulticamInformation != null)
                        {
                            uint MachineID = RenlaNix.CConvert.Converter.ByteArrayToUInt32 (new byte[4] {_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[1 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[2 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[3 + _CDataBufferIn.OffsetForDecode]});
                            if (AcceptMulticamInformation (MachineID))
                            {
                                CAVSPDecodeCode = Decode (0, 0, 0, false, _CDataBufferIn, out Param, new AVSPType[] { 
                                                                                                AVSP_UInt32,
                                                                                                AVSP_MulticamInformation});
                            }
                            else
                            {
                                return true; /* si non acceptés */
                            }
                        }
                        else
                        {
                            return true;
                        }
                        break;
                    }
                #endregion
                #region NOTIFY_LTC
                // No filter exists for this command, so every frame is decoded once
                // Event_DataReceived has a subscriber. The list uint, byte, string array matches
                // MakeFrame_CMD_NOTIFY_LTC_V1, where the byte is a bool converted to 0 or 1.
                case (CMD_NOTIFY_LTC_V1):
                    {
                        CAVSPDecodeCode = Decode (0, 0, 0, false, _CDataBufferIn, out Param, new AVSPType[] { 
                                                                                               AVSP_UInt32,
                                                                                               AVSP_byte,
                                                                                               AVSP_aString});
                        break;
                    }
                #endregion
                #region IS_ALIVE
                // Filtered through the TC-in handler list. With no TC-in subscriber, alive frames
                // are dropped with a true result even when Event_DataReceived has subscribers.
                case (CMD_IS_ALIVE_V1):
                    {
                        Delegate_AcceptMsg_CMD_NOTIFY_TC_IN_V1 AcceptTcIn = m_AcceptMsg_CMD_NOTIFY_TC_IN_V1;
                        if (AcceptTcIn != null)
                        {
                            uint MachineID = RenlaNix.CConvert.Converter.ByteArrayToUInt32 (new byte[4] {_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[1 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[2 + _CDataBufferIn.OffsetForDecode],
                                                                                                _CDataBufferIn.ByteData[3 + _CDataBufferIn.OffsetForDecode]});
                            if (AcceptTcIn (MachineID))
                            {
                                // Only the uint is decoded, mirroring the three-entry
                                // MakeFrame_CMD_IS_ALIVE_V1 array.
                                CAVSPDecodeCode = Decode (0, 0, 0, false, _CDataBufferIn, out Param, new AVSPType[] {
                                                                                                AVSP_UInt32});
                            }
                            else
                            {
                                return true; /* si non acceptés */
                            }
                        }
                        else
                        {
                            return true;
                        }
                        break;
                    }
                #endregion
                    #region Unknow frame
                // Covers command 13 and any other byte without a constant. Nothing is read from
                // the payload.
                default:
                    // This code is not OK, so the message is routed to the error event with this
                    // value as its single parameter.
                    CAVSPDecodeCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
                    #endregion
            }

            #region Traitement du retour
            // Evenement sur réception OK
            EventHandler DataReceivedHandler = Event_DataReceivedInternal;
            // The success list is read again instead of reusing the early check. If it emptied in
            // between, an otherwise good message takes the error path. Success requires both a
            // listener and an OK code.
            if (DataReceivedHandler != null && CAVSPDecodeCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
            {
                // The event payload is a two-element array: first a CMsgInfo built from the
                // incoming header fields, then the Param array from Decode. Param's order follows
                // the branch's type list, so handlers must unpack by position and by command.
                DataReceivedHandler (this, new CEventData ((int)_CDataBufferIn.Commande, 
                                                          new object[] {new CMsgInfo (_CDataBufferIn.MachineID, 
                                                                                      _CDataBufferIn.ApplicationID, 
                                                                                      _CDataBufferIn.HasTimeStamp, 
                                                                                      _CDataBufferIn.TimeStampValue,
                                                                                      _CDataBufferIn.Ticket), Param}));
                // True here means the success event fired. Any exception thrown by its handlers
                // propagates to the caller before this return.
                return true;
            }

            // Sinon ... on émet une erreur !
            EventHandler DataReceivedErrorHandler = Event_DataReceivedErrorInternal;
            // Without an error subscriber the failure is not reported anywhere, but the false
            // result still reaches the caller.
            if (DataReceivedErrorHandler != null)
            {
                // Param is overwritten so that error handlers find the failure code as the single
                // element in the usual parameter slot, never partial decode output.
                Param = new object[] {CAVSPDecodeCode};
                DataReceivedErrorHandler (this, new CEventData ((int)_CDataBufferIn.Commande, 
                                                                               new object[] {new CMsgInfo (_CDataBufferIn.MachineID, 
                                                                                                           _CDataBufferIn.ApplicationID,
                                                                                                           _CDataBufferIn.HasTimeStamp,
                                                                                                           _CDataBufferIn.TimeStampValue,
                                                                                                           _CDataBufferIn.Ticket), Param}));
            }          
            #endregion

            // Reached on every failure, whether or not an error handler ran.
            return false;
        }
        #endregion

       

        #region Broadcast NotifyGetInfoPlay v1

        /// <summary>
        /// Broadcast form: Encode gets true, and the out-buffer is built from the encoded bytes
        /// alone. Returns OK once enqueued, Encode's own code if encoding fails, and NOT_OK for any
        /// exception. That includes the NullReferenceException raised when _InfoPlayers is null and
        /// the frame helper reads its FieldSelector.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastNotifyGetInfoPlay (uint _MachineDest, IpdDataObject.InfoPlayers _InfoPlayers)
        {
            // This initial OK is always replaced by Encode's result before it can be returned.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_INFO_PLAY_V1 (out _rParamTab, _MachineDest, _InfoPlayers);
                // The assignment inside the condition keeps Encode's code, so a non-OK value can
                // be returned unchanged in the else branch.
                if ((CAVSPCode = Encode (true, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // Enqueueing happens only after a successful Encode. An exception thrown here
                    // is still mapped to NOT_OK, even though the bytes were produced.
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // Passes the encoder's specific failure code through, so callers can tell an
                    // encoding problem from an exception.
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                // Every exception inside the try collapses to this single code; the exception
                // itself is discarded.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Addressed form: Encode gets false, and the out-buffer carries _MachineID and
        /// _ApplicationID alongside the bytes. _MachineDest is a byte here, but the frame helper
        /// takes a uint, so the boxed frame value is a widened uint between 0 and 255.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyGetInfoPlay (uint _MachineID, byte _ApplicationID, byte _MachineDest, IpdDataObject.InfoPlayers _InfoPlayers)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_INFO_PLAY_V1 (out _rParamTab, _MachineDest, _InfoPlayers);
                if ((CAVSPCode = Encode (false, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // The recipient goes into CDataBufferOut, not into the frame. The frame's own
                    // target field still carries _MachineDest, so the two identifiers can differ.
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, _InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Element order is the encoding order: family, command, target uint, field selector,
        /// payload. The last three must stay in step with the AVSP_UInt32, AVSP_InfoFieldSelector,
        /// AVSP_InfoPlayers list decoded for this command. FieldSelector is read from the payload
        /// at this point, so the payload must not be null.
        /// </summary>
        void MakeFrame_CMD_NOTIFY_INFO_PLAY_V1 (out object[] _rParam, uint _MachineDest, IpdDataObject.InfoPlayers _InfoPlayers)
        {
            _rParam = new object[5]{FAMILLE_NUM,
                                                      CMD_NOTIFY_INFO_PLAY_V1,
                                                      _MachineDest,
                                                      _InfoPlayers.FieldSelector,
                                                      _InfoPlayers};
        }
        #endregion
        #region Broadcast NotifyGetInfoRec V1
        /// <summary>
        /// Same flow as the play broadcast but with recorder info. Encoding failures return
        /// Encode's code, and exceptions return NOT_OK.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastNotifyGetInfoRec (uint _MachineDest, IpdDataObject.InfoRecorders _InfoRecorders)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_INFO_REC_V1 (out _rParamTab, _MachineDest, _InfoRecorders);
                if ((CAVSPCode = Encode (true, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Addressed recorder notice. The sent buffer is keyed by _MachineID and _ApplicationID,
        /// while the frame's target field carries the byte _MachineDest widened to uint.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyGetInfoRec (uint _MachineID, byte _ApplicationID, byte _MachineDest, IpdDataObject.InfoRecorders _InfoRecorders)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            byte[] _InputMessage;
            object[] _rParamTab = null;
            try
            {
                MakeFrame_CMD_NOTIFY_INFO_REC_V1 (out _rParamTab, _MachineDest, _InfoRecorders);
                if ((CAVSPCode = Encode (false, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, _InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Five entries, matching the AVSP_UInt32, AVSP_InfoFieldSelector, AVSP_CInfoRecorders list
        /// decoded in the INFO_REC branch.
        /// </summary>
        void MakeFrame_CMD_NOTIFY_INFO_REC_V1 (out object[] _rParam, uint _MachineDest, IpdDataObject.InfoRecorders _InfoRecorders)
        {
            _rParam = new object[5]{FAMILLE_NUM,
                                                      CMD_NOTIFY_INFO_REC_V1,
                                                      _MachineDest,
                                                      _InfoRecorders.FieldSelector,
                                                      _InfoRecorders};
        }
        #endregion
        #region Broadcast NotifyGetMulticamConfig V1
        /// <summary>
        /// Broadcast of a multicam configuration. A null configuration fails in the frame helper
        /// and comes back as NOT_OK, with nothing enqueued.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastNotifyGetMulticamConfig (uint _MachineDest, IpdDataObject.ConfigMulticam _ConfigMulticam)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_MULTICAM_CONFIG_V1 (out _rParamTab, _MachineDest, _ConfigMulticam);
                if ((CAVSPCode = Encode (true, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Addressed counterpart. As with the other byte-typed targets, only destinations 0 to 255
        /// can be expressed here, even though the frame field is a uint.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyGetMulticamConfig (uint _MachineID, byte _ApplicationID, byte _MachineDest, IpdDataObject.ConfigMulticam _ConfigMulticam)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_MULTICAM_CONFIG_V1 (out _rParamTab, _MachineDest, _ConfigMulticam);
                if ((CAVSPCode = Encode (false, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, _InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// The field selector is taken from the configuration object and placed before it, as in
        /// every selector-bearing frame of this class.
        /// </summary>
        void MakeFrame_CMD_NOTIFY_MULTICAM_CONFIG_V1 (out object[] _rParam, uint _MachineDest, IpdDataObject.ConfigMulticam _ConfigMulticam)
        {
            _rParam = new object[5]{FAMILLE_NUM,
                                                      CMD_NOTIFY_MULTICAM_CONFIG_V1,
                                                      _MachineDest,
                                                      _ConfigMulticam.FieldSelector,
                                                      _ConfigMulticam};
        }
        #endregion
        #region Broadcast NotifyGetTcIn V1
        /// <summary>
        /// Time-code broadcast. The TimeCode value is boxed into the frame as is; no field selector
        /// precedes it.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastNotifyGetTcIn (uint _MachineDest, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TcIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_TC_IN_V1 (out _rParamTab, _MachineDest, _TcIn);
                if ((CAVSPCode = Encode (true, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Addressed time-code notice. Receivers decode it only if they subscribe to
        /// AcceptMsg_CMD_NOTIFY_TC_IN_V1.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyGetTcIn (uint _MachineID, byte _ApplicationID, byte _MachineDest, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TcIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_TC_IN_V1 (out _rParamTab, _MachineDest, _TcIn);
                if ((CAVSPCode = Encode (false, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, _InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Four entries with no field selector, matching the two-type decode list of the TC_IN
        /// branch.
        /// </summary>
        void MakeFrame_CMD_NOTIFY_TC_IN_V1 (out object[] _rParam, uint _MachineDest, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TcIn)
        {
            _rParam = new object[4]{FAMILLE_NUM,
                                                      CMD_NOTIFY_TC_IN_V1,
                                                      _MachineDest,
                                                     _TcIn};
        }
        #endregion
        #region Broadcast NotifyGetCapacity V1
        /// <summary>
        /// Capacity broadcast. It returns OK as soon as the buffer is enqueued; delivery is not
        /// confirmed here.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastNotifyGetCapacity (uint _MachineDest, IpdDataObject.MulticamCapacity _MulticamCapacity)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_CAPACITY_V1 (out _rParamTab, _MachineDest, _MulticamCapacity);
                if ((CAVSPCode = Encode (true, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Addressed capacity notice, keyed to _MachineID and _ApplicationID on the out-buffer.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyGetCapacity (uint _MachineID, byte _ApplicationID, byte _MachineDest, IpdDataObject.MulticamCapacity _MulticamCapacity)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_CAPACITY_V1 (out _rParamTab, _MachineDest, _MulticamCapacity);
                if ((CAVSPCode = Encode (false, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, _InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Five entries, mirroring the uint, field selector, capacity list decoded in the capacity
        /// branch.
        /// </summary>
        void MakeFrame_CMD_NOTIFY_CAPACITY_V1 (out object[] _rParam, uint _MachineDest, IpdDataObject.MulticamCapacity _MulticamCapacity)
        {
            _rParam = new object[5]{FAMILLE_NUM,
                                                     CMD_NOTIFY_CAPACITY_V1,
                                                     _MachineDest,
                                                      _MulticamCapacity.FieldSelector,
                                                     _MulticamCapacity};
        }
        #endregion
        #region Broadcast NotifyGetInfoTimeLine V1
        /// <summary>
        /// Time-line broadcast with the same encode, enqueue and return-code flow as the other
        /// broadcasts.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastNotifyGetInfoTimeLine (uint _MachineDest, IpdDataObject.InfoTimeLine _InfoTimeLine)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_INFO_TIME_LINE_V1 (out _rParamTab, _MachineDest, _InfoTimeLine);
                if ((CAVSPCode = Encode (true, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Addressed time-line notice. Its byte _MachineDest is widened to uint by the frame
        /// helper's parameter.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyGetInfoTimeLine (uint _MachineID, byte _ApplicationID, byte _MachineDest, IpdDataObject.InfoTimeLine _InfoTimeLine)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_INFO_TIME_LINE_V1 (out _rParamTab, _MachineDest, _InfoTimeLine);
                if ((CAVSPCode = Encode (false, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, _InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Five entries: family, command, target, the time line's own field selector, then the time
        /// line.
        /// </summary>
        void MakeFrame_CMD_NOTIFY_INFO_TIME_LINE_V1 (out object[] _rParam, uint _MachineDest, IpdDataObject.InfoTimeLine _InfoTimeLine)
        {
            _rParam = new object[5]{FAMILLE_NUM,
                                                                    CMD_NOTIFY_INFO_TIME_LINE_V1,
                                                                    _MachineDest,
                                                                    _InfoTimeLine.FieldSelector,
                                                                    _InfoTimeLine};
        }
        #endregion
        #region Broadcast NotifyGetInfoIPDirectorZalneVel V1
        /// <summary>
        /// Broadcast of the IPDirector collection under command 7. The payload object supplies its
        /// own field selector.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastNotifyGetInfoIPDirectorZalneVel (uint _MachineDest, IpdDataObject.IPDirectorZalneVels _IPDirectorZalneVels)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1 (out _rParamTab, _MachineDest, _IPDirectorZalneVels);
                if ((CAVSPCode = Encode (true, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Addressed counterpart, with the usual split between the recipient on the buffer and the
        /// target in the frame.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyGetInfoIPDirectorZalneVel (uint _MachineID, byte _ApplicationID, byte _MachineDest, IpdDataObject.IPDirectorZalneVels _IPDirectorZalneVels)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1 (out _rParamTab, _MachineDest, _IPDirectorZalneVels);
                if ((CAVSPCode = Encode (false, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, _InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Five entries, mirroring AVSP_UInt32, AVSP_InfoFieldSelector, AVSP_CIPDirectorZalneVels
        /// on the receive side.
        /// </summary>
        void MakeFrame_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1 (out object[] _rParam, uint _MachineDest, IpdDataObject.IPDirectorZalneVels _IPDirectorZalneVels)
        {
            _rParam = new object[5]{FAMILLE_NUM,
                                                                    CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1,
                                                                    _MachineDest,
                                                                    _IPDirectorZalneVels.FieldSelector,
                                                                    _IPDirectorZalneVels};
        }
        #endregion
        #region Broadcast NotifyGetGlobalGPIInfo V1
        /// <summary>
        /// Sends GPI input info under command 8. The region title is shared with the output variant
        /// below, but the two use different commands and payload types.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastNotifyGetGpiInfoIn (uint _MachineDest, IpdDataObject.InfoGPIIns _InfoGPIIns)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_GPI_IN_INFO_V1 (out _rParamTab, _MachineDest, _InfoGPIIns);
                if ((CAVSPCode = Encode (true, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Addressed GPI-input notice with a byte target, like most addressed senders here.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyGetGpiInfoIn (uint _MachineID, byte _ApplicationID, byte _MachineDest, IpdDataObject.InfoGPIIns _InfoGPIIns)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_GPI_IN_INFO_V1 (out _rParamTab, _MachineDest, _InfoGPIIns);
                if ((CAVSPCode = Encode (false, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, _InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Five entries, matching the AVSP_CInfoGPIIns decode list of the GPI-in branch.
        /// </summary>
        void MakeFrame_CMD_NOTIFY_GPI_IN_INFO_V1 (out object[] _rParam, uint _MachineDest, IpdDataObject.InfoGPIIns _InfoGPIIns)
        {
            _rParam = new object[5]{FAMILLE_NUM,
                                                                    CMD_NOTIFY_GPI_IN_INFO_V1,
                                                                    _MachineDest,
                                                                    _InfoGPIIns.FieldSelector,
                                                                    _InfoGPIIns};
        }
        #endregion
        #region Broadcast NotifyGetGlobalGPIInfo V1
        /// <summary>
        /// Sends GPI output info under command 9, filtered on receipt by the GPI-out handler.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastNotifyGetGpiInfoOut (uint _MachineDest, IpdDataObject.InfoGPIOuts _InfoGPIOuts)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_GPI_OUT_INFO_V1 (out _rParamTab, _MachineDest, _InfoGPIOuts);
                if ((CAVSPCode = Encode (true, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Unlike the other addressed senders, this one takes _MachineDest as a uint, so the full
        /// 32-bit range can be targeted.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyGetGpiInfoOut (uint _MachineID, byte _ApplicationID, uint _MachineDest, IpdDataObject.InfoGPIOuts _InfoGPIOuts)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_GPI_OUT_INFO_V1 (out _rParamTab, _MachineDest, _InfoGPIOuts);
                if ((CAVSPCode = Encode (false, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, _InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Five entries, matching the AVSP_CInfoGPIOuts decode list.
        /// </summary>
        void MakeFrame_CMD_NOTIFY_GPI_OUT_INFO_V1 (out object[] _rParam, uint _MachineDest, IpdDataObject.InfoGPIOuts _InfoGPIOuts)
        {
            _rParam = new object[5]{FAMILLE_NUM,
                                                                    CMD_NOTIFY_GPI_OUT_INFO_V1,
                                                                    _MachineDest,
                                                                    _InfoGPIOuts.FieldSelector,
                                                                    _InfoGPIOuts};
        }
        #endregion
        #region Broadcast NotifyGetCdm2EncoderStatus V1
        /// <summary>
        /// The target is an int source item rather than a machine ID. It stays an int in the frame,
        /// so it lines up with AVSP_Int32 and the ByteArrayToInt32 peek on the receiving side.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastNotifyGetCdm2EncoderStatus (int _SourceItem, IpdDataObject.Cdm2EncoderStatus _Cdm2EncoderStatus)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1 (out _rParamTab, _SourceItem, _Cdm2EncoderStatus);
                if ((CAVSPCode = Encode (true, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Addressed variant: the source item goes into the frame and the recipient onto the
        /// out-buffer.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyGetCdm2EncoderStatus (uint _MachineID, byte _ApplicationID, int _SourceItem, IpdDataObject.Cdm2EncoderStatus _Cdm2EncoderStatus)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1 (out _rParamTab, _SourceItem, _Cdm2EncoderStatus);
                if ((CAVSPCode = Encode (false, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, _InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Four entries: family, command, source item and status, with no field selector.
        /// </summary>
        void MakeFrame_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1 (out object[] _rParam, int _SourceItem, IpdDataObject.Cdm2EncoderStatus _Cdm2EncoderStatus)
        {
            _rParam = new object[4]{FAMILLE_NUM,
                                                                CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1,
                                                                _SourceItem,
                                                                _Cdm2EncoderStatus};
        }
        #endregion
        #region Broadcast NotifyGetOCRecStatus V1
        /// <summary>
        /// Uses the frame helper with the V01 suffix, which writes CMD_NOTIFY_OC_REC_STATUS_V1,
        /// value 16.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastNotifyGetOCRecStatus (int _SourceItemID, IpdDataObject.Classes.CydaRiaRecStatus _OCRecStatus)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_OC_REC_STATUS_V01 (out _rParamTab, _SourceItemID, _OCRecStatus);
                if ((CAVSPCode = Encode (true, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Addressed counterpart with the same int source-item frame layout.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyGetOCRecStatus (uint _MachineID, byte _ApplicationID, int _SourceItemID, IpdDataObject.Classes.CydaRiaRecStatus _OCRecStatus)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_OC_REC_STATUS_V01 (out _rParamTab, _SourceItemID, _OCRecStatus);
                if ((CAVSPCode = Encode (false, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, _InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Four entries, matching the AVSP_Int32 and AVSP_OCRecStatus decode list.
        /// </summary>
        void MakeFrame_CMD_NOTIFY_OC_REC_STATUS_V01 (out object[] _rParam, int _SourceItemID, IpdDataObject.Classes.CydaRiaRecStatus _OCRecStatus)
        {
            _rParam = new object[4]{FAMILLE_NUM,
                                                                CMD_NOTIFY_OC_REC_STATUS_V1,
                                                                _SourceItemID,
                                                                _OCRecStatus};
        }
        #endregion

        #region Broadcast NotifyCdm2ServerStatus V1
        /// <summary>
        /// Unlike its neighbours, this pair is named without Get. The frame still uses
        /// CMD_NOTIFY_CDM_2_SERVER_STATUS_V1 with an int source item.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastNotifyCdm2ServerStatus (int _SourceItem, IpdDataObject.Cdm2ServerStatus _Cdm2ServerStatus)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1 (out _rParamTab, _SourceItem, _Cdm2ServerStatus);
                if ((CAVSPCode = Encode (true, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Addressed server-status notice, returning the same codes as the broadcast.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyCdm2ServerStatus (uint _MachineID, byte _ApplicationID, int _SourceItem, IpdDataObject.Cdm2ServerStatus _Cdm2ServerStatus)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1 (out _rParamTab, _SourceItem, _Cdm2ServerStatus);
                if ((CAVSPCode = Encode (false, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, _InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Four entries: family, command, signed source item and server status.
        /// </summary>
        void MakeFrame_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1 (out object[] _rParam, int _SourceItem, IpdDataObject.Cdm2ServerStatus _Cdm2ServerStatus)
        {
            _rParam = new object[4]{FAMILLE_NUM,
                                                                CMD_NOTIFY_CDM_2_SERVER_STATUS_V1,
                                                                _SourceItem,
                                                                _Cdm2ServerStatus};
        }
        #endregion

        #region Broadcast NotifyGetMulticamInformation V1
        /// <summary>
        /// Multicam-information broadcast. On receipt it is filtered by the handler whose delegate
        /// type carries _STATUS_ in its name.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastNotifyGetMulticamInformation (uint _MachineDest, IpdDataObject.MulticamInformation _MulticamInformation)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_MULTICAM_INFORMATION_V1 (out _rParamTab, _MachineDest, _MulticamInformation);
                if ((CAVSPCode = Encode (true, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Addressed counterpart whose byte target is widened to uint in the frame.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyGetMulticamInformation (uint _MachineID, byte _ApplicationID, byte _MachineDest, IpdDataObject.MulticamInformation _MulticamInformation)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_MULTICAM_INFORMATION_V1 (out _rParamTab, _MachineDest, _MulticamInformation);
                if ((CAVSPCode = Encode (false, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, _InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }        
        /// <summary>
        /// Four entries with no field selector, matching AVSP_UInt32 followed by
        /// AVSP_MulticamInformation.
        /// </summary>
        void MakeFrame_CMD_NOTIFY_MULTICAM_INFORMATION_V1 (out object[] _rParam, uint _MachineDest, IpdDataObject.MulticamInformation _MulticamInformation)
        {
            _rParam = new object[4]{FAMILLE_NUM,
                                                                    CMD_NOTIFY_MULTICAM_INFORMATION_V1,
                                                                    _MachineDest, 
                                                                    _MulticamInformation};
        }
        #endregion

        #region Broadcast LTC V1
        /// <summary>
        /// Broadcast-only: this class has no addressed LTC sender. A null _NetworkNames is passed
        /// through to Encode, and if that throws, the result is NOT_OK.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastLTC (uint _MachineThanShouldBeListened, bool _BadLTCOnNetwork, string[] _NetworkNames)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_NOTIFY_LTC_V1 (out _rParamTab, _MachineThanShouldBeListened, _BadLTCOnNetwork, _NetworkNames);
                if ((CAVSPCode = Encode (true, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }      
        /// <summary>
        /// Convert.ToByte turns the bool into 1 for true and 0 for false. The frame thus carries
        /// uint, byte, string array, the same order in which DataReceived decodes LTC frames.
        /// </summary>
        void MakeFrame_CMD_NOTIFY_LTC_V1 (out object[] _rParam, uint _MachineThanShouldBeListened, bool _BadLTCOnNetwork, string[] _NetworkNames)
        {
            _rParam = new object[5]{FAMILLE_NUM,
                                                                    CMD_NOTIFY_LTC_V1,
                                                                    _MachineThanShouldBeListened,
                                                                    Convert.ToByte(_BadLTCOnNetwork),
                                                                    _NetworkNames};
        }
        #endregion

        #region Broadcast IS_ALIVE V1
        /// <summary>
        /// Broadcast-only liveness message carrying a single uint. Receivers decode it only when a
        /// TC-in accept handler is subscribed and returns true for this machine ID.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadIsAlive (uint _MachineAlive)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CAVSPCode = TorvoLinReturnCode.General.Default.OK;
            object[] _rParamTab = null;
            byte[] _InputMessage = null;
            try
            {
                MakeFrame_CMD_IS_ALIVE_V1 (out _rParamTab, _MachineAlive);
                if ((CAVSPCode = Encode (true, _rParamTab, out _InputMessage)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_InputMessage));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return CAVSPCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Three entries: family, command and the machine ID. On receipt, DataReceived reads that
        /// ID raw for the filter and again through Decode.
        /// </summary>
        void MakeFrame_CMD_IS_ALIVE_V1 (out object[] _rParam, uint _MachineAlive)
        {
            _rParam = new object[3]{FAMILLE_NUM,
                                                                    CMD_IS_ALIVE_V1,
                                                                    _MachineAlive};
        }
        #endregion
    }
}
#endregion
