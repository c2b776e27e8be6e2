/*
 * Decodes GPI replies from a multicam machine and passes them to listeners registered on
 * MulticamGPIRespondStatic. DataReceived returns early when no reply listener exists. Otherwise it
 * chooses a decoder by the buffer's command code and raises either the data event with the decoded
 * objects or the error event with the failed result. Decode and ConvertSocketStaticType are
 * inherited from IpdpEncoder, and the constructor passes the parent to both the base and the
 * field.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;


namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    internal class MulticamGPIRespond : IpdpEncoder, ILogicMulticamGPIRespond
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// Parent handle from construction, shared with the IpdpEncoder base.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        #endregion



        #region CONSTRUCTOR / DESTRUCTOR

        public MulticamGPIRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            this.m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        #endregion



        #region DATA HANDLING

        /// <summary>
        /// This method is called when data has been receive on the socket. The IPDP panel uses this method to post the respond.
        /// </summary>
        /// <param name="_CDataBufferIn">Data buffer received on the socket</param>
        /// <returns>false if error posting reply</returns>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Initialised to OK with no value, so only the default branch needs to set an error
            // code.
            ReturnCodeGeneric<object[]> L_ResultDecodedMsg = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);


            object[] L_Result = null;
            // Passed to every Decode call unchanged; nothing here sets it to true.
            bool L_b_FreeInDataBuffer = false;



            //***********************************************************************
            // CHECK LISTENER
            //***********************************************************************
            // We ask here to be confirm that someone is waiting for the reply of the 
            // command we have send previously
            if (!LogicStaticInternal.Instance.MulticamGPIRespondStatic.IsSomeoneListeningDataReceived())
                return true;

            //***********************************************************************
            // IDENTIFY AND PARSED MESSAGE
            //***********************************************************************
            switch (_CDataBufferIn.Commande)
            {
                // Command code 1 decodes GPI input info; the buffer's machine id, application id
                // and ticket are forwarded to Decode.
                case 1:
                    L_ResultDecodedMsg = Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, L_b_FreeInDataBuffer, _CDataBufferIn, Ipdp_CInfoGPIIns);
                    L_Result = L_ResultDecodedMsg.ReturnValue;
                    break;

                // Code 2 decodes GPI output info with the same forwarded ids and ticket.
                case 2:
                    L_ResultDecodedMsg = Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, L_b_FreeInDataBuffer, _CDataBufferIn, Ipdp_CInfoGPIOuts);
                    L_Result = L_ResultDecodedMsg.ReturnValue;
                    break;

                // Code 3 decodes a byte value.
                case 3:
                    L_ResultDecodedMsg = Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, L_b_FreeInDataBuffer, _CDataBufferIn, Ipdp_byte);
                    L_Result = L_ResultDecodedMsg.ReturnValue;
                    break;

                default:
                    // Any other code leaves L_Result null and goes to the error path.
                    L_ResultDecodedMsg.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;

            }

            //***********************************************************************
            // NOTIFY REPLY
            //***********************************************************************
            if (LogicStaticInternal.Instance.MulticamGPIRespondStatic.IsSomeoneListeningDataReceived() && (L_ResultDecodedMsg == ReturnCode.OK))
            {
                // The event carries the command code, a message info with source tag "LogicIpdp",
                // machine, converted application id, timestamp flag and value and ticket, and the
                // decoded objects.
                LogicStaticInternal.Instance.MulticamGPIRespondStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), L_Result));
                return true;
            }

            //***********************************************************************
            // NOTIFY ERROR
            //***********************************************************************
            if (LogicStaticInternal.Instance.MulticamGPIRespondStatic.IsSomeoneListeningDataReceivedError())
            {
                // Error listeners receive a one-element array holding the failed decode result,
                // from which they can read its return code.
                L_Result = new object[1];
                L_Result[0] = L_ResultDecodedMsg;

                LogicStaticInternal.Instance.MulticamGPIRespondStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), L_Result));
            }
            // False on every decode failure, whether or not an error listener was present.
            return false;
        }

        #endregion
    }
}
