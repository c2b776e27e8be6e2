/*
 * Encodes and sends the record-control requests of family 0x51 (start record, stop record, get
 * status), and decodes incoming frames of the same family into events. Each send method fills an
 * object array through its MakeFrame helper. It turns the array into bytes with the inherited
 * Encode, hands the bytes to the parent CAVSP through EnqueueData, and returns the ticket placed
 * in the frame. DataReceived runs the other way: it picks the field list for the command byte,
 * calls the inherited Decode, and raises either Event_DataReceived or Event_DataReceivedError. The
 * listener delegates and their lock are static, so every instance of the class reports to the same
 * subscribers.
 */
using System;
using System.Runtime.CompilerServices;
using TorvoLinReturnCode;
using RenlaNix;
using CIpRemoteCom;
using IpdDataObject;
using CAVSP;
using IpdDataObject.Classes;

namespace CAVSP
{
    [Serializable]
    public class IpClientCydaRiaCommand : AVSPEncoder
    {
        /// <summary>
        /// Family byte placed in slot 0 of every frame this class builds.
        /// </summary>
        public const byte FAMILLE_NUM = 0x51;

        //Frames Commands
        public const byte CMD_START_RECORD_V01 = 0x01;
        public const byte CMD_STOP_RECORD_V01 = 0x02;
        public const byte CMD_GET_WORKSPACE_V01 = 0x03;
        public const byte CMD_GET_STATUS_V01 = 0x04;

        /// <summary>
        /// Static backing delegates shared by all instances; the public accessors change them only
        /// while holding s_ObjectLock.
        /// </summary>
        private static System.EventHandler s_DataReceived;
        private static System.EventHandler s_DataReceivedError;

