/*
 * Turns incoming multicam playlist notification buffers into events and builds outgoing ones.
 * DataReceived decodes a buffer only when someone listens for DataReceived. It picks a field
 * layout by command code, raises DataReceived with the decoded values on success, and otherwise
 * raises DataReceivedError with the return code. Each Notify method encodes a message whose header
 * bytes are 130 and a per-method code from 1 to 9, followed by its arguments in parameter order.
 * It then hands the bytes to the parent's queue, addressed by machine ID and converted application
 * ID.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess;
using System.Runtime.Remoting;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.DataAccess.DADataObject;


namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	#region InternalClass
	[Serializable]
	internal class MulticamPlaylistNotify : IpdpEncoder, ILogicMulticamPlaylistNotify
	{
		#region Constructor
		/// <summary>
		/// Same object passed to the base constructor; every Notify method uses it only to enqueue
		/// encoded buffers, so it must be set before any of them runs.
		/// </summary>
		ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

		public MulticamPlaylistNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
			: base(LogicIpdp_Parent)
		{
			m_LogicIpdp_Parent = LogicIpdp_Parent;
		}
		#endregion

		#region ILogicMulticamPlaylistNotify Members
		#region DataReceived

		/// <summary>
		/// Returns true when nobody listens or when decoded data was delivered to a DataReceived
		/// listener; returns false when decoding failed or no DataReceived listener remained,
		/// whether or not an error listener exists.
		/// </summary>
		public Boolean DataReceived(IInfraDataBufferIn _CDataBufferIn)
		{
            // Starts as OK with a null value, so the default case only has to change the code;
            // oRet stays null until a case decodes.
            ReturnCodeGeneric<object[]> Ret = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] oRet = null;

			// Without a DataReceived listener the buffer is not decoded at all and no error event
			// is raised, even for an unknown command.
			if (LogicStaticInternal.Instance.MulticamPlaylistNotifyStatic.IsSomeoneListeningDataReceived() == false)
				return true;

			// Each case passes Decode the field types in wire order; every layout begins with the
			// serial number, and oRet receives the decoded values in that same order.
			switch (_CDataBufferIn.Commande)
			{

				case 1: //NPN_INFO
					// Layout for command 1: serial, UInt16, an 8-char array, a 32-char array, one
					// playlist element, then two UInt32.
					Ret = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_LsmSerialNum, IpdpEncoder.Ipdp_UInt16, new IpdpType(IpdpEncoder.IpdpEncoderType.Ipdp_achar, 8), new IpdpType(IpdpEncoder.IpdpEncoderType.Ipdp_achar, 32), new IpdpType(IpdpEncoder.IpdpEncoderType.Ipdp_XTBasedPlaylistElem, -1, 1), IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_UInt32);
					oRet = Ret.ReturnValue;
					break;

				case 2: //NPN_ELEMENT_INSERTED
					Ret = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_LsmSerialNum, IpdpEncoder.Ipdp_UInt16, new IpdpType(IpdpEncoder.IpdpEncoderType.Ipdp_XTBasedPlaylistElem, -1, 1), IpdpEncoder.Ipdp_UInt32);
					oRet = Ret.ReturnValue;
					break;

				case 3: //NPN_ELEMENT_REMOVED
					Ret = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_LsmSerialNum, IpdpEncoder.Ipdp_UInt16, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_byte);
					oRet = Ret.ReturnValue;
					break;
				case 4: //NPN_ELEMENT_MOVED
					Ret = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_LsmSerialNum, IpdpEncoder.Ipdp_UInt16, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_UInt32);
					oRet = Ret.ReturnValue;
					break;
				case 5: //NPN_PLAYLIST_MODIFIED
					// Command 5 is the only layout with no UInt16 right after the serial; a
					// playlist item follows it directly.
					Ret = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_LsmSerialNum, new IpdpType(IpdpEncoder.IpdpEncoderType.Ipdp_XTBasedPlaylistItem, -1, 1), IpdpEncoder.Ipdp_UInt32);
					oRet = Ret.ReturnValue;
					break;
				// Commands 6 and 9 share one layout: serial, UInt16, UInt32.
				case 6: //NPN_PLAYLIST_CLEARED
				case 9: //NPN_AUXTRACK_REMOVED
					Ret = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_LsmSerialNum, IpdpEncoder.Ipdp_UInt16, IpdpEncoder.Ipdp_UInt32);
					oRet = Ret.ReturnValue;
					break;
				case 7: //NPN_PLAYLIST_COPIED
					Ret = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_LsmSerialNum, IpdpEncoder.Ipdp_UInt16, IpdpEncoder.Ipdp_UInt16, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_UInt32);
					oRet = Ret.ReturnValue;
					break;
				case 8: //NPN_AUXTRACK_MODIFIED
					Ret = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_LsmSerialNum, IpdpEncoder.Ipdp_UInt16, IpdpEncoder.Ipdp_IDLSMEx, IpdpEncoder.Ipdp_UInt32);
					oRet = Ret.ReturnValue;
					break;
				case 10: //NPN_PLAYLISTTAG_INSERTED
					Ret = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_LsmSerialNum, IpdpEncoder.Ipdp_UInt16, IpdpEncoder.Ipdp_UInt32, new IpdpType(IpdpEncoder.IpdpEncoderType.Ipdp_XTBasePlaylistTag, -1, 1), IpdpEncoder.Ipdp_UInt32);
					oRet = Ret.ReturnValue;
					break;
				case 11: //NPN_PLAYLISTTAG_REMOVED
					Ret = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_LsmSerialNum, IpdpEncoder.Ipdp_UInt16, IpdpEncoder.Ipdp_UInt32, new IpdpType(IpdpEncoder.IpdpEncoderType.Ipdp_XTBasePlaylistTag, -1, 1), IpdpEncoder.Ipdp_UInt32);
					oRet = Ret.ReturnValue;
					break;
				case 12: //NPN_PLAYLISTTAG_MODIFIED
					Ret = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_LsmSerialNum, IpdpEncoder.Ipdp_UInt16, IpdpEncoder.Ipdp_UInt32, new IpdpType(IpdpEncoder.IpdpEncoderType.Ipdp_XTBasePlaylistTag, -1, 1), IpdpEncoder.Ipdp_UInt32);
					oRet = Ret.ReturnValue;
					break;
				// Commands 32, 33 and 34 decode the same eight-field layout; 32 is kept as a
				// separate case with an identical Decode call.
				case 32: //NPN_EVENTPARAM
					Ret = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_LsmSerialNum, IpdpEncoder.Ipdp_UInt16, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_UInt16, IpdpEncoder.Ipdp_Int16, IpdpEncoder.Ipdp_UInt32);
					oRet = Ret.ReturnValue;
					break;

				case 33: //NPN_EVENTPARAM
				case 34: //NPN_EVENTPARAM
					Ret = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_LsmSerialNum, IpdpEncoder.Ipdp_UInt16, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_UInt16, IpdpEncoder.Ipdp_Int16, IpdpEncoder.Ipdp_UInt32);
					oRet = Ret.ReturnValue;
					break;
				// Same layout as command 2.
				case 13: //NPN_LIVE_PLAYLIST_ADD
					Ret = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_LsmSerialNum, IpdpEncoder.Ipdp_UInt16, new IpdpType(IpdpEncoder.IpdpEncoderType.Ipdp_XTBasedPlaylistElem, -1, 1), IpdpEncoder.Ipdp_UInt32);
					oRet = Ret.ReturnValue;
					break;
				default:
					// oRet stays null here and the OK check below fails, so an unknown command
					// always goes to the error path.
					Ret.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;

					break;
			}


			// Checked again after decoding; if no DataReceived listener is present now, even a
			// successful decode falls through to the error path.
			if (LogicStaticInternal.Instance.MulticamPlaylistNotifyStatic.IsSomeoneListeningDataReceived())
			{
				// The cast reads the code held by Ret, so a failed Decode skips this branch and
				// its partial value is not delivered.
				if ((ReturnCode)Ret == ReturnCode.OK)
				{
					// Event data carries the command code, message info built from the "LogicIpdp"
					// tag, machine ID, converted application ID, timestamp flag and value, the
					// ticket, and the decoded values.
					LogicStaticInternal.Instance.MulticamPlaylistNotifyStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), oRet));
					return true;
				}
			}

			if (LogicStaticInternal.Instance.MulticamPlaylistNotifyStatic.IsSomeoneListeningDataReceivedError())
			{
				// The error event gets the whole Ret object as its single value, replacing any
				// decoded array, so listeners can read the return code.
				oRet = new object[] { Ret };
				LogicStaticInternal.Instance.MulticamPlaylistNotifyStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), oRet));
			}

			return false;

		}

		#endregion
		#region NotifyElementInserted
		/// <summary>
		/// Sets the element's CodageStyle to V2 on the caller's object before encoding. It then
		/// sends code 1 with serial, playlist number, the two strings, the element and the id it
		/// goes before.
		/// </summary>
		public ReturnCode NotifyElementInserted(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAXTBasedPlaylistElem _elemPLData, UInt32 _elemPlBefore, String _UmID, String _VarID)
		{
            ReturnCode RetCode = ReturnCode.OK;
			Byte[] Buffer = null;

			try
			{
				_elemPLData.CodageStyle = DACodageStyle.DACodageStyleV2;
				ReturnCodeGeneric<Byte[]> Ret = Encode(false, (Byte)130, (Byte)1, _LsmSerialNum, _playlistNum, _UmID, _VarID, _elemPLData, _elemPlBefore);
				RetCode = Ret;
				// On encode failure the code is returned and nothing is queued.
				if (RetCode != ReturnCode.OK)
					return RetCode;
				
				Buffer = Ret.ReturnValue;
				// The buffer is only queued on the parent here; OK means it was enqueued, not that
				// it was delivered.
				m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), Buffer));
				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}
		#endregion
		#region NotifyElementModified
		/// <summary>
		/// Code 2; like insertion, it switches the caller's element to CodageStyle V2, but it sends
		/// no strings or position.
		/// </summary>
		public ReturnCode NotifyElementModified(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAXTBasedPlaylistElem _elemPLData)
		{
			ReturnCode RetCode = ReturnCode.OK;
			Byte[] Buffer = null;

			try
			{
				_elemPLData.CodageStyle = DACodageStyle.DACodageStyleV2;
				ReturnCodeGeneric<Byte[]> Ret = Encode(false, (Byte)130, (Byte)2, _LsmSerialNum, _playlistNum, _elemPLData);
				RetCode = Ret;
				if (RetCode != ReturnCode.OK) 
					return RetCode;

				Buffer = Ret.ReturnValue;
				m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), Buffer));
				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}
		#endregion
		#region NotifyElementRemoved
		/// <summary>
		/// Code 3 with the first and last element ids of the removed range and one flag byte,
		/// encoded in that order.
		/// </summary>
		public ReturnCode NotifyElementRemoved(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _elemPlFirst, UInt32 _elemPlLast, Byte _fromUndoRemote)
		{
			ReturnCode RetCode = ReturnCode.OK;
			Byte[] Buffer = null;

			try
			{
				// No object is modified before encoding here, so a failure leaves the arguments
				// untouched.
				ReturnCodeGeneric<Byte[]> Ret = Encode(false, (Byte)130, (Byte)3, _LsmSerialNum, _playlistNum, _elemPlFirst, _elemPlLast, _fromUndoRemote);
				RetCode = Ret;
				if (RetCode != ReturnCode.OK) 
					return RetCode;

				Buffer = Ret.ReturnValue;
				m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), Buffer));
				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}
		#endregion
		#region NotifyElementMoved
		/// <summary>
		/// Code 4; the three UInt32 values are encoded in parameter order: first, last, then the
		/// element they are placed before.
		/// </summary>
		public ReturnCode NotifyElementMoved(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _elemPlFirst, UInt32 _elemPlLast, UInt32 _elemPlBefore)
		{
            ReturnCode RetCode = ReturnCode.OK;
			Byte[] Buffer = null;

			try
			{
				ReturnCodeGeneric<Byte[]> Ret = Encode(false, (Byte)130, (Byte)4, _LsmSerialNum, _playlistNum, _elemPlFirst, _elemPlLast, _elemPlBefore);
				RetCode = Ret;
				if (RetCode != ReturnCode.OK) 
					return RetCode;

				Buffer = Ret.ReturnValue;
				m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), Buffer));
				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}
		#endregion
		#region NotifyPlayListModified
		/// <summary>
		/// Code 5; takes no playlist number, sends the whole playlist object and a ticket, and sets
		/// the caller's playlist object to CodageStyle V2 first.
		/// </summary>
		public ReturnCode NotifyPlayListModified(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, IDAXTBasedPlaylist _playlistInfo, UInt32 _ticket)
		{
			ReturnCode RetCode = ReturnCode.OK;
			Byte[] Buffer = null;

			try
			{
				_playlistInfo.CodageStyle = DACodageStyle.DACodageStyleV2;

				ReturnCodeGeneric<Byte[]> Ret = Encode(false, (Byte)130, (Byte)5, _LsmSerialNum, _playlistInfo, _ticket);
				RetCode = Ret;
				if (RetCode != ReturnCode.OK) 
					return RetCode;

				Buffer = Ret.ReturnValue;
				m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), Buffer));
				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}
		#endregion
		#region NotifyPlayListCleared
		/// <summary>
		/// Code 6 with only the serial and playlist number.
		/// </summary>
		public ReturnCode NotifyPlayListCleared(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum)
		{
            ReturnCode RetCode = ReturnCode.OK;
			Byte[] Buffer = null;

			try
			{
				ReturnCodeGeneric<Byte[]> Ret = Encode(false, (Byte)130, (Byte)6, _LsmSerialNum, _playlistNum);
				RetCode = Ret;
				if (RetCode != ReturnCode.OK) 
					return RetCode;

				Buffer = Ret.ReturnValue;
				m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), Buffer));
				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}
		#endregion
		#region NotifyPlayListCopied
		/// <summary>
		/// Code 7; source and destination numbers, then three flag bytes in the order merge,
		/// timeline, must-be-reloaded, then the id of the first copied element.
		/// </summary>
		public ReturnCode NotifyPlayListCopied(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNumSource, UInt16 _playlistNumDest, Byte _Merge, Byte _IsTimeLine, Byte _MMustBeReload, UInt32 _idFirstElemCopy)
		{
            ReturnCode RetCode = ReturnCode.OK;
			Byte[] Buffer = null;

			try
			{
				ReturnCodeGeneric<Byte[]> Ret = Encode(false, (Byte)130, (Byte)7, _LsmSerialNum, _playlistNumSource, _playlistNumDest, _Merge, _IsTimeLine, _MMustBeReload, _idFirstElemCopy);
				RetCode = Ret;
				if (RetCode != ReturnCode.OK) 
					return RetCode;

				Buffer = Ret.ReturnValue;
				m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), Buffer));
				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}

		}
		#endregion

		#region NotifyAuxTrackModified
		/// <summary>
		/// Code 8 with the serial, playlist number and clip identifier.
		/// </summary>
		public ReturnCode NotifyAuxTrackModified(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAIDLSMEx _LsmClipID)
		{
			ReturnCode RetCode = ReturnCode.OK;
			Byte[] Buffer = null;

			try
			{
				ReturnCodeGeneric<Byte[]> Ret = Encode(false, (Byte)130, (Byte)8, _LsmSerialNum, _playlistNum, _LsmClipID);
				RetCode = Ret;
				if (RetCode != ReturnCode.OK) 
					return RetCode;

				Buffer = Ret.ReturnValue;
				m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), Buffer));
				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}


		}
		#endregion
		#region NotifyAuxTrackRemoved
		/// <summary>
		/// Code 9 uses the same argument list as code 6.
		/// </summary>
		public ReturnCode NotifyAuxTrackRemoved(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum)
		{
			ReturnCode RetCode = ReturnCode.OK;
			Byte[] Buffer = null;

			try
			{
				ReturnCodeGeneric<Byte[]> Ret = Encode(false, (Byte)130, (Byte)9, _LsmSerialNum, _playlistNum);
				RetCode = Ret;
				if (RetCode != ReturnCode.OK) 
					return RetCode;
				Buffer = Ret.ReturnValue;
				m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), Buffer));
				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}
		#endregion

		#endregion
	}
	#endregion
}
