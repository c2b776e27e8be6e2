/*
 * Sends and receives the notifications of family 0xA0: an item is managed, an item is not managed,
 * or an encoder error text. Each public send method fills a four-slot array through a MakeFrame
 * helper, encodes it with the inherited Encode and hands the bytes to the parent CAVSP. The
 * Broadcast variants build the outgoing buffer from the bytes alone, with no machine or
 * application ID. These frames carry no ticket, so the send methods return only a code.
 * DataReceived masks the flag bit off the command byte, decodes the fields, and raises
 * Event_DataReceived, or Event_DataReceivedError when decoding fails or the command is unknown;
 * listeners are static and shared by all instances.
 */
using System;
using System.Runtime.CompilerServices;
using RenlaNix;
using TorvoLinReturnCode;
using CIpRemoteCom;
using IpdDataObject;
using CAVSP;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;
using General = TorvoLinReturnCode.General;

namespace CAVSP
{
    [Serializable]
    public class IpClientCydaRiaNotify : AVSPEncoder
    {
        /// <summary>
        /// Static backing delegates shared by every instance; the public accessors change them only
        /// under s_ObjectLock.
        /// </summary>
        private static System.EventHandler s_DataReceived;
        private static System.EventHandler s_DataReceivedError;

        /// <summary>
        /// Subscribers get a two-element payload: message info, then the decoded field array.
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
        /// Private accessors on the same field; Synchronized on a static accessor locks on the Type
        /// object rather than on s_ObjectLock.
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
        /// Raised with a one-element array holding the failing return code in place of decoded
        /// fields.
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
        /// Guards only this class's listeners; the other CydaRia classes each declare their own
        /// lock object.
        /// </summary>
        public static object s_ObjectLock = new object();

        /// <summary>
        /// Family byte written to slot 0 of every frame this class builds.
        /// </summary>
        public const byte FAMILLE_NUM = 0xA0;
        public const byte CMD_CYDARIA_API_IS_MANAGED_V01 = 0x01;
        public const byte CMD_CYDARIA_API_ISNT_MANAGED_V01 = 0x02;
        /// <summary>
        /// Command codes are compared after masking with 0x7F in DataReceived.
        /// </summary>
        public const byte CMD_CYDARIA_ERROR_V1 = 0x03;

        /// <summary>
        /// Supplies the queue that takes every encoded buffer through EnqueueData.
        /// </summary>
        private CAVSP m_CAVSP_Parent;
        public IpClientCydaRiaNotify(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

        /// <summary>
        /// Returns true after a successful decode and notification, or when no data listener
        /// exists; returns false for unknown commands and decode failures.
        /// </summary>
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            TorvoLinCode returnedData = General.Default.OK;
            Object[] objects = null;
            // Without a data listener nothing is decoded, and no error is reported either.
            if (null == s_DataReceived)
            {
                return true;
            }

            // Masking drops bit 0x80 before the switch: a received 0x83 selects the error case,
            // while both events still carry the unmasked 0x83 (131).
            byte commande = (byte)(_CDataBufferIn.Commande & (byte)0x7F);
            switch (commande)
            {
                // Managed and not-managed notices share one field list, source item ID then
                // storage ID, in the order the two builders write them.
                case CMD_CYDARIA_API_IS_MANAGED_V01:
                case CMD_CYDARIA_API_ISNT_MANAGED_V01:
                    returnedData = Decode(
                        0, 0, 0, true,
                        _CDataBufferIn,
                        out objects,
                        new AVSPType[] 
						{
							AVSP_Int32,
							AVSP_Int32
						});
                    break;
                // The error text is decoded as a fixed-length char field of
                // Cdm2MaxEncoderErrorLength characters, matching the padding done in
                // MakeFrame_CMD_CYDARIA_ERROR_V01_V01.
                case CMD_CYDARIA_ERROR_V1:
                    returnedData = Decode(
                                        0, 0, 0, true,
                                        _CDataBufferIn,
                                        out objects,
                                        new AVSPType[] {
														AVSP_Int32,
														new AVSPType(AVSPEncoderType.AVSP_achar,
														CIPRemoteConstants.Cdm2MaxEncoderErrorLength)});
                    break;
                default:
                    {
                        // Unknown commands reach the error event with this code and a null field
                        // array.
                        returnedData = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                        break;
                    }
            }
            // The delegate is copied before the call; if it became null after the first check,
            // even an OK result goes to the error branch.
            System.EventHandler dataReceived = s_DataReceived;
            if (null != dataReceived
                && General.Default.OK == returnedData)
            {
                dataReceived(this,
                    new CEventData((int)_CDataBufferIn.Commande,
                    new Object[] {
									new CMsgInfo(_CDataBufferIn.MachineID,
									_CDataBufferIn.ApplicationID,
									_CDataBufferIn.HasTimeStamp,
									_CDataBufferIn.TimeStampValue,
									_CDataBufferIn.Ticket),
									objects}));
                return true;
            }
            else
            {
                System.EventHandler dataReceivedError = s_DataReceivedError;
                if (null != dataReceivedError)
                {
                    // The error payload's second element is a one-element array holding the return
                    // code.
                    objects = new Object[] { returnedData };
                    dataReceivedError(this,
                        new CEventData((int)_CDataBufferIn.Commande,
                        new Object[] {
										new CMsgInfo(_CDataBufferIn.MachineID,
										_CDataBufferIn.ApplicationID,
										_CDataBufferIn.HasTimeStamp,
										_CDataBufferIn.TimeStampValue,
										_CDataBufferIn.Ticket),
										objects}));
                }
            }
            return false;
        }

