/*
 * Decodes an incoming packet holding one 16-bit field and passes the result to the shared
 * NACK-respond event listeners, and encodes and queues an outgoing packet. DataReceived decodes
 * only when a data listener exists and sends decode failures to error listeners. NACK encodes a
 * three-value payload with the inherited encoder and enqueues it on the parent given to the
 * constructor.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp

{
	[Serializable]
	internal class NACKRespond : IpdpEncoder, ILogicNACKRespond
    {

		#region Private attributes

	    /// <summary>
	    /// Parent used to enqueue encoded packets; the same object is also handed to the base
	    /// encoder.
	    /// </summary>
	    private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

		#endregion // Private attributes

    	#region Constructors / destructor

		public NACKRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent)
			: base(LogicIpdp_Parent)
		{
			m_LogicIpdp_Parent = LogicIpdp_Parent;
		}

		#endregion // Constructors / destructor

		#region ILogicIpdpDataReceived Members

		public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
		{
			ReturnCodeGeneric<object[]> retCode = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
			object[] CData = null;

			// Decoding is skipped entirely when no data listener exists, so error listeners alone
			// receive nothing.
			if (LogicStaticInternal.Instance.NACKRespondStatic.IsSomeoneListeningDataReceived())
			{
				uint    sourceIDPosition = 0;
                InfraSocketStaticType sourceType = InfraSocketStaticType.Undefined;
                uint    typeValue = 0;
                bool	versionByteExists = false ;

                // Zero, Undefined and false are passed as the source ID position, source type,
                // type value and version-byte flag, and the expected layout is a single UInt16.
                retCode = Decode(sourceIDPosition, sourceType, typeValue, versionByteExists, _CDataBufferIn,
                                 new IpdpType[] { Ipdp_UInt16 } );
				CData = retCode.ReturnValue;

				if (LogicStaticInternal.Instance.NACKRespondStatic.IsSomeoneListeningDataReceived()
					&& retCode == ReturnCode.OK)
				{
					LogicStaticInternal.Instance.NACKRespondStatic.RaiseEventDataReceived(this, 
						FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
							LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                                    "LogicIpdp",_CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
						CData));
				}
				else
				{
					// If the analyse failed and there was someone listening then send error to it
					if (LogicStaticInternal.Instance.NACKRespondStatic.IsSomeoneListeningDataReceivedError())
					{
						// Error listeners get the failing return code itself as the only data
						// element.
						CData = new object[1];
						CData[0] = retCode;

						LogicStaticInternal.Instance.NACKRespondStatic.RaiseEventDataReceivedError(this, 
						FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
							LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                                "LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
						CData));
					}
				}
			}

			// Returns true whether or not decoding succeeded or any event was raised.
			return true;
		}

		public ReturnCode NACK(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, ushort _ErrorCode)
		{
			ReturnCode retCode = ReturnCode.OK;
			object[] CData = new object[3];
			byte[] EncodedBuffer = null;

			// Payload order is the constant byte, then the ticket, then the 16-bit error code;
			// Encode is called with false as its first argument.
			CData[0] = (byte)254;
			CData[1] = _Ticket;
			CData[2] = _ErrorCode;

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
				// When encoding fails nothing is queued, and the encoder's code goes back to the
				// caller.
				return retCode;
			}
		}
		#endregion

	}
}
