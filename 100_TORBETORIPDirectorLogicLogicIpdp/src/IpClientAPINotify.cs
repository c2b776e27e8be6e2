/*
 * Decodes incoming user notifications (user updated, user deleted, user rights changed) and raises
 * them on the shared IpClientAPINotifyStatic events. It also builds and queues the matching
 * outgoing broadcast frames. DataReceived picks a decoding layout from the command's low 7 bits.
 * It then raises either the data event with the decoded values or the error event with the failing
 * ReturnCodeGeneric. Each BroadCast method fills an object array with command byte 169, a
 * subcommand from 1 to 3 and the payload, encodes it, and hands the bytes to the parent's
 * EnqueueData.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;


namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientAPINotify : IpdpEncoder, ILogicIpClientAPINotify
    {
        /// <summary>
        /// The same parent passed to the base encoder; used here only to queue outgoing buffers.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;
        #region Constructor
        public IpClientAPINotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }
        #endregion

        #region ILogicIpClientAPINotify Members

        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            ReturnCodeGeneric<object[]> ReturnCodeGenericObjectArray = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] ObjectArrayResult = null;
            // With no data listener the frame is not decoded at all, so error listeners are not
            // notified either; returns true.
            if (!(LogicStaticInternal.Instance.IpClientAPINotifyStatic.IsSomeoneListeningDataReceived()))
            {
                return true;
            }
            // Masking clears the top bit, so 0x81 and 0x01 both select the user-updated layout.
            switch (_CDataBufferIn.Commande & 0x7F)
            {
                case (0x01): // CMD_USER_UPDATED
                    // Six fields decoded as int, Guid, DateTime, int, string, DateTime: the same
                    // order MakeFrame_CMD_USER_UPDATED_V1 writes them after its two header bytes.
                    ReturnCodeGenericObjectArray = Decode(0, 0, 0, true,
                                _CDataBufferIn,
                                IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Guid, IpdpEncoder.Ipdp_DateTime, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_String, IpdpEncoder.Ipdp_DateTime);
                    ObjectArrayResult = ReturnCodeGenericObjectArray.ReturnValue;
                    break;
                case (0x02): // CMD_USER_DELETED
                    ReturnCodeGenericObjectArray = Decode(0, 0, 0, true,
                                _CDataBufferIn,
                                IpdpEncoder.Ipdp_Guid);
                    ObjectArrayResult = ReturnCodeGenericObjectArray.ReturnValue;
                    break;
                case (0x03): // CMD_USER_RIGHTCHANGED
                    ReturnCodeGenericObjectArray = Decode(0, 0, 0, true,
                                _CDataBufferIn,
                                IpdpEncoder.Ipdp_aint);
                    ObjectArrayResult = ReturnCodeGenericObjectArray.ReturnValue;
                    break;
                // ObjectArrayResult stays null and the code is no longer OK, which forces the
                // error branch below.
                default:
                    ReturnCodeGenericObjectArray.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The listener set is checked again because handlers can be removed between the first
            // check and now. The ReturnCodeGeneric converts to its ReturnCode for the comparison.
            if ((LogicStaticInternal.Instance.IpClientAPINotifyStatic.IsSomeoneListeningDataReceived()) && (ReturnCode)ReturnCodeGenericObjectArray == ReturnCode.OK)
            {
                 // Event data carries the raw command value, message info built from the buffer's
                 // machine, application type, timestamp and ticket, and the decoded values.
                 LogicStaticInternal.Instance.IpClientAPINotifyStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID , IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), ObjectArrayResult));
                 return true;
            }
            else if (LogicStaticInternal.Instance.IpClientAPINotifyStatic.IsSomeoneListeningDataReceivedError())
            {
                /* returned code is supposed not to be OK */
                ObjectArrayResult = new object[1];
                // The whole ReturnCodeGeneric is passed as the single element, so the handler can
                // read the failure code.
                ObjectArrayResult[0] = ReturnCodeGenericObjectArray;
                LogicStaticInternal.Instance.IpClientAPINotifyStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), ObjectArrayResult));
            }
            // False whenever the data event was not raised, whether or not an error listener
            // existed.
            return false;
        }





        /// <summary>
        /// Returns Encode's code when it is not OK and NOT_OK if anything throws. Otherwise it
        /// returns OK, even when no CTRLR application exists and nothing is queued.
        /// </summary>
        public ReturnCode BroadCastUserUpdated(int _userID, Guid _userToken, DateTime _expiryDate, int _errorType, string _errorDescription, DateTime _errorDate)
        {
            ReturnCode ReturnCode = ReturnCode.OK;
            object[] ObjectArrayResult = null;
            byte[] ByteArrayResult = null;
            try
            {
                MakeFrame_CMD_USER_UPDATED_V1(out ObjectArrayResult, _userID, _userToken, _expiryDate, _errorType, _errorDescription, _errorDate);
                ReturnCodeGeneric<byte[]> ReturnCodeGenericByteArray1 = Encode(true, ObjectArrayResult);
                // Implicit conversion keeps only the status; the encoded bytes are read from
                // ReturnValue below.
                ReturnCode = ReturnCodeGenericByteArray1;
                if (ReturnCode == ReturnCode.OK)
                {
                    // Get Session
                    List<ILogicInfoApplication> LogicInfoApplicationList = LogicStaticInternal.Instance.IpdpStatic.GetInfoApplicationsSocketType(LogicSocketStaticType.CTRLR);
                    // Send Data
                    ByteArrayResult = ReturnCodeGenericByteArray1.ReturnValue;
                    // One buffer is queued per CTRLR application, addressed to its IdMachine as
                    // ClientIP, and every buffer shares the same encoded byte array.
                    for (int Index = 0; Index < LogicInfoApplicationList.Count; Index++)
                    {
                        m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", LogicInfoApplicationList[Index].IdMachine, InfraSocketStaticType.ClientIP, ByteArrayResult));
                    }
                    return ReturnCode.OK;
                }
                else
                {
                    return ReturnCode;
                }
            }
            catch (System.Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Index 0 holds command byte 169, which all three frames share. Index 1 holds subcommand
        /// 1, which tells receivers this is an update. The six values follow in the order case 0x01
        /// of DataReceived decodes them.
        /// </summary>
        private void MakeFrame_CMD_USER_UPDATED_V1(out object[] _rParam, int _userID, Guid _userToken, DateTime _expiryDate, int _errorType, string _errorDescription, DateTime _errorDate)
        {
            _rParam = new object[8];
            _rParam[0] = (byte)169; //CMD_USER_UPDATED
            _rParam[1] = (byte)1;
            _rParam[2] = _userID;
            _rParam[3] = _userToken;
            _rParam[4] = _expiryDate;
            _rParam[5] = _errorType;
            _rParam[6] = _errorDescription;
            _rParam[7] = _errorDate;
        }


        /// <summary>
        /// Same return rules as BroadCastUserUpdated, but the frame is queued once, with no machine
        /// or socket type given.
        /// </summary>
        public ReturnCode BroadCastUserDeleted(Guid _userToken)
        {
            ReturnCode ReturnCode = ReturnCode.OK;
            object[] ObjectArrayResult = null;
            byte[] ByteArrayResult = null;
            try
            {
                MakeFrame_CMD_USER_DELETED_V1(out ObjectArrayResult, _userToken);
                ReturnCodeGeneric<byte[]> ReturnCodeGenericByteArray1 = Encode(true, ObjectArrayResult);
                ReturnCode = ReturnCodeGenericByteArray1;
                if (ReturnCode == ReturnCode.OK)
                {
                    // Send Data
                    ByteArrayResult = ReturnCodeGenericByteArray1.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", ByteArrayResult));

                    return ReturnCode.OK;
                }
                else
                {
                    return ReturnCode;
                }
            }
            catch (System.Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Subcommand 2 selects the single-Guid layout that case 0x02 of DataReceived decodes.
        /// </summary>
        private void MakeFrame_CMD_USER_DELETED_V1(out object[] _rParam, Guid _userToken)
        {
            _rParam = new object[3];
            _rParam[0] = (byte)169; //CMD_USER_DELETED
            _rParam[1] = (byte)2;
            _rParam[2] = _userToken;
        }

        /// <summary>
        /// Same return rules as the other broadcasts. The ID array is placed in the frame as given
        /// and queued once with no target machine.
        /// </summary>
        public ReturnCode BroadCastUserRightChanged(int[] _ID)
        {
            ReturnCode lResult = ReturnCode.OK;
            object[] ObjectArrayResult = null;
            byte[] ByteArrayResult = null;
            try
            {
                MakeFrame_CMD_USER_RIGHTCHANGED_V1(out ObjectArrayResult, _ID);
                ReturnCodeGeneric<byte[]> ResultByteArray = Encode(true, ObjectArrayResult);
                lResult = ResultByteArray;
                if (lResult == ReturnCode.OK)
                {
                    // Send Data
                    ByteArrayResult = ResultByteArray.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", ByteArrayResult));
                    return ReturnCode.OK;
                }
                else
                {
                    return lResult;
                }
            }
            catch (System.Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Subcommand 3 pairs with the Ipdp_aint layout in case 0x03, so the whole int array is one
        /// payload field.
        /// </summary>
        private void MakeFrame_CMD_USER_RIGHTCHANGED_V1(out object[] _rParam, int[] _ID)
        {
            _rParam = new object[3];
            _rParam[0] = (byte)169; //CMD_USER_RIGHTCHANGED
            _rParam[1] = (byte)3;
            _rParam[2] = _ID;
        }
        #endregion
    }
}