        /// <summary>
        /// Adds and removes go through s_ObjectLock because += and -= on a delegate field are a
        /// read-modify-write that two threads could otherwise interleave and lose a subscriber.
        /// </summary>
        public static event System.EventHandler Event_DataReceived
        {
            add
            {
                lock (s_ObjectLock)
                {
                    s_DataReceived += value;
                }
            }
            remove
            {
                lock (s_ObjectLock)
                {
                    s_DataReceived -= value;
                }
            }
        }
        /// <summary>
        /// Private accessors to the same field; MethodImplOptions.Synchronized on a static accessor
        /// locks on the class's Type object, not on s_ObjectLock.
        /// </summary>
        static private event System.EventHandler eEvent_DataReceived
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                s_DataReceived += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                s_DataReceived -= value;
            }
        }
        /// <summary>
        /// Receives frames that failed to decode or carried an unknown command; the payload's
        /// second element holds the return code instead of decoded fields.
        /// </summary>
        public static event System.EventHandler Event_DataReceivedError
        {
            add
            {
                lock (s_ObjectLock)
                {
                    s_DataReceivedError += value;
                }
            }
            remove
            {
                lock (s_ObjectLock)
                {
                    s_DataReceivedError -= value;
                }
            }
        }
        static private event System.EventHandler eEvent_DataReceivedError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                s_DataReceivedError += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                s_DataReceivedError -= value;
            }
        }
        /// <summary>
        /// Public and static, so code outside the class can lock on it as well; each CydaRia class
        /// declares its own lock object.
        /// </summary>
        public static object s_ObjectLock = new object();

        //parent management
        private CAVSP m_Parent = null;
        /// <summary>
        /// The parent is passed to the base constructor and also kept here, where it supplies
        /// tickets and takes the encoded buffers.
        /// </summary>
        public IpClientCydaRiaCommand(CAVSP parent)
            : base(parent)
        {
            m_Parent = parent;
        }

        //return false in case of unsupported command
        public bool DataReceived(CDataBufferIn bufferIn)
        {
            // Returns true when the frame was decoded and Event_DataReceived was raised, and also
            // when nobody listens to that event; returns false for decode failures and unknown
            // commands, whether or not an error listener exists.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnedData
                = TorvoLinReturnCode.General.Default.OK;
            Object[] objects = null;
            // With no data listener the frame is neither decoded nor reported to the error event,
            // and the caller still gets true.
            if (null == s_DataReceived)
            {
                return true;
            }

            // Each case gives Decode the field types it expects after the header, in frame order.
            byte commande = bufferIn.Commande;
            switch (commande)
            {
                // Order matches what MakeFrame_CMD_START_RECORD_V01 writes after the header:
                // source item ID, playlist IDs, bin IDs, clip; change both together.
                case CMD_START_RECORD_V01:
                    returnedData = Decode(
                        0, 0, 0, false,
                        bufferIn,
                        out objects,
                        new AVSPType[] 
						{
							AVSP_Int32, 
							AVSP_aint, //PlaylistTargetIDs
							AVSP_aint, //BinTargetIDs
							AVSP_Clip_V2
						});
                    break;
                // A stop frame carries only the source item ID.
                case CMD_STOP_RECORD_V01:
                    returnedData = Decode(
                        0, 0, 0, false,
                        bufferIn,
                        out objects,
                        new AVSPType[] 
						{
							AVSP_Int32
						});
                    break;
                case CMD_GET_WORKSPACE_V01:
                    returnedData = Decode(
                        0, 0, 0, false,
                        bufferIn,
                        out objects,
                        new AVSPType[] 
						{
							AVSP_Int32,
							AVSP_Int32
						});
                    break;
                // No field-type list is given here, matching the status request frame, which has
                // nothing after its header.
                case CMD_GET_STATUS_V01:
                    returnedData = Decode(
                        0, 0, 0, false,
                        bufferIn, out objects);
                    break;
                default:
                    {
                        // Unknown commands leave objects null and end in the error branch below
                        // with this code.
                        returnedData = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                        break;
                    }
            }
            // The listener is read again into a local because it can be unsubscribed on another
            // thread after the first check.
            System.EventHandler dataReceivedHandler = s_DataReceived;
            // If the handler was removed between the first check and this copy, even an OK result
            // goes to the error branch.
            if (null != dataReceivedHandler
                && TorvoLinReturnCode.General.Default.OK == returnedData)
            {
                // Payload is a two-element array: message info copied from the incoming buffer,
                // then the decoded field array.
                dataReceivedHandler(this,
                    new CEventData((int)bufferIn.Commande,
                    new Object[] {
									new CMsgInfo(bufferIn.MachineID,
									bufferIn.ApplicationID,
									bufferIn.HasTimeStamp,
									bufferIn.TimeStampValue,
									bufferIn.Ticket),
									objects}));
                return true;
            }
            else
            {
                System.EventHandler dataReceivedErrorHandler = s_DataReceivedError;
                if (null != dataReceivedErrorHandler)
                {
                    // The second element becomes a one-element array holding the failing code, for
                    // example UNKNOWN_REPLY_TYPE for an unrecognised command.
                    objects = new Object[] { returnedData };
                    dataReceivedErrorHandler(this,
                        new CEventData((int)bufferIn.Commande,
                        new Object[] {
										new CMsgInfo(bufferIn.MachineID,
										bufferIn.ApplicationID,
										bufferIn.HasTimeStamp,
										bufferIn.TimeStampValue,
										bufferIn.Ticket),
										objects}));
                }
            }
            return false;
        }


        //Sending commands
        //StartRecord
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            StartRecord(uint _MachineID, byte _ApplicationID,
            int _SourceItemID, Clip _Clip,
            int[] _PlaylistTargetIDs, int[] _BinTargetIDs, out uint _ticket)
        {
            // Overload without a timestamp: passes null, so the frame gets neither the timestamp
            // slot nor the 0x80 flag.
            return StartRecord(_MachineID, _ApplicationID, null,
                _SourceItemID, _Clip,
                _PlaylistTargetIDs, _BinTargetIDs, out _ticket);
        }
        /// <summary>
        /// Builds, encodes and enqueues a start-record frame for one machine and application; on
        /// success _ticket holds the ticket written into the frame, otherwise it is 0 and the
        /// returned code tells why.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            StartRecord(uint _MachineID, byte _ApplicationID, TimeStamp _timeStamp,
            int _sourceItemID, Clip _Clip,
            int[] _PlaylistTargetIDs, int[] _BinTargetIDs, out uint _ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnedData
                = TorvoLinReturnCode.General.Default.OK;
            Object[] localObjects = null;
            byte[] localBuffer = null;
            try
            {
                // The caller's Clip is changed in place before encoding; a null clip throws here,
                // and the catch returns NOT_OK with ticket 0.
                _Clip.CodageStyle = CodageStyle.BUILDING;
                // GetNextTicket is called inside the builder, before Encode, so it runs even when
                // encoding then fails.
                MakeFrame_CMD_START_RECORD_V01(out localObjects,
                    _timeStamp, _sourceItemID, _Clip,
                    _PlaylistTargetIDs, _BinTargetIDs);
                // Only an OK encode reaches EnqueueData; any other code is returned unchanged with
                // ticket 0.
                if ((returnedData = Encode(false, localObjects, out localBuffer))
                    == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    //parent management
                    m_Parent.EnqueueData(new CDataBufferOut(
                        _MachineID, _ApplicationID,
                        localBuffer));
                    //returns Ticket
                    _ticket = (uint)localObjects[1];
                    return (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    //returns Ticket
                    _ticket = 0;
                    return returnedData;
                }
            }
            catch (System.Exception)
            {
                // Any exception from framing, encoding or enqueueing is reduced to NOT_OK.
                _ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Fills the list Encode consumes: family, ticket, command, optional timestamp, then the
        /// four start-record fields; i shifts every field after the timestamp by one when a
        /// timestamp is present.
        /// </summary>
        private void MakeFrame_CMD_START_RECORD_V01(out Object[] objects,
                TimeStamp _timeStamp, int _sourceItemID, Clip _Clip,
                int[] _PlaylistTargetIDs, int[] _BinTargetIDs)
        {
            //index variable
            int i = 0;

            //allocate
            if (_timeStamp != null)
            {
                // Eight slots with a timestamp, seven without.
                objects = new Object[8];
            }
            else
            {
                objects = new Object[7];
            }

            //General family fields
            objects[i] = FAMILLE_NUM;
            objects[i + 1] = m_Parent.GetNextTicket();
            objects[i + 2] = CMD_START_RECORD_V01;
            if (_timeStamp != null)
            {
                // Bit 0x80 on the command byte marks that a timestamp follows: 0x01 becomes 0x81.
                objects[i + 2] = Convert.ToByte((byte)objects[i + 2] | 0x80);
                objects[i + 3] = _timeStamp;
                // Example: with a timestamp, i is 1, so the source item ID lands in slot 4 and the
                // clip in slot 7; without one they land in slots 3 and 6.
                i++;
            }

            //specific fields
            objects[i + 3] = _sourceItemID;
            // Null ID lists are sent as empty arrays, so the two array slots are never null.
            if (null == _PlaylistTargetIDs)
            {
                objects[i + 4] = new int[0];
            }
            else
            {
                objects[i + 4] = _PlaylistTargetIDs;
            }
            if (null == _BinTargetIDs)
            {
                objects[i + 5] = new int[0];
            }
            else
            {
                objects[i + 5] = _BinTargetIDs;
            }
            objects[i + 6] = _Clip;
        }


        //StopRecord
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StopRecord(uint _MachineID, byte _ApplicationID,
            int _SourceItemID, out uint _ticket)
        {
            // Overload without a timestamp; passes null through.
            return StopRecord(_MachineID, _ApplicationID, null, _SourceItemID, out _ticket);
        }
        /// <summary>
        /// Same flow as StartRecord: frame, encode, enqueue, then return the frame's ticket, or 0
        /// on any failure.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
        StopRecord(uint _MachineID, byte _ApplicationID, TimeStamp _timeStamp,
            int _sourceItemID, out uint _ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnedData
                = TorvoLinReturnCode.General.Default.OK;
            Object[] localObjects = null;
            byte[] localBuffer = null;
            try
            {
                MakeFrame_CMD_STOP_RECORD_V01(out localObjects,
                    _timeStamp, _sourceItemID);
                if ((returnedData = Encode(false, localObjects, out localBuffer))
                    == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    //parent management
                    m_Parent.EnqueueData(new CDataBufferOut(
                        _MachineID, _ApplicationID,
                        localBuffer));
                    //returns Ticket
                    _ticket = (uint)localObjects[1];
                    return (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _ticket = 0;
                    return returnedData;
                }
            }
            catch (System.Exception)
            {
                _ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }


        /// <summary>
        /// Layout: family, ticket, command, optional timestamp, source item ID; five slots with a
        /// timestamp, four without.
        /// </summary>
        private void MakeFrame_CMD_STOP_RECORD_V01(out Object[] objects,
            TimeStamp _timeStamp, int _sourceItemID)
        {
            int i = 0;

            if (_timeStamp != null)
            {
                objects = new Object[5];
            }
            else
            {
                objects = new Object[4];
            }

            //fill in the buffer
            objects[i + 0] = FAMILLE_NUM;
            objects[i + 1] = m_Parent.GetNextTicket();
            objects[i + 2] = CMD_STOP_RECORD_V01;
            if (_timeStamp != null)
            {
                // With the flag, 0x02 becomes 0x82, and the source item ID moves from slot 3 to
                // slot 4.
                objects[i + 2] = Convert.ToByte((byte)objects[i + 2] | 0x80);
                objects[i + 3] = _timeStamp;
                i++;
            }
            objects[i + 3] = _sourceItemID;
        }

        //GetStatus
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetStatus(uint _MachineID, byte _ApplicationID,
            int _sourceItemID, int _AssetItemID, out uint _ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnedData
                = TorvoLinReturnCode.General.Default.OK;

            Object[] localObjects = null;
            byte[] localBuffer = null;

            try
            {
                // The status request has no timestamp option and no fields after its header.
                MakeFrame_CMD_GET_STATUS_V01(out localObjects);

                if ((returnedData = Encode(false, localObjects, out localBuffer))
                    == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    //parent management
                    m_Parent.EnqueueData(new CDataBufferOut(
                        _MachineID, _ApplicationID,
                        localBuffer));
                    //returns Ticket
                    _ticket = (uint)localObjects[1];
                    return (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _ticket = 0;
                    return returnedData;
                }
            }
            catch (System.Exception)
            {
                _ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Header only: family, ticket, command; slot 1 is the value GetStatus hands back as the
        /// ticket.
        /// </summary>
        private void MakeFrame_CMD_GET_STATUS_V01(out Object[] objects)
        {
            objects = new Object[3];

            //fill in the buffer
            objects[0] = FAMILLE_NUM;
            objects[1] = m_Parent.GetNextTicket();
            objects[2] = CMD_GET_STATUS_V01;
        }
    }
}
