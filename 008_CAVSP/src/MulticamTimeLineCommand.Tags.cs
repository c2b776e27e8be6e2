/*
 * Builds binary timeline commands and queues them for sending. The commands cover muting and
 * selecting tracks, changing the timeline speed, and adding, removing, updating, offsetting or
 * level-adjusting tags and tag ranges. Every public method follows the same path. A private
 * MakeFrame_ helper fills an object array with a header (class byte 42, a ticket from
 * m_CAVSP_Parent and a per-command name byte), an optional time stamp, the FIFO flag, the serial
 * number and the command's own fields. Encode then turns that array into bytes, which are wrapped
 * with the machine and application IDs and queued on the parent. On success the caller gets back
 * the ticket stored at index 1; on any non-OK encode or any exception the ticket is 0.
 */
using System;

using IpdDataObject;
using IpdDataObject.Classes;
using TorvoLinReturnCode;
using CIpRemoteCom;
using Log;


namespace CAVSP
{
	/// <summary>
	/// Encodes and queues the multicam timeline commands.
	/// </summary>
	public partial class MulticamTimeLineCommand : AVSPEncoder
	{

		#region Mute Track
		/// <summary>
		/// Queues a mute-track command and returns its ticket. This file has no overload without a
		/// time stamp for this command, so callers who want the shorter frame pass null for
		/// _TimeStamp. The frame is built, then encoded, and it is queued only when Encode returns
		/// OK, so nothing is sent if encoding fails.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MuteTrack(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
			byte _Player, short _Tracks, byte _Muted, out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_eReturn = TorvoLinReturnCode.General.Default.OK;
			Object[]						   p_Frame;
			byte[]							   b_Frame	= null;
			

			try
			{
				// Building the frame calls GetNextTicket on the parent. That call happens even
				// when the later encode fails and 0 is reported as the ticket.
				MakeFrame_CMD_MUTE_TRACK_V1(out p_Frame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Player, _Tracks, _Muted);
				
				// The encode result is stored and tested in one step. Any code other than OK goes
				// back to the caller unchanged, so the caller can tell an encode failure from the
				// NOT_OK of the catch block.
				if((l_eReturn = Encode(false, p_Frame, out b_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// Queuing is the last step and runs only after a successful encode. The buffer
					// pairs the encoded bytes with the target machine and application IDs.
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, b_Frame));
					// Index 1 holds the ticket in both frame layouts, because the optional time
					// stamp is inserted after the name byte and never shifts the header.
					_Ticket = (uint)p_Frame[1];	// Ticket number located at 2nd param
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return l_eReturn;
				}
			}
			catch(Exception)
			{
				// Any exception from framing, encoding or queuing is swallowed here and turned
				// into NOT_OK. The out ticket still has to be assigned on this path for the method
				// to compile.
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}

		}
	
	
		/// <summary>
		/// Encode the private part of the packet
		/// </summary>
		/// <param name="_rParam">Vector of param to encode</param>
		private void MakeFrame_CMD_MUTE_TRACK_V1(out Object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
												   LsmSerialNum _LsmSerialNum, byte _Player, short _Tracks, byte _Muted)
		{
			// l_iIndex is the shift applied to every field written after the name byte. It stays 0
			// without a time stamp and becomes 1 once the time stamp takes slot 3.
			int		l_iIndex = 0;
			// The array is sized to the exact field count: 8 entries (indices 0 to 7) without a
			// time stamp and 9 with one. The time stamp is the only optional field.
			if(_TimeStamp != null)
				_rParam = new Object[9];
			else
				_rParam = new Object[8];

			_rParam[l_iIndex] = (byte)42;											// byte  - Packet class
			_rParam[l_iIndex+1] = m_CAVSP_Parent.GetNextTicket();					// uint  - Ticket
			_rParam[l_iIndex+2] = (byte)57;											// byte  - Packet name

			if(_TimeStamp != null)
			{
				// Setting the top bit of the name byte marks a frame that carries a time stamp.
				// For mute track, 57 | 128 gives 185. The OR is computed as an int, and because
				// the result is at most 255, Convert.ToByte does not overflow.
				_rParam[l_iIndex+2] = Convert.ToByte(((byte)_rParam[l_iIndex+2] ) | 128);
				_rParam[l_iIndex+3] = _TimeStamp;										// TimeStamp - optional
				l_iIndex++;
			}

			// The boolean is stored as byte 1 or 0. It lands at index 3 without a time stamp, or
			// at index 4 once l_iIndex is 1.
			if(_AddInFifo == true)
				_rParam[l_iIndex+3] = (byte)1;										// byte  - FifoCmd
			else
				_rParam[l_iIndex+3] = (byte)0;										// byte  - FifoCmd

			_rParam[l_iIndex+4] = _LsmSerialNum;											// LsmSerialNum

			// Traced with a time stamp, the slots are: class 0, ticket 1, name 2, time stamp 3,
			// FIFO 4, serial 5, player 6, tracks 7, muted 8. That fills all 9 slots; without a
			// time stamp the last field ends at index 7.
			_rParam[l_iIndex+5]	= _Player;												// byte  - Player
			// Tracks is boxed as a short, so this slot holds a 16-bit value rather than a byte.
			_rParam[l_iIndex+6]	= _Tracks;												// short - Tracks
			_rParam[l_iIndex+7]	= _Muted;												// byte  - Muted
		}

