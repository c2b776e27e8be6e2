/*
 * Encodes status replies of family 0xB0 and decodes incoming status and workspace replies into
 * events. GetEncoderStatusReply fills a five-slot array that carries a given ticket, encodes it
 * and enqueues it with the parent CAVSP. DataReceived masks the flag bit off the command byte,
 * decodes the fields, and raises Event_DataReceived or Event_DataReceivedError. The class has no
 * access modifier, so it is internal to its assembly, and its static listeners are shared by every
 * instance.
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
    class IpClientCydaRiaRespond : AVSPEncoder
    {
        public const byte FAMILLE_NUM = 0xB0;

        //Frames Commands
        public const byte CMD_GET_STATUS_REPLY_V01 = 0x01;
        public const byte CMD_GET_WORKSPACE_REPLY_V01 = 0x02;

        /// <summary>
        /// Static listener delegates, changed under s_ObjectLock by the public accessors.
        /// </summary>
        private static System.EventHandler s_DataReceived;
        private static System.EventHandler s_DataReceivedError;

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
        /// Private accessors to the same field; Synchronized on a static accessor locks on the Type
        /// object, not on s_ObjectLock.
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
        public static object s_ObjectLock = new object();

        //parent management
        private CAVSP _parent = null;
        public IpClientCydaRiaRespond(CAVSP parent)
            : base(parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// Returns true after a decode and notification, or when there is no data listener at all;
        /// returns false for unknown commands and failed decodes.
        /// </summary>
        public bool DataReceived(CDataBufferIn bufferIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnedData =
                TorvoLinReturnCode.General.Default.OK;
            Object[] objects = null;
            if (null == s_DataReceived)
            {
                return true;
            }

            // Bit 0x80 is masked off only for the switch; the events still report the raw command
            // byte.
            byte commande = (byte)(bufferIn.Commande & (byte)0x7F);
            switch (commande)
            {
                // Types and order match slots 2 to 4 written by
                // MakeFrame_CMD_GET_ENCODER_STATUS_REPLY_V1 (ticket, timestamp, status), so a
                // change to one needs the same change to the other.
                case CMD_GET_STATUS_REPLY_V01:
                    returnedData = Decode(
                        0, 0, 0, false,
                        bufferIn,
                        out objects,
                        new AVSPType[] 
						{
							AVSP_Int32, //_Ticket
							AVSP_TimeStamp, //_timeStamp
							AVSP_OCRecStatus
						});
                    break;
                case CMD_GET_WORKSPACE_REPLY_V01:
                    // Decoded with no field-type list.
                    returnedData = Decode(
                        0, 0, 0, false,
                        bufferIn,
                        out objects);
                    break;
                default:
                    {
                        returnedData = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                        break;
                    }
            }
            // Copied before use; if the listener vanished after the first check, the result goes
            // to the error branch even when it is OK.
            System.EventHandler dataReceived = s_DataReceived;
            if (null != dataReceived
                && TorvoLinReturnCode.General.Default.OK == returnedData)
            {
                dataReceived(this,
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
                System.EventHandler dataReceivedError = s_DataReceivedError;
                if (null != dataReceivedError)
                {
                    // The error payload's second element is a one-element array with the return
                    // code.
                    objects = new Object[] { returnedData };
                    dataReceivedError(this,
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
        //GetEncoderStatusReply
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            GetEncoderStatusReply(uint _MachineID, byte _ApplicationID,
                uint _Ticket, TimeStamp _timeStamp, CydaRiaRecStatus _OCRecStatus)
        {
            // Sends a status reply to one machine and application; an encode failure returns
            // Encode's code, and any exception becomes NOT_OK.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnedData
                = TorvoLinReturnCode.General.Default.OK;
            Object[] localObjects = null;
            byte[] localBuffer = null;
            try
            {
                MakeFrame_CMD_GET_ENCODER_STATUS_REPLY_V1(
                    out localObjects, _Ticket,
                    _timeStamp, _OCRecStatus);
                if ((returnedData = Encode(false, localObjects, out localBuffer))
                    == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    //parent management
                    _parent.EnqueueData(new CDataBufferOut(_MachineID,
                        _ApplicationID, localBuffer));
                    return (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return returnedData;
                }
            }
            catch (System.Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        private void MakeFrame_CMD_GET_ENCODER_STATUS_REPLY_V1(
            out Object[] _rParam, uint _Ticket, TimeStamp _timeStamp,
            CydaRiaRecStatus _OCRecStatus)
        {
            // Five slots: family, command, ticket, timestamp, status. The timestamp is a body
            // field here, so the command byte never gets bit 0x80.
            _rParam = new Object[5];

            //define buffer
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_GET_STATUS_REPLY_V01;
            // The ticket is sent as Int32 to match the decoder's AVSP_Int32; in an unchecked
            // context a ticket above int.MaxValue wraps, for example 3000000000 becomes
            // -1294967296.
            _rParam[2] = (int)_Ticket;
            _rParam[3] = _timeStamp;
            _rParam[4] = _OCRecStatus;
        }
    }
}
