/*
 * Handles the two-step timeline-creation exchange on the Ipdp link, in both directions.
 * DataReceived decodes incoming replies with command 0x01 or 0x02 into an Int32 and an IpNumOpDB
 * value. It passes the result, or the decoder's error, to whoever listens on the shared static
 * IpClientTimeLineRespondStatic dispatcher. ACKTimeline and PROCESSINGTimeline build the matching
 * outgoing frames with the inherited Encode and put them on the parent's send queue. Decoding
 * happens only after a data-received listener has been registered on that dispatcher.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Holds only the parent reference. Encoding and decoding come from IpdpEncoder, and events go
    /// through the static dispatcher rather than instance fields.
    /// </summary>
    [Serializable]
    class IpClientTimeLineRespond : IpdpEncoder, ILogicIpClientTimeLineRespond
    {

        /// <summary>
        /// The same object is handed to the base constructor. It is kept here so the send methods
        /// can call EnqueueData on it.
        /// </summary>
        ILogicIpdpStaticPrivate m_LogicIpdp_Parent;



        //########################################################################
        // Constructor
        //########################################################################


        public IpClientTimeLineRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }



        //########################################################################
        // Implementations of ILogicIpClientTimeLineRespond
        //########################################################################


        public Boolean DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with a null value. Only the default branch, which overwrites the code,
            // or a failed Decode can change the outcome.
            ReturnCodeGeneric<object[]> l_ReturnCodeGeneric_IpdpDecoder = new ReturnCodeGeneric<object[]>
                (
                    ReturnCode.OK,
                    null
                );
            Object[] l_oDecodedResult = null;

            // With no data listener, nothing is decoded and true is returned. Error listeners are
            // skipped in that case too.
            if (!LogicStaticInternal.Instance.IpClientTimeLineRespondStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }

            // The command is matched exactly, with no masking, so only 0x01 and 0x02 decode. The
            // field list Ipdp_Int32 then Ipdp_IpNumOpDB follows the order in which the two send
            // methods write their last two parameters.
            switch (_CDataBufferIn.Commande)
            {
                case 0x01: // CMD_ACK_CREATE_TIMELINE
                    l_ReturnCodeGeneric_IpdpDecoder = Decode
                        (
                            0,
                            InfraSocketStaticType.Unknown,
                            0,
                            false,
                            _CDataBufferIn,
                            Ipdp_Int32,Ipdp_IpNumOpDB
                        );
                    l_oDecodedResult = l_ReturnCodeGeneric_IpdpDecoder.ReturnValue;
                    break;
                case 0x02: // CMD_PROCESSING_CREATE_TIMELINE
                    l_ReturnCodeGeneric_IpdpDecoder = Decode
                        (
                            0,
                            InfraSocketStaticType.Unknown,
                            0,
                            false,
                            _CDataBufferIn,
                            Ipdp_Int32, Ipdp_IpNumOpDB
                        );
                    l_oDecodedResult = l_ReturnCodeGeneric_IpdpDecoder.ReturnValue;
                    break;

                default:
                    // Leaves the decoded result null and forces the error branch below.
                    l_ReturnCodeGeneric_IpdpDecoder.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }
            
            // The wrapper is compared through its conversion to ReturnCode, the same conversion
            // the send methods use when assigning it to l_Error. The event carries the raw
            // command, the sender's machine, application, timestamp and ticket, and the decoded
            // field array.
            if (LogicStaticInternal.Instance.IpClientTimeLineRespondStatic.IsSomeoneListeningDataReceived() && l_ReturnCodeGeneric_IpdpDecoder == ReturnCode.OK)
            {
                LogicStaticInternal.Instance.IpClientTimeLineRespondStatic.RaiseEventDataReceived
                    (
                        this,
                        FactoryPrivate.Instance.CreateILogicEventData
                        (
                            _CDataBufferIn.Commande,
                            LogicFactoryInternal.Instance.CreateILogicMsgInfo
                            (
                                "LogicIpdp",
                                _CDataBufferIn.MachineID,
                                ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                _CDataBufferIn.HasTimeStamp,
                                FactoryPrivate.Instance.CreateILogicTimeStamp
	            			    (
	            				    _CDataBufferIn.TimeStampValue
		            		    ),
                                _CDataBufferIn.Ticket
                            ),
                            l_oDecodedResult
                        )
                    );
                // True only when decoded data reached the listeners.
                return true;
            }
            else if (LogicStaticInternal.Instance.IpClientTimeLineRespondStatic.IsSomeoneListeningDataReceivedError())
            {
                // On failure, listeners get a one-element array holding the decoder's result
                // wrapper instead of decoded fields, so they can read its return code.
                l_oDecodedResult = new object[] { l_ReturnCodeGeneric_IpdpDecoder };
                LogicStaticInternal.Instance.IpClientTimeLineRespondStatic.RaiseEventDataReceivedError
                    (
                    this,
                    FactoryPrivate.Instance.CreateILogicEventData
                    (
                        _CDataBufferIn.Commande,
                        LogicFactoryInternal.Instance.CreateILogicMsgInfo
                        (
                            "LogicIpdp",
                            _CDataBufferIn.MachineID,
                            ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                            _CDataBufferIn.HasTimeStamp,
                            FactoryPrivate.Instance.CreateILogicTimeStamp
                            (
                                _CDataBufferIn.TimeStampValue
                            ),
                            _CDataBufferIn.Ticket
                        ),
                        l_oDecodedResult
                    )
                );
            }

            // Reached after an error event is raised, or when no error listener exists. Either way
            // the caller sees false.
            return false;
        }

                
        /// <summary>
        /// Builds five parameters: lead byte 0xE5, the ticket, subcommand 1 (answered by case 0x01
        /// in DataReceived), the timeline ID and the IpNumOpDB object. It then encodes them with
        /// the flag false.
        /// </summary>
        public ReturnCode ACKTimeline(uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            uint _Ticket, 
            int _IPTimelineID, 
            TORBETOR.IPDirector.DataAccess.DADataObject.IDAIpNumOpDB _IPNumOpDB)
        {
            ReturnCode l_Error = ReturnCode.OK;
            object[] l_Param = new object[5];
            byte[] l_strFrame = null;

            l_Param[0] = (byte)0xE5;
            // 0x01
            l_Param[1] = _Ticket;
            l_Param[2] = (byte)1;
            l_Param[3] = _IPTimelineID;
            l_Param[4] = _IPNumOpDB;

            // There is no exception handling here, so anything thrown by encoding or enqueueing
            // reaches the caller.
            ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric_IpdpEncoder = Encode(false, l_Param);
            l_Error = l_ReturnCodeGeneric_IpdpEncoder;
            if (l_Error == ReturnCode.OK)
            {
                l_strFrame = l_ReturnCodeGeneric_IpdpEncoder.ReturnValue;

                // The frame is addressed to the given machine and application. On an encoder error
                // nothing is queued and the encoder's code is returned instead.
                m_LogicIpdp_Parent.EnqueueData(
                                                InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_strFrame)
                                              );
                return ReturnCode.OK;
            }

            return l_Error;
        }

        /// <summary>
        /// Same steps as ACKTimeline, except that subcommand 2 is written, matching case 0x02 in
        /// DataReceived.
        /// </summary>
        public ReturnCode PROCESSINGTimeline(uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            uint _Ticket,
            int _IPTimelineID, 
            TORBETOR.IPDirector.DataAccess.DADataObject.IDAIpNumOpDB _IPNumOpDB)
        {
            ReturnCode l_Error = ReturnCode.OK;
            object[] l_Param = new object[5];
            byte[] l_strFrame = null;

            l_Param[0] = (byte)0xE5;
            // 0x02
            l_Param[1] = _Ticket;
            l_Param[2] = (byte)2;
            l_Param[3] = _IPTimelineID;
            l_Param[4] = _IPNumOpDB;

            ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric_IpdpEncoder = Encode(false, l_Param);
            l_Error = l_ReturnCodeGeneric_IpdpEncoder;
            if (l_Error == ReturnCode.OK)
            {
                l_strFrame = l_ReturnCodeGeneric_IpdpEncoder.ReturnValue;

                m_LogicIpdp_Parent.EnqueueData(
                                                InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_strFrame)
                                              );
                return ReturnCode.OK;
            }

            return l_Error;
        }
    }
}
