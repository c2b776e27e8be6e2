///////////////////////////////////////////////////////////////////////////////
// File Name : IpClientDCutEngineNotify.cs
///////////////////////////////////////////////////////////////////////////////
// Version : X_2.0
// Date : 12/10/09
///////////////////////////////////////////////////////////////////////////////
// Description: IpClientDCutEngineNotify class
///////////////////////////////////////////////////////////////////////////////
// Limitations: none
///////////////////////////////////////////////////////////////////////////////

////////////////////////////////////////////////////////////////////////////////
// Generic namespaces(s).
////////////////////////////////////////////////////////////////////////////////
using System;
using TORBETOR.IPDirector.Infrastructure;

////////////////////////////////////////////////////////////////////////////////
// TORBETOR namespaces
////////////////////////////////////////////////////////////////////////////////
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// This class define the IpClientDCutEngineNotify interface
    /// </summary>
    internal class IpClientDCutEngineNotify : IpdpEncoder, ILogicIpClientDCutEngineNotify
    {
        // Variables
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent; 
        
        /// <summary>
        /// IpClientDCutEngineNotify constructor
        /// </summary>
        public IpClientDCutEngineNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            // The same parent is handed to the base encoder and kept here, because each Broadcast
            // method queues its encoded frame on it through EnqueueData.
            m_LogicIpdp_Parent = LogicIpdp_Parent;            
        }

        // ****************** //
        // Processing Methods //
        // ****************** //

        /// <summary>
        /// DataReceived processing Method //  Bit range 0-6
        /// </summary>
        /// <param name="_CDataBufferIn"> The data to process </param>
        /// <returns>if processing has been successful true else false </returns>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // RC_decoded starts as OK with a null payload, so the default branch only has to
            // change the return code, and the error event can carry the object either way.
            ReturnCodeGeneric<object[]> RC_decoded = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] parameters = null;

            // When nothing listens for DataReceived, the frame is not decoded at all and true is
            // returned, so an unheard frame is never counted as a failure.
            if (!LogicStaticInternal.Instance.IpClientDCutEngineNotifyStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }

            // Masking with 127 keeps only bits 0-6 of Commande, so the top bit does not change the
            // case chosen; a Commande of 130 (0x82) gives 2 and is decoded as start take.
            int command = _CDataBufferIn.Commande & 127;

            // Each known command carries a single Int32. The IpdpType array tells Decode which
            // fields to read and in what order, and the decoded values become the event
            // parameters.
            switch (command)
            {
                case 1:     // gateway updated
                    // Every case passes the same zeroed and default socket arguments with true;
                    // only the type list would differ between commands, and here it is the same
                    // for all three.
                    RC_decoded = Decode(0u, default(InfraSocketStaticType), 0u, true, _CDataBufferIn, new IpdpType[] { Ipdp_Int32 });
                    parameters = RC_decoded.ReturnValue;
                    break;

                case 2:     // start take
                    RC_decoded = Decode(0u, default(InfraSocketStaticType), 0u, true, _CDataBufferIn, new IpdpType[] { Ipdp_Int32});
                    parameters = RC_decoded.ReturnValue;
                    break;

                case 3:     // stop take
                    RC_decoded = Decode(0u, default(InfraSocketStaticType), 0u, true, _CDataBufferIn, new IpdpType[] { Ipdp_Int32 });
                    parameters = RC_decoded.ReturnValue;
                    break;

                default:
                    // A command outside 1-3 leaves parameters null and sets
                    // IPDP_UNKNOWN_REPLY_TYPE, which sends it down the error path below.
                    RC_decoded.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The listener test is repeated here, so the event is raised only if a listener is
            // still attached after decoding. The cast reads the return code out of RC_decoded.
            if (LogicStaticInternal.Instance.IpClientDCutEngineNotifyStatic.IsSomeoneListeningDataReceived() && (ReturnCode)RC_decoded == ReturnCode.OK)
            {
                // The event data carries the unmasked Commande and message info built from the
                // buffer's machine ID, converted application ID, timestamp flag and value, and
                // ticket. It also carries the decoded parameters.
                LogicStaticInternal.Instance.IpClientDCutEngineNotifyStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), parameters));
                return true;
            }
            else
            {
                // This path is reached when decoding fails or the command is unknown. The
                // ReturnCodeGeneric itself becomes the only parameter, and it is sent only when an
                // error listener exists.
                if (LogicStaticInternal.Instance.IpClientDCutEngineNotifyStatic.IsSomeoneListeningDataReceivedError())
                {
                    parameters = new object[1];
                    parameters[0] = RC_decoded;
                    LogicStaticInternal.Instance.IpClientDCutEngineNotifyStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), parameters));
                }
            }
            // False is returned for every failure, whether or not an error listener was told.
            return false;
        }

        /// <summary>
        /// BroadcastGTPUpdated 
        /// </summary>
        public ReturnCode BroadcastGTPUpdated(int _id)
        {
            // RC starts as OK but is always overwritten by the encode result before it is tested.
            ReturnCode RC = ReturnCode.OK;
            object[] parameters = null;
            byte[] dataToSend = null;

            // The flow is: build the parameter array, encode it with Encode(true, ...), then queue
            // the bytes on the parent. Any exception in these steps becomes NOT_OK.
            try
            {
                // Make the frame...
                MakeFrame_CMD_DCUT_GATEWAY_UPDATED(out parameters, _id);

                //	Parse (encode) it to binary format...
                ReturnCodeGeneric<byte[]> RC_Encode = Encode(true, parameters);
                // The assignment keeps only the return code of RC_Encode, so the encoded bytes are
                // read separately below.
                RC = RC_Encode;

                if (RC == ReturnCode.OK)
                {
                    dataToSend = RC_Encode.ReturnValue;

                    // The frame is only queued on the parent under the "LogicIpdp" label, so OK
                    // means queued, not delivered.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", dataToSend));

                    return ReturnCode.OK;
                }
                else
                {
                    // A failed encode returns its own code unchanged, and nothing is queued.
                    return RC;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// BroadcastStartTake 
        /// </summary>
        public ReturnCode BroadcastStartTake(int _productionId)
        {
            ReturnCode RC = ReturnCode.OK;
            object[] parameters = null;
            byte[] dataToSend = null;

            try
            {
                // The frame is built with command 2 and the production id, matching case 2 in
                // DataReceived.
                MakeFrame_CMD_DCUT_START_TAKE(out parameters, _productionId);

                //	Parse (encode) it to binary format...
                ReturnCodeGeneric<byte[]> RC_Encode = Encode(true, parameters);
                RC = RC_Encode;

                if (RC == ReturnCode.OK)
                {
                    dataToSend = RC_Encode.ReturnValue;

                    // Queued the same way as BroadcastGTPUpdated; the method returns as soon as
                    // the buffer is handed over.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", dataToSend));

                    return ReturnCode.OK;
                }
                else
                {
                    // The encoder's failure code is returned as is.
                    return RC;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// BroadcastStopTake 
        /// </summary>
        public ReturnCode BroadcastStopTake(int _productionId)
        {
            ReturnCode RC = ReturnCode.OK;
            object[] parameters = null;
            byte[] dataToSend = null;

            try
            {
                // The frame is built with command 3, matching case 3 in DataReceived.
                MakeFrame_CMD_DCUT_STOP_TAKE(out parameters, _productionId);

                //	Parse (encode) it to binary format...
                ReturnCodeGeneric<byte[]> RC_Encode = Encode(true, parameters);
                RC = RC_Encode;

                if (RC == ReturnCode.OK)
                {
                    dataToSend = RC_Encode.ReturnValue;

                    // Only a successful encode reaches the queue.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", dataToSend));

                    return ReturnCode.OK;
                }
                else
                {
                    return RC;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// MakeFrame_CMD_DCUT_GATEWAY_UPDATED 
        /// </summary>
        private void MakeFrame_CMD_DCUT_GATEWAY_UPDATED(out object[] _rParam, int _id)
        {
            // The frame layout is the family byte 162, a command byte, then the Int32 id. Command
            // 1 here is the same number DataReceived decodes as gateway updated, with the same
            // single Int32.
            _rParam = new object[3];
            try
            {
                _rParam[0] = (byte)162;                                     // Command family
                _rParam[1] = (byte)1;                                       // Command
                _rParam[2] = _id;                                           // id
            }
            catch (Exception ex)
            {
                // m_LogType is not declared in this class. The caller still gets the array,
                // because it was allocated before the try.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// MakeFrame_CMD_DCUT_START_TAKE
        /// </summary>
        private void MakeFrame_CMD_DCUT_START_TAKE(out object[] _rParam, int _id)
        {
            // Same three-slot layout as the gateway frame; only the command byte (2) differs.
            _rParam = new object[3];
            try
            {
                _rParam[0] = (byte)162;                                     // Command family
                _rParam[1] = (byte)2;                                       // Command
                _rParam[2] = _id;                                           // _id = production id
            }
            catch (Exception ex)
            {
                // Any fault is logged, and a partly filled array is still handed back to the
                // broadcast method.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// MakeFrame_CMD_DCUT_STOP_TAKE
        /// </summary>
        private void MakeFrame_CMD_DCUT_STOP_TAKE(out object[] _rParam, int _id)
        {
            // Command byte 3 marks stop take, which DataReceived also decodes as one Int32.
            _rParam = new object[3];
            try
            {
                _rParam[0] = (byte)162;                                     // Command family
                _rParam[1] = (byte)3;                                       // Command
                _rParam[2] = _id;                                           // _id = production id
            }
            catch (Exception ex)
            {
                // As in the other builders, the exception is logged rather than rethrown.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
