/*
 * Sends encoder state notifications (managed, not managed, error) either to one machine and
 * application or as a broadcast, and turns incoming notifications into events on the shared
 * IpClientCydaRiaNotifyStatic instance. Each public send method builds a four-item frame through a
 * MakeFrame helper, encodes it with the inherited Encode, and queues the bytes on the parent. The
 * directed and broadcast variants share one frame and differ only in which output-buffer factory
 * overload they call. Unlike the command family, these frames hold no ticket and the methods
 * return only a ReturnCode. DataReceived masks the high bit off the command byte before choosing a
 * type list, so plain and flagged notifications select the same list.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region Class IpClientCydaRiaNotify

    /// <summary>
    /// Sends managed, unmanaged and error notifications to one encoder or broadcasts them to all,
    /// and passes incoming notifications to subscribers of IpClientCydaRiaNotifyStatic.
    /// </summary>
    [Serializable()]
    class IpClientCydaRiaNotify : IpdpEncoder, ILogicIpClientCydaRiaNotify
    {
        // Command codes of this family (values as in the older CAVSP part 008).
        internal static class IpdpCydariaClientControl
        {
            /// <summary>
            /// Outgoing frames put the same numbers, 1, 2 and 3, in their second byte for managed,
            /// not managed and error.
            /// </summary>
            internal const byte CMD_ENCODER_SET_CFG_NTFY = 1, CMD_ENCODER_GET_STATUS_NTFY = 2, CMD_ENCODER_ERROR_NTFY = 3;
        }

        /// <summary>
        /// The parent owns the outgoing queue and is also the object handed to the base encoder.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        public IpClientCydaRiaNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;

        }




        #region ILogicIpClientCydaRia Members whom reacts on the Logic part

        /// <summary>
        /// Das Ereigniss welches einlaufende Daten (Messages) an die Registrierten Empfänger des 
        /// Ereignisses (event) weiter reicht.
        /// </summary>
        /// <param name="_CDataBufferIn">
        /// Eingabepuffer
        /// Der InfraDataBuffer wird aus der Schicht (Layer) InfraRemoteCom übergeben. 
        /// In diesem befinden sich alle notwendigen Daten die eine Message charakterisieren.
        /// </param>
        /// <returns>
        /// Ergebnis der Abarbeitung. Darf NICHT verwendet werden. Nur für internen Rückgabe.
        /// </returns>       
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            ReturnCodeGeneric<object[]> return_code = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] param = null;

            // If there is no data subscriber, the notification is dropped undecoded and reported
            // as handled.
            if (!LogicStaticInternal.Instance.IpClientCydaRiaNotifyStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }

            // Masking with 0x7F clears the flag bit, so 0x83 and 0x03 both select the error
            // branch. The raised event still carries the unmasked byte.
            switch (_CDataBufferIn.Commande & 0x7F)
            {
                case (byte)IpdpCydariaClientControl.CMD_ENCODER_SET_CFG_NTFY:
                case (byte)IpdpCydariaClientControl.CMD_ENCODER_GET_STATUS_NTFY:
                    // Both of these notifications share one payload of two Int32 values, the same
                    // shape the managed and not-managed frames carry after their two header bytes.
                    return_code = Decode(0, 0, 0, true, _CDataBufferIn, new IpdpType[] { IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int32 });
                    param = return_code.ReturnValue;
                    break;

                case (byte)IpdpCydariaClientControl.CMD_ENCODER_ERROR_NTFY:
                    // The error payload is an Int32 followed by a char array of
                    // Cdm2MaxEncoderErrorLength, the length that
                    // MakeFrame_CMD_CYDARIA_ERROR_V01_V01 pads and cuts to.
                    return_code = Decode(0, 0, 0, true, _CDataBufferIn, new IpdpType[] { IpdpEncoder.Ipdp_Int32, new IpdpType(IpdpEncoder.IpdpEncoderType.Ipdp_achar, CIPRemoteConstants.Cdm2MaxEncoderErrorLength) });
                    param = return_code.ReturnValue;
                    break;

                default:
                    // For an unknown kind nothing is decoded, param stays null, and only the error
                    // block can run.
                    return_code.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // if event is subscribed and no Errors
            if (LogicStaticInternal.Instance.IpClientCydaRiaNotifyStatic.IsSomeoneListeningDataReceived())
                if (return_code == ReturnCode.OK)
                {
                    LogicStaticInternal.Instance.IpClientCydaRiaNotifyStatic.RaiseEventDataReceived(
                        this,
						FactoryPrivate.Instance.CreateILogicEventData(
															_CDataBufferIn.Commande,
															LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),(object[])param));
					// The method returns true here or at the early exit. The error block below
					// always ends in false.
					return true;
                }

            // Error no event is Subscribed
            if (LogicStaticInternal.Instance.IpClientCydaRiaNotifyStatic.IsSomeoneListeningDataReceivedError())
            {
                // Error subscribers receive the ReturnCodeGeneric itself as the only element.
                param = new object[] { return_code };

                LogicStaticInternal.Instance.IpClientCydaRiaNotifyStatic.RaiseEventDataReceivedError(
                    this,
					FactoryPrivate.Instance.CreateILogicEventData(
                                                        _CDataBufferIn.Commande,
                                                        LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), (object[])param));
            }

            return false;
        }



        // --------------------------------------------------------------------
        // CYDARIA_IS_MANAGED
        // --------------------------------------------------------------------

        public ReturnCode CydaRiaISManaged(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, int _StorageID)
        {
            ReturnCode eRC = ReturnCode.OK;

            byte[] toSend = null;
            object[] oParam = null;

            try
            {
                // The frame has no ticket, so the caller gets no value to match against a reply.
                MakeFrame_CMD_CYDARIA_IS_MANAGED_V01_V01(out oParam, _sourceItemID, _StorageID);
				ReturnCodeGeneric<byte[]> encoded_data = Encode(true, oParam);
				eRC = encoded_data;
				if (eRC == ReturnCode.OK)
				{
					// Directed send: the buffer is addressed by machine ID and the converted
					// application type.
					toSend = encoded_data.ReturnValue;
                    // send Data
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), toSend));

                    return ReturnCode.OK;
                }
                else
                    return eRC;
            }
            catch (System.Exception)
            {
                // Any exception during framing, encoding or queuing becomes NOT_OK.
                return ReturnCode.NOT_OK;
            }
        }


        /// <summary>
        /// This sends the same frame as CydaRiaISManaged, but the output buffer is created without
        /// a machine or application ID.
        /// </summary>
        public ReturnCode BroadcastCydaRiaISManaged(int _sourceItemID, int _StorageID)
        {
            ReturnCode eRC = ReturnCode.OK;

            object[] oParam = null;
            byte[] toSend = null;

            try
            {
                MakeFrame_CMD_CYDARIA_IS_MANAGED_V01_V01(out oParam, _sourceItemID, _StorageID);
				ReturnCodeGeneric<byte[]> encoded_data = Encode(true, oParam);
				eRC = encoded_data;
				if (eRC == ReturnCode.OK)
				{
					toSend = encoded_data.ReturnValue;

                    // sen Data
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", toSend));

                    return ReturnCode.OK;
                }
                else
                {
                    return eRC;
                }

            }
            catch (System.Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }




        private void MakeFrame_CMD_CYDARIA_IS_MANAGED_V01_V01(out object[] _rParam, int _sourceItemID, int _StorageID)
        {
            // The layout is [0xA0, 1, source item, storage]. Index 1 holds the notification kind,
            // and there is no ticket slot.
            _rParam = new object[4];
            _rParam[0] = (byte)0xA0;
            _rParam[1] = (byte)1;
            _rParam[2] = _sourceItemID;
            _rParam[3] = _StorageID;
        }



        // --------------------------------------------------------------------
        // CYDARIA_IS_NOT_MANAGED
        // --------------------------------------------------------------------

        public ReturnCode CydaRiaIsntManaged(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, int _StorageID)
        {
            ReturnCode eRC = ReturnCode.OK;

            byte[] toSend = null;

            object[] oParam = null;


            try
            {
                // The only difference from CydaRiaISManaged is kind 2 in the frame.
                MakeFrame_CMD_CYDARIA_ISNT_MANAGED_V01_V01(out oParam, _sourceItemID, _StorageID);
				ReturnCodeGeneric<byte[]> encoded_data = Encode(true, oParam);
				eRC = encoded_data;

				if (eRC == ReturnCode.OK)
				{
					toSend = encoded_data.ReturnValue;

                    // send Data
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), toSend));

                    return ReturnCode.OK;
                }
                else
                {
                    return eRC;
                }
            }
            catch (System.Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// This broadcasts the not-managed frame with no machine or application address.
        /// </summary>
        public ReturnCode BroadcastCydaRiaIsntManaged(int _sourceItemID, int _StorageID)
        {
            ReturnCode eRC = ReturnCode.OK;

            object[] oParam = null;
            byte[] toSend = null;

            try
            {
                MakeFrame_CMD_CYDARIA_ISNT_MANAGED_V01_V01(out oParam, _sourceItemID, _StorageID);

				ReturnCodeGeneric<byte[]> encoded_data = Encode(true, oParam);
				eRC = encoded_data;
				if (eRC == ReturnCode.OK)
				{
					toSend = encoded_data.ReturnValue;

                    // sen Data
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", toSend));

                    return ReturnCode.OK;
                }
                else
                {
                    return eRC;
                }
            }
            catch (System.Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }




        private void MakeFrame_CMD_CYDARIA_ISNT_MANAGED_V01_V01(out object[] _rParam, int _sourceItemID, int _StorageID)
        {
            _rParam = new object[4];
            _rParam[0] = (byte)0xA0;
            // The layout is the same as the managed frame, with kind 2.
            _rParam[1] = (byte)2;
            _rParam[2] = _sourceItemID;
            _rParam[3] = _StorageID;
        }



        // --------------------------------------------------------------------
        // CYDARIA_ERROR
        // --------------------------------------------------------------------

        public ReturnCode CydaRiaError(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, string _error)
        {
            ReturnCode eRC = ReturnCode.OK;

            object[] oParam = null;
            byte[] toSend = null;

            try
            {
                // A null _error throws inside the frame builder and returns NOT_OK.
                MakeFrame_CMD_CYDARIA_ERROR_V01_V01(out oParam, _sourceItemID, _error);

                // create packet
				ReturnCodeGeneric<byte[]> encoded_data = Encode(true, oParam);
				eRC = encoded_data;

				if (eRC == ReturnCode.OK)
				{
					toSend = encoded_data.ReturnValue;

                    // send Data
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), toSend));

                    return ReturnCode.OK;
                }
                else
                {
                    return eRC;
                }
            }
            catch (System.Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }


        /// <summary>
        /// This broadcasts the error frame built for CydaRiaError to every receiver the unaddressed
        /// buffer reaches.
        /// </summary>
        public ReturnCode BroadcastEncoderError(int _sourceItemID, string _error)
        {

            ReturnCode eRC = ReturnCode.OK;
            object[] oParam = null;
            byte[] toSend = null;

            try
            {
                MakeFrame_CMD_CYDARIA_ERROR_V01_V01(out oParam, _sourceItemID, _error);

                // create packet
				ReturnCodeGeneric<byte[]> encoded_data = Encode(true, oParam);
				eRC = encoded_data;

				if (eRC == ReturnCode.OK)
				{
					toSend = encoded_data.ReturnValue;

                    // sen Data
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", toSend));

                    return ReturnCode.OK;
                }
                else
                {
                    return eRC;
                }

            }
            catch (System.Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }


        private void MakeFrame_CMD_CYDARIA_ERROR_V01_V01(out object[] _rParam, int _sourceItemID, string _error)
        {
            _rParam = new object[4];
            // Calling ToCharArray on a null string throws, which both error senders catch as
            // NOT_OK.
            char[] data = _error.ToCharArray();
            // A fresh char array starts as all '\0', so positions past the copied text stay '\0'
            // and the field always has the fixed length.
            char[] fixedLengthError = new char[CIPRemoteConstants.Cdm2MaxEncoderErrorLength];

            // This copies the shorter of the text length and the maximum. For example, with a
            // maximum of 8, "overheat!" (9 chars) is cut to "overheat", and "fan" becomes "fan"
            // followed by five '\0'.
            Array.Copy(data, fixedLengthError, _error.Length > CIPRemoteConstants.Cdm2MaxEncoderErrorLength ? CIPRemoteConstants.Cdm2MaxEncoderErrorLength : _error.Length);

            _rParam[0] = (byte)0xA0;
            _rParam[1] = (byte)3;
            _rParam[2] = _sourceItemID;
            // Index 3 holds the padded char array instead of a storage ID.
            _rParam[3] = fixedLengthError;
        }
        #endregion
    }
    #endregion

    #region Class IpClientCydaRiaNotifyStatic

    // Delegation
    class IpClientCydaRiaNotifyStatic : CommandEvent<ILogicIpClientCydaRiaNotify>, ILogicIpClientCydaRiaNotifyStatic
    {
        /// <summary>
        /// This class adds nothing of its own. DataReceived reaches its single instance through
        /// LogicStaticInternal.Instance to check subscribers and raise events.
        /// </summary>
        public IpClientCydaRiaNotifyStatic()
        {

        }
    }

    #endregion
}