		#endregion // Mute Track


		#region Track Selected
		/// <summary>
		/// Overload without a time stamp. It passes null and widens the byte track value to short
		/// to match the full overload, so values 0 to 255 pass through unchanged.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode TrackSelected(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
			byte _Instance, byte _Player, byte _Tracks, out uint _Ticket)
		{
			return TrackSelected(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Player, (short)_Tracks, out _Ticket);
		}

		/// <summary>
		/// Queues a track-selection command with the same build, encode and queue sequence as
		/// MuteTrack. It adds an instance byte before the player and has no muted flag.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode TrackSelected(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
		byte _Instance, byte _Player, short _Tracks, out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_eReturn = TorvoLinReturnCode.General.Default.OK;
			Object[]						   p_Frame;
			byte[]							   b_Frame	= null;
			

			try
			{
				// The frame and its ticket are created before encoding. If this call throws,
				// p_Frame is never read and the catch block reports NOT_OK with ticket 0.
				MakeFrame_CMD_TRACK_SELECTED_V1(out p_Frame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Player, _Tracks);
				
				// Only an OK code continues to queuing. Any other code is returned as-is with
				// ticket 0.
				if((l_eReturn = Encode(false, p_Frame, out b_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, b_Frame));
					// The ticket is read back from the frame rather than requested again, so the
					// caller gets exactly the number that was encoded.
					_Ticket = (uint)p_Frame[1];	// Ticket number located at 2nd param
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return l_eReturn;
				}
			}
			catch(Exception)
			{
				// Exceptions from any step end here as NOT_OK.
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
			
		}
	
	
		/// <summary>
		/// Encode the private part of the packet
		/// </summary>
		/// <param name="_rParam">Vector of param to encode</param>
		private void MakeFrame_CMD_TRACK_SELECTED_V1(out Object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
					LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, short _Tracks)
		{
			int		l_iIndex = 0;
			// The frame has 8 slots without a time stamp and 9 with one: the three header slots,
			// the optional time stamp, the FIFO byte, the serial number, then instance, player and
			// tracks.
			if(_TimeStamp != null)
				_rParam = new Object[9];
			else
				_rParam = new Object[8];

			_rParam[l_iIndex] = (byte)42;											// byte  - Packet class
			_rParam[l_iIndex+1] = m_CAVSP_Parent.GetNextTicket();					// uint  - Ticket
			_rParam[l_iIndex+2] = (byte)58;											// byte  - Packet name

			if(_TimeStamp != null)
			{
				// 58 | 128 = 186 marks the time-stamped form of this command.
				_rParam[l_iIndex+2] = Convert.ToByte(((byte)_rParam[l_iIndex+2] ) | 128);
				_rParam[l_iIndex+3] = _TimeStamp;										// TimeStamp - optional
				l_iIndex++;
			}

			if(_AddInFifo == true)
				_rParam[l_iIndex+3] = (byte)1;											// byte  - FifoCmd
			else
				_rParam[l_iIndex+3] = (byte)0;											// byte  - FifoCmd

			_rParam[l_iIndex+4] = _LsmSerialNum;										// LsmSerialNum

			// Without a time stamp, instance, player and tracks occupy indices 5, 6 and 7. A time
			// stamp moves them to 6, 7 and 8.
			_rParam[l_iIndex+5]	= _Instance;											// byte  - Instance
			_rParam[l_iIndex+6]	= _Player;												// byte  - Player
			_rParam[l_iIndex+7]	= _Tracks;												// short - Tracks
		}
		#endregion // Track Selected

		#region Update Speed

		/// <summary>
		/// Overload without a time stamp. Passing null leads the frame builder to the seven-slot
		/// layout and leaves the name byte at 64.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateSpeed(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
			byte _Instance, TimelineSpeedArg _TimelineSpeed, out uint _Ticket)
		{
			return UpdateSpeed(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineSpeed, out _Ticket);
		}

		/// <summary>
		/// Queues a speed change for one instance. The speed value travels as a single argument
		/// object placed in the frame's last slot.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateSpeed(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
		byte _Instance, TimelineSpeedArg _TimelineSpeed, out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_eReturn = TorvoLinReturnCode.General.Default.OK;
			Object[]						   p_Frame;
			byte[]							   b_Frame	= null;
			

			try
			{
				// The speed argument is set to big-endian before it enters the frame. This
				// assignment sits inside the try, so an exception raised here also ends as NOT_OK
				// with ticket 0.
				_TimelineSpeed.CodageStyle = CodageStyle.EN_BIG_ENDIAN;
				MakeFrame_CMD_UPDATE_SPEED_V1(out p_Frame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineSpeed);
				
				if((l_eReturn = Encode(false, p_Frame, out b_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// The frame is queued only after the encode has returned OK.
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, b_Frame));
					_Ticket = (uint)p_Frame[1];	// Ticket number located at 2nd param
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return l_eReturn;
				}
			}
			catch(Exception)
			{
				// The catch block covers the coding-style assignment, framing, encoding and
				// queuing alike.
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
			
		}
	
	
		/// <summary>
		/// Encode the private part of the packet
		/// </summary>
		/// <param name="_rParam">Vector of param to encode</param>
		private void MakeFrame_CMD_UPDATE_SPEED_V1(out Object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
													   LsmSerialNum _LsmSerialNum, byte _Instance, 
													   TimelineSpeedArg _TimelineSpeed)
		{
			int		l_iIndex = 0;
			// The frame has 7 slots without a time stamp and 8 with one, because the whole speed
			// argument is a single field after instance.
			if(_TimeStamp != null)
				_rParam = new Object[8];
			else
				_rParam = new Object[7];

			_rParam[l_iIndex] = (byte)42;											// byte  - Packet class
			_rParam[l_iIndex+1] = m_CAVSP_Parent.GetNextTicket();					// uint  - Ticket
			_rParam[l_iIndex+2] = (byte)64;											// byte  - Packet name

			if(_TimeStamp != null)
			{
				// 64 | 128 = 192 marks the time-stamped form of the speed command.
				_rParam[l_iIndex+2] = Convert.ToByte(((byte)_rParam[l_iIndex+2] ) | 128);
				_rParam[l_iIndex+3] = _TimeStamp;										// TimeStamp - optional
				l_iIndex++;
			}

			if(_AddInFifo == true)
				_rParam[l_iIndex+3] = (byte)1;											// byte  - FifoCmd
			else
				_rParam[l_iIndex+3] = (byte)0;											// byte  - FifoCmd

			_rParam[l_iIndex+4] = _LsmSerialNum;										// LsmSerialNum

			_rParam[l_iIndex+5]	= _Instance;											// byte  - Instance
			// The last index is 6 without a time stamp and 7 with one.
			_rParam[l_iIndex+6]	= _TimelineSpeed;										// TimelineSpeedArg  - Timeline Speed
		}
		#endregion // Update Speed


		#region Add Tag

		/// <summary>
		/// Overload without a time stamp. It forwards null, so the frame keeps seven slots and the
		/// name byte stays 16.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AddTag(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
			byte _Instance, TimelineTagArg _TimelineTag, out uint _Ticket)
		{
			return AddTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, out _Ticket);
		}

		/// <summary>
		/// Queues an add-tag command. The flow and failure handling match the other commands in
		/// this class; only the name byte and the tag argument differ.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AddTag(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
		byte _Instance, TimelineTagArg _TimelineTag, out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_eReturn = TorvoLinReturnCode.General.Default.OK;
			Object[]						   p_Frame;
			byte[]							   b_Frame	= null;
			

			try
			{
				// Big-endian style is set on the tag argument before framing. The same step
				// appears in every tag command in this class.
				_TimelineTag.CodageStyle = CodageStyle.EN_BIG_ENDIAN;
				MakeFrame_CMD_ADD_TAG_V1(out p_Frame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag);
				
				if((l_eReturn = Encode(false, p_Frame, out b_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, b_Frame));
					_Ticket = (uint)p_Frame[1];	// Ticket number located at 2nd param
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return l_eReturn;
				}
			}
			catch(Exception)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
			
		}
	
	
		/// <summary>
		/// Encode the private part of the packet
		/// </summary>
		/// <param name="_rParam">Vector of param to encode</param>
		private void MakeFrame_CMD_ADD_TAG_V1(out Object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
			LsmSerialNum _LsmSerialNum, byte _Instance, TimelineTagArg _TimelineTag)
		{
			int		l_iIndex = 0;
			if(_TimeStamp != null)
				_rParam = new Object[8];
			else
				_rParam = new Object[7];

			_rParam[l_iIndex] = (byte)42;											// byte  - Packet class
			_rParam[l_iIndex+1] = m_CAVSP_Parent.GetNextTicket();					// uint  - Ticket
			// The name byte is 16 without a time stamp and becomes 144 after the OR below when a
			// time stamp is given.
			_rParam[l_iIndex+2] = (byte)16;											// byte  - Packet name

			if(_TimeStamp != null)
			{
				_rParam[l_iIndex+2] = Convert.ToByte(((byte)_rParam[l_iIndex+2] ) | 128);
				_rParam[l_iIndex+3] = _TimeStamp;										// TimeStamp - optional
				l_iIndex++;
			}

			if(_AddInFifo == true)
				_rParam[l_iIndex+3] = (byte)1;											// byte  - FifoCmd
			else
				_rParam[l_iIndex+3] = (byte)0;											// byte  - FifoCmd

			_rParam[l_iIndex+4] = _LsmSerialNum;										// LsmSerialNum

			_rParam[l_iIndex+5]	= _Instance;											// byte  - Instance
			// The tag argument fills the final slot, index 6 or 7.
			_rParam[l_iIndex+6]	= _TimelineTag;											// TimelineTagArg  - Timeline with tag location and informations
		}
		#endregion // Add Tag

		#region Remove Tag

		/// <summary>
		/// Overload without a time stamp for remove-tag; it forwards null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RemoveTag(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
			byte _Instance, TimelineTagArg _TimelineTag, out uint _Ticket)
		{
			return RemoveTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, out _Ticket);
		}

		/// <summary>
		/// Queues a remove-tag command. It takes the same TimelineTagArg type as add-tag, and the
		/// name byte alone tells the two frames apart.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RemoveTag(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
		byte _Instance, TimelineTagArg _TimelineTag, out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_eReturn = TorvoLinReturnCode.General.Default.OK;
			Object[]						   p_Frame;
			byte[]							   b_Frame	= null;
			

			try
			{
				// The coding style is set on the tag argument before it enters the frame, as in
				// every tag command in this class.
				_TimelineTag.CodageStyle = CodageStyle.EN_BIG_ENDIAN;
				MakeFrame_CMD_REMOVE_TAG_V1(out p_Frame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag);
				
				if((l_eReturn = Encode(false, p_Frame, out b_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, b_Frame));
					_Ticket = (uint)p_Frame[1];	// Ticket number located at 2nd param
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return l_eReturn;
				}
			}
			catch(Exception)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
			
		}
	
	
		/// <summary>
		/// Encode the private part of the packet
		/// </summary>
		/// <param name="_rParam">Vector of param to encode</param>
		private void MakeFrame_CMD_REMOVE_TAG_V1(out Object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
			LsmSerialNum _LsmSerialNum, byte _Instance, TimelineTagArg _TimelineTag)
		{
			int		l_iIndex = 0;
			if(_TimeStamp != null)
				_rParam = new Object[8];
			else
				_rParam = new Object[7];

			_rParam[l_iIndex] = (byte)42;											// byte  - Packet class
			_rParam[l_iIndex+1] = m_CAVSP_Parent.GetNextTicket();					// uint  - Ticket
			// The name byte is 17, or 145 once the time-stamp bit is set below.
			_rParam[l_iIndex+2] = (byte)17;											// byte  - Packet name

			if(_TimeStamp != null)
			{
				_rParam[l_iIndex+2] = Convert.ToByte(((byte)_rParam[l_iIndex+2] ) | 128);
				_rParam[l_iIndex+3] = _TimeStamp;										// TimeStamp - optional
				l_iIndex++;
			}

			if(_AddInFifo == true)
				_rParam[l_iIndex+3] = (byte)1;											// byte  - FifoCmd
			else
				_rParam[l_iIndex+3] = (byte)0;											// byte  - FifoCmd

			// The serial number follows the FIFO byte, at index 4 or 5.
			_rParam[l_iIndex+4] = _LsmSerialNum;										// LsmSerialNum

			_rParam[l_iIndex+5]	= _Instance;											// byte  - Instance
			_rParam[l_iIndex+6]	= _TimelineTag;											// TimelineTagArg  - Timeline with tag location
		}
		#endregion // Remove Tag

		#region Update Tag

		/// <summary>
		/// Overload without a time stamp for update-tag; it forwards null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateTag(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
			byte _Instance, TimelineTagArg _TimelineTag, out uint _Ticket)
		{
			return UpdateTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, out _Ticket);
		}

		/// <summary>
		/// Queues an update-tag command with the same build, encode and queue sequence, returning a
		/// ticket or 0.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateTag(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
		byte _Instance, TimelineTagArg _TimelineTag, out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_eReturn = TorvoLinReturnCode.General.Default.OK;
			Object[]						   p_Frame;
			byte[]							   b_Frame	= null;
			

			try
			{
				// The tag argument is set to big-endian before framing.
				_TimelineTag.CodageStyle = CodageStyle.EN_BIG_ENDIAN;
				MakeFrame_CMD_UPDATE_TAG_V1(out p_Frame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag);
				
				if((l_eReturn = Encode(false, p_Frame, out b_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, b_Frame));
					_Ticket = (uint)p_Frame[1];	// Ticket number located at 2nd param
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return l_eReturn;
				}
			}
			catch(Exception)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
			
		}
	
	
		/// <summary>
		/// Encode the private part of the packet
		/// </summary>
		/// <param name="_rParam">Vector of param to encode</param>
		private void MakeFrame_CMD_UPDATE_TAG_V1(out Object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
			LsmSerialNum _LsmSerialNum, byte _Instance, TimelineTagArg _TimelineTag)
		{
			int		l_iIndex = 0;
			if(_TimeStamp != null)
				_rParam = new Object[8];
			else
				_rParam = new Object[7];

			_rParam[l_iIndex] = (byte)42;											// byte  - Packet class
			_rParam[l_iIndex+1] = m_CAVSP_Parent.GetNextTicket();					// uint  - Ticket
			// The name byte is 18, or 146 once the time-stamp bit is set.
			_rParam[l_iIndex+2] = (byte)18;											// byte  - Packet name

			if(_TimeStamp != null)
			{
				_rParam[l_iIndex+2] = Convert.ToByte(((byte)_rParam[l_iIndex+2] ) | 128);
				_rParam[l_iIndex+3] = _TimeStamp;										// TimeStamp - optional
				l_iIndex++;
			}

			if(_AddInFifo == true)
				_rParam[l_iIndex+3] = (byte)1;											// byte  - FifoCmd
			else
				_rParam[l_iIndex+3] = (byte)0;											// byte  - FifoCmd

			_rParam[l_iIndex+4] = _LsmSerialNum;										// LsmSerialNum

			_rParam[l_iIndex+5]	= _Instance;											// byte  - Instance
			// The frame layout matches add-tag slot for slot.
			_rParam[l_iIndex+6]	= _TimelineTag;											// TimelineTagArg  - Timeline with tag location
		}
		#endregion // Update Tag

		#region Offset Tag

		/// <summary>
		/// Overload without a time stamp for offset-tag; it forwards null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OffsetTag(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
			byte _Instance, TimelineTagArg _TimelineTag, out uint _Ticket)
		{
			return OffsetTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, out _Ticket);
		}

		/// <summary>
		/// Queues an offset-tag command. The tag argument is framed as one object, just as for
		/// add-tag.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OffsetTag(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
		byte _Instance, TimelineTagArg _TimelineTag, out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_eReturn = TorvoLinReturnCode.General.Default.OK;
			Object[]						   p_Frame;
			byte[]							   b_Frame	= null;
			

			try
			{
				// The tag argument is set to big-endian before framing.
				_TimelineTag.CodageStyle = CodageStyle.EN_BIG_ENDIAN;
				MakeFrame_CMD_OFFSET_TAG_V1(out p_Frame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag);
				
				if((l_eReturn = Encode(false, p_Frame, out b_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, b_Frame));
					_Ticket = (uint)p_Frame[1];	// Ticket number located at 2nd param
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return l_eReturn;
				}
			}
			catch(Exception)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
			
		}
	
	
		/// <summary>
		/// Encode the private part of the packet
		/// </summary>
		/// <param name="_rParam">Vector of param to encode</param>
		private void MakeFrame_CMD_OFFSET_TAG_V1(out Object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
			LsmSerialNum _LsmSerialNum, byte _Instance, TimelineTagArg _TimelineTag)
		{
			int		l_iIndex = 0;
			if(_TimeStamp != null)
				_rParam = new Object[8];
			else
				_rParam = new Object[7];

			_rParam[l_iIndex] = (byte)42;											// byte  - Packet class
			_rParam[l_iIndex+1] = m_CAVSP_Parent.GetNextTicket();					// uint  - Ticket
			// The name byte is 19, or 147 with a time stamp.
			_rParam[l_iIndex+2] = (byte)19;											// byte  - Packet name

			if(_TimeStamp != null)
			{
				_rParam[l_iIndex+2] = Convert.ToByte(((byte)_rParam[l_iIndex+2] ) | 128);
				_rParam[l_iIndex+3] = _TimeStamp;										// TimeStamp - optional
				l_iIndex++;
			}

			if(_AddInFifo == true)
				_rParam[l_iIndex+3] = (byte)1;											// byte  - FifoCmd
			else
				_rParam[l_iIndex+3] = (byte)0;											// byte  - FifoCmd

			_rParam[l_iIndex+4] = _LsmSerialNum;										// LsmSerialNum

			_rParam[l_iIndex+5]	= _Instance;											// byte  - Instance
			_rParam[l_iIndex+6]	= _TimelineTag;											// TimelineTagArg  - Timeline with tag location
		}
		#endregion // Offset Tag


		#region Update Range Tag

		/// <summary>
		/// Overload without a time stamp for update-range-tag; it forwards null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateRangeTag(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
			byte _Instance, TimelineTagArg _TimelineTag, out uint _Ticket)
		{
			return UpdateRangeTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, out _Ticket);
		}

		/// <summary>
		/// Queues an update-range-tag command, using the same tag argument type as the single-tag
		/// commands.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateRangeTag(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
		byte _Instance, TimelineTagArg _TimelineTag, out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_eReturn = TorvoLinReturnCode.General.Default.OK;
			Object[]						   p_Frame;
			byte[]							   b_Frame	= null;
			

			try
			{
				// The tag argument is set to big-endian before framing.
				_TimelineTag.CodageStyle = CodageStyle.EN_BIG_ENDIAN;
				MakeFrame_CMD_UPDATE_RANGE_TAG_V1(out p_Frame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag);
				
				if((l_eReturn = Encode(false, p_Frame, out b_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, b_Frame));
					_Ticket = (uint)p_Frame[1];	// Ticket number located at 2nd param
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return l_eReturn;
				}
			}
			catch(Exception)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
			
		}
	
	
		/// <summary>
		/// Encode the private part of the packet
		/// </summary>
		/// <param name="_rParam">Vector of param to encode</param>
		private void MakeFrame_CMD_UPDATE_RANGE_TAG_V1(out Object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
			LsmSerialNum _LsmSerialNum, byte _Instance, TimelineTagArg _TimelineTag)
		{
			int		l_iIndex = 0;
			if(_TimeStamp != null)
				_rParam = new Object[8];
			else
				_rParam = new Object[7];

			_rParam[l_iIndex] = (byte)42;											// byte  - Packet class
			_rParam[l_iIndex+1] = m_CAVSP_Parent.GetNextTicket();					// uint  - Ticket
			// The name byte is 20, or 148 with a time stamp.
			_rParam[l_iIndex+2] = (byte)20;											// byte  - Packet name

			if(_TimeStamp != null)
			{
				_rParam[l_iIndex+2] = Convert.ToByte(((byte)_rParam[l_iIndex+2] ) | 128);
				_rParam[l_iIndex+3] = _TimeStamp;										// TimeStamp - optional
				l_iIndex++;
			}

			if(_AddInFifo == true)
				_rParam[l_iIndex+3] = (byte)1;											// byte  - FifoCmd
			else
				_rParam[l_iIndex+3] = (byte)0;											// byte  - FifoCmd

			_rParam[l_iIndex+4] = _LsmSerialNum;										// LsmSerialNum

			_rParam[l_iIndex+5]	= _Instance;											// byte  - Instance
			_rParam[l_iIndex+6]	= _TimelineTag;											// TimelineTagArg  - Timeline with tag location
		}
		#endregion // Update Range Tag

		#region Audio Level Range Tag

		/// <summary>
		/// Overload without a time stamp for the audio-level range-tag command; it forwards null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AudioLevelRangeTag(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
			byte _Instance, TimelineTagArg _TimelineTag, out uint _Ticket)
		{
			return AudioLevelRangeTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, out _Ticket);
		}

		/// <summary>
		/// Queues an audio-level range-tag command with the same sequence and failure handling as
		/// the other tag commands.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AudioLevelRangeTag(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
		byte _Instance, TimelineTagArg _TimelineTag, out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_eReturn = TorvoLinReturnCode.General.Default.OK;
			Object[]						   p_Frame;
			byte[]							   b_Frame	= null;
			

			try
			{
				// The tag argument is set to big-endian before framing.
				_TimelineTag.CodageStyle = CodageStyle.EN_BIG_ENDIAN;
				MakeFrame_CMD_AUDIO_LEVEL_RANGE_TAG_V1(out p_Frame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag);
				
				if((l_eReturn = Encode(false, p_Frame, out b_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, b_Frame));
					_Ticket = (uint)p_Frame[1];	// Ticket number located at 2nd param
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return l_eReturn;
				}
			}
			catch(Exception)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
			
		}
	
	
		/// <summary>
		/// Encode the private part of the packet
		/// </summary>
		/// <param name="_rParam">Vector of param to encode</param>
		private void MakeFrame_CMD_AUDIO_LEVEL_RANGE_TAG_V1(out Object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
			LsmSerialNum _LsmSerialNum, byte _Instance, TimelineTagArg _TimelineTag)
		{
			int		l_iIndex = 0;
			if(_TimeStamp != null)
				_rParam = new Object[8];
			else
				_rParam = new Object[7];

			_rParam[l_iIndex] = (byte)42;											// byte  - Packet class
			_rParam[l_iIndex+1] = m_CAVSP_Parent.GetNextTicket();					// uint  - Ticket
			// The name byte is 21, or 149 with a time stamp.
			_rParam[l_iIndex+2] = (byte)21;											// byte  - Packet name

			if(_TimeStamp != null)
			{
				_rParam[l_iIndex+2] = Convert.ToByte(((byte)_rParam[l_iIndex+2] ) | 128);
				_rParam[l_iIndex+3] = _TimeStamp;										// TimeStamp - optional
				l_iIndex++;
			}

			if(_AddInFifo == true)
				_rParam[l_iIndex+3] = (byte)1;											// byte  - FifoCmd
			else
				_rParam[l_iIndex+3] = (byte)0;											// byte  - FifoCmd

			_rParam[l_iIndex+4] = _LsmSerialNum;										// LsmSerialNum

			_rParam[l_iIndex+5]	= _Instance;											// byte  - Instance
			_rParam[l_iIndex+6]	= _TimelineTag;											// TimelineTagArg  - Timeline with tag location
		}
		#endregion // Audio Level Range Tag

		#region Remove RangeTag
		/// <summary>
		/// Overload without a time stamp for remove-range-tag; it forwards null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RemoveRangeTag(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
			byte _Instance, TimelineTagArg _TimelineTag, out uint _Ticket)
		{
			return RemoveRangeTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, out _Ticket);
		}

		/// <summary>
		/// Queues a remove-range-tag command. On success the ticket comes from index 1 of the
		/// frame; on failure it is 0.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RemoveRangeTag(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum,
		byte _Instance, TimelineTagArg _TimelineTag, out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_eReturn = TorvoLinReturnCode.General.Default.OK;
			Object[]						   p_Frame;
			byte[]							   b_Frame	= null;
			

			try
			{
				// The tag argument is set to big-endian before framing.
				_TimelineTag.CodageStyle = CodageStyle.EN_BIG_ENDIAN;
				MakeFrame_CMD_REMOVE_RANGE_TAG_V1(out p_Frame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag);
				
				if((l_eReturn = Encode(false, p_Frame, out b_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, b_Frame));
					_Ticket = (uint)p_Frame[1];	// Ticket number located at 2nd param
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return l_eReturn;
				}
			}
			catch(Exception)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
			
		}
	
	
		/// <summary>
		/// Encode the private part of the packet
		/// </summary>
		/// <param name="_rParam">Vector of param to encode</param>
		private void MakeFrame_CMD_REMOVE_RANGE_TAG_V1(out Object[] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
			LsmSerialNum _LsmSerialNum, byte _Instance, TimelineTagArg _TimelineTag)
		{
			int		l_iIndex = 0;
			if(_TimeStamp != null)
				_rParam = new Object[8];
			else
				_rParam = new Object[7];

			_rParam[l_iIndex] = (byte)42;											// byte  - Packet class
			_rParam[l_iIndex+1] = m_CAVSP_Parent.GetNextTicket();					// uint  - Ticket
			// The name byte is 22, or 150 with a time stamp.
			_rParam[l_iIndex+2] = (byte)22;											// byte  - Packet name

			if(_TimeStamp != null)
			{
				_rParam[l_iIndex+2] = Convert.ToByte(((byte)_rParam[l_iIndex+2] ) | 128);
				_rParam[l_iIndex+3] = _TimeStamp;										// TimeStamp - optional
				l_iIndex++;
			}

			if(_AddInFifo == true)
				_rParam[l_iIndex+3] = (byte)1;											// byte  - FifoCmd
			else
				_rParam[l_iIndex+3] = (byte)0;											// byte  - FifoCmd

			_rParam[l_iIndex+4] = _LsmSerialNum;										// LsmSerialNum

			_rParam[l_iIndex+5]	= _Instance;											// byte  - Instance
			// The tag argument fills index 6, or index 7 when the time stamp is present,
			// completing the 7- or 8-slot frame.
			_rParam[l_iIndex+6]	= _TimelineTag;											// TimelineTagArg  - Timeline with tag location
		}
		#endregion // Remove RangeTag

	}
}