        //Send API Is Managed with Parent Info
        public TorvoLinCode CydaRiaISManaged(
            uint _MachineID,
            byte _ApplicationID,
            int _sourceItemID,
            int _StorageID)
        {
            // Sends the managed notice to one machine and application; any exception, including
            // one from the parent's queue, becomes NOT_OK.
            TorvoLinCode returnedData = General.Default.OK;
            Object[] localObjects = null;
            byte[] localBuffer = null;
            try
            {
                MakeFrame_CMD_CYDARIA_IS_MANAGED_V01_V01(
                    out localObjects,
                    _sourceItemID,
                    _StorageID);

                // The flag passed to Encode is true, the same value DataReceived passes to Decode
                // for this family.
                if ((returnedData = Encode(true, localObjects, out localBuffer))
                    == (TorvoLinCode)General.Default.OK)
                {
                    //parent management
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        localBuffer));
                    return (TorvoLinCode)General.Default.OK;
                }
                else
                {
                    return returnedData;
                }
            }
            catch (System.Exception)
            {
                return General.Default.NOT_OK;
            }
        }

        //Send API Is Managed Without Parent Info
        public TorvoLinCode BroadcastCydaRiaISManaged(
            int _sourceItemID,
            int _StorageID)
        {
            // Builds the same frame as CydaRiaISManaged; only the outgoing buffer differs, being
            // built from the bytes alone.
            TorvoLinCode returnedData = General.Default.OK;
            Object[] localObjects = null;
            byte[] localBuffer = null;
            try
            {
                MakeFrame_CMD_CYDARIA_IS_MANAGED_V01_V01(
                    out localObjects,
                    _sourceItemID,
                    _StorageID);

                if ((returnedData = Encode(true, localObjects, out localBuffer))
                    == (TorvoLinCode)General.Default.OK)
                {
                    //parent management
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(localBuffer));
                    return (TorvoLinCode)General.Default.OK;
                }
                else
                {
                    return returnedData;
                }
            }
            catch (System.Exception)
            {
                return General.Default.NOT_OK;
            }
        }


        /// <summary>
        /// Four slots: family, command, source item ID, storage ID; with no ticket slot, the
        /// command sits in slot 1 rather than slot 2.
        /// </summary>
        private void MakeFrame_CMD_CYDARIA_IS_MANAGED_V01_V01(out Object[] _rParam,
            int _sourceItemID, int _StorageID)
        {
            _rParam = new Object[4];

            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_CYDARIA_API_IS_MANAGED_V01;
            _rParam[2] = _sourceItemID;
            _rParam[3] = _StorageID;
        }

        //Send API Isn't Managed
        public TorvoLinCode CydaRiaIsntManaged(
            uint _MachineID,
            byte _ApplicationID,
            int _sourceItemID,
            int _StorageID)
        {
            // Not-managed counterpart of CydaRiaISManaged, addressed to one machine and
            // application.
            TorvoLinCode returnedData = General.Default.OK;
            Object[] localObjects = null;
            byte[] localBuffer = null;
            try
            {
                MakeFrame_CMD_CYDARIA_ISNT_MANAGED_V01_V01(
                    out localObjects,
                    _sourceItemID,
                    _StorageID);

                if ((returnedData = Encode(true, localObjects, out localBuffer))
                    == (TorvoLinCode)General.Default.OK)
                {
                    //parent management
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(
                        _MachineID,
                        _ApplicationID,
                        localBuffer));
                    return (TorvoLinCode)General.Default.OK;
                }
                else
                {
                    return returnedData;
                }
            }
            catch (System.Exception)
            {
                return General.Default.NOT_OK;
            }
        }

        //Send API Isn't Managed Without Parent Info
        public TorvoLinCode BroadcastCydaRiaIsntManaged(
            int _sourceItemID,
            int _StorageID)
        {
            // Not-managed notice sent through the CDataBufferOut constructor that takes only the
            // bytes.
            TorvoLinCode returnedData = General.Default.OK;
            Object[] localObjects = null;
            byte[] localBuffer = null;
            try
            {
                MakeFrame_CMD_CYDARIA_ISNT_MANAGED_V01_V01(
                    out localObjects,
                    _sourceItemID,
                    _StorageID);

                if ((returnedData = Encode(true, localObjects, out localBuffer))
                    == (TorvoLinCode)General.Default.OK)
                {
                    //parent management
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(localBuffer));
                    return (TorvoLinCode)General.Default.OK;
                }
                else
                {
                    return returnedData;
                }
            }
            catch (System.Exception)
            {
                return General.Default.NOT_OK;
            }
        }


        /// <summary>
        /// Same layout as the managed builder; only the command byte differs.
        /// </summary>
        private void MakeFrame_CMD_CYDARIA_ISNT_MANAGED_V01_V01(out Object[] _rParam,
            int _sourceItemID, int _StorageID)
        {
            _rParam = new Object[4];

            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_CYDARIA_API_ISNT_MANAGED_V01;
            _rParam[2] = _sourceItemID;
            _rParam[3] = _StorageID;
        }

        //Send Encoder Error
        public TorvoLinCode CydaRiaError(
            uint _MachineID,
            byte _ApplicationID,
            int _sourceItemID,
            string _error)
        {
            // Sends an item's error text to one machine and application; a null _error throws in
            // the builder and the method returns NOT_OK.
            TorvoLinCode returnedData = General.Default.OK;
            Object[] localObjects = null;
            byte[] localBuffer = null;
            try
            {
                MakeFrame_CMD_CYDARIA_ERROR_V01_V01(out localObjects,
                    _sourceItemID, _error);

                if ((returnedData = Encode(true, localObjects, out localBuffer))
                    == (TorvoLinCode)General.Default.OK)
                {
                    //parent management
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(
                        _MachineID, _ApplicationID,
                        localBuffer));
                    return (TorvoLinCode)General.Default.OK;
                }
                else
                {
                    return returnedData;
                }
            }
            catch (System.Exception)
            {
                return General.Default.NOT_OK;
            }
        }

        //Send Encoder Error with no particular item ID
        public TorvoLinCode BroadcastEncoderError(
            int _sourceItemID,
            string _error)
        {
            // Builds a frame identical to CydaRiaError but enqueues it through the CDataBufferOut
            // constructor that takes only the bytes.
            TorvoLinCode returnedData = General.Default.OK;
            Object[] localObjects = null;
            byte[] localBuffer = null;
            try
            {
                MakeFrame_CMD_CYDARIA_ERROR_V01_V01(out localObjects,
                    _sourceItemID, _error);

                if ((returnedData = Encode(true, localObjects, out localBuffer))
                    == (TorvoLinCode)General.Default.OK)
                {
                    //parent management
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(localBuffer));
                    return (TorvoLinCode)General.Default.OK;
                }
                else
                {
                    return returnedData;
                }
            }
            catch (System.Exception)
            {
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Turns the text into a fixed-size char array so that it matches the fixed-length char
        /// field DataReceived decodes.
        /// </summary>
        private void MakeFrame_CMD_CYDARIA_ERROR_V01_V01(out Object[] _rParam,
            int _sourceItemID, string _error)
        {
            _rParam = new Object[4];
            var err = _error.ToCharArray();
            // A new char array starts filled with '\0', so shorter text is padded: "disk full"
            // fills the first nine slots and the rest stay '\0'.
            var final_err = new char[CIPRemoteConstants.Cdm2MaxEncoderErrorLength];
            // Copies at most Cdm2MaxEncoderErrorLength characters; longer text is cut at that
            // length.
            Array.Copy(err, final_err, (_error.Length > CIPRemoteConstants.Cdm2MaxEncoderErrorLength) ? CIPRemoteConstants.Cdm2MaxEncoderErrorLength : _error.Length);

            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_CYDARIA_ERROR_V1;
            _rParam[2] = _sourceItemID;
            _rParam[3] = final_err;
        }
    }
}
