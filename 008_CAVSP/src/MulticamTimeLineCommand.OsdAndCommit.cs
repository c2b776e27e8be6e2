/*
 * Builds and queues command frames for the multicam timeline encoder: range tag reset, OSD
 * display, in, out, clear and on-air, and timeline merge, commit, growing-clip progress, pull and
 * E2A. Each command has two public overloads. The one without a TimeStamp forwards with null. The
 * one with a TimeStamp calls a private MakeFrame method to fill an object array, passes that array
 * to Encode, and on success wraps the bytes with the machine and application ids in a
 * CDataBufferOut for the parent's EnqueueData. Every frame starts with byte 42, a ticket drawn
 * from the parent, a command byte, an optional TimeStamp, a FIFO flag byte, the LsmSerialNum and
 * the instance, followed by the command's own arguments. The caller gets back the ticket from slot
 * 1, or 0 together with an error code.
 */
using System;

using CIpRemoteCom;
using TorvoLinReturnCode;
using CIpRemoteDb;

using IpdDataObject;
using Classes = IpdDataObject.Classes;




namespace CAVSP
{
	
	public partial class MulticamTimeLineCommand : AVSPEncoder
	{




		#region CMD_RESET_RANGE_TAG
		/// <summary> 
		/// This command resets the range of the clip tagged with the id given in parameter.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	ResetRangeTag(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
																		  LsmSerialNum _LsmSerialNum, byte _Instance,
																		  TimelineTagArg _TimelineTag, out uint _Ticket)
		{
			// Passing a null TimeStamp makes the frame builder pick the shorter layout, with no
			// TimeStamp slot and bit 0x80 of the command byte left clear.
			return(this.ResetRangeTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, out _Ticket));
			
		} // ResetRangeTag()




		/// <summary>
		/// ResetRangeTag with TimeStamp
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	ResetRangeTag(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo,
																		  LsmSerialNum _LsmSerialNum, byte _Instance,
																		  TimelineTagArg _TimelineTag, out uint _Ticket)
		{
			// Starts as OK and is replaced by the Encode result, which is returned unchanged when
			// it is not OK.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	ldwRetCode     = TorvoLinReturnCode.General.Default.OK;
			// The frame as an object array, filled by the MakeFrame call; slot 1 holds the ticket
			// that is read back after a successful encode.
			object   [] root          = null;
			// Receives the encoded bytes; it is only queued when Encode reports OK.
			byte     [] buffer        = null;


			// Any exception raised while framing, encoding or queuing lands in the catch below, so
			// callers see NOT_OK with a ticket of 0 rather than an exception.
			try
			{
				// The tag's coding style is forced to StyleUInt32 before the tag goes into the
				// frame, so the tag handed to Encode carries that style whatever the caller set. A
				// null _TimelineTag throws here and ends in the catch.
				_TimelineTag.CodageStyle = CodageStyle.StyleUInt32;

				// The frame is built before encoding because building is what draws the ticket
				// that is later returned.
				this.MakeFrame_CMD_RESET_RANGE_TAG_V1(out root, _TimeStamp, _AddInFifo,
															 _LsmSerialNum, _Instance,
															 _TimelineTag);

				// Encode turns the object array into the byte buffer that is queued; the meaning
				// of its first argument is decided inside Encode.
				ldwRetCode = Encode(false, root, out buffer);

				if(ldwRetCode == TorvoLinReturnCode.General.Default.OK)
				{
					// The buffer is queued on the parent together with the target machine and
					// application ids; this method does not wait for it to be sent.
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, buffer));
					// The (uint) cast unboxes the value that GetNextTicket stored in slot 1.
					// Unboxing succeeds only when that boxed value is exactly a uint; any other
					// type throws into the catch.
					_Ticket        = (uint)root[1];

					return(TorvoLinReturnCode.General.Default.OK);
				}

				// A failed encode reports 0 to the caller even though a ticket number was already
				// drawn while building the frame.
				_Ticket = 0;
				return(ldwRetCode);
			}
			catch(Exception)
			{
				// The out parameter has to be assigned on every path, so the failure path sets it
				// to 0 as well.
				_Ticket        = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}

		} // ResetRangeTag()





		/// <summary>
		/// Build the frame for the ResetRangeTag command in the V1 protocol.
		/// </summary>
		private void MakeFrame_CMD_RESET_RANGE_TAG_V1(out object [] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
													  LsmSerialNum _LsmSerialNum, byte _Instance,
													  TimelineTagArg _TimelineTag)
		{
			// _Index is 0 and becomes 1 only after a TimeStamp is written, which moves every later
			// field one slot to the right.
			int _Index = 0;
			// The array holds one slot per field: 7 without a TimeStamp and 8 with one for this
			// command.
			if(_TimeStamp != null)
			{ _rParam = new object[8]; }
			else
			{ _rParam = new object[7]; }

			// Slot 0 holds byte 42 in every frame built in this file; slot 2 holds the
			// command-specific byte.
			_rParam[_Index]          = (byte)42;
			// Every frame build draws a fresh ticket from the parent, so building a frame twice
			// uses up two tickets.
			_rParam[_Index + 1]      = m_CAVSP_Parent.GetNextTicket();
			_rParam[_Index + 2]      = (byte)23;
			if(_TimeStamp != null)
			{ _rParam[_Index + 2]      = Convert.ToByte(((byte)_rParam[_Index + 2]) | 0x80);
			  _rParam[_Index + 3] = _TimeStamp; _Index++; }
			// The FIFO flag is written as byte 1 or 0. It lands in slot 3 without a TimeStamp and
			// in slot 4 with one.
			if(_AddInFifo)
			{ _rParam[_Index + 3]     = (byte)0x01; }
			else
			{ _rParam[_Index + 3]     = (byte)0x00; }
			// Worked layout without a TimeStamp: [42, ticket, 23, fifo, serial, instance, tag].
			// With a TimeStamp: [42, ticket, 151, TimeStamp, fifo, serial, instance, tag], which
			// uses all 8 slots.
			_rParam[_Index + 4]       = _LsmSerialNum;
			_rParam[_Index + 5]       = _Instance;

			_rParam[_Index + 6]       = _TimelineTag;

		} // MakeFrame_CMD_RESET_RANGE_TAG_V1()
		#endregion // CMD_RESET_RANGE_TAG




		#region CMD_OSD_DISPLAY_MODE
		/// <summary>
		/// Overload without a TimeStamp; it forwards with null, so the frame gets no TimeStamp
		/// slot.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  OSDDisplayMode(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
																			   LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player,
																			   byte _Mode,
																			   out uint _Ticket)
		{
			return(OSDDisplayMode(_MachineID, _ApplicationID, null, _AddInFifo,
								  _LsmSerialNum, _Instance, _Player, _Mode,
								  out _Ticket));
		} // OSDDisplayMode()




		/// <summary>
		/// Same build, encode and queue sequence as ResetRangeTag, except that no argument is
		/// modified before framing.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  OSDDisplayMode(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo,
																			   LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player,
																			   byte _Mode,
																			   out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	ldwRetCode     = TorvoLinReturnCode.General.Default.OK;
			object   [] root          = null;
			byte     [] buffer        = null;


			try
			{
				// The player and mode bytes are passed through unchanged; the builder does not
				// check their values.
				this.MakeFrame_CMD_OSD_DISPLAY_MODE_V1(out root, _TimeStamp, _AddInFifo,
																 _LsmSerialNum, _Instance, _Player,
																 _Mode);

				ldwRetCode = Encode(false, root, out buffer);

				// Only an OK result queues the buffer and returns the ticket; any other code is
				// passed back with a ticket of 0.
				if(ldwRetCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, buffer));
					_Ticket       = (uint)root[1];

					return(TorvoLinReturnCode.General.Default.OK);
				}

				_Ticket = 0;
				return(ldwRetCode);
			}
			catch(Exception)
			{
				// Exceptions from framing, Encode or EnqueueData all end here as NOT_OK.
				_Ticket        = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}

		} // OSDDisplayMode()




		/// <summary>
		/// Build the frame for the OSDDisplayMode command in the V1 protocol.
		/// </summary>
		private void MakeFrame_CMD_OSD_DISPLAY_MODE_V1(out object [] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
													   LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player,
													   byte _Mode)
		{
			// This frame carries two trailing arguments, so it needs 8 slots without a TimeStamp
			// and 9 with one.
			int _Index = 0;
			if(_TimeStamp != null)
			{ _rParam = new object[9]; }
			else
			{ _rParam = new object[8]; }

			_rParam[_Index]          = (byte)42;
			_rParam[_Index + 1]      = m_CAVSP_Parent.GetNextTicket();
			// Command byte 38 (0x26); with a TimeStamp it becomes 166 (0xA6).
			_rParam[_Index + 2]      = (byte)38;
			if(_TimeStamp != null)
			{ _rParam[_Index + 2]      = Convert.ToByte(((byte)_rParam[_Index + 2]) | 0x80);
			  _rParam[_Index + 3] = _TimeStamp; _Index++; }
			if(_AddInFifo)
			{ _rParam[_Index + 3]     = (byte)0x01; }
			else
			{ _rParam[_Index + 3]     = (byte)0x00; }
			// The shared header fields occupy slots 3 to 5, shifted to 4 to 6 when _Index is 1.
			_rParam[_Index + 4]       = _LsmSerialNum;
			_rParam[_Index + 5]       = _Instance;

			// Player then mode, in slots 6 and 7 (7 and 8 with a TimeStamp), which fills the array
			// exactly in both sizes.
			_rParam[_Index + 6]   = _Player;
			_rParam[_Index + 7]   = _Mode;

		} // MakeFrame_CMD_OSD_DISPLAY_MODE_V1()
		#endregion // CMD_OSD_DISPLAY_MODE




		#region CMD_OSD_SET_IN
		/// <summary>
		/// Overload without a TimeStamp; it forwards to the TimeStamp overload with null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  OSDSetIn(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
																		   LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player,
																		   uint _IrqIn,
																		   out uint _Ticket)
		{
			return(OSDSetIn(_MachineID, _ApplicationID, null, _AddInFifo,
								  _LsmSerialNum, _Instance, _Player, _IrqIn,
								  out _Ticket));
		} // OSDSetIn()




		/// <summary>
		/// Frames, encodes and queues an OSD set-in command. The uint _IrqIn is the only 32-bit
		/// argument in this frame.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  OSDSetIn(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo,
																		   LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player,
																		   uint _IrqIn,
																		   out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	ldwRetCode     = TorvoLinReturnCode.General.Default.OK;
			object   [] root          = null;
			byte     [] buffer        = null;


			try
			{
				// Building the frame draws the ticket from the parent before Encode runs.
				this.MakeFrame_CMD_OSD_SET_IN_V1(out root, _TimeStamp, _AddInFifo,
														 _LsmSerialNum, _Instance, _Player,
														 _IrqIn);

				ldwRetCode = Encode(false, root, out buffer);

				if(ldwRetCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
				{
					// The byte buffer is handed to the parent's queue; only the ticket comes back
					// to the caller.
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, buffer));
					_Ticket       = (uint)root[1];

					return(TorvoLinReturnCode.General.Default.OK);
				}

				_Ticket = 0;
				return(ldwRetCode);
			}
			catch(Exception)
			{
				// On an exception the ticket is reported as 0, whichever step failed.
				_Ticket        = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}

		} // OSDSetIn()




		/// <summary>
		/// Build the frame for the OSDSetIn command in the V1 protocol.
		/// </summary>
		private void MakeFrame_CMD_OSD_SET_IN_V1(out object [] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
												 LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player,
												 uint _IrqIn)
		{
			// 8 slots without a TimeStamp and 9 with one: the 6 header fields, the player and
			// _IrqIn.
			int _Index = 0;
			if(_TimeStamp != null)
			{ _rParam = new object[9]; }
			else
			{ _rParam = new object[8]; }

			_rParam[_Index]          = (byte)42;
			_rParam[_Index + 1]      = m_CAVSP_Parent.GetNextTicket();
			// Command byte 49 (0x31); with a TimeStamp it becomes 177 (0xB1).
			_rParam[_Index + 2]      = (byte)49;
			if(_TimeStamp != null)
			{ _rParam[_Index + 2]      = Convert.ToByte(((byte)_rParam[_Index + 2]) | 0x80);
			  _rParam[_Index + 3] = _TimeStamp; _Index++; }
			if(_AddInFifo)
			{ _rParam[_Index + 3]     = (byte)0x01; }
			else
			{ _rParam[_Index + 3]     = (byte)0x00; }
			_rParam[_Index + 4]       = _LsmSerialNum;
			_rParam[_Index + 5]       = _Instance;

			_rParam[_Index + 6]   = _Player;
			// _IrqIn is boxed as a uint, so Encode receives a 32-bit value here, while the player
			// before it is a byte.
			_rParam[_Index + 7]   = _IrqIn;

		} // MakeFrame_CMD_OSD_SET_IN_V1()
		#endregion // CMD_OSD_SET_IN




		#region CMD_OSD_SET_OUT
		/// <summary>
		/// Overload without a TimeStamp for the OSD set-out command; it forwards with null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  OSDSetOut(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
																		   LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player,
																		   uint _IrqOut,
																		   out uint _Ticket)
		{
			return(OSDSetOut(_MachineID, _ApplicationID, null, _AddInFifo,
								  _LsmSerialNum, _Instance, _Player, _IrqOut,
								  out _Ticket));
		} // OSDSetOut()




		/// <summary>
		/// Mirrors OSDSetIn, differing only in the command byte and in carrying _IrqOut.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	 OSDSetOut(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo,
																		   LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player,
																		   uint _IrqOut,
																		   out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	ldwRetCode     = TorvoLinReturnCode.General.Default.OK;
			object   [] root          = null;
			byte     [] buffer        = null;


			try
			{
				// The frame builder fills root and draws its ticket.
				this.MakeFrame_CMD_OSD_SET_OUT_V1(out root, _TimeStamp, _AddInFifo,
														 _LsmSerialNum, _Instance, _Player,
														 _IrqOut);

				ldwRetCode = Encode(false, root, out buffer);

				if(ldwRetCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
				{
					// The ticket returned is the one placed in slot 1 of this frame.
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, buffer));
					_Ticket       = (uint)root[1];

					return(TorvoLinReturnCode.General.Default.OK);
				}

				_Ticket = 0;
				return(ldwRetCode);
			}
			catch(Exception)
			{
				// The catch covers a failing Encode or EnqueueData as well as a failing frame
				// build.
				_Ticket        = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}

		} // OSDSetOut()




		/// <summary>
		/// Build the frame for the OSDSetOut command in the V1 protocol.
		/// </summary>
		private void MakeFrame_CMD_OSD_SET_OUT_V1(out object [] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
												 LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player,
												 uint _IrqOut)
		{
			// The same 8 or 9 slot sizing as OSDSetIn, since both carry a player byte and a uint.
			int _Index = 0;
			if(_TimeStamp != null)
			{ _rParam = new object[9]; }
			else
			{ _rParam = new object[8]; }

			_rParam[_Index]          = (byte)42;
			_rParam[_Index + 1]      = m_CAVSP_Parent.GetNextTicket();
			// Command byte 50 (0x32); with a TimeStamp it becomes 178 (0xB2).
			_rParam[_Index + 2]      = (byte)50;
			if(_TimeStamp != null)
			{ _rParam[_Index + 2]      = Convert.ToByte(((byte)_rParam[_Index + 2]) | 0x80);
			  _rParam[_Index + 3] = _TimeStamp; _Index++; }
			if(_AddInFifo)
			{ _rParam[_Index + 3]     = (byte)0x01; }
			else
			{ _rParam[_Index + 3]     = (byte)0x00; }
			_rParam[_Index + 4]       = _LsmSerialNum;
			_rParam[_Index + 5]       = _Instance;

			_rParam[_Index + 6]   = _Player;
			// _IrqOut goes into the last slot as a boxed uint.
			_rParam[_Index + 7]   = _IrqOut;

		} // MakeFrame_CMD_OSD_SET_OUT_V1()
		#endregion // CMD_OSD_SET_OUT




		#region CMD_OSD_CLEAR_INOUT
		/// <summary>
		/// Overload without a TimeStamp for clearing in and out; it forwards with null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  OSDClearInOut(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
																			   LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player,
																			   out uint _Ticket)
		{
			return(OSDClearInOut(_MachineID, _ApplicationID, null, _AddInFifo,
								  _LsmSerialNum, _Instance, _Player,
								  out _Ticket));
		} // OSDClearInOut()




		/// <summary>
		/// Carries only the player after the shared header, so its frame is one slot shorter than
		/// the set-in and set-out frames.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  OSDClearInOut(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo,
																			   LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player,
																			   out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	ldwRetCode     = TorvoLinReturnCode.General.Default.OK;
			object   [] root          = null;
			byte     [] buffer        = null;


			try
			{
				// No in or out value is passed; the command byte alone tells the commands apart.
				this.MakeFrame_CMD_OSD_CLEAR_INOUT_V1(out root, _TimeStamp, _AddInFifo,
															   _LsmSerialNum, _Instance, _Player);

				ldwRetCode = Encode(false, root, out buffer);

				if(ldwRetCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
				{
					// The buffer is queued only after Encode succeeds.
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, buffer));
					_Ticket       = (uint)root[1];

					return(TorvoLinReturnCode.General.Default.OK);
				}

				_Ticket = 0;
				return(ldwRetCode);
			}
			catch(Exception)
			{
				// Reports NOT_OK and a ticket of 0 on any exception.
				_Ticket        = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}

		} // OSDClearInOut()




		/// <summary>
		/// Build the frame for the OSDClearInOut command in the V1 protocol.
		/// </summary>
		private void MakeFrame_CMD_OSD_CLEAR_INOUT_V1(out object [] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
												 LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player)
		{
			// 7 slots without a TimeStamp and 8 with one: the header fields plus the player.
			int _Index = 0;
			if(_TimeStamp != null)
			{ _rParam = new object[8]; }
			else
			{ _rParam = new object[7]; }

			_rParam[_Index]          = (byte)42;
			_rParam[_Index + 1]      = m_CAVSP_Parent.GetNextTicket();
			// Command byte 51 (0x33); with a TimeStamp it becomes 179 (0xB3).
			_rParam[_Index + 2]      = (byte)51;
			if(_TimeStamp != null)
			{ _rParam[_Index + 2]      = Convert.ToByte(((byte)_rParam[_Index + 2]) | 0x80);
			  _rParam[_Index + 3] = _TimeStamp; _Index++; }
			if(_AddInFifo)
			{ _rParam[_Index + 3]     = (byte)0x01; }
			else
			{ _rParam[_Index + 3]     = (byte)0x00; }
			_rParam[_Index + 4]       = _LsmSerialNum;
			_rParam[_Index + 5]       = _Instance;

			// The player byte is the final field, in slot 6 or 7.
			_rParam[_Index + 6]   = _Player;

		} // MakeFrame_CMD_OSD_CLEAR_INOUT_V1()
		#endregion // CMD_OSD_CLEAR_INOUT




		#region CMD_OSD_ON_AIR
		/// <summary>
		/// Overload without a TimeStamp for the on-air command; it forwards with null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  OSDOnAir(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
																	   LsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff,
																	   out uint _Ticket)
		{
			return(OSDOnAir(_MachineID, _ApplicationID, null, _AddInFifo,
								  _LsmSerialNum, _Instance, _OnOff,
								  out _Ticket));
		} // OSDOnAir()




		/// <summary>
		/// Unlike the other OSD commands this one takes no player; its only argument is the _OnOff
		/// byte.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  OSDOnAir(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo,
																	   LsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff,
																	   out uint _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	ldwRetCode     = TorvoLinReturnCode.General.Default.OK;
			object   [] root          = null;
			byte     [] buffer        = null;


			try
			{
				// The frame is built and the ticket drawn before any encoding.
				this.MakeFrame_CMD_OSD_ONAIR_V1(out root, _TimeStamp, _AddInFifo,
														_LsmSerialNum, _Instance, _OnOff);

				ldwRetCode = Encode(false, root, out buffer);

				if(ldwRetCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
				{
					// Queued with the caller's machine and application ids.
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, buffer));
					_Ticket       = (uint)root[1];

					return(TorvoLinReturnCode.General.Default.OK);
				}

				_Ticket = 0;
				return(ldwRetCode);
			}
			catch(Exception)
			{
				// The out ticket is 0 whenever an exception is caught.
				_Ticket        = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}

		} // OSDOnAir()




		/// <summary>
		/// Build the frame for the OSDOnAir command in the V1 protocol.
		/// </summary>
		private void MakeFrame_CMD_OSD_ONAIR_V1(out object [] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
												 LsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff)
		{
			// 7 slots without a TimeStamp and 8 with one, because _OnOff is the only trailing
			// field.
			int _Index = 0;
			if(_TimeStamp != null)
			{ _rParam = new object[8]; }
			else
			{ _rParam = new object[7]; }

			_rParam[_Index]          = (byte)42;
			_rParam[_Index + 1]      = m_CAVSP_Parent.GetNextTicket();
			// Command byte 52 (0x34); with a TimeStamp it becomes 180 (0xB4).
			_rParam[_Index + 2]      = (byte)52;
			if(_TimeStamp != null)
			{ _rParam[_Index + 2]      = Convert.ToByte(((byte)_rParam[_Index + 2]) | 0x80);
			  _rParam[_Index + 3] = _TimeStamp; _Index++; }
			if(_AddInFifo)
			{ _rParam[_Index + 3]     = (byte)0x01; }
			else
			{ _rParam[_Index + 3]     = (byte)0x00; }
			_rParam[_Index + 4]       = _LsmSerialNum;
			_rParam[_Index + 5]       = _Instance;

			// _OnOff is stored as given; the builder does not limit it to 0 or 1.
			_rParam[_Index + 6]   = _OnOff;

		} // MakeFrame_CMD_OSD_ONAIR_V1()
		#endregion // CMD_OSD_ON_AIR




		#region CMD_TIMELINE_MERGE
		/// <summary>
		/// Overload without a TimeStamp for a timeline merge; it forwards with null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MergeTimeline(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
																		  LsmSerialNum _LsmSerialNum, byte _Instance,
																		  Classes.TimelineMergeArg _MergeArg, out uint _Ticket)
		{
			return(this.MergeTimeline(_MachineID, _ApplicationID, null, _AddInFifo,
																		  _LsmSerialNum, _Instance,
																		  _MergeArg, out _Ticket));
			
		} // MergeTimeline()




		/// <summary>
		/// CMD_TIMELINE_MERGE with TimeStamp
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MergeTimeline(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo,
																		  LsmSerialNum _LsmSerialNum, byte _Instance,
																		  Classes.TimelineMergeArg _MergeArg, out uint _Ticket)
		{
			// The merge argument object is placed in the frame as a single field, and Encode
			// decides how it is laid out as bytes.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	ldwRetCode     = TorvoLinReturnCode.General.Default.OK;
			object   [] root          = null;
			byte     [] buffer        = null;


			try
			{
				// A null _MergeArg is still stored in the frame; whether that fails is decided
				// inside Encode, and any exception is caught below.
				this.MakeFrame_CMD_TIMELINE_MERGE(out root, _TimeStamp, _AddInFifo,
															 _LsmSerialNum, _Instance,
															 _MergeArg);

				ldwRetCode = Encode(false, root, out buffer);

				if(ldwRetCode == TorvoLinReturnCode.General.Default.OK)
				{
					// On OK the encoded bytes are queued and the ticket from slot 1 is returned.
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, buffer));
					_Ticket        = (uint)root[1];

					return(TorvoLinReturnCode.General.Default.OK);
				}

				_Ticket = 0;
				return(ldwRetCode);
			}
			catch(Exception)
			{
				// NOT_OK and a ticket of 0 on any exception.
				_Ticket        = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}

		} // MergeTimeline()




		/// <summary>
		/// Build the frame for the MergeTimeline command in the V1 protocol.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_MERGE(out object [] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
																 			  LsmSerialNum _LsmSerialNum, byte _Instance,
																			  Classes.TimelineMergeArg _MergeArg)
		{
			// 7 slots without a TimeStamp and 8 with one: the header plus the merge argument.
			int _Index = 0;
			if(_TimeStamp != null)
			{ _rParam = new object[8]; }
			else
			{ _rParam = new object[7]; }

			_rParam[_Index]          = (byte)42;
			_rParam[_Index + 1]      = m_CAVSP_Parent.GetNextTicket();
			// Command byte 67 (0x43); with a TimeStamp it becomes 195 (0xC3).
			_rParam[_Index + 2]      = (byte)67;
			if(_TimeStamp != null)
			{ _rParam[_Index + 2]      = Convert.ToByte(((byte)_rParam[_Index + 2]) | 0x80);
			  _rParam[_Index + 3] = _TimeStamp; _Index++; }
			if(_AddInFifo)
			{ _rParam[_Index + 3]     = (byte)0x01; }
			else
			{ _rParam[_Index + 3]     = (byte)0x00; }
			_rParam[_Index + 4]       = _LsmSerialNum;
			_rParam[_Index + 5]       = _Instance;
			// The whole TimelineMergeArg object sits in one slot.
			_rParam[_Index + 6]       = _MergeArg;

		} // MakeFrame_CMD_TIMELINE_MERGE()
		#endregion // CMD_TIMELINE_MERGE




		#region CMD_TIMELINE_COMMIT
		/// <summary>
		/// Overload without a TimeStamp for a timeline commit; it forwards with null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Commit(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
																		  LsmSerialNum _LsmSerialNum, byte _Instance,
																		  Classes.TimelineCommitArg _CommitArg, out uint _Ticket)
		{
			return(this.Commit(_MachineID, _ApplicationID, null, _AddInFifo,
																		  _LsmSerialNum, _Instance,
																		  _CommitArg, out _Ticket));
			
		} // Commit()




		/// <summary>
		/// CMD_TIMELINE_COMMIT with TimeStamp
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Commit(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo,
																		  LsmSerialNum _LsmSerialNum, byte _Instance,
																		  Classes.TimelineCommitArg _CommitArg, out uint _Ticket)
		{
			// Same sequence as MergeTimeline, with a TimelineCommitArg as the payload.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	ldwRetCode     = TorvoLinReturnCode.General.Default.OK;
			object   [] root          = null;
			byte     [] buffer        = null;


			try
			{
				// The frame builder draws the ticket and fills root.
				this.MakeFrame_CMD_TIMELINE_COMMIT(out root, _TimeStamp, _AddInFifo,
															 _LsmSerialNum, _Instance,
															 _CommitArg);

				ldwRetCode = Encode(false, root, out buffer);

				if(ldwRetCode == TorvoLinReturnCode.General.Default.OK)
				{
					// The buffer is queued before the ticket is read back from slot 1.
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, buffer));
					_Ticket        = (uint)root[1];

					return(TorvoLinReturnCode.General.Default.OK);
				}

				_Ticket = 0;
				return(ldwRetCode);
			}
			catch(Exception)
			{
				// NOT_OK and a ticket of 0 on any exception.
				_Ticket        = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}

		} // Commit()




		/// <summary>
		/// Build the frame for the Commit command in the V1 protocol.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_COMMIT(out object [] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
																 			  LsmSerialNum _LsmSerialNum, byte _Instance,
																			  Classes.TimelineCommitArg _CommitArg)
		{
			// 7 slots without a TimeStamp and 8 with one.
			int _Index = 0;
			if(_TimeStamp != null)
			{ _rParam = new object[8]; }
			else
			{ _rParam = new object[7]; }

			_rParam[_Index]          = (byte)42;
			_rParam[_Index + 1]      = m_CAVSP_Parent.GetNextTicket();
			// Command byte 68 (0x44); with a TimeStamp it becomes 196 (0xC4).
			_rParam[_Index + 2]      = (byte)68;
			if(_TimeStamp != null)
			{ _rParam[_Index + 2]      = Convert.ToByte(((byte)_rParam[_Index + 2]) | 0x80);
			  _rParam[_Index + 3] = _TimeStamp; _Index++; }
			if(_AddInFifo)
			{ _rParam[_Index + 3]     = (byte)0x01; }
			else
			{ _rParam[_Index + 3]     = (byte)0x00; }
			_rParam[_Index + 4]       = _LsmSerialNum;
			_rParam[_Index + 5]       = _Instance;
			// The commit argument object is the last slot.
			_rParam[_Index + 6]       = _CommitArg;

		} // MakeFrame_CMD_TIMELINE_COMMIT()
		#endregion // CMD_TIMELINE_COMMIT




		#region CMD_TIMELINE_REQUEST_GC_PROGRESS
		/// <summary>
		/// Overload without a TimeStamp for a growing-clip progress request; it forwards with null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RequestGCProgress(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
																			  LsmSerialNum _LsmSerialNum, byte _Instance,
																			  Classes.TimelineGrowingClipArg _GCArg, out uint _Ticket)
		{
			return(this.RequestGCProgress(_MachineID, _ApplicationID, null, _AddInFifo,
																			  _LsmSerialNum, _Instance,
																			  _GCArg, out _Ticket));
			
		} // RequestGCProgress()




		/// <summary>
		/// CMD_TIMELINE_REQUEST_GC_PROGRESS with TimeStamp
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RequestGCProgress(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo,
																			  LsmSerialNum _LsmSerialNum, byte _Instance,
																			  Classes.TimelineGrowingClipArg _GCArg, out uint _Ticket)
		{
			// Same sequence as the other timeline commands, carrying a TimelineGrowingClipArg.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	ldwRetCode     = TorvoLinReturnCode.General.Default.OK;
			object   [] root          = null;
			byte     [] buffer        = null;


			try
			{
				// Building the frame draws the ticket for this request.
				this.MakeFrame_CMD_TIMELINE_REQUEST_GC_PROGRESS(out root, _TimeStamp, _AddInFifo,
																		  _LsmSerialNum, _Instance,
																		  _GCArg);

				ldwRetCode = Encode(false, root, out buffer);

				if(ldwRetCode == TorvoLinReturnCode.General.Default.OK)
				{
					// Queued only when Encode returns OK.
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, buffer));
					_Ticket        = (uint)root[1];

					return(TorvoLinReturnCode.General.Default.OK);
				}

				_Ticket = 0;
				return(ldwRetCode);
			}
			catch(Exception)
			{
				// NOT_OK and a ticket of 0 on any exception.
				_Ticket        = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}

		} // RequestGCProgress()




		/// <summary>
		/// Build the frame for the RequestGCProgress command in the V1 protocol.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_REQUEST_GC_PROGRESS(out object [] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
													  LsmSerialNum _LsmSerialNum, byte _Instance,
													  Classes.TimelineGrowingClipArg _GCArg)
		{
			// 7 slots without a TimeStamp and 8 with one.
			int _Index = 0;
			if(_TimeStamp != null)
			{ _rParam = new object[8]; }
			else
			{ _rParam = new object[7]; }

			_rParam[_Index]          = (byte)42;
			_rParam[_Index + 1]      = m_CAVSP_Parent.GetNextTicket();
			// Command byte 69 (0x45); with a TimeStamp it becomes 197 (0xC5).
			_rParam[_Index + 2]      = (byte)69;
			if(_TimeStamp != null)
			{ _rParam[_Index + 2]      = Convert.ToByte(((byte)_rParam[_Index + 2]) | 0x80);
			  _rParam[_Index + 3] = _TimeStamp; _Index++; }
			if(_AddInFifo)
			{ _rParam[_Index + 3]     = (byte)0x01; }
			else
			{ _rParam[_Index + 3]     = (byte)0x00; }
			_rParam[_Index + 4]       = _LsmSerialNum;
			_rParam[_Index + 5]       = _Instance;
			// The growing-clip argument object is the last slot.
			_rParam[_Index + 6]       = _GCArg;

		} // MakeFrame_CMD_TIMELINE_REQUEST_GC_PROGRESS()
		#endregion // CMD_TIMELINE_REQUEST_GC_PROGRESS




		#region CMD_TIMELINE_PULL
		/// <summary>
		/// Overload without a TimeStamp for a timeline pull; it forwards with null.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Pull(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
																		  LsmSerialNum _LsmSerialNum, byte _Instance,
																		  Classes.TimelinePullArg _PullArg, out uint _Ticket)
		{
			return(this.Pull(_MachineID, _ApplicationID, null, _AddInFifo,
																		  _LsmSerialNum, _Instance,
																		  _PullArg, out _Ticket));
			
		} // Pull()




		/// <summary>
		/// CMD_TIMELINE_PULL with TimeStamp
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Pull(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo,
																		  LsmSerialNum _LsmSerialNum, byte _Instance,
																		  Classes.TimelinePullArg _PullArg, out uint _Ticket)
		{
			// Same sequence as the other timeline commands, carrying a TimelinePullArg.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	ldwRetCode     = TorvoLinReturnCode.General.Default.OK;
			object   [] root          = null;
			byte     [] buffer        = null;


			try
			{
				// Building the frame draws the ticket and fills root.
				this.MakeFrame_CMD_TIMELINE_PULL(out root, _TimeStamp, _AddInFifo,
															 _LsmSerialNum, _Instance,
															 _PullArg);

				ldwRetCode = Encode(false, root, out buffer);

				if(ldwRetCode == TorvoLinReturnCode.General.Default.OK)
				{
					// Queued only when Encode returns OK; the ticket comes from slot 1.
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, buffer));
					_Ticket        = (uint)root[1];

					return(TorvoLinReturnCode.General.Default.OK);
				}

				_Ticket = 0;
				return(ldwRetCode);
			}
			catch(Exception)
			{
				// NOT_OK and a ticket of 0 on any exception.
				_Ticket        = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}

		} // Pull()




		/// <summary>
		/// Build the frame for the CMD_TIMELINE_PULL command in the V1 protocol.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_PULL(out object [] _rParam, TimeStamp _TimeStamp, bool _AddInFifo,
																 			  LsmSerialNum _LsmSerialNum, byte _Instance,
																			  Classes.TimelinePullArg _PullArg)
		{
			// 7 slots without a TimeStamp and 8 with one.
			int _Index = 0;
			if(_TimeStamp != null)
			{ _rParam = new object[8]; }
			else
			{ _rParam = new object[7]; }

			_rParam[_Index]          = (byte)42;
			_rParam[_Index + 1]      = m_CAVSP_Parent.GetNextTicket();
			// Command byte 70 (0x46); with a TimeStamp it becomes 198 (0xC6).
			_rParam[_Index + 2]      = (byte)70;
			if(_TimeStamp != null)
			{ _rParam[_Index + 2]      = Convert.ToByte(((byte)_rParam[_Index + 2]) | 0x80);
			  _rParam[_Index + 3] = _TimeStamp; _Index++; }
			if(_AddInFifo)
			{ _rParam[_Index + 3]     = (byte)0x01; }
			else
			{ _rParam[_Index + 3]     = (byte)0x00; }
			_rParam[_Index + 4]       = _LsmSerialNum;
			_rParam[_Index + 5]       = _Instance;
			// The pull argument object is the last slot.
			_rParam[_Index + 6]       = _PullArg;

		} // MakeFrame_CMD_TIMELINE_PULL()
		#endregion // CMD_TIMELINE_PULL




		#region CMD_SET_E2A
		/// <summary>
		/// Overload without a TimeStamp for the E2A command, taking the same _OnOff byte shape as
		/// OSDOnAir.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  SetE2A(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
																	   LsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff,
																	   out uint _Ticket)
		{
			// Forwards with a null TimeStamp to the SetE2A overload that takes one, which returns
			// the status and the ticket.
			return(SetE2A(_MachineID, _ApplicationID, null, _AddInFifo,
								  _LsmSerialNum, _Instance, _OnOff,
								  out _Ticket));
		} // SetE2A()
		#endregion // CMD_SET_E2A

	} // MulticamTimeLineCommand
} // CAVSP
