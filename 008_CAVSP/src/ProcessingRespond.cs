using System;
using System.Collections.Generic;
using IpdDataObject;
using RenlaNix;
using CIpRemoteCom;
using Log;

namespace CAVSP
{
    [Serializable]
    public class ProcessingRespond : AVSPEncoder
    {
        /// <summary>
        /// Family number that identifies a processing notice on the wire.
        /// </summary>
        public const byte FAMILLE_NUM = 0xFD;

        // This lock object is used for the event registration
        public static object s_ObjectLock = new Object();

        // Internal event list, don't use them
        private static event EventHandler eEvent_DataReceived;

        // External event list, use them for register/unregister your event
        public static event EventHandler Event_DataReceived
        {
            add
            {
                // Registration is serialised on s_ObjectLock because the event is static and
                // shared by every instance.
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

        // To hold the reference of CAVSP that contain this commands calss
        private CAVSP m_CAVSP_Parent;

        public ProcessingRespond(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

        /// <summary>
        /// A processing notice has no payload, so nothing is decoded and listeners get only the
        /// command and message info. Always returns true.
        /// </summary>
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            if (eEvent_DataReceived == null)
            {
                return true;
            }

            // Analyse the frame
            EventHandler handler = eEvent_DataReceived;
            if (handler != null)
            {
                handler(this, new CEventData((Int32)_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket)));
                return true;
            }

            return true;
        }

        /// <summary>
        /// Send a processing message
        /// </summary>
        /// <param name="_MachineID">Machine of the procesing message</param>
        /// <param name="_ApplicationID">Applcation ID of the procesing message</param>
        /// <param name="_Ticket">Ticket of the sended CMD</param>
        /// <returns>TorvoLinCode</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Processing(uint _MachineID, byte _ApplicationID,
                                                                       uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eReturnCode = TorvoLinReturnCode.General.Default.OK;
            Object[] rParam = new Object[2];
            Byte[] rFrame = null;

            // Slot 0 is converted to a byte so the family is encoded as one byte, followed only by
            // the uint ticket.
            rParam[0] = Convert.ToByte(FAMILLE_NUM);
            rParam[1] = _Ticket;

            // Encode the Frame
            if ((eReturnCode = Encode(false, rParam, out rFrame)) == TorvoLinReturnCode.General.Default.OK)
            {
                // Queue the frame for sending
                m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, rFrame));
                return TorvoLinReturnCode.General.Default.OK;
            }
            return eReturnCode;
        }
    }
}
