/*
 * Raises the shared processing-respond event for incoming packets without decoding them, and
 * encodes and queues an outgoing packet of a constant byte and a ticket. DataReceived only raises
 * the event. Processing builds the payload, encodes it with the inherited encoder and enqueues it
 * on the parent given to the constructor.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	[Serializable]
	internal class ProcessingRespond : IpdpEncoder, ILogicProcessingRespond
	{

		#region Private attributes

		private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

		#endregion // Private attributes

		#region Constructors / destructor

		public ProcessingRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent)
			: base(LogicIpdp_Parent)
		{
			m_LogicIpdp_Parent = LogicIpdp_Parent;
		}

		#endregion // Constructors / destructor

		#region ILogicIpdpDataReceived Members

		public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
		{
			// No payload goes into the event data; listeners get only the command and the message
			// information built from the buffer.
			if (LogicStaticInternal.Instance.ProcessingRespondStatic.IsSomeoneListeningDataReceived())
			{
				// The event is raised whenever data listeners exist, whether or not error listeners
				// exist as well.
				if (LogicStaticInternal.Instance.ProcessingRespondStatic.IsSomeoneListeningDataReceivedError()
					|| LogicStaticInternal.Instance.ProcessingRespondStatic.IsSomeoneListeningDataReceived())
				{
					LogicStaticInternal.Instance.ProcessingRespondStatic.RaiseEventDataReceived(this,
						FactoryPrivate.Instance.CreateILogicEventData(
                        _CDataBufferIn.Commande,
							LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                            "LogicIpdp",_CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket)));
					
					return true;
				}
				else
				{
					return true;
				}
			}

			// Every path returns true, with or without listeners.
			return true;
		}

		public ReturnCode Processing(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket)
		{
			ReturnCode retCode = ReturnCode.OK;
			object[] CData = new object[2];
			byte[] EncodedBuffer = null;

			// Two-value payload: the constant byte first, then the ticket, with no error code as
			// the NACK packet carries.
			CData[0] = (byte)253;
			CData[1] = _Ticket;

			// Let's encode the packet
			ReturnCodeGeneric<byte[]> retCodeEncode = Encode(false, CData);
			retCode = retCodeEncode;
			if (retCode == ReturnCode.OK)
			{
				EncodedBuffer = retCodeEncode.ReturnValue;

				// If encoding is OK then send the packet
				m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                    "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), EncodedBuffer));

				return ReturnCode.OK;
			}
			else
			{
				// When encoding fails nothing is queued, and the encoder's code is returned to the
				// caller.
				return retCode;
			}
		}
		#endregion

	}
}
