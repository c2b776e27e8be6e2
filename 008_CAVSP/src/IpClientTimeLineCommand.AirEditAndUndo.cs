/*
 * Builds and queues outgoing command frames for undo/redo, undo-history, playlist-to-timeline
 * conversion, ownership, multi-command end and air-edit timeline operations. Each public command
 * has two overloads, and the one without a TimeStamp forwards null to the full one. The full
 * overload asks a private MakeFrame method for an object[] that begins with header byte 71, a
 * fresh ticket from m_CAVSP_Parent.GetNextTicket() and a command byte. It then passes that array
 * to the inherited Encode, and on success hands the bytes to m_CAVSP_Parent.EnqueueData. The
 * ticket placed in slot 1 is returned to the caller, so a later reply can be matched to its
 * request.
 */
using System;

using CAVSP;

using CIpRemoteCom;
using RenlaNix;
using TorvoLinReturnCode;
using IpdDataObject;
using IpdDataObject.Classes;

namespace CAVSP
{
	public partial class IpClientTimeLineCommand: AVSPEncoder
	{

		#region Redo
		/// <summary>
		/// Sends a redo command. It builds the frame, encodes it and queues the bytes for the
		/// machine and application given. It returns OK with the frame's ticket, the Encode code
		/// with ticket 0 when encoding fails, or NOT_OK with ticket 0 when any exception is thrown.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Redo(UInt32 _MachineID, byte _ApplicationID
			, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out UInt32 _Ticket )

		{
			// Encode's result is captured here so that a failure code can be passed back to the
			// caller unchanged.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_code = TorvoLinReturnCode.General.Default.OK;
			object[] l_tabObject = null;
			byte[] l_BufferOut = null;

			try
			{
				// Building the frame draws a ticket from the parent before Encode runs. A ticket
				// is therefore used up even when encoding later fails and the caller receives 0.
				MakeFrame_CMD_REDO_V1 (out l_tabObject, _TimeStamp, _AddInFifo
										, _LsmSerialNum, _Instance, _userID);

				// The first argument to Encode is false in every command in this file. The encoded
				// bytes exist only when the code returned is OK.
				if ((l_code =  this.Encode( false, l_tabObject, out l_BufferOut)) == TorvoLinReturnCode.General.Default.OK)

				{
					
					// Queuing is the last step that can throw, so the bytes are queued only after
					// Encode has succeeded.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut( _MachineID, _ApplicationID, l_BufferOut) );
					// Slot 1 holds a boxed UInt32 from the frame builder, so this unboxing cast
					// must name exactly UInt32. Any other type throws, and the catch turns that
					// into NOT_OK.
					_Ticket = (UInt32)(l_tabObject[1]);
					return TorvoLinReturnCode.General.Default.OK;
				}
				else 
				{
					// On an encoding failure the caller gets ticket 0, and nothing is queued.
					_Ticket = 0;
					return l_code;
				}

			}
			catch(System.Exception)
			{
				// Any exception thrown by framing, encoding or queuing is turned into NOT_OK with
				// ticket 0, and the exception itself is discarded.
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}


		/// <summary>
		/// Fills the redo parameter array in wire order: header, ticket, command byte, an optional
		/// timestamp, the FIFO flag, LsmSerialNum, instance and user id. With a timestamp the array
		/// is [71, ticket, 189, ts, fifo, lsm, inst, user]. Without one it is [71, ticket, 61,
		/// fifo, lsm, inst, user].
		/// </summary>
		private void MakeFrame_CMD_REDO_V1(out object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo
				, LsmSerialNum _LsmSerialNum, byte _Instance, int _userID)
		{

			// This offset is 0 until a timestamp is inserted and 1 after it. Every field after the
			// command byte is written at its base index plus this offset.
			int l_decalPram = 0; 

			// The array length must match exactly the number of fields written. A timestamp adds
			// one slot, so the length is 8 with it and 7 without it.
			if (_TimeStamp != null)
			{
				_rParam = new object[8];
			}
			else 
			{
				_rParam = new object[7];
			}
			


			//COption  Header 
			_rParam[0 +l_decalPram] = (byte) 71;					
			//IdTrans
			_rParam[1 +l_decalPram] =(UInt32)( m_CAVSP_Parent.GetNextTicket() );
			//IdCommand
			_rParam[2 +l_decalPram] = (byte) 61;
	

			// The timestamp is optional. Its presence is signalled twice: by the high bit of the
			// command byte and by an extra slot at index 3.
			if (_TimeStamp != null)
			{
				// The high bit of the command byte is set here. For example, 61 | 0x80 = 189.
				// Every command byte in this file is below 128, so the result still fits in a
				// byte.
				_rParam[ 2 +l_decalPram]  = Convert.ToByte((byte) (_rParam[ 2 +l_decalPram] ) | 0x80);
				// Index 3 is written as a literal, which is the same slot as 3 + l_decalPram
				// because the offset is still 0 at this point.
				_rParam[ 3] = _TimeStamp;
				// This pushes every later field one slot to the right, so AddInFifo moves from
				// index 3 to index 4.
				l_decalPram++;
			}


			//AddInFifo
			if (_AddInFifo)
				_rParam[3+l_decalPram] = (byte) 0x01;
			else
				_rParam[3+l_decalPram] = (byte) 0x00;
			
			//Lsm SerialNum
			_rParam[4+l_decalPram] = _LsmSerialNum;

			//Instance
			_rParam[5+l_decalPram] = _Instance;

			//UserID
			_rParam[6+l_decalPram] = _userID;

			
			}
		#endregion Redo

		#region SaveUndo
		/// <summary>
		/// Overload with no timestamp. It passes a typed null so that the timestamp-less frame
		/// layout is built.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SaveUndo(UInt32 _MachineID, byte _ApplicationID
			, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, UInt16 _TimeLineNum, int _userID, out UInt32 _Ticket)
		{
			return (SaveUndo( _MachineID, _ApplicationID, (TimeStamp)null, _AddInFifo, _LsmSerialNum
					, _Instance, _TimeLineNum, _userID, out _Ticket));
		}


