using System;
using System.Collections.Generic;
using IpdDataObject;
using RenlaNix;
using Log;
using CIpRemoteCom;

namespace CAVSP
{
    public partial class MulticamTimeLineCommand : AVSPEncoder
    {
        public static object s_ObjectLock = new Object();

        #region Command Built Functions

        /// <SUMMARY>
        /// Make the frame of 'CMD_TIMELINE_SET_E2A' command
        /// </SUMMARY>
        /// <PARAM name="_rParam">Type 'out', contain the frame parameters as output</PARAM>
        /// <PARAM name="_TimeStamp">Type TimeStamp, time stamping value</PARAM>
        /// <PARAM name="_AddInFifo">Type bool, only use when order come from KEYBOARD</PARAM>
        /// <PARAM name="_LsmSerialNum">Serial number of the LSM to be configure</PARAM>
        /// <PARAM name="_Instance">Instance value</PARAM>
        /// <PARAM name="_OnOff">0 for OFF or 1 for ON</PARAM>
        private void MakeFrame_CMD_TIMELINE_SET_E2A(out object[] _rParam,
                                                    TimeStamp _TimeStamp,
                                                    bool _AddInFifo,
                                                    LsmSerialNum _LsmSerialNum,
                                                    byte _Instance, byte _OnOff)
        {
            // The optional time stamp shifts every later field by one slot; iParamMove carries
            // that shift so the same indexes work for both layouts.
            int iParamMove = 0;// A certain number added in order to _rParam[index] even the array member that contain 'TimeStamp'

            // Array size follows the time stamp: 8 slots with it, 7 without, so every slot written
            // below is filled exactly once.
            if (_TimeStamp != null)
                _rParam = new Object[8];
            else
                _rParam = new Object[7];

            _rParam[iParamMove] = Convert.ToByte((byte)0x2A);

            // Set ticket
            _rParam[iParamMove + 1] = m_CAVSP_Parent.GetNextTicket();

            _rParam[iParamMove + 2] = Convert.ToByte((byte)0x48);

            if (_TimeStamp != null)
            { // set bit[7] at '1' if TIME_STAMP to add
                // Bit 7 of the command byte flags a time stamped frame, so 0x48 becomes 0xC8; it
                // must be set whenever slot 3 holds a time stamp.
                _rParam[iParamMove + 2] = Convert.ToByte((byte)_rParam[iParamMove + 2] | 0x80);
                // The time stamp takes slot 3, and the increment below pushes the FIFO flag and
                // the remaining fields from slots 3 to 6 into 4 to 7.
                _rParam[iParamMove + 3] = _TimeStamp;
                // This add has to be done as we added the time stamping value
                iParamMove++;
            }

            // Add In FIFO
            if (_AddInFifo == true)
                _rParam[iParamMove + 3] = Convert.ToByte((byte)0x01); // Order recevied from KEYBOARD
            else
                _rParam[iParamMove + 3] = Convert.ToByte((byte)0x00); // Order recevied from JOYSTICK or EjectKey

            // With a time stamp these land in slots 5, 6 and 7; without one in 4, 5 and 6.
            _rParam[iParamMove + 4] = _LsmSerialNum;
            _rParam[iParamMove + 5] = _Instance;
            _rParam[iParamMove + 6] = _OnOff;
        }
        #endregion Command Built functions


        #region Send Functions

        /// <summary>
        /// Builds, encodes and queues a timeline on/off frame. _Ticket is the ticket written into
        /// the frame on success and 0 on any failure.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetE2A(uint _MachineID, byte _ApplicationID,
                                                                    TimeStamp _TimeStamp, bool _AddInFifo,
                                                                    LsmSerialNum _LsmSerialNum,
                                                                    byte _Instance, byte _OnOff,
                                                                    out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eReturnCode = TorvoLinReturnCode.General.Default.OK;

            Object[] rParam = null;
            Byte[] rFrame = null;
            try
            {
                // Construct the Frame
                MakeFrame_CMD_TIMELINE_SET_E2A(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _OnOff);

                // Encode the Frame
                if ((eReturnCode = Encode(false, rParam, out rFrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queue the frame for sending
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, rFrame));
                    // The ticket is read back from slot 1, which the time stamp shift never moves,
                    // so it matches the one encoded in the frame.
                    _Ticket = (UInt32)rParam[1];

                    return TorvoLinReturnCode.General.Default.OK;
                }

                // The encoder failed, so nothing was queued; its code is passed back to the
                // caller.
                _Ticket = 0;
                return eReturnCode;
            }
            catch (Exception)
            {
                // Any exception while building, encoding or queuing is reported as NOT_OK with no
                // ticket.
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        #endregion Send Functions
    }
}
