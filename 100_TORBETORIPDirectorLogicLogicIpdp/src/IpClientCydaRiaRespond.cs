/*
 * Handles the encoder-status exchange for one IPDP client. GetEncoderStatusReply turns a
 * caller-supplied ticket, time stamp and record status into a parameter array. The inherited
 * Encode turns that array into a frame, and the frame is queued on the parent for sending.
 * DataReceived works the other way: it decodes an incoming buffer according to its command number,
 * then reports the outcome through the shared IpClientCydaRiaRespondStatic held by
 * LogicStaticInternal.Instance. Success goes to the DataReceived event and failure to the
 * DataReceivedError event, so both directions depend on the parent given to the constructor.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable()]
    internal class IpClientCydaRiaRespond : IpdpEncoder, ILogicIpClientCydaRiaRespond
    {
        //========================================================================================
        // Class variables
        //========================================================================================
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        //========================================================================================
        // Class constructors
        //========================================================================================
        public IpClientCydaRiaRespond(ILogicIpdpStaticPrivate parent)
            : base(parent)
        {
            // The parent is stored so that GetEncoderStatusReply can hand finished frames to its
            // EnqueueData.
            m_LogicIpdp_Parent = parent;
        }

        //########################################################################################
        // Class implementation of ILogicIpClientCydaRiaRespond interface
        //########################################################################################

        //========================================================================================
        // ILogicIpClientCydaRiaRespond interface - DataReceived
        //========================================================================================

        public bool DataReceived(IInfraDataBufferIn bufferIn)
        {
            ReturnCodeGeneric<object[]> rResult = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] ouResult = null;

            // With no DataReceived listener, nothing is decoded and true is returned, so the error
            // event is not raised either, even if it has listeners.
            if (LogicStaticInternal.Instance.IpClientCydaRiaRespondStatic.IsSomeoneListeningDataReceived() == false)
            {
                //ignore this event
                return true;
            }

            // Only the low seven bits select the case, so a command of 0x81 (129) is treated the
            // same as 1.
            switch (bufferIn.Commande & 0x7F)
            {
                case 1:
                    // Case 1 passes three field descriptors in order (Int32, TimeStamp,
                    // OCRecStatus); the three zeros and false are marked N/A in the call itself.
                    rResult = Decode(0 /* N/A */, 0 /* N/A */, 0 /* N/A */, false, bufferIn, Ipdp_Int32, Ipdp_TimeStamp, Ipdp_OCRecStatus);
                    ouResult = rResult.ReturnValue;
                    break;
                
                case 2:
                    // Case 2 passes no field descriptors at all, so whatever Decode returns for a
                    // bare buffer becomes the event payload.
                    rResult = Decode(0 /* N/A */, 0 /* N/A */, 0 /* N/A */, false, bufferIn);
                    ouResult = rResult.ReturnValue;
                    break;

                default:
                    // ouResult stays null here and the non-OK code sends control to the error
                    // branch below.
                    rResult.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            //fire event
            if (LogicStaticInternal.Instance.IpClientCydaRiaRespondStatic.IsSomeoneListeningDataReceived() && rResult == ReturnCode.OK)
            {
                // The listener is checked a second time before raising; the event data carries the
                // raw Commande plus the buffer's machine ID, converted application ID, time stamp
                // and ticket.
                LogicStaticInternal.Instance.IpClientCydaRiaRespondStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(bufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", bufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(bufferIn.ApplicationID), bufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(bufferIn.TimeStampValue), bufferIn.Ticket), ouResult));
                return true;
            }
            else
            {
                if (LogicStaticInternal.Instance.IpClientCydaRiaRespondStatic.IsSomeoneListeningDataReceivedError())
                {
                    // On failure the payload is a one-element array holding the whole
                    // ReturnCodeGeneric result instead of decoded values.
                    ouResult = new object[1];
                    ouResult[0] = rResult;
                    LogicStaticInternal.Instance.IpClientCydaRiaRespondStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(bufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", bufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(bufferIn.ApplicationID), bufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(bufferIn.TimeStampValue), bufferIn.Ticket), ouResult));
                }

                // False is returned for any decode failure or unknown command, whether or not an
                // error listener was there to hear it.
                return false;
            }
        }//end of DataReceived


        //========================================================================================
        // ILogicIpClientCydaRiaRespond interface - GetEncoderStatusReply
        //========================================================================================

        public ReturnCode GetEncoderStatusReply(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, ILogicTimeStamp _timeStamp, IDACydaRiaRecStatus _OCRecStatus)
        {
            ReturnCode rResult = ReturnCode.OK;
            object[] ouParam = null;
            byte[] ouFrameData = null;



            try
            {
                // Unlike the derush commands, no new ticket is drawn; the ticket passed in goes
                // straight into the frame.
                MakeFrame_CMD_GET_ENCODER_STATUS_REPLY_V1(out ouParam, _Ticket, _timeStamp, _OCRecStatus);


                ReturnCodeGeneric<byte[]> ouResFrame = Encode(false, ouParam);
                // The generic result converts to its plain ReturnCode, so a failed Encode's own
                // code is what the caller gets back.
                rResult = ouResFrame;

                if (rResult == ReturnCode.OK)
                {
                    // Only an OK encode is queued; the frame goes to the machine and converted
                    // application ID given by the caller.
                    ouFrameData = ouResFrame.ReturnValue;

                    //enqueue data to be sent...
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), ouFrameData));

                    //return value
                    return ReturnCode.OK;
                }
                else
                {
                    return rResult;
                }
            }
            catch (Exception)
            {
                // Any exception, including a failed cast in MakeFrame, is reported as NOT_OK and
                // nothing is queued.
                return ReturnCode.NOT_OK;
            }
        }//end of GetEncoderStatusReply


        /// <summary>
        /// Slot order is fixed: 176, sub-command 1, ticket, time stamp, status. Encode receives
        /// these five values in exactly this order.
        /// </summary>
        private void MakeFrame_CMD_GET_ENCODER_STATUS_REPLY_V1(out object[] _rParam, uint _Ticket, ILogicTimeStamp _timeStamp, IDACydaRiaRecStatus _OCRecStatus)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)176;
            _rParam[1] = (byte)1;
            // In the default unchecked context a ticket above int.MaxValue wraps, e.g. 4294967295
            // becomes -1.
            _rParam[2] = (int)_Ticket;
            // The interface is cast to the concrete TimeStamp; another implementation throws
            // InvalidCastException, which GetEncoderStatusReply turns into NOT_OK.
            _rParam[3] = (TimeStamp)_timeStamp;
            _rParam[4] = _OCRecStatus;
        }

    }//end of class IpClientCydaRiaRespond

}//end of namespace ... LogicIpdp
