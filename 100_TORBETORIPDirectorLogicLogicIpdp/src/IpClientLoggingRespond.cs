/*
 * Decodes incoming logging acknowledgement frames for subscribers of the shared
 * IpClientLoggingRespondStatic hub, and encodes outgoing acknowledgements addressed to one machine
 * and application. DataReceived follows the same listener checks and return rules as the notify
 * side, but it switches on the unmasked command, so only a command of exactly 1 is accepted.
 * AckLogging builds a five-slot argument array, encodes it, and places the bytes in the parent's
 * output queue together with the destination.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using ReturnCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    internal class IpClientLoggingRespond : IpdpEncoder, ILogicIpClientLoggingRespond
	{
        #region internal
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;
        #endregion
        public IpClientLoggingRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
		{            
            m_LogicIpdp_Parent = LogicIpdp_Parent;
		}

		#region Specific
		public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
		{
			ReturnCodeGeneric<object[]> result = new ReturnCodeGeneric<object[]>(ReturnCode.OK);
			
            // INIT
            object[] tabResult = null;
            
            // Result
            if (!(LogicStaticInternal.Instance.IpClientLoggingRespondStatic as ILogicCommandEvent<ILogicIpClientLoggingRespond>).IsSomeoneListeningDataReceived()) 
			{
                // Pas de processing -> aucune classe connecté

				// Erreure remontée -> indique s'il faut effacer le message ou attendre (utile en phase de test) 
				return true;
			}
			
			// There is no 0x7F mask here, so a command with the high bit set, such as 0x81, falls
			// to the default branch and is reported as IPDP_UNKNOWN_REPLY_TYPE.
			switch (_CDataBufferIn.Commande)
			{
				case 0x01: // CMD_ACK_LOGGING_V1
                    // Reads a byte then an Int32, the same types and order as the last two values
                    // AckLogging writes (_Type, then _IdSql).
                    result = Decode(0, 0, 0, true, _CDataBufferIn
                        , Ipdp_byte
						, Ipdp_Int32
                        );
                    tabResult = result.ReturnValue;
					break;
					
				default:
                    result.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
					break;
			}

            if ((LogicStaticInternal.Instance.IpClientLoggingRespondStatic as ILogicCommandEvent<ILogicIpClientLoggingRespond>).IsSomeoneListeningDataReceived()
                && ((ReturnCode) result) == ReturnCode.OK)
            {
				// La donn?e est re?ue correctement
                (LogicStaticInternal.Instance.IpClientLoggingRespondStatic as ILogicCommandEvent<ILogicIpClientLoggingRespond>).RaiseEventDataReceived(
                       this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande
                    , LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                            "LogicIpdp"
                            , _CDataBufferIn.MachineID
                            , ConvertSocketStaticType(_CDataBufferIn.ApplicationID)
                            , _CDataBufferIn.HasTimeStamp
                            , FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue)
                            , _CDataBufferIn.Ticket)
                    , tabResult
                    ));
                    
				// Erreure remont? -> indique s'il faut effacer le message
				return true;
			}
			else if ((LogicStaticInternal.Instance.IpClientLoggingRespondStatic as ILogicCommandEvent<ILogicIpClientLoggingRespond>).IsSomeoneListeningDataReceivedError()) 
			{
				// Il y avait une erreur de reception trait?e puis interpr?t?e dans la driserin_socket et remont?e ici
				tabResult = new object[1];
				// Error listeners get the ReturnCodeGeneric itself as the single element, not
				// decoded fields.
				tabResult[0] = result;
                (LogicStaticInternal.Instance.IpClientLoggingRespondStatic as ILogicCommandEvent<ILogicIpClientLoggingRespond>).RaiseEventDataReceivedError(
                   this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande
                , LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                        "LogicIpdp"
                        , _CDataBufferIn.MachineID
                        , ConvertSocketStaticType(_CDataBufferIn.ApplicationID)
                        , _CDataBufferIn.HasTimeStamp
                        , FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue)
                        , _CDataBufferIn.Ticket)
                , tabResult
                ));			}
            
			// Erreure remont? -> indique s'il faut effacer le message
			return false;
		}
		#endregion

        #region AckImplementation


		/// <summary>
		/// Unlike the notify broadcasts, this has no try/catch, so an exception from Encode or
		/// EnqueueData reaches the caller. When encoding fails, the encoder's status is returned.
		/// </summary>
		public ReturnCode AckLogging(
            uint _MachineID, LogicSocketStaticType _ApplicationID
			, UInt32 _Ticket
			, byte _Type
			, Int32 _IdSql)
		{
            ReturnCode result = ReturnCode.OK;
            object[] tabArg = new object[5];
            byte[] fullBuffer = null;
            // Slot order matters: command 225, then the ticket cast to UInt32, then frame number
            // 1, then the two payload values.
            tabArg[0] = (byte)(225); //Command
            tabArg[1] = (UInt32)(_Ticket);
            tabArg[2] = (byte)(1); //Num?ro de la trame
            tabArg[3] = _Type;
            tabArg[4] = _IdSql;
            
            // Passes false where every notify broadcast passes true; Encode decides what that flag
            // changes.
            ReturnCodeGeneric<byte[]> rc = Encode(false, tabArg);
            result = rc;
            if (result == ReturnCode.OK)
            {
                fullBuffer = rc.ReturnValue;

                // Empiler la donn?e dans la queue de sortie pour une emission en TCP
                m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), fullBuffer));
                return ReturnCode.OK;
            }
            return result;			
		}
		#endregion
	}
}
