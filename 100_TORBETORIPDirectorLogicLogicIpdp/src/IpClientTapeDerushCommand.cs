/*
 * Sends derush control commands and reports derush replies for one IPDP client. StartDerush,
 * StopDerush and GetStatus each fill a parameter array through a MakeFrame helper. Each array
 * holds lead byte 77, a fresh ticket from the parent's GetNextTicket and sub-command 1, 2 or 3,
 * followed by the command's own fields. The inherited Encode turns the array into a frame, which
 * is queued on the parent, and the ticket is handed back to the caller. DataReceived decodes
 * incoming buffers by command number and raises success or error events through the shared
 * IpClientTapeDerushCommandStatic in LogicStaticInternal.Instance.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable()]
    internal class IpClientTapeDerushCommand : IpdpEncoder, ILogicIpClientTapeDerushCommand
    {
        //========================================================================================
        // Class variables
        //========================================================================================
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;
        private static string m_LogType = "Derush";

        //========================================================================================
        // Class constructors
        //========================================================================================
        public IpClientTapeDerushCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            // Every send needs this parent, both for GetNextTicket and for EnqueueData.
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        //########################################################################################
        // Class implementation of ILogicIpClientTapeDerushCommand interface
        //########################################################################################

        //========================================================================================
        // ILogicIpClientTapeDerushCommand interface - DataReceived
        //========================================================================================

        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as NOT_OK; every switch path overwrites it before it is tested.
            ReturnCodeGeneric<object[]> rResult = new ReturnCodeGeneric<object[]>(ReturnCode.NOT_OK, null);
            object[] ouResult = null;

            // Without a DataReceived listener the buffer is not decoded and true is returned;
            // error listeners are not told either.
            if (LogicStaticInternal.Instance.IpClientTapeDerushCommandStatic.IsSomeoneListeningDataReceived() == false)
            {
                //ignore this event, we're not supposed to fire the event
                return true;
            }

            // The full Commande is switched on, with no 0x7F mask, so 129 reaches the default case
            // here.
            switch (_CDataBufferIn.Commande)
            {
                case 1:
                    // Case 1 decodes UInt32, byte, Int32, the same types StartDerush sends as
                    // serial number, record index and batch item ID.
                    rResult = Decode(0 /* N/A */, 0 /* N/A */, 0 /* N/A */, false, _CDataBufferIn, Ipdp_UInt32, Ipdp_byte, Ipdp_Int32);
                    ouResult = rResult.ReturnValue;
                    break;

                case 2:
                case 3:
                    // Cases 2 and 3 share one layout, UInt32 then byte, matching the fields
                    // StopDerush and GetStatus send.
                    rResult = Decode(0 /* N/A */, 0 /* N/A */, 0 /* N/A */, false, _CDataBufferIn, Ipdp_UInt32, Ipdp_byte);
                    ouResult = rResult.ReturnValue;
                    break;

                default:
                    // An unknown command leaves ouResult null and leads to the error event with
                    // this code.
                    rResult.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            //fire event
            if (LogicStaticInternal.Instance.IpClientTapeDerushCommandStatic.IsSomeoneListeningDataReceived() && rResult == ReturnCode.OK)
            {
                // The event data carries the raw Commande, the sender's machine ID, converted
                // application ID, time stamp and ticket, so a listener can match the reply to the
                // ticket it was given.
                LogicStaticInternal.Instance.IpClientTapeDerushCommandStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), ouResult));
                return true;
            }
            else
            {
                if (LogicStaticInternal.Instance.IpClientTapeDerushCommandStatic.IsSomeoneListeningDataReceivedError())
                {
                    // On failure the payload is one element: the ReturnCodeGeneric result itself.
                    ouResult = new object[1];
                    ouResult[0] = rResult;
                    LogicStaticInternal.Instance.IpClientTapeDerushCommandStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), ouResult));
                }
                // False is returned for any decode failure or unknown command, whether an error
                // listener exists or not.
                return false;
            }
        }//end of DataReceived


        //========================================================================================
        // ILogicIpClientTapeDerushCommand interface - StartDerush
        //========================================================================================

        //Return : OK, or NOT_OK
        public ReturnCode StartDerush(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _lsmSerialNum, byte _recIndex, int _vtrBatchItemID, out uint _Ticket)
        {
            ReturnCode rResult = ReturnCode.NOT_OK;
            // The ticket stays 0 on every failure path, so 0 together with NOT_OK means nothing
            // was queued.
            _Ticket = 0;
            object[] ouParam = null;
            byte[] ouFrameData = null;


            try
            {
                //Frame making ... for this command
                MakeFrame_CMD_START_DERUSH(out ouParam, _lsmSerialNum, _recIndex, _vtrBatchItemID);

                // Unlike GetEncoderStatusReply, an Encode failure's own code is not passed on; the
                // caller sees only NOT_OK.
                ReturnCodeGeneric<byte[]> ouResFrame = Encode(false, ouParam);

                if (ouResFrame == ReturnCode.OK)
                {
                    ouFrameData = ouResFrame.ReturnValue;

                    //enqueue data to be sent...
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), ouFrameData));
                    // The ticket is read back from slot 1 after queueing, so the caller gets the
                    // very number that went into the frame. Unboxing needs GetNextTicket to have
                    // returned a uint.
                    _Ticket = (uint)ouParam[1];

                    //return value
                    rResult = ReturnCode.OK;
                }
            }
            catch (Exception)
            {
            }

            // Any exception is absorbed and ends here as NOT_OK with the ticket still 0.
            return rResult;
        }//end of StartDerush


        /// <summary>
        /// Six slots: lead byte 77, ticket, sub-command 1, serial number, record index, batch item
        /// ID. Encode receives them in this order.
        /// </summary>
        private void MakeFrame_CMD_START_DERUSH(out object[] _rParam, uint _lsmSerialNum, byte _recIndex, int _vtrBatchItemID)
        {
            _rParam = new object[6];
            _rParam[0] = (byte)77;
            // Each call draws a new ticket, so two StartDerush calls get different tickets.
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (byte)1;
            _rParam[3] = _lsmSerialNum;
            _rParam[4] = _recIndex;
            _rParam[5] = _vtrBatchItemID;
        }


        //========================================================================================
        // ILogicIpClientTapeDerushCommand interface - StopDerush
        //========================================================================================

        //Return : OK, or NOT_OK
        public ReturnCode StopDerush(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _lsmSerialNum, byte _recIndex, out uint _Ticket)
        {
            ReturnCode rResult = ReturnCode.NOT_OK;
            _Ticket = 0;
            object[] ouParam = null;
            byte[] ouFrameData = null;


            try
            {
                //Frame making ... for this command
                MakeFrame_CMD_STOP_DERUSH(out ouParam, _lsmSerialNum, _recIndex);

                // Same encode, enqueue and ticket read-back pattern as StartDerush; only the frame
                // contents differ.
                ReturnCodeGeneric<byte[]> ouResFrame = Encode(false, ouParam);

                if (ouResFrame == ReturnCode.OK)
                {
                    ouFrameData = ouResFrame.ReturnValue;

                    //enqueue data to be sent...
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), ouFrameData));
                    _Ticket = (uint)ouParam[1];

                    //return value
                    rResult = ReturnCode.OK;
                }
            }
            catch (Exception)
            {
            }

            return rResult;
        }//end of StopDerush


        private void MakeFrame_CMD_STOP_DERUSH(out object[] _rParam, uint _lsmSerialNum, byte _recIndex)
        {
            _rParam = new object[5];
            // Stop uses the same lead byte 77 as Start; sub-command 2 in slot 2 is what tells them
            // apart.
            _rParam[0] = (byte)77;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (byte)2;
            _rParam[3] = _lsmSerialNum;
            _rParam[4] = _recIndex;
        }


        //========================================================================================
        // ILogicIpClientTapeDerushCommand interface - GetStatus
        //========================================================================================

        //Return : OK, or NOT_OK
        public ReturnCode GetStatus(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _lsmSerialNum, byte _recIndex, out uint _Ticket)
        {
            ReturnCode rResult = ReturnCode.NOT_OK;
            _Ticket = 0;
            object[] ouParam = null;
            byte[] ouFrameData = null;


            // Any exception here is swallowed as well, so GetStatus reports only OK or NOT_OK.
            try
            {
                //Frame making ... for this command
                MakeFrame_CMD_GET_STATUS(out ouParam, _lsmSerialNum, _recIndex);

                ReturnCodeGeneric<byte[]> ouResFrame = Encode(false, ouParam);

                if (ouResFrame == ReturnCode.OK)
                {
                    ouFrameData = ouResFrame.ReturnValue;

                    //enqueue data to be sent...
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), ouFrameData));
                    _Ticket = (uint)ouParam[1];

                    //return value
                    rResult = ReturnCode.OK;
                }
            }
            catch (Exception)
            {
            }

            return rResult;
        }//end of GetStatus


        private void MakeFrame_CMD_GET_STATUS(out object[] _rParam, uint _lsmSerialNum, byte _recIndex)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)77;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            // Sub-command 3 marks a status query; its five slots follow the same layout as Stop.
            _rParam[2] = (byte)3;
            _rParam[3] = _lsmSerialNum;
            _rParam[4] = _recIndex;
        }

    }//end of class IpClientTapeDerushCommand

}//end of namespace ... LogicIpdp