		/// <summary>
		/// Sends a save-undo command for a timeline number. It returns its ticket, encode failure
		/// code or NOT_OK in the same way as Redo.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SaveUndo(UInt32 _MachineID, byte _ApplicationID
					, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, UInt16 _TimeLineNum, int _userID, out UInt32 _Ticket)

		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_code = TorvoLinReturnCode.General.Default.OK;
			object[] l_tabObject = null;
			byte[] l_BufferOut = null;

			try
			{
				// The frame builder receives _TimeLineNum as a UInt16 and boxes it without
				// changing its type.
				MakeFrame_CMD_SAVEUNDO_V1 (out l_tabObject, _TimeStamp,  _AddInFifo
										, _LsmSerialNum, _Instance, _TimeLineNum,  _userID );

				if ((l_code =  this.Encode( false, l_tabObject, out l_BufferOut)) == TorvoLinReturnCode.General.Default.OK)

				{

					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut( _MachineID, _ApplicationID, l_BufferOut) );
					_Ticket = (UInt32)(l_tabObject[1]);
					return TorvoLinReturnCode.General.Default.OK;

				}
				else 
				{
					_Ticket = 0;
					return l_code;
				}

			}
			catch(System.Exception)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}


		/// <summary>
		/// This layout has one more field than redo: a UInt16 timeline number between instance and
		/// user id. Without a timestamp the array is [71, ticket, 60, fifo, lsm, inst, timeline,
		/// user], 8 slots. With one it grows to 9 and the command byte becomes 188.
		/// </summary>
		private void MakeFrame_CMD_SAVEUNDO_V1(out object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo
				, LsmSerialNum _LsmSerialNum, byte _Instance, UInt16 _TimeLineNum, int _userID)
		{
			
			int l_decalPram = 0; 
			
			// The length is 9 or 8 because of the extra timeline-number slot. It must stay in step
			// with the highest index written, 7 + l_decalPram.
			if (_TimeStamp != null)
			{
				_rParam = new object[9];
			}
			else 
			{
				_rParam = new object[8];
			}
			
			
			//COption  Header 
			_rParam[0 +l_decalPram] = (byte) 71;					
			//IdTrans
			_rParam[1 +l_decalPram] =(UInt32)(m_CAVSP_Parent.GetNextTicket() );
			//IdCommand
			_rParam[2 +l_decalPram] =(byte) 60;
			

			if (_TimeStamp != null)
			{
				// The timestamp is handled as in the redo frame: the high bit is set, the
				// timestamp goes at index 3, and later fields shift by one.
				_rParam[ 2 + l_decalPram]  = Convert.ToByte((byte) (_rParam[ 2 +l_decalPram] ) | 0x80);
				_rParam[ 3] = _TimeStamp;
				l_decalPram++;
			}
			
			
			//AddInFifo
			if (_AddInFifo)
				_rParam[3+l_decalPram] = (byte) 0x01;
			else
				_rParam[3+l_decalPram] = (byte) 0x00;
			
			//Lsm SerialNum
			_rParam[4+l_decalPram] = _LsmSerialNum;
			
			//Instance
			_rParam[5+l_decalPram] = _Instance;
			
			//TimeLineNum
			_rParam[6+l_decalPram] = _TimeLineNum;
			
			//UserID
			_rParam[7+l_decalPram] = _userID;
			
		}
		#endregion SaveUndo

		#region ClearUndo
		/// <summary>
		/// Overload with no timestamp that forwards a typed null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ClearUndo(UInt32 _MachineID, byte _ApplicationID
			, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out UInt32 _Ticket)
		{
			return (ClearUndo( _MachineID, _ApplicationID, (TimeStamp)null, _AddInFifo, _LsmSerialNum
				, _Instance, _userID, out _Ticket));
		}


		/// <summary>
		/// Sends a clear-undo command. Framing, encoding, queuing and ticket handling are the same
		/// as for Redo.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ClearUndo(UInt32 _MachineID, byte _ApplicationID
					, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out UInt32 _Ticket)

		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_code = TorvoLinReturnCode.General.Default.OK;
			object[] l_tabObject = null;
			byte[] l_BufferOut = null;

			try
			{
				// The clear-undo frame carries the same fields as the redo frame; only the command
				// byte differs.
				MakeFrame_CMD_CLEARUNDO_V1 (out l_tabObject, _TimeStamp, _AddInFifo
										, _LsmSerialNum, _Instance,  _userID );

				if ((l_code =  this.Encode( false, l_tabObject, out l_BufferOut)) == TorvoLinReturnCode.General.Default.OK)

				{

					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut( _MachineID, _ApplicationID, l_BufferOut) );
					_Ticket = (UInt32)(l_tabObject[1]);
					return TorvoLinReturnCode.General.Default.OK;
				}
				else 
				{
					_Ticket = 0;
					return l_code;
				}


			}
			catch(System.Exception)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}


		/// <summary>
		/// Layout is [71, ticket, 63, fifo, lsm, inst, user], 7 slots, or 8 slots with a timestamp
		/// at index 3 and the command byte 63 | 0x80 = 191.
		/// </summary>
		private void MakeFrame_CMD_CLEARUNDO_V1(out object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo
				, LsmSerialNum _LsmSerialNum, byte _Instance,  int _userID)
		{
			
			int l_decalPram = 0; 
			
			if (_TimeStamp != null)
			{
				_rParam = new object[8];
			}
			else 
			{
				_rParam = new object[7];
			}
			
			
			//COption  Header 
			_rParam[0 +l_decalPram] = (byte) 71;					
			//IdTrans
			_rParam[1 +l_decalPram] =(UInt32)(m_CAVSP_Parent.GetNextTicket() );
			//IdCommand
			_rParam[2 +l_decalPram] = (byte) 63;
			

			if (_TimeStamp != null)
			{
				_rParam[ 2 +l_decalPram]  = Convert.ToByte((byte) (_rParam[ 2 +l_decalPram] ) | 0x80);
				_rParam[ 3] = _TimeStamp;
				l_decalPram++;
			}
			
			
			//AddInFifo
			if (_AddInFifo)
				_rParam[3+l_decalPram] = (byte) 0x01;
			else
				_rParam[3+l_decalPram] = (byte) 0x00;
			
			//Lsm SerialNum
			_rParam[4+l_decalPram] = _LsmSerialNum;
			
			//Instance
			_rParam[5+l_decalPram] = _Instance;
						
			//UserID
			_rParam[6+l_decalPram] = _userID;
			
		}
		#endregion ClearUndo

		#region ConvertPlaylistIntoTimeline
		/// <summary>
		/// Overload with no timestamp. The bin ids, timeline name and variable id are passed
		/// through unchanged.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ConvertPlaylistIntoTimeline(UInt32 _MachineID, byte _ApplicationID
			, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance
			, TimelineConvertPlaylistArg _TimelineConvertPlaylistArg, int _userID, Int32[] _binIds, String _timelineName, String _varID, out UInt32 _Ticket)
		{
			return (ConvertPlaylistIntoTimeline( _MachineID, _ApplicationID, (TimeStamp)null, _AddInFifo, _LsmSerialNum
					, _Instance, _TimelineConvertPlaylistArg, _userID, _binIds, _timelineName, _varID, out _Ticket));
		}


		/// <summary>
		/// Sends a convert-playlist-into-timeline command. The argument object is switched to
		/// variable coding before framing, and this changes the caller's instance.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ConvertPlaylistIntoTimeline(UInt32 _MachineID, byte _ApplicationID
					, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance
					, TimelineConvertPlaylistArg _TimelineConvertPlaylistArg, int _userID, Int32[] _binIds, String _timelineName, String _varID, out UInt32 _Ticket)

		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_code = TorvoLinReturnCode.General.Default.OK;
			object[] l_tabObject = null;
			byte[] l_BufferOut = null;

			try
			{
				((DataObjectBase)_TimelineConvertPlaylistArg).CodageStyle = IpdDataObject.CodageStyle.VARIABLE;
				
				// If _TimelineConvertPlaylistArg is null, the CodageStyle assignment above throws
				// before this call is reached, and the method returns NOT_OK with ticket 0.
				MakeFrame_CMD_CONVERT_PLAYLIST_INTO_TIMELINE_V1 (out l_tabObject
					, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineConvertPlaylistArg, _userID, _binIds, _timelineName, _varID);

				if ((l_code =  this.Encode( false, l_tabObject, out l_BufferOut)) == TorvoLinReturnCode.General.Default.OK)

				{

					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut( _MachineID, _ApplicationID, l_BufferOut) );
					_Ticket = (UInt32)(l_tabObject[1]);
					return TorvoLinReturnCode.General.Default.OK;
				}
				else 
				{
					_Ticket = 0;
					return l_code;
				}


			}
			catch(System.Exception)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// This is the widest frame here: 11 slots, or 12 with a timestamp. After the user id it
		/// appends the Int32[] of bin ids and the two strings as references. Without a timestamp
		/// the bin ids are at index 8 and the strings at 9 and 10; with one they move to 9, 10 and
		/// 11.
		/// </summary>
		private void MakeFrame_CMD_CONVERT_PLAYLIST_INTO_TIMELINE_V1(out object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo
				, LsmSerialNum _LsmSerialNum, byte _Instance
				, TimelineConvertPlaylistArg _TimelineConvertPlaylistArg, int _userID, Int32[] _binIds, String _timelineName, String _varID)
		{
			
			// The offset shifts all eight fields after the command byte, including the array and
			// string slots.
			int l_decalPram = 0; 
			
			if (_TimeStamp != null)
			{
				// This holds 12 slots because the highest index written with a timestamp is 10 +
				// 1.
				_rParam = new object[12];
			}
			else 
			{
				_rParam = new object[11];
			}
			
			
			//COption  Header 
			_rParam[0 +l_decalPram] = (byte) 71;					
			//IdTrans
			_rParam[1 +l_decalPram] =(UInt32)(m_CAVSP_Parent.GetNextTicket() );
			//IdCommand
			_rParam[2 +l_decalPram] = (byte) 66;
			

			// The command byte becomes 66 | 0x80 = 194 when a timestamp is present.
			if (_TimeStamp != null)
			{
				_rParam[ 2 +l_decalPram]  = Convert.ToByte((byte) (_rParam[ 2 +l_decalPram] ) | 0x80);
				_rParam[ 3] = _TimeStamp;
				l_decalPram++;
			}
			
			
			//AddInFifo
			if (_AddInFifo)
				_rParam[3+l_decalPram] = (byte) 0x01;
			else
				_rParam[3+l_decalPram] = (byte) 0x00;
			
			//Lsm SerialNum
			_rParam[4+l_decalPram] = _LsmSerialNum;
			
			//Instance
			_rParam[5+l_decalPram] = _Instance;
			
			//TimelineConvertPlaylistArg
			_rParam[6+l_decalPram] = _TimelineConvertPlaylistArg;
			
			//UserID
			_rParam[7+l_decalPram] = _userID;
			
			//binIds
			_rParam[8+l_decalPram] = _binIds;
			
			//timelineName
			_rParam[9+l_decalPram] = _timelineName;
			
			//varID
			_rParam[10+l_decalPram] = _varID;
			
			
			
		}
		#endregion ConvertPlaylistIntoTimeline

		#region SetOwnership
		/// <summary>
		/// Overload with no timestamp. The owner value is a UInt32 and is passed through unchanged.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetOwnership(UInt32 _MachineID, byte _ApplicationID
			, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, UInt32 _owner, int _userID, out UInt32 _Ticket)
		{
			return (SetOwnership( _MachineID, _ApplicationID, (TimeStamp)null, _AddInFifo, _LsmSerialNum
					, _Instance, _owner, _userID, out _Ticket));
		}


		/// <summary>
		/// Sends a set-ownership command for the given owner value. It returns its ticket, encode
		/// failure code or NOT_OK in the same way as the other commands.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetOwnership(UInt32 _MachineID, byte _ApplicationID
					, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance
					, UInt32 _owner, int _userID, out UInt32 _Ticket)
			
			{
				TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_code = TorvoLinReturnCode.General.Default.OK;
				object[] l_tabObject = null;
				byte[] l_BufferOut = null;
				
				try
				{
					// The owner is boxed as a UInt32 between instance and user id, so the frame
					// has the same shape as the save-undo frame with a different field type.
					MakeFrame_CMD_SET_OWNERSHIP_V1 (out l_tabObject	, _TimeStamp, _AddInFifo
													, _LsmSerialNum, _Instance, _owner, _userID);
					
					if ((l_code =  this.Encode( false, l_tabObject, out l_BufferOut)) == TorvoLinReturnCode.General.Default.OK)
						
					{
						
						m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut( _MachineID, _ApplicationID, l_BufferOut) );
						_Ticket = (UInt32)(l_tabObject[1]);
						return TorvoLinReturnCode.General.Default.OK;

					}
					else 
					{
						_Ticket = 0;
						return l_code;
					}

					
				}
				catch(System.Exception)
				{
					_Ticket = 0;
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
			}
		
		
		/// <summary>
		/// Layout is [71, ticket, 65, fifo, lsm, inst, owner, user], 8 slots, or 9 slots with a
		/// timestamp at index 3 and the command byte 193.
		/// </summary>
		private void MakeFrame_CMD_SET_OWNERSHIP_V1(out object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo
				, LsmSerialNum _LsmSerialNum, byte _Instance, UInt32 _owner, int _userID)
		{
			
			int l_decalPram = 0; 
			
			if (_TimeStamp != null)
			{
				_rParam = new object[9];
			}
			else 
			{
				_rParam = new object[8];
			}
			
			
			//COption  Header 
			_rParam[0 +l_decalPram] = (byte) 71;					
			//IdTrans
			_rParam[1 +l_decalPram] =(UInt32)(m_CAVSP_Parent.GetNextTicket() );
			//IdCommand
			_rParam[2 +l_decalPram] = (byte) 65;
			

			if (_TimeStamp != null)
			{
				_rParam[ 2 +l_decalPram]  = Convert.ToByte((byte) (_rParam[ 2 +l_decalPram] ) | 0x80);
				_rParam[ 3] = _TimeStamp;
				l_decalPram++;
			}
			
			
			//AddInFifo
			if (_AddInFifo)
				_rParam[3+l_decalPram] = (byte) 0x01;
			else
				_rParam[3+l_decalPram] = (byte) 0x00;
			
			//Lsm SerialNum
			_rParam[4+l_decalPram] = _LsmSerialNum;
			
			//Instance
			_rParam[5+l_decalPram] = _Instance;
			
			//Owner
			_rParam[6+l_decalPram] = _owner;
			
			//UserID
			_rParam[7+l_decalPram] = _userID;
			
		}
		#endregion SetOwnership

		#region EndMultipleCommand
		/// <summary>
		/// Overload with no timestamp that forwards a typed null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode EndMultipleCommand(UInt32 _MachineID, byte _ApplicationID
			, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out UInt32 _Ticket)
		{
			return (EndMultipleCommand( _MachineID, _ApplicationID, (TimeStamp)null, _AddInFifo, _LsmSerialNum
				, _Instance, _userID, out _Ticket));
		}


		/// <summary>
		/// Sends the end-multiple-command frame. Framing, encoding, queuing and ticket handling are
		/// the same as for Redo.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode EndMultipleCommand(UInt32 _MachineID, byte _ApplicationID
					, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance
					, int _userID, out UInt32 _Ticket)
			
			{
				TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_code = TorvoLinReturnCode.General.Default.OK;
				object[] l_tabObject = null;
				byte[] l_BufferOut = null;
				
				try
				{
					// This builder does not have the _V1 suffix, but it takes the same parameters
					// as the clear-undo builder.
					MakeFrame_CMD_END_MULTIPLE_COMMAND(out l_tabObject	, _TimeStamp, _AddInFifo
						, _LsmSerialNum, _Instance, _userID);
					
					if ((l_code =  this.Encode( false, l_tabObject, out l_BufferOut)) == TorvoLinReturnCode.General.Default.OK)
						
					{
						
						m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut( _MachineID, _ApplicationID, l_BufferOut) );
						_Ticket = (UInt32)(l_tabObject[1]);
						return TorvoLinReturnCode.General.Default.OK;
					}
					else
					{
						_Ticket = 0;
						return l_code;
					}

				}
				catch (System.Exception)
				{
					_Ticket = 0;
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
			}
		
		
		/// <summary>
		/// Layout is [71, ticket, 71, fifo, lsm, inst, user]. The command byte and the header byte
		/// hold the same value here, and they are written to separate slots. With a timestamp the
		/// command byte becomes 199 and the array grows to 8 slots.
		/// </summary>
		private void MakeFrame_CMD_END_MULTIPLE_COMMAND(out object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo
				, LsmSerialNum _LsmSerialNum, byte _Instance, int _userID)
		{
			
			int l_decalPram = 0; 
			
			if (_TimeStamp != null)
			{
				_rParam = new object[8];
			}
			else 
			{
				_rParam = new object[7];
			}
			
			
			//COption  Header 
			_rParam[0 +l_decalPram] = (byte) 71;					
			//IdTrans
			_rParam[1 +l_decalPram] =(UInt32)(m_CAVSP_Parent.GetNextTicket() );
			//IdCommand
			_rParam[2 +l_decalPram] = (byte) 71;
			

			if (_TimeStamp != null)
			{
				_rParam[ 2 +l_decalPram]  = Convert.ToByte((byte) (_rParam[ 2 +l_decalPram] ) | 0x80);
				_rParam[ 3] = _TimeStamp;
				l_decalPram++;
			}
			
			
			//AddInFifo
			if (_AddInFifo)
				_rParam[3+l_decalPram] = (byte) 0x01;
			else
				_rParam[3+l_decalPram] = (byte) 0x00;
			
			//Lsm SerialNum
			_rParam[4+l_decalPram] = _LsmSerialNum;
			
			//Instance
			_rParam[5+l_decalPram] = _Instance;
			
			//UserID
			_rParam[6+l_decalPram] = _userID;
			
		}
		#endregion EndMultipleCommand


		#region CreateNewTimelineAirEdit
		/// <summary>
		/// Overload with no timestamp for creating an air-edit timeline.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreateNewTimelineAirEdit(UInt32 _MachineID, byte _ApplicationID, bool _AddInFifo
									, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineArg _Timeline, Int32 _userID, out UInt32 _Ticket)
		{
			return (CreateNewTimelineAirEdit( _MachineID, _ApplicationID, (TimeStamp)null, _AddInFifo, _LsmSerialNum
					, _Instance,  _Timeline, _userID, out _Ticket));
		}


		/// <summary>
		/// Sends a create-timeline air-edit command. The TimelineArg is set to variable coding
		/// first, which changes the caller's object. A null argument throws at that assignment and
		/// gives NOT_OK with ticket 0.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreateNewTimelineAirEdit(UInt32 _MachineID, byte _ApplicationID
					, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance
					, TimelineArg _Timeline, Int32 _userID, out UInt32 _Ticket)
			
			{
				TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_code = TorvoLinReturnCode.General.Default.OK;
				object[] l_tabObject = null;
				byte[] l_BufferOut = null;
				
				try
				{
					((DataObjectBase)_Timeline).CodageStyle = IpdDataObject.CodageStyle.VARIABLE;
					
					// The TimelineArg is stored as an object reference in the frame. The caller
					// should not change it before Encode has run.
					MakeFrame_CMD_CREATE_TIMELINE_AIREDIT (out l_tabObject, _TimeStamp, _AddInFifo
						, _LsmSerialNum, _Instance, _Timeline, _userID);
					
					if ((l_code =  this.Encode( false, l_tabObject, out l_BufferOut)) == TorvoLinReturnCode.General.Default.OK)
						
					{
						
						m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut( _MachineID, _ApplicationID, l_BufferOut) );
						_Ticket = (UInt32)(l_tabObject[1]);
						return TorvoLinReturnCode.General.Default.OK;

					}
					else
					{
						_Ticket = 0;
						return l_code;
					}
					
				}
				catch(System.Exception)
				{
					_Ticket = 0;
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
			}
		
		
		/// <summary>
		/// Layout is [71, ticket, 96, fifo, lsm, inst, timeline, user], 8 slots, or 9 slots with a
		/// timestamp and the command byte 96 | 0x80 = 224.
		/// </summary>
		private void MakeFrame_CMD_CREATE_TIMELINE_AIREDIT(out object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo
					, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineArg _Timeline, Int32 _userID)
		{
			
			int l_decalPram = 0; 
			
			if (_TimeStamp != null)
			{
				_rParam = new object[9];
			}
			else 
			{
				_rParam = new object[8];
			}
			
			
			//COption  Header 
			_rParam[0 +l_decalPram] = (byte) 71;					
			//IdTrans
			_rParam[1 +l_decalPram] = (UInt32)(m_CAVSP_Parent.GetNextTicket() );
			//IdCommand
			_rParam[2 +l_decalPram] = (byte) 96;
			

			if (_TimeStamp != null)
			{
				_rParam[ 2 +l_decalPram]  = Convert.ToByte((byte) (_rParam[ 2 +l_decalPram] ) | 0x80);
				_rParam[ 3] = _TimeStamp;
				l_decalPram++;
			}
			
			
			//AddInFifo
			if (_AddInFifo)
				_rParam[3+l_decalPram] = (byte) 0x01;
			else
				_rParam[3+l_decalPram] = (byte) 0x00;
			
			//Lsm SerialNum
			_rParam[4+l_decalPram] = _LsmSerialNum;
			
			//Instance
			_rParam[5+l_decalPram] = _Instance;
			
			//Timeline
			_rParam[6+l_decalPram] = _Timeline;
			
			//UserID
			_rParam[7+l_decalPram] = _userID;
			
		}
		#endregion CreateNewTimelineAirEdit

		#region DeleteTimelineAirEdit
		/// <summary>
		/// Overload with no timestamp. It carries both a TimelineArg and a separate Int32 timeline
		/// id.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteTimelineAirEdit(UInt32 _MachineID, byte _ApplicationID
									, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance
									, TimelineArg _Timeline, Int32 _TimelineID, Int32 _userID, out UInt32 _Ticket)
		{
			return (DeleteTimelineAirEdit( _MachineID, _ApplicationID, (TimeStamp)null, _AddInFifo, _LsmSerialNum
					, _Instance,  _Timeline, _TimelineID, _userID, out _Ticket));
		}


		/// <summary>
		/// Sends a delete-timeline air-edit command. The TimelineArg must be non-null, because its
		/// CodageStyle is set before framing.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteTimelineAirEdit(UInt32 _MachineID, byte _ApplicationID
			, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance
			, TimelineArg _Timeline, Int32 _TimelineID, Int32 _userID, out UInt32 _Ticket)

			{
				TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_code = TorvoLinReturnCode.General.Default.OK;
				object[] l_tabObject = null;
				byte[] l_BufferOut = null;
				
				try
				{
					((DataObjectBase)_Timeline).CodageStyle = IpdDataObject.CodageStyle.VARIABLE;
					
					// Both the timeline object and the numeric id go into the frame, with the id
					// placed directly after the object.
					MakeFrame_CMD_DELETE_TIMELINE_AIREDIT (out l_tabObject, _TimeStamp, _AddInFifo
									, _LsmSerialNum, _Instance,  _Timeline, _TimelineID, _userID);
					
					if ((l_code =  this.Encode( false, l_tabObject, out l_BufferOut)) == TorvoLinReturnCode.General.Default.OK)
						
					{
						
						m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut( _MachineID, _ApplicationID, l_BufferOut) );
						_Ticket = (UInt32)(l_tabObject[1]);
						return TorvoLinReturnCode.General.Default.OK;

					}
					else
					{
						_Ticket = 0;
						return l_code;
					}
 
					
				}
				catch (System.Exception)
				{
					_Ticket = 0;
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
			}
		
		
		/// <summary>
		/// Layout is [71, ticket, 108, fifo, lsm, inst, timeline, timelineId, user], 9 slots, or 10
		/// slots with a timestamp and the command byte 108 | 0x80 = 236.
		/// </summary>
		private void MakeFrame_CMD_DELETE_TIMELINE_AIREDIT(out object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo
					, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineArg _Timeline, Int32 _TimelineID, Int32 _userID)
		{
			
			int l_decalPram = 0; 
			
			if (_TimeStamp != null)
			{
				_rParam = new object[10];
			}
			else 
			{
				_rParam = new object[9];
			}
			
			
			//COption  Header 
			_rParam[0 +l_decalPram] = (byte) 71;					
			//IdTrans
			_rParam[1 +l_decalPram] = (UInt32)(m_CAVSP_Parent.GetNextTicket() );
			//IdCommand
			_rParam[2 +l_decalPram] = (byte) 108;
			

			if (_TimeStamp != null)
			{
				_rParam[ 2 +l_decalPram]  = Convert.ToByte((byte) (_rParam[ 2 +l_decalPram] ) | 0x80);
				_rParam[ 3] = _TimeStamp;
				l_decalPram++;
			}
			
			
			//AddInFifo
			if (_AddInFifo)
				_rParam[3+l_decalPram] = (byte) 0x01;
			else
				_rParam[3+l_decalPram] = (byte) 0x00;
			
			//Lsm SerialNum
			_rParam[4+l_decalPram] = _LsmSerialNum;
			
			//Instance
			_rParam[5+l_decalPram] = _Instance;
			
			//Timeline
			_rParam[6+l_decalPram] = _Timeline;
			
			//TimelineID
			_rParam[7+l_decalPram] = _TimelineID;
			
			//UserID
			_rParam[8+l_decalPram] = _userID;

		}
		#endregion DeleteTimelineAirEdit


		#region FlushTimelineAirEdit
		/// <summary>
		/// Overload with no timestamp for flushing an air-edit timeline.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode FlushTimelineAirEdit(UInt32 _MachineID, byte _ApplicationID
			, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineArg _Timeline, Int32 _userID, out UInt32 _Ticket)
		{
			return (FlushTimelineAirEdit( _MachineID, _ApplicationID, (TimeStamp)null, _AddInFifo, _LsmSerialNum
						, _Instance,  _Timeline, _userID, out _Ticket));
		}


		/// <summary>
		/// Sends a flush-timeline air-edit command. The TimelineArg is switched to variable coding,
		/// and a null argument ends in NOT_OK with ticket 0.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode FlushTimelineAirEdit(UInt32 _MachineID, byte _ApplicationID
					, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance
					, TimelineArg _Timeline, Int32 _userID, out UInt32 _Ticket)
			
			{
				TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_code = TorvoLinReturnCode.General.Default.OK;
				object[] l_tabObject = null;
				byte[] l_BufferOut = null;
				
				try
				{
					((DataObjectBase)_Timeline).CodageStyle = IpdDataObject.CodageStyle.VARIABLE;
					
					// The flush frame has the same shape as the create frame; only the command
					// byte differs.
					MakeFrame_CMD_FLUSH_TIMELINE_AIREDIT (out l_tabObject, _TimeStamp, _AddInFifo
															, _LsmSerialNum, _Instance,  _Timeline, _userID);
					
					if ((l_code =  this.Encode( false, l_tabObject, out l_BufferOut)) == TorvoLinReturnCode.General.Default.OK)
						
					{
						
						m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut( _MachineID, _ApplicationID, l_BufferOut) );
						_Ticket = (UInt32)(l_tabObject[1]);
						return TorvoLinReturnCode.General.Default.OK;

					}
					else
					{
						_Ticket = 0;
						return l_code;
					}

					
				}
				catch(System.Exception)
				{
					_Ticket = 0;
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
			}
		
		
		/// <summary>
		/// Layout is [71, ticket, 107, fifo, lsm, inst, timeline, user], 8 slots, or 9 slots with a
		/// timestamp and the command byte 235.
		/// </summary>
		private void MakeFrame_CMD_FLUSH_TIMELINE_AIREDIT(out object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo
								, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineArg _Timeline, Int32 _userID)
		{
			
			int l_decalPram = 0; 
			
			if (_TimeStamp != null)
			{
				_rParam = new object[9];
			}
			else 
			{
				_rParam = new object[8];
			}
			
			
			//COption  Header 
			_rParam[0 +l_decalPram] = (byte) 71;					
			//IdTrans
			_rParam[1 +l_decalPram] = (UInt32)(m_CAVSP_Parent.GetNextTicket() );
			//IdCommand
			_rParam[2 +l_decalPram] = (byte) 107;
			

			if (_TimeStamp != null)
			{
				_rParam[ 2 +l_decalPram]  = Convert.ToByte((byte) (_rParam[ 2 +l_decalPram] ) | 0x80);
				_rParam[ 3] = _TimeStamp;
				l_decalPram++;
			}
			
			
			//AddInFifo
			if (_AddInFifo)
				_rParam[3+l_decalPram] = (byte) 0x01;
			else
				_rParam[3+l_decalPram] = (byte) 0x00;
			
			//Lsm SerialNum
			_rParam[4+l_decalPram] = _LsmSerialNum;
			
			//Instance
			_rParam[5+l_decalPram] = _Instance;
			
			//Timeline
			_rParam[6+l_decalPram] = _Timeline;
			
			//UserID
			_rParam[7+l_decalPram] = _userID;
			
		}
		#endregion FlushTimelineAirEdit

		#region InsertElemOverwriteAirEdit
		/// <summary>
		/// Overload with no timestamp for inserting an element in overwrite mode during an air
		/// edit.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemOverwriteAirEdit(UInt32 _MachineID, byte _ApplicationID
			, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineInsertAirEditArg _TimelineInsert, Int32 _userID, out UInt32 _Ticket)
		{
			return (InsertElemOverwriteAirEdit( _MachineID, _ApplicationID, (TimeStamp)null, _AddInFifo, _LsmSerialNum
				, _Instance,  _TimelineInsert, _userID, out _Ticket));
		}


		/// <summary>
		/// Sends an insert-element overwrite air-edit command. The TimelineInsertAirEditArg is set
		/// to variable coding and then framed by MakeFrame_CMD_INSERT_ELEM_OVERWRITE_AIREDIT_V1.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemOverwriteAirEdit(UInt32 _MachineID, byte _ApplicationID
			, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance
			, TimelineInsertAirEditArg _TimelineInsert, Int32 _userID, out UInt32 _Ticket)

			{
				TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_code = TorvoLinReturnCode.General.Default.OK;
				object[] l_tabObject = null;
				byte[] l_BufferOut = null;
				
				try
				{
					((DataObjectBase)_TimelineInsert).CodageStyle = IpdDataObject.CodageStyle.VARIABLE;
					
					// Like every builder here, this call fills l_tabObject through an out
					// parameter. The ticket read below comes from slot 1 of the array it produces.
					MakeFrame_CMD_INSERT_ELEM_OVERWRITE_AIREDIT_V1 (out l_tabObject, _TimeStamp, _AddInFifo
						, _LsmSerialNum, _Instance, _TimelineInsert, _userID);
					
					// Encode runs on the array exactly as the builder returns it, with the first
					// argument false as in the other commands.
					if ((l_code =  this.Encode( false, l_tabObject, out l_BufferOut)) == TorvoLinReturnCode.General.Default.OK)
						
					{
						
						// The bytes are queued only after a successful encode, and the ticket is
						// read from slot 1 after queuing.
						m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut( _MachineID, _ApplicationID, l_BufferOut) );
						_Ticket = (UInt32)(l_tabObject[1]);
						return TorvoLinReturnCode.General.Default.OK;
					}
					else
					{
						_Ticket = 0;
						return l_code;
					}
 
					
				}
				catch (System.Exception)
				{
					// As with the other commands, any exception here, including one caused by a
					// null insert argument, becomes NOT_OK with ticket 0.
					_Ticket = 0;
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
			}
		#endregion InsertElemOverwriteAirEdit
	}



}
