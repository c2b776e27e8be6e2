/*
 * Sends file operations and a metadata import to a remote application, and hands decoded replies
 * to local subscribers. Each request method gets a parameter array from a MakeFrame helper whose
 * second slot is a fresh ticket from the parent. It then encodes the array and enqueues the bytes
 * on the parent. DeleteFiles and ImportMetadata also return that ticket to the caller.
 * DataReceived works the other way, decoding an inbound buffer by its command number and raising
 * the data or error event on the shared IpClientFileCommandStatic instance. Failures surface as
 * ReturnCode values, because each request method catches its own exceptions.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	[Serializable()]
    internal class IpClientFileCommand : IpdpEncoder
		, ILogicIpClientFileCommand
	{
		/// <summary>
		/// Supplies tickets to every MakeFrame helper and holds the outbound queue used by every
		/// request method.
		/// </summary>
		private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

		public IpClientFileCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent) : base(LogicIpdp_Parent)
		{
			m_LogicIpdp_Parent = LogicIpdp_Parent;
		}

		/// <summary>
		/// Returns true if nobody listens (no decoding happens) or if the data event was raised
		/// after a successful decode. Returns false for unknown commands and decode failures.
		/// </summary>
		public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
		{
			// Starts at NOT_OK, so an OK outcome can only come from one of the Decode calls.
			ReturnCodeGeneric<object[]> _returnCode = new ReturnCodeGeneric<object[]>(ReturnCode.NOT_OK, null);
			object[] _returnValue = null;

			if (!LogicStaticInternal.Instance.IpClientFileCommandStatic.IsSomeoneListeningDataReceived())
			{
				return (true);
			}

			// The full command value is switched on without masking, so command 129 is treated as
			// unknown here.
			switch (_CDataBufferIn.Commande)
			{
				case 1:
					// Case 1 expects one Int32 followed by an int array.
					_returnCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn
						, new IpdpType[] { (IpdpType)IpdpEncoder.Ipdp_Int32, (IpdpType)IpdpEncoder.Ipdp_aint });
					_returnValue = _returnCode.ReturnValue;
					break;

				case 2:
					// Cases 2 and 3 share one schema: two Int32 values, then an int array.
					_returnCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn
						, new IpdpType[] { (IpdpType)IpdpEncoder.Ipdp_Int32, (IpdpType)IpdpEncoder.Ipdp_Int32, (IpdpType)IpdpEncoder.Ipdp_aint });
					_returnValue = _returnCode.ReturnValue;
					break;

				case 3:
					_returnCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn
						, new IpdpType[] { (IpdpType)IpdpEncoder.Ipdp_Int32, (IpdpType)IpdpEncoder.Ipdp_Int32, (IpdpType)IpdpEncoder.Ipdp_aint });
					_returnValue = _returnCode.ReturnValue;
					break;

				case 4:
					// Case 4 carries a single Int32.
					_returnCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn
						, new IpdpType[] { (IpdpType)IpdpEncoder.Ipdp_Int32 });
					_returnValue = _returnCode.ReturnValue;
					break;

				case 5:
					// Decode reads the fields in the listed order: string, string, Boolean,
					// string.
					_returnCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn
						, new IpdpType[] { IpdpEncoder.Ipdp_String, IpdpEncoder.Ipdp_String, IpdpEncoder.Ipdp_Boolean, IpdpEncoder.Ipdp_String });
					_returnValue = _returnCode.ReturnValue;
					break;



				default:
					// Unknown commands skip decoding and reach the error branch with
					// IPDP_UNKNOWN_REPLY_TYPE.
					_returnCode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
					break;
			}

			// Rechecked because a handler may have unsubscribed during decode; in that case the
			// error branch runs and false is returned.
			if ((LogicStaticInternal.Instance.IpClientFileCommandStatic.IsSomeoneListeningDataReceived()) && ((ReturnCode)_returnCode == ReturnCode.OK))
			{
				LogicStaticInternal.Instance.IpClientFileCommandStatic.RaiseEventDataReceived(this
					, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande
					, new Object[] {LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket)
						, _returnValue}));
				return (true);
			}
			else
			{
				if ((LogicStaticInternal.Instance.IpClientFileCommandStatic.IsSomeoneListeningDataReceivedError()))
				{
					// Error handlers get the return-code object in place of decoded values.
					_returnValue = new Object[] { _returnCode };
					LogicStaticInternal.Instance.IpClientFileCommandStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande
					, new Object[] {LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket)
						, _returnValue}));
				}
			}
			return (false);
		}




		// Delete Files
		public ReturnCode DeleteFiles(uint _MachineID, LogicSocketStaticType _ApplicationID, int[] _mediaItemIds, int _userID, out uint _Ticket)
		{
			// Builds a ticketed frame, encodes it and enqueues it addressed to the given machine
			// and application. _Ticket is 0 whenever the result is not OK.
			ReturnCode _returnCode = ReturnCode.OK;
			Object[] _rParam = null;
			byte[] _Result = null;

			try
			{
				MakeFrame_CMD_DELETE_FILES_V1(out _rParam, _mediaItemIds, _userID);

				ReturnCodeGeneric<byte[]> _enc = Encode(true, _rParam);
				_returnCode = _enc;
				if (_returnCode == ReturnCode.OK)
				{
					_Result = _enc.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _Result));
					// The ticket is read back from the frame just enqueued, so the caller gets the
					// same value that was sent. The unboxing cast needs GetNextTicket to have
					// produced a boxed uint.
					_Ticket = (uint)_rParam[1];
					return (ReturnCode.OK);
				}
				_Ticket = 0;
				return (_returnCode);
			}
			catch (Exception)
			{
				// Ticket 0 on any exception, the same as on the non-OK encode path.
				_Ticket = 0;
				return (ReturnCode.NOT_OK);
			}
		}

		/// <summary>
		/// Five slots: 73, ticket, subtype 1, user ID, then the media item ID array. Each call
		/// consumes a new ticket from the parent.
		/// </summary>
		private void MakeFrame_CMD_DELETE_FILES_V1(out Object[] _rParam, int[] _mediaItemIds, int _userID)
		{
			_rParam = new Object[5];
			_rParam[0] = (byte)73;
			_rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[2] = (byte)1;
			_rParam[3] = _userID;
			_rParam[4] = _mediaItemIds;
		}

		// Move Files
		public ReturnCode MoveFiles(uint _MachineID, LogicSocketStaticType _ApplicationID, int _directoryID, int[] _mediaItemIds, int _userID)
		{
			// Follows the DeleteFiles flow, but the ticket stays inside the frame and is not
			// handed back.
			ReturnCode _returnCode = ReturnCode.OK;
			Object[] _rParam = null;
			byte[] _Result = null;

			try
			{
				MakeFrame_CMD_MOVE_FILES_V1(out _rParam, _directoryID, _mediaItemIds, _userID);

				ReturnCodeGeneric<byte[]> _enc = Encode(true, _rParam);
				_returnCode = _enc;
				if (_returnCode == ReturnCode.OK)
				{
					_Result = _enc.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _Result));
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
		/// Six slots: 73, ticket, subtype 2, user ID, directory ID, then the media item ID array.
		/// </summary>
		private void MakeFrame_CMD_MOVE_FILES_V1(out Object[] _rParam, int _directoryID, int[] _mediaItemIds, int _userID)
		{
			_rParam = new Object[6];
			_rParam[0] = (byte)73;
			_rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[2] = (byte)2;
			_rParam[3] = _userID;
			_rParam[4] = _directoryID;
			_rParam[5] = _mediaItemIds;
		}


		// Copy Files
		public ReturnCode CopyFiles(uint _MachineID, LogicSocketStaticType _ApplicationID, int _directoryID, int[] _mediaItemIds, int _userID)
		{
			ReturnCode _returnCode = ReturnCode.OK;
			Object[] _rParam = null;
			byte[] _Result = null;

			try
			{
				MakeFrame_CMD_COPY_FILES_V1(out _rParam, _directoryID, _mediaItemIds, _userID);

				ReturnCodeGeneric<byte[]> _enc = Encode(true, _rParam);
				_returnCode = _enc;
				if (_returnCode == ReturnCode.OK)
				{
					_Result = _enc.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _Result));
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
		/// Identical to the move frame except for subtype 3.
		/// </summary>
		private void MakeFrame_CMD_COPY_FILES_V1(out Object[] _rParam, int _directoryID, int[] _mediaItemIds, int _userID)
		{
			_rParam = new Object[6];
			_rParam[0] = (byte)73;
			_rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[2] = (byte)3;
			_rParam[3] = _userID;
			_rParam[4] = _directoryID;
			_rParam[5] = _mediaItemIds;
		}

		// Cancel
		public ReturnCode Cancel(int _jobID)
		{
			// Unlike the other requests, this one is enqueued through the overload that takes no
			// machine or application ID.
			ReturnCode _returnCode = ReturnCode.OK;
			Object[] _rParam = null;
			byte[] _Result = null;

			try
			{
				MakeFrame_CMD_CANCEL_V1(out _rParam, _jobID);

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
		/// Four slots: 73, ticket, subtype 4, job ID.
		/// </summary>
		private void MakeFrame_CMD_CANCEL_V1(out Object[] _rParam, int _jobID)
		{
			_rParam = new Object[4];
			_rParam[0] = (byte)73;
			_rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[2] = (byte)4;
			_rParam[3] = _jobID;
		}

		// Import Metadata
		public ReturnCode ImportMetadata(uint _MachineID, LogicSocketStaticType _ApplicationID, string _filePath, string _destPath, bool _deleteIfClipNotFound, string _moveToFile, out uint _Ticket)
		{
			ReturnCode _returnCode = ReturnCode.OK;
			Object[] _rParam = null;
			byte[] _Result = null;

			try
			{
				MakeFrame_CMD_IMPORT_METADATA(out _rParam, _filePath, _destPath, _deleteIfClipNotFound, _moveToFile);

				// This is the only request in this class encoded with false as the first argument;
				// the other four pass true.
				ReturnCodeGeneric<byte[]> _enc = Encode(false, _rParam);
				_returnCode = _enc;
				if (_returnCode == ReturnCode.OK)
				{
					_Result = _enc.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _Result));
					// The returned ticket is the one stored in slot 1 of the frame just sent.
					_Ticket = (uint)_rParam[1];
					return (ReturnCode.OK);
				}
				_Ticket = 0;
				return (_returnCode);
			}
			catch (Exception)
			{
				_Ticket = 0;
				return (ReturnCode.NOT_OK);
			}
		}

		/// <summary>
		/// Header byte 67 with subtype 5, followed by the two paths, the flag and the move target.
		/// Because offset stays 0, the values fill slots 0 to 6.
		/// </summary>
		private void MakeFrame_CMD_IMPORT_METADATA(out Object[] _rParam, string _filePath, string _destPath, bool _deleteIfClipNotFound, string _moveToFile)
		{
			int offset = 0;
			_rParam = new Object[7];
			_rParam[offset] = (byte)67;
			_rParam[offset + 1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[offset + 2] = (byte)5;
			_rParam[offset + 3] = _filePath;
			_rParam[offset + 4] = _destPath;
			_rParam[offset + 5] = _deleteIfClipNotFound;
			_rParam[offset + 6] = _moveToFile;
		}

	}
}
