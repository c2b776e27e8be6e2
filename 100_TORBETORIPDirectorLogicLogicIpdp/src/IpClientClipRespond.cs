/*
 * Handles the acknowledgement reply for clip operations, sending it out and receiving it back.
 * AckClip encodes sub-command 1 of the return-clip block, reusing the ticket of the request it
 * answers, and queues it on the parent. DataReceived decodes the same four-field layout and raises
 * a data or error event through the IpClientClipRespondStatic hub, in the same way as the command
 * side.
 */
using System;
using System.Net.Sockets;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Like the command class, it keeps only the parent reference and relies on the IpdpEncoder
    /// base for encoding and decoding.
    /// </summary>
    [Serializable]
    internal class IpClientClipRespond : IpdpEncoder,
                                    ILogicIpClientClipRespond
    {
        /// <summary>
        /// Used only to queue outgoing acknowledgements. No ticket is drawn from it here, because
        /// replies carry the caller's ticket.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        public IpClientClipRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        /// <summary>
        /// IIpClientClipRespond interface
        /// </summary>
        // Data Received Raised by ILogicIpClientClipRespond
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            ReturnCodeGeneric<object[]> nRetCode = new ReturnCodeGeneric<object[]>(ReturnCode.OK);
            object[] Ret = null;

            // With no data listener the packet is not parsed and true is returned, so error
            // listeners are skipped as well.
            if (!LogicStaticInternal.Instance.IpClientClipRespondStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }

            Byte btCommande = _CDataBufferIn.Commande;
            switch (btCommande)
            {
                case 1:     // clip acknowledge
                    // Four fields, in the order AckClip writes them: operation number, finished
                    // byte, serial number, and the clip id as Int32.
                    nRetCode = Decode(0,
                                          0,
                                          0,
                                          false,
                                          _CDataBufferIn,
                                          Ipdp_IpNumOpDB,
                                          Ipdp_byte,
                                          Ipdp_LsmSerialNum,
                                          Ipdp_Int32
                                          );
                    Ret = nRetCode.ReturnValue;
                    break;

                default:
                    // Sub-command 1 is the only one this side understands. Any other value fails
                    // here and can only reach error listeners.
                    nRetCode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Success needs both a data listener after decoding and an OK code; otherwise the
            // error branch runs and false is returned.
            if (LogicStaticInternal.Instance.IpClientClipRespondStatic.IsSomeoneListeningDataReceived() && ((ReturnCode)nRetCode == ReturnCode.OK))
            {
                LogicStaticInternal.Instance.IpClientClipRespondStatic.RaiseEventDataReceived(this,
                                                                                              FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                                                                                                            LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                                                                                                                                _CDataBufferIn.MachineID,
                                                                                                                                                                                ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                                                                                                                _CDataBufferIn.HasTimeStamp,
                                                                                                                                                                                FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                                                                                                                _CDataBufferIn.Ticket),
                                                                                                                                            Ret));
                return true;
            }
            else
            {
                if (LogicStaticInternal.Instance.IpClientClipRespondStatic.IsSomeoneListeningDataReceivedError())
                {
                    // As on the command side, handlers get the whole return-code object in Ret[0]
                    // instead of decoded fields.
                    Ret = new object[1];
                    Ret[0] = nRetCode;
                    LogicStaticInternal.Instance.IpClientClipRespondStatic.RaiseEventDataReceivedError(this,
                                                                                                       FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                                                                                                                     LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                                                                                                                                                         _CDataBufferIn.MachineID,
                                                                                                                                                                                                         ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                                                                                                                                         _CDataBufferIn.HasTimeStamp,
                                                                                                                                                                                                         FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                                                                                                                                         _CDataBufferIn.Ticket),
                                                                                                                                                     Ret));
                }
                // Returned for every failure, whether or not an error listener received the event.
                return false;
            }
        }


        // 0xE0 DP_CB_RETURN_CLIP_ERR
        //-------------------------------------------
        public ReturnCode AckClip(UInt32 _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              UInt32 _Ticket,
                              IDAIpNumOpDB _IPNumOpDB,
                              byte _OpFinished,
                              IDALsmSerialNum _LsmSN,
                              Int32 _IPClipID
                            )
        {
            ReturnCode nRetCode = ReturnCode.OK;
            // 3 header slots plus 4 payload slots = 7, in the same order the decoder expects for
            // sub-command 1.
            object[] Data = new object[7];      //Data Size must be the number of element in the IDP structure + 2(commande + ticket)
            Byte[] pData = null;
            
            Data[0] = (byte)CIPRemoteConstants.CIPDP_CBLOCK.DP_CB_RETURN_CLIP_ERR;
            // The ticket comes from the caller instead of GetNextTicket, so the reply carries the
            // same ticket the original request was sent with.
            Data[1] = _Ticket;
            Data[2] = (byte)1;                  // Sub-command
            Data[3] = _IPNumOpDB;
            Data[4] = _OpFinished;
            Data[5] = _LsmSN;
            Data[6] = _IPClipID;

            // There is no try/catch here, so exceptions from Encode, the buffer factory or
            // EnqueueData reach the caller, unlike on the command side.
            ReturnCodeGeneric<Byte[]> nEncodeRetCode = Encode(false, Data);
            nRetCode = nEncodeRetCode;
            if (nRetCode == ReturnCode.OK)
            {
                pData = nEncodeRetCode.ReturnValue;
                // On success the method returns OK without an out ticket, since the caller already
                // holds the ticket it passed in.
                m_LogicIpdp_Parent.EnqueueData(Infrastructure.InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                     _MachineID,
                                                                                                     IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                                     pData));
                return ReturnCode.OK;
            }
            else
            {
                return nRetCode;
            }
        }
    }
}
