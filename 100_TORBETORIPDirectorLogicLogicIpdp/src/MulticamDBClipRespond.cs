/*
 * Decodes replies from the multicam clip database side of the IPDP link and passes them to
 * listeners registered on the shared static MulticamDBClipRespondStatic. DataReceived first checks
 * that a reply listener exists. It then picks a decoder from the buffer's command code and raises
 * either the data event with the decoded objects or the error event with the failing result.
 * Decode and ConvertSocketStaticType come from the IpdpEncoder base, and the constructor hands the
 * same parent object both to the base and to the field.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;


namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    internal class MulticamDBClipRespond : IpdpEncoder, ILogicMulticamDBClipRespond
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// Parent handle given at construction; the same object is also passed to the IpdpEncoder
        /// base constructor.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        #endregion



        #region CONSTRUCTOR / DESTRUCTOR

        public MulticamDBClipRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent)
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
            // Starts as OK with no value, so only the default branch has to change the code to
            // report an unknown reply.
            ReturnCodeGeneric<object[]> L_ResultDecodedMsg = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);

            object[] L_Result = null;
            // Passed to Decode unchanged; nothing in this method sets it to true.
            bool L_b_FreeInDataBuffer = false;

            //***********************************************************************
            // CHECK LISTENER
            //***********************************************************************
            // We ask here to be confirm that someone is waiting for the reply of the 
            // command we have send previously
            if (!LogicStaticInternal.Instance.MulticamDBClipRespondStatic.IsSomeoneListeningDataReceived())
                return true;

            //***********************************************************************
            // IDENTIFY AND PARSED MESSAGE
            //***********************************************************************
            switch (_CDataBufferIn.Commande)
            {
                // Command code 1 uses the clip decoder; machine, application and ticket are passed
                // to Decode as 0 here, while the GPI reply handler forwards the buffer's own
                // values.
                case 1:
                    L_ResultDecodedMsg = Decode(0, 0, 0, L_b_FreeInDataBuffer, _CDataBufferIn, Ipdp_Clips);
                    L_Result = L_ResultDecodedMsg.ReturnValue;
                    break;

                // Codes 3 and 4 share one decoder that yields 16-bit unsigned values.
                case 3:
                case 4:
                    L_ResultDecodedMsg = Decode(0, 0, 0, L_b_FreeInDataBuffer, _CDataBufferIn, Ipdp_UInt16);
                    L_Result = L_ResultDecodedMsg.ReturnValue;
                    break;

                default:
                    // Unknown codes leave L_Result null and fall through to the error branch
                    // below.
                    L_ResultDecodedMsg.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            //***********************************************************************
            // NOTIFY REPLY
            //***********************************************************************
            if (L_ResultDecodedMsg == ReturnCode.OK)
            {
                // The event carries the command code, a message info built from the buffer (source
                // tag "LogicIpdp", machine id, converted application id, timestamp flag and value,
                // ticket) and the decoded object array.
                LogicStaticInternal.Instance.MulticamDBClipRespondStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), L_Result));
                return true;
            }

            //***********************************************************************
            // NOTIFY ERROR
            //***********************************************************************
            if (LogicStaticInternal.Instance.MulticamDBClipRespondStatic.IsSomeoneListeningDataReceivedError())
            {
                // Error listeners get a one-element array holding the failed decode result, from
                // which they can read its return code.
                L_Result = new object[1];
                L_Result[0] = L_ResultDecodedMsg;

                LogicStaticInternal.Instance.MulticamDBClipRespondStatic.RaiseEventDataReceivedError(this, (ILogicEventData)FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), L_Result));
            }
            // False on any decode failure, whether or not an error listener was notified; true
            // only when no reply listener existed or the reply event was raised.
            return false;
        }

        #endregion
    }
}
