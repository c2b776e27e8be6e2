/*
 * Raises notifications to local subscribers when inbound update frames arrive, and builds outgoing
 * broadcast frames for three update kinds. DataReceived decodes a buffer only while a DataReceived
 * handler is registered on the shared IpClientEvnetroNotifyStatic instance. It then raises either
 * the data event or the error event there. Each BroadCast method uses a matching MakeFrame helper
 * to fill a three-slot parameter array. Encode turns that array into bytes, which go onto the
 * parent's queue. The only instance state is the parent reference used for enqueueing.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	[Serializable()]
    internal class IpClientEvnetroNotify : IpdpEncoder
		, ILogicIpClientEvnetroNotify
	{
		/// <summary>
		/// Same parent handed to the base encoder, kept here so every broadcast can be placed on
		/// its outbound queue.
		/// </summary>
		private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

		public IpClientEvnetroNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent) : base(LogicIpdp_Parent)
		{
			m_LogicIpdp_Parent = LogicIpdp_Parent;
		}

		/// <summary>
		/// Returns true when the buffer is consumed: either nobody listens, so decoding is skipped,
		/// or decoding succeeded and the data event was raised. Returns false on an unknown command
		/// or a decode failure, whether or not an error handler exists.
		/// </summary>
		public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
		{
			ReturnCodeGeneric<object[]> _returnCode = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
			object[] _returnValue = null;

			if (!LogicStaticInternal.Instance.IpClientEvnetroNotifyStatic.IsSomeoneListeningDataReceived())
			{
				return (true);
			}

			// Only the low seven bits select the case, so commands 1 and 129 both decode as one
			// Int32, while 0, 4 to 127 and their high-bit forms reach default.
			switch (_CDataBufferIn.Commande & 127)
			{
				case 1:
					_returnCode = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn
						, new IpdpType[] { (IpdpType)IpdpEncoder.Ipdp_Int32 });
					_returnValue = _returnCode.ReturnValue;
					break;

				case 2:
					_returnCode = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn
						, new IpdpType[] { (IpdpType)IpdpEncoder.Ipdp_Int32 });
					_returnValue = _returnCode.ReturnValue;
					break;

				case 3:
					_returnCode = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn
						, new IpdpType[] { (IpdpType)IpdpEncoder.Ipdp_Int32 });
					_returnValue = _returnCode.ReturnValue;
					break;

				// The return code starts as OK, so this assignment is what sends unknown commands
				// to the error branch.
				default:
					_returnCode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
					break;
			}

			// Listening is checked again because a handler may have been removed during decoding;
			// if so, the error branch runs and false is returned.
			if ((LogicStaticInternal.Instance.IpClientEvnetroNotifyStatic.IsSomeoneListeningDataReceived()) && ((ReturnCode)_returnCode == ReturnCode.OK))
			{
				// The payload has two elements: message info built from the buffer's machine,
				// application, timestamp and ticket, followed by the decoded values array.
				LogicStaticInternal.Instance.IpClientEvnetroNotifyStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande
					, new Object[] {LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket)
						, _returnValue}));
				return (true);
			}
			else
			{
				if ((LogicStaticInternal.Instance.IpClientEvnetroNotifyStatic.IsSomeoneListeningDataReceivedError()))
				{
					// Error handlers receive a one-element array holding the return-code object in
					// place of decoded values.
					_returnValue = new Object[] { _returnCode };
					LogicStaticInternal.Instance.IpClientEvnetroNotifyStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande
					, new Object[] {LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket)
						, _returnValue}));
				}
			}
			return (false);
		}

		// BroadCast EVNETROUPDATED
		public ReturnCode BroadCastEvnetroUpdated(int _ID)
		{
			ReturnCode _returnCode = ReturnCode.OK;
			Object[] _rParam = null;
			byte[] _Result = null;

			try
			{
				MakeFrame_CMD_EVNETRO_UPDATED_V1(out _rParam, _ID);

				ReturnCodeGeneric<byte[]> _enc = Encode(true, _rParam);
				// Relies on the conversion from ReturnCodeGeneric to ReturnCode; only OK leads to
				// enqueueing, and any other code is passed back unchanged.
				_returnCode = _enc;
				if (_returnCode == ReturnCode.OK)
				{
					_Result = _enc.ReturnValue;

					// This overload takes only a tag and the bytes, with no machine or application
					// ID.
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Result));
					return (ReturnCode.OK);
				}
				return (_returnCode);
			}
			catch (Exception)
			{
				// Any exception from framing, encoding or enqueueing is reported as NOT_OK instead
				// of propagating.
				return (ReturnCode.NOT_OK);
			}
		}

		/// <summary>
		/// Slot 0 is the byte 153 shared by all three broadcasts, slot 1 the subtype (1 here), slot
		/// 2 the caller's ID; ID 42 gives {153, 1, 42}.
		/// </summary>
		private void MakeFrame_CMD_EVNETRO_UPDATED_V1(out Object[] _rParam, int _ID)
		{
			_rParam = new Object[3];
			_rParam[0] = (byte)153;
			_rParam[1] = (byte)1;
			_rParam[2] = _ID;
        }

		// BroadCast CE_TIMELINEUPDATED
		public ReturnCode BroadCastCETimelineUpdated(int _ID)
		{
			ReturnCode _returnCode = ReturnCode.OK;
			Object[] _rParam = null;
			byte[] _Result = null;

			try
			{
				MakeFrame_CMD_CETIMELINE_UPDATED_V1(out _rParam, _ID);

				ReturnCodeGeneric<byte[]> _enc = Encode(true, _rParam);
				_returnCode = _enc;
				if (_returnCode == ReturnCode.OK)
				{
					_Result = _enc.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Result));
					return (ReturnCode.OK);
				}
				return (_returnCode);
			}
			catch (Exception)
			{
				return (ReturnCode.NOT_OK);
			}
		}

		/// <summary>
		/// Same three-slot layout with subtype 2.
		/// </summary>
		private void MakeFrame_CMD_CETIMELINE_UPDATED_V1(out Object[] _rParam, int _ID)
		{
			_rParam = new Object[3];
			_rParam[0] = (byte)153;
			_rParam[1] = (byte)2;
			_rParam[2] = _ID;
        }
		// BroadCast CE_TIMELINE_DELETED
		public ReturnCode BroadCastCETimelineDeleted(int _ID)
		{
			ReturnCode _returnCode = ReturnCode.OK;
			Object[] _rParam = null;
			byte[] _Result = null;

			try
			{
				MakeFrame_CMD_CETIMELINE_DELETED_V1(out _rParam, _ID);

				ReturnCodeGeneric<byte[]> _enc = Encode(true, _rParam);
				_returnCode = _enc;
				if (_returnCode == ReturnCode.OK)
				{
					_Result = _enc.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Result));
					return (ReturnCode.OK);
				}
				return (_returnCode);
			}
			catch (Exception)
			{
				return (ReturnCode.NOT_OK);
			}
		}

		/// <summary>
		/// Subtype 3; none of these broadcast frames carries a ticket.
		/// </summary>
		private void MakeFrame_CMD_CETIMELINE_DELETED_V1(out Object[] _rParam, int _ID)
		{
			_rParam = new Object[3];
			_rParam[0] = (byte)153;
			_rParam[1] = (byte)3;
			_rParam[2] = _ID;
        }
    }
}
