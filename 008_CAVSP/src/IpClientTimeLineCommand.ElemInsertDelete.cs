/*
 * Builds and queues timeline edit commands (insert, overwrite, mute, delete, cut, extend in and
 * out, and roll) for a remote machine and application. Each public entry point has a short
 * overload that passes a null timestamp to a full overload. The full overload sets the argument
 * object's coding style to XML and has a matching MakeFrame method fill an object array with the
 * frame's fields. It then runs that array through the inherited Encode and, on success, hands the
 * bytes to the parent's EnqueueData and reports the ticket from slot 1. The frame layout is the
 * same in every builder and changes only in its command byte and in whether a timestamp slot is
 * present.
 */
using System;

namespace CAVSP
{
	/// <summary>
	/// Command delivery for IpClient
	/// </summary>
	public partial class IpClientTimeLineCommand : AVSPEncoder
	{
		#region Insert Elem Overwrite AirEdit

		/// <summary>
		/// Fills the field array for the overwrite-with-air-edit command. The layout matches every
		/// other builder in this file, so a change to the slot order here should be made in all of
		/// them.
		/// </summary>
		private void MakeFrame_CMD_INSERT_ELEM_OVERWRITE_AIREDIT_V1(
			out	object[]                                 _rParam,
			IpdDataObject.TimeStamp		                 _TimeStamp,
			bool                                         _AddInFifo,
			IpdDataObject.LsmSerialNum	                 _LsmSerialNum,
			byte                                         _Instance, 
			IpdDataObject.TimelineInsertAirEditArg       _TimelineInsert,
			int				                             _userID)
		{
			// Offset added to every slot after the command byte. It stays 0 without a timestamp
			// and becomes 1 once the timestamp takes slot 3, which moves the later fields up by
			// one.
			int ii = 0;

			// Eight fixed fields, plus one optional timestamp slot, give arrays of 9 or 8 entries,
			// so the last index written (ii + 7) always lands on the final slot.
			if(_TimeStamp != null) {
				_rParam = new object[9];
			} else {
				_rParam = new object[8];
			}
            // Slots 0 to 2 never move: frame type, ticket, command byte. Callers read the ticket
            // back from index 1 whether or not a timestamp was given.
            _rParam[ii]   = (byte)AVSPD.TypeFunction.CMD;
            // The ticket is drawn from the parent while the frame is built, before Encode runs, so
            // a later encode failure still uses up this GetNextTicket call.
            _rParam[ii + 1] = (uint)m_CAVSP_Parent.GetNextTicket();
            _rParam[ii + 2] = (byte)AVSPD.cmdByte.CMD_INSERT_ELEM_OVERWRITE_AIREDIT_V1;
			
			if(_TimeStamp != null) {
				// Marks the timestamp as present by OR-ing a flag into the command byte. OR on two
				// bytes yields an int in C#, and Convert.ToByte brings it back to byte; a byte OR
				// byte never exceeds 255, so the conversion cannot overflow.
				_rParam[ii+2] = Convert.ToByte((byte)_rParam[ii+2] | (byte)AVSPD.cmdByte._f1CMD_PRESENT);
				// The timestamp takes slot 3, and the increment moves the FIFO flag to slot 4 and
				// the user ID to slot 8, the last of the 9 slots.
				_rParam[ii+3] = _TimeStamp;			ii++;
			}
            // The bool is sent as one of two command-byte constants instead of as a .NET bool, so
            // the encoder sees a byte value here.
            if (_AddInFifo)
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_TRUE;			       
            }
            else
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_FALSE;
            }
            // Example without a timestamp: ii is 0, so slots are 4 serial, 5 instance, 6 argument,
            // 7 user ID; with one they are 5, 6, 7, 8.
            _rParam[ii + 4] = _LsmSerialNum; 						
            _rParam[ii + 5] = _Instance;                                

            _rParam[ii + 6] = _TimelineInsert;   
            _rParam[ii + 7] = _userID;								
		}

		/// <summary>
		/// Insert-with-air-edit without a timestamp: forwards to the full overload with null, which
		/// yields the 8-slot frame with no present flag.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemInsertAirEdit(
			uint                                   _MachineID, 
			byte                                   _ApplicationID,
			bool                                   _AddInFifo, 
			IpdDataObject.LsmSerialNum	           _LsmSerialNum,
			byte                                   _Instance, 
			IpdDataObject.TimelineInsertAirEditArg _TimelineInsert,
			int                                    _userID,
			out uint                               _Ticket)
		{
			return InsertElemInsertAirEdit(_MachineID, 
				_ApplicationID,
				null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, _userID, out _Ticket);
		}

		/// <summary>
		/// Full insert-with-air-edit entry point. It returns OK and the frame's ticket when the
		/// message was encoded and queued, the encoder's code with ticket 0 when encoding failed,
		/// or NOT_OK with ticket 0 when any step threw.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemInsertAirEdit(
			uint                                   _MachineID, 
			byte                                   _ApplicationID,
			IpdDataObject.TimeStamp		           _TimeStamp,
			bool                                   _AddInFifo, 
			IpdDataObject.LsmSerialNum	           _LsmSerialNum,
			byte                                   _Instance, 
			IpdDataObject.TimelineInsertAirEditArg _TimelineInsert,
			int				                       _userID,
			out uint                               _Ticket)
		{
			// Starts at OK; it is overwritten by Encode before it is checked.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
			object[] rCmd_Param = null;
			byte[]	 rMsg_ToEncode = null;
			try {
				// This writes to the caller's argument object, so the caller sees CodageStyle set
				// to XML after the call. A null argument throws here, and the catch below turns
				// that into NOT_OK.
				_TimelineInsert.CodageStyle = IpdDataObject.CodageStyle.XML;

				// Builds the insert (not overwrite) air-edit frame; the ticket is taken inside
				// this call.
				this.MakeFrame_CMD_INSERT_ELEM_INSERT_AIREDIT_V1(out rCmd_Param, _TimeStamp,
					_AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, 
					_userID);

				// Turns the field array into bytes; only an OK result leads to queuing.
				rReturnCode = this.Encode(false,
					rCmd_Param, out rMsg_ToEncode);

				// Queues the message for the given machine and application only after a successful
				// encode, so nothing is sent on failure.
				if(rReturnCode == TorvoLinReturnCode.General.Default.OK) {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rMsg_ToEncode)); 
					// Slot 1 holds the uint from GetNextTicket in every layout, so this unboxing
					// cast matches the stored type.
					_Ticket = (uint) rCmd_Param[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				else {
					// The out parameter must be assigned on every path; 0 is the value callers get
					// with any failure code.
					_Ticket = 0;
					return rReturnCode;
				}
			}
			catch(Exception) {
				_Ticket = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}
		}

		/// <summary>
		/// Field array for the insert-with-air-edit command, with the same slot layout as the
		/// overwrite builder above and only the command byte differing.
		/// </summary>
		private void MakeFrame_CMD_INSERT_ELEM_INSERT_AIREDIT_V1(
			out	object[]                                 _rParam,
			IpdDataObject.TimeStamp		                 _TimeStamp,
			bool                                         _AddInFifo,
			IpdDataObject.LsmSerialNum	                 _LsmSerialNum,
			byte                                         _Instance, 
			IpdDataObject.TimelineInsertAirEditArg       _TimelineInsert,
			int				                             _userID)
		{
			int ii = 0;

			// Array size follows the same rule: 9 with a timestamp, 8 without.
			if(_TimeStamp != null) {
				_rParam = new object[9];
			} else {
				_rParam = new object[8];
			}
			_rParam[ii]   = (byte)AVSPD.TypeFunction.CMD;
            _rParam[ii + 1] = (uint)m_CAVSP_Parent.GetNextTicket();
            _rParam[ii + 2] = (byte)AVSPD.cmdByte.CMD_INSERT_ELEM_INSERT_AIREDIT_V1;
			
			// The present flag and the ii increment must happen together, or the later fields
			// would overwrite the timestamp or leave the last slot empty.
			if(_TimeStamp != null) {
				_rParam[ii+2] = Convert.ToByte((byte)_rParam[ii+2] | (byte)AVSPD.cmdByte._f1CMD_PRESENT);
				_rParam[ii+3] = _TimeStamp;			ii++;
			}
            if (_AddInFifo)
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_TRUE;
            }
            else
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_FALSE;
            }
            _rParam[ii + 4] = _LsmSerialNum; 						
            _rParam[ii + 5] = _Instance;

            _rParam[ii + 6] = _TimelineInsert;   
            _rParam[ii + 7] = _userID;								
		}

		/// <summary>
		/// Mute with air edit without a timestamp; forwards null to the full overload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MuteAirEdit(
			uint                                   _MachineID, 
			byte                                   _ApplicationID,
			bool                                   _AddInFifo, 
			IpdDataObject.LsmSerialNum	           _LsmSerialNum,
			byte                                   _Instance, 
			IpdDataObject.TimelineInsertAirEditArg _TimelineInsert,
			int				                       _userID,
			out uint                               _Ticket)
		{
			return MuteAirEdit(_MachineID, 
				_ApplicationID,
				null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, _userID, out _Ticket);
		}

		/// <summary>
		/// Full mute-with-air-edit entry point; it takes the same air-edit insert argument type as
		/// the insert commands and follows the same encode, queue and ticket rules.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MuteAirEdit(
			uint                                   _MachineID, 
			byte                                   _ApplicationID,
			IpdDataObject.TimeStamp		           _TimeStamp,
			bool                                   _AddInFifo, 
			IpdDataObject.LsmSerialNum	           _LsmSerialNum,
			byte                                   _Instance, 
			IpdDataObject.TimelineInsertAirEditArg _TimelineInsert,
			int				                       _userID,
			out uint                               _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
			object[] rCmd_Param = null;
			byte[]	 rMsg_ToEncode = null;
			try {
				// Sets XML coding on the caller's object before framing, so that value is what
				// gets placed in slot ii + 6.
				_TimelineInsert.CodageStyle = IpdDataObject.CodageStyle.XML;

				// Only the command byte set inside this builder tells the receiver that this is a
				// mute and not an insert.
				this.MakeFrame_CMD_MUTE_AIREDIT(out rCmd_Param, _TimeStamp,
					_AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, 
					_userID);

				rReturnCode = this.Encode(false,
					rCmd_Param, out rMsg_ToEncode);

				// On success the queued message and the returned ticket both come from this same
				// frame.
				if(rReturnCode == TorvoLinReturnCode.General.Default.OK) {
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rMsg_ToEncode)); 
					_Ticket = (uint) rCmd_Param[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				else {
					_Ticket = 0;
					return rReturnCode;
				}
			}
			catch(Exception) {
				_Ticket = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}
		}

		/// <summary>
		/// Field array for the mute command; the layout is identical to the insert builders.
		/// </summary>
		private void MakeFrame_CMD_MUTE_AIREDIT(
			out	object[]                                 _rParam,
			IpdDataObject.TimeStamp		                 _TimeStamp,
			bool                                         _AddInFifo,
			IpdDataObject.LsmSerialNum	                 _LsmSerialNum,
			byte                                         _Instance, 
			IpdDataObject.TimelineInsertAirEditArg       _TimelineInsert,
			int				                             _userID)
		{
			int ii = 0;

			if(_TimeStamp != null) {
				_rParam = new object[9];
			} else {
				_rParam = new object[8];
			}
			_rParam[ii]   = (byte)AVSPD.TypeFunction.CMD;
            _rParam[ii + 1] = (uint)m_CAVSP_Parent.GetNextTicket();
            // The base command byte; a timestamp adds the present flag on top of it below.
            _rParam[ii + 2] = (byte)AVSPD.cmdByte.CMD_MUTE_AIREDIT;
			
			if(_TimeStamp != null) {
				_rParam[ii+2] = Convert.ToByte((byte)_rParam[ii+2] | (byte)AVSPD.cmdByte._f1CMD_PRESENT);
				_rParam[ii+3] = _TimeStamp;			ii++;
			}
            if (_AddInFifo)
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_TRUE;
            }
            else
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_FALSE;
            }
            _rParam[ii + 4] = _LsmSerialNum; 						
            _rParam[ii + 5] = _Instance; 
			// The air-edit argument goes in slot 6 or 7 depending on whether a timestamp was
			// given.
			_rParam[ii+6] = _TimelineInsert;   
			_rParam[ii+7] = _userID;								
		}

		#endregion
		#region Insert Elem Overwrite

		/// <summary>
		/// Overwrite insert without air edit or a timestamp; forwards null for the timestamp.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemOverwrite(
			uint                     _MachineID, 
			byte                     _ApplicationID, 
			bool                     _AddInFifo, 
			IpdDataObject.LsmSerialNum	                 _LsmSerialNum,
			byte                     _Instance, 
			IpdDataObject.TimelineInsertArg _TimelineInsert,
			int				        _userID,
			out uint                 _Ticket)
		{
			return InsertElemOverwrite(_MachineID, 
				_ApplicationID, 
				null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, _userID, out _Ticket);
		}

		/// <summary>
		/// Full overwrite-insert entry point for the plain, non-air-edit argument type. It returns
		/// OK with the ticket, the encoder's failure code, or NOT_OK on an exception, with ticket 0
		/// in both failure cases.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemOverwrite(
            uint _MachineID,
            byte _ApplicationID,
			IpdDataObject.TimeStamp	 _TimeStamp, 
			bool                                    _AddInFifo,
			IpdDataObject.LsmSerialNum	                 _LsmSerialNum,
			byte                                    _Instance, 
			IpdDataObject.TimelineInsertArg _TimelineInsert,
			int				                        _userID,
			out uint                                _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
			object[] rCmd_Param = null;
			byte[]	 rMsg_ToEncode = null;
			try {
				// Mutates the caller's argument; a null argument ends in the catch block with
				// NOT_OK.
				_TimelineInsert.CodageStyle = IpdDataObject.CodageStyle.XML;

                // The ticket is drawn here, before encoding.
                MakeFrame_CMD_INSERT_ELEM_OVERWRITE_V1(out rCmd_Param, _TimeStamp,
					_AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, 
					_userID);

				rReturnCode = this.Encode(false,
					rCmd_Param, out rMsg_ToEncode);

				if(rReturnCode == TorvoLinReturnCode.General.Default.OK) {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rMsg_ToEncode)); 
					// A successful call returns the same ticket that was written into the queued
					// frame.
					_Ticket = (uint) rCmd_Param[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				else {
					_Ticket = 0;
					return rReturnCode;
				}
			}
			catch(Exception) {
				_Ticket = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}
		}

		/// <summary>
		/// Field array for the plain overwrite command. Only the command byte separates it from the
		/// plain insert frame.
		/// </summary>
		private void MakeFrame_CMD_INSERT_ELEM_OVERWRITE_V1(
			out	object[]		_rParam,
			IpdDataObject.TimeStamp			_TimeStamp,
			bool                    _AddInFifo,
			IpdDataObject.LsmSerialNum		_LsmSerialNum,
			byte                    _Instance, 
			IpdDataObject.TimelineInsertArg		_TimelineInsert,
			int				       		   _userID)
		{
			int ii = 0;

            if (_TimeStamp != null)
            {
				_rParam = new object[9];
			}
			else {
				_rParam = new object[8];
			}
			_rParam[ii]   = (byte)AVSPD.TypeFunction.CMD;
            _rParam[ii + 1] = (uint)m_CAVSP_Parent.GetNextTicket();
            // Overwrite command byte; it is combined with the present flag when a timestamp
            // follows.
            _rParam[ii + 2] = (byte)AVSPD.cmdByte.CMD_INSERT_ELEM_OVERWRITE_V1;
			
            if (_TimeStamp != null)
            {
				// Command byte and timestamp slot are set together so the receiver's view of the
				// flag matches the array length.
				_rParam[ii+2] = Convert.ToByte((byte)_rParam[ii+2] | (byte)AVSPD.cmdByte._f1CMD_PRESENT);
				_rParam[ii+3] = _TimeStamp;			ii++;
			}
            if (_AddInFifo)
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_TRUE;			       
            }
            else
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_FALSE;
            }
            _rParam[ii + 4] = _LsmSerialNum; 						
            _rParam[ii + 5] = _Instance;                                

            _rParam[ii + 6] = _TimelineInsert;   
            _rParam[ii + 7] = _userID;								
		}

		#endregion
		#region InsertElem Insert

		/// <summary>
		/// Plain insert without a timestamp; forwards null for it.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemInsert(
			uint                                   _MachineID, 
			byte                                   _ApplicationID, 
			bool                                   _AddInFifo, 
			IpdDataObject.LsmSerialNum	                 _LsmSerialNum,
			byte                                   _Instance, 
			IpdDataObject.TimelineInsertArg              _TimelineInsert,
			int				                       _userID,
			out uint                               _Ticket)
		{
			return InsertElemInsert(_MachineID, 
				_ApplicationID, 
				null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, _userID, out _Ticket);
		}

		/// <summary>
		/// Full plain-insert entry point, with the same error mapping and ticket rules as the other
		/// commands in this file.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemInsert(
			uint                                    _MachineID, 
			byte                                    _ApplicationID, 
			IpdDataObject.TimeStamp		                  _TimeStamp,
			bool                                    _AddInFifo, 
			IpdDataObject.LsmSerialNum	                  _LsmSerialNum,
			byte                                    _Instance, 
			IpdDataObject.TimelineInsertArg               _TimelineInsert,
			int				                        _userID,
			out uint                                _Ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
			object[] rCmd_Param = null;
			byte[]	 rMsg_ToEncode = null;
			try {
				// XML coding is applied to the argument before it is stored in the frame.
				_TimelineInsert.CodageStyle = IpdDataObject.CodageStyle.XML;

				// Builds the 8- or 9-slot insert frame and takes a ticket.
				this.MakeFrame_CMD_INSERT_ELEM_INSERT_V1(out rCmd_Param, _TimeStamp,
					_AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, 
					_userID);

				rReturnCode = this.Encode(false,
					rCmd_Param, out rMsg_ToEncode);

				if(rReturnCode == TorvoLinReturnCode.General.Default.OK) {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rMsg_ToEncode)); 
					_Ticket = (uint) rCmd_Param[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				else {
					_Ticket = 0;
					return rReturnCode;
				}
			}
			catch(Exception) {
				_Ticket = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}
		}

		/// <summary>
		/// Field array for the plain insert command.
		/// </summary>
		private void MakeFrame_CMD_INSERT_ELEM_INSERT_V1(
			out	object[]                _rParam,
			IpdDataObject.TimeStamp			_TimeStamp,
			bool                    _AddInFifo,
			IpdDataObject.LsmSerialNum		_LsmSerialNum,
			byte                    _Instance, 
			IpdDataObject.TimelineInsertArg		_TimelineInsert,
			int				       		   _userID)
		{
			int ii = 0;

            if (_TimeStamp != null)
            {
				_rParam = new object[9];
			}
			else {
				_rParam = new object[8];
			}
			_rParam[ii]   = (byte)AVSPD.TypeFunction.CMD;
            _rParam[ii + 1] = (uint)m_CAVSP_Parent.GetNextTicket();
            // Insert command byte, later OR-ed with the present flag if a timestamp is given.
            _rParam[ii + 2] = (byte)AVSPD.cmdByte.CMD_INSERT_ELEM_INSERT_V1;
			
            if (_TimeStamp != null)
            {
				_rParam[ii+2] = Convert.ToByte((byte)_rParam[ii+2] | (byte)AVSPD.cmdByte._f1CMD_PRESENT);
				_rParam[ii+3] = _TimeStamp;			ii++;
			}
            if (_AddInFifo)
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_TRUE;
            }
            else
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_FALSE;
            }
            _rParam[ii + 4] = _LsmSerialNum; 						
            _rParam[ii + 5] = _Instance;

            _rParam[ii + 6] = _TimelineInsert;   
            _rParam[ii + 7] = _userID;								
		}

		#endregion
		#region DeleteElem

		/// <summary>
		/// Plain delete: forwards with no timestamp and airEdit false, which selects the
		/// non-air-edit command byte.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteElem(
			uint                                  _MachineID, 
			byte                                  _ApplicationID,
			bool                                  _AddInFifo, 
			IpdDataObject.LsmSerialNum			  _LsmSerialNum,
			byte                                  _Instance, 
			IpdDataObject.TimelineDeleteArg       _TimelineDelete,
			int	                                  _userID,
			out uint                              _Ticket)
		{
			return DeleteElem(_MachineID, _ApplicationID, 
				null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineDelete, _userID, out _Ticket, false);
		}

		/// <summary>
		/// Air-edit delete: the same forwarding with airEdit true. This is the only difference from
		/// DeleteElem.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteElemAirEdit(
			uint                                  _MachineID, 
			byte                                  _ApplicationID,
			bool                                  _AddInFifo,
			IpdDataObject.LsmSerialNum	          _LsmSerialNum,
			byte                                  _Instance, 
			IpdDataObject.TimelineDeleteArg       _TimelineDelete,
			int				                      _userID,
			out uint                              _Ticket)
		{
			return DeleteElem(_MachineID, _ApplicationID, 
				null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineDelete, 
				_userID, out _Ticket, true);
		}

		/// <summary>
		/// Full delete entry point. The airEdit flag only picks the command byte; argument, layout,
		/// encoding and error handling are the same for both variants.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteElem(
			uint                                  _MachineID, 
			byte                                  _ApplicationID, 
			IpdDataObject.TimeStamp		          _TimeStamp,
			bool                                  _AddInFifo,
			IpdDataObject.LsmSerialNum	          _LsmSerialNum,
			byte                                  _Instance, 
			IpdDataObject.TimelineDeleteArg       _TimelineDelete,
			int				                      _userID,
			out uint                              _Ticket,
			bool                                  _airEdit)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
			object[] rCmd_Param = null;
			byte[]	 rMsg_ToEncode = null;
			try {
				// Sets XML coding on the caller's delete argument; a null argument leads to NOT_OK
				// through the catch.
				_TimelineDelete.CodageStyle = IpdDataObject.CodageStyle.XML;

				// The airEdit flag is passed through to the builder, which chooses the command.
				this.MakeFrame_CMD_DELETE_ELEM_V1(out rCmd_Param, _TimeStamp,
					_AddInFifo, _LsmSerialNum, _Instance, _TimelineDelete, _userID,
					_airEdit);

				rReturnCode = this.Encode(false,
					rCmd_Param, out rMsg_ToEncode);

				if(rReturnCode == TorvoLinReturnCode.General.Default.OK) {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rMsg_ToEncode)); 
					// Ticket from slot 1, valid for both command variants.
					_Ticket = (uint) rCmd_Param[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				else {
					_Ticket = 0;
					return rReturnCode;
				}
			}
			catch(Exception) {
				_Ticket = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}
		}

		/// <summary>
		/// Field array for delete, with the command byte chosen by airEdit.
		/// </summary>
		private void MakeFrame_CMD_DELETE_ELEM_V1(
			out	object[]                              _rParam,
			IpdDataObject.TimeStamp		              _TimeStamp,
			bool                                      _AddInFifo,
			IpdDataObject.LsmSerialNum	              _LsmSerialNum,
			byte                                      _Instance, 
			IpdDataObject.TimelineDeleteArg           _TimelineDelete,
			int				                          _userID,
			bool                                      _airEdit)
		{
			int ii = 0;

            if (_TimeStamp != null)
            {
				_rParam = new object[9];
			}
			else {
				_rParam = new object[8];
			}
			_rParam[ii]   = (byte)AVSPD.TypeFunction.CMD;
            _rParam[ii + 1] = (uint)m_CAVSP_Parent.GetNextTicket();
            // The air-edit choice must be written before the timestamp check, because the present
            // flag is OR-ed into whichever command byte was stored.
            if(!_airEdit) {
            		_rParam[ii+2] = (byte)AVSPD.cmdByte.CMD_DELETE_ELEM_V1;
			}
			else {
				_rParam[ii+2] = (byte)AVSPD.cmdByte.CMD_DELETE_ELEM_AIREDIT;
			}
			
            // Example: airEdit true with a timestamp gives the air-edit delete byte plus the
            // present flag, a 9-slot array, and the user ID at slot 8.
            if (_TimeStamp != null)
            {
				_rParam[ii+2] = Convert.ToByte((byte)_rParam[ii+2] | (byte)AVSPD.cmdByte._f1CMD_PRESENT);
				_rParam[ii+3] = _TimeStamp;			ii++;
			}
            if (_AddInFifo)
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_TRUE;			       
            }
            else
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_FALSE;
            }
            _rParam[ii + 4] = _LsmSerialNum; 						
            _rParam[ii + 5] = _Instance;

            _rParam[ii + 6] = _TimelineDelete;   
            _rParam[ii + 7] = _userID;	
		}

		#endregion
		#region CutElem

		/// <summary>
		/// Plain cut without a timestamp: airEdit false.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CutElem(
			uint                                  _MachineID, 
			byte                                  _ApplicationID,
			bool                                  _AddInFifo, 
			IpdDataObject.LsmSerialNum	          _LsmSerialNum,
			byte                                  _Instance, 
			IpdDataObject.TimelineCutArg          _TimelineCut,
			int                                   _userID,
			out uint                              _Ticket)
		{
			return CutElem(_MachineID, _ApplicationID, 
				null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineCut, _userID, out _Ticket, false);
		}

		/// <summary>
		/// Air-edit cut without a timestamp: airEdit true, otherwise the same as CutElem.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CutElemAirEdit(
			uint                                  _MachineID, 
			byte                                  _ApplicationID, 
			bool                                  _AddInFifo,
			IpdDataObject.LsmSerialNum	          _LsmSerialNum,
			byte                                  _Instance, 
			IpdDataObject.TimelineCutArg          _TimelineCut,
			int                                   _userID,
			out uint                              _Ticket)
		{
			return CutElem(_MachineID, _ApplicationID, 
				null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineCut, 
				_userID, out _Ticket, true);
		}

		/// <summary>
		/// Full cut entry point, with the same encode, queue and ticket rules; airEdit selects
		/// between two command bytes.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CutElem(
			uint                                  _MachineID, 
			byte                                  _ApplicationID, 
			IpdDataObject.TimeStamp		          _TimeStamp,
			bool                                  _AddInFifo,
			IpdDataObject.LsmSerialNum	          _LsmSerialNum,
			byte                                  _Instance, 
			IpdDataObject.TimelineCutArg          _TimelineCut,
			int				                      _userID,
			out uint                              _Ticket,
			bool                                  _airEdit)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
			object[] rCmd_Param = null;
			byte[]	 rMsg_ToEncode = null;
			try {
				// Mutates the caller's cut argument to XML coding before framing.
				_TimelineCut.CodageStyle = IpdDataObject.CodageStyle.XML;

				// The ticket is taken inside the builder even if Encode later fails.
				this.MakeFrame_CMD_CUT_ELEM_V1(out rCmd_Param, _TimeStamp,
					_AddInFifo, _LsmSerialNum, _Instance, _TimelineCut, _userID,
					_airEdit);

				rReturnCode = this.Encode(false,
					rCmd_Param, out rMsg_ToEncode);

				if(rReturnCode == TorvoLinReturnCode.General.Default.OK) {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rMsg_ToEncode)); 
					_Ticket = (uint) rCmd_Param[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				else {
					_Ticket = 0;
					return rReturnCode;
				}
			}
			catch(Exception) {
				_Ticket = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}
		}

		/// <summary>
		/// Field array for the cut command.
		/// </summary>
		private void MakeFrame_CMD_CUT_ELEM_V1(
			out	object[]                              _rParam,
			IpdDataObject.TimeStamp		              _TimeStamp,
			bool                                      _AddInFifo,
			IpdDataObject.LsmSerialNum	              _LsmSerialNum,
			byte                                      _Instance, 
			IpdDataObject.TimelineCutArg              _TimelineCut,
			int				       		              _userID,
			bool                                      _airEdit)
		{
			int ii = 0;

            if (_TimeStamp != null)
            {
				_rParam = new object[9];
			}
			else {
				_rParam = new object[8];
			}
			_rParam[ii]   = (byte)AVSPD.TypeFunction.CMD;
            _rParam[ii + 1] = (uint)m_CAVSP_Parent.GetNextTicket();
			// Picks the cut command byte before the optional present flag is applied.
			if(!_airEdit) {
            		_rParam[ii+2] = (byte)AVSPD.cmdByte.CMD_CUT_ELEM_V1;
			}
			else {
				_rParam[ii+2] = (byte)AVSPD.cmdByte.CMD_CUT_ELEM_AIREDIT;
			}
			
            if (_TimeStamp != null)
            {
				// Adds the present flag and moves the remaining fields up one slot.
				_rParam[ii+2] = Convert.ToByte((byte)_rParam[ii+2] | (byte)AVSPD.cmdByte._f1CMD_PRESENT);
				_rParam[ii+3] = _TimeStamp;			ii++;
			}
            if (_AddInFifo)
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_TRUE;			       
            }
            else
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_FALSE;
            }
            _rParam[ii + 4] = _LsmSerialNum; 						
            _rParam[ii + 5] = _Instance;

            _rParam[ii + 6] = _TimelineCut;   
            _rParam[ii + 7] = _userID;	
		}

		#endregion
		#region ExtendElemIn

		/// <summary>
		/// Extend-in without air edit or a timestamp.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ExtendElemIn(
			uint                                   _MachineID, 
			byte                                   _ApplicationID, 
			bool                                  _AddInFifo,
			IpdDataObject.LsmSerialNum	          _LsmSerialNum,
			byte                                   _Instance, 
			IpdDataObject.TimelineExtendArg        _TimelineExtend,
			int                                    _userID,
			out uint                               _Ticket)
		{
			return ExtendElemIn(_MachineID, 
				_ApplicationID, 
				null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, _userID, out _Ticket, false);
		}

		/// <summary>
		/// Extend-in with air edit and no timestamp; forwards airEdit true.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ExtendElemInAirEdit(
			uint         _MachineID, 
			byte         _ApplicationID, 
			bool                                  _AddInFifo,
			IpdDataObject.LsmSerialNum	          _LsmSerialNum,
			byte         _Instance, 
			IpdDataObject.TimelineExtendArg        _TimelineExtend,
			int          _userID,
			out uint     _Ticket)
		{
			return ExtendElemIn(_MachineID, 
				_ApplicationID, 
				null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, 
				_userID, out _Ticket, true);
		}

		/// <summary>
		/// Full extend-in entry point. It returns OK with the ticket, the encoder's code with
		/// ticket 0, or NOT_OK with ticket 0 on an exception.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ExtendElemIn(
			uint         _MachineID, 
			byte                                   _ApplicationID, 
			IpdDataObject.TimeStamp		         _TimeStamp,
			bool                                  _AddInFifo,
			IpdDataObject.LsmSerialNum	          _LsmSerialNum,
			byte                                   _Instance, 
			IpdDataObject.TimelineExtendArg        _TimelineExtend,
			int				                      _userID,
			out uint                               _Ticket,
			bool                                  _airEdit)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
			object[] rCmd_Param = null;
			byte[]	 rMsg_ToEncode = null;
			try {
				// XML coding set on the shared extend argument type, which extend-out also uses.
				_TimelineExtend.CodageStyle = IpdDataObject.CodageStyle.XML;

				// Builds the extend-in frame; in and out differ only in the command byte the
				// builder picks.
				this.MakeFrame_CMD_EXTEND_ELEM_IN_V1(out rCmd_Param, _TimeStamp,
					_AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, _userID,
					_airEdit);

				rReturnCode = this.Encode(false,
					rCmd_Param, out rMsg_ToEncode);

				if(rReturnCode == TorvoLinReturnCode.General.Default.OK) {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rMsg_ToEncode)); 
					_Ticket = (uint) rCmd_Param[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				else {
					_Ticket = 0;
					return rReturnCode;
				}
			}
			catch(Exception) {
				_Ticket = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}
		}

		/// <summary>
		/// Field array for extend-in, with the usual 8- or 9-slot layout.
		/// </summary>
		private void MakeFrame_CMD_EXTEND_ELEM_IN_V1(
			out	object[]                                _rParam,
			IpdDataObject.TimeStamp		                _TimeStamp,
			bool                                       _AddInFifo,
			IpdDataObject.LsmSerialNum	               _LsmSerialNum,
			byte                                       _Instance, 
			IpdDataObject.TimelineExtendArg                _TimelineExtend,
			int			   		                      _userID,
			bool                                      _airEdit)
		{
			int ii = 0;

            if (_TimeStamp != null)
            {
				_rParam = new object[9];
			}
			else {
				_rParam = new object[8];
			}
			_rParam[ii]   = (byte)AVSPD.TypeFunction.CMD;
            _rParam[ii + 1] = (uint)m_CAVSP_Parent.GetNextTicket();
			// The air-edit choice sets the base command byte before the timestamp flag.
			if(!_airEdit) {
			            _rParam[ii+2] = (byte)AVSPD.cmdByte.CMD_EXTEND_ELEM_IN_V1;
			}
			else {
				_rParam[ii+2] = (byte)AVSPD.cmdByte.CMD_EXTEND_ELEM_IN_AIREDIT;
			}
			
            if (_TimeStamp != null)
            {
				_rParam[ii+2] = Convert.ToByte((byte)_rParam[ii+2] | (byte)AVSPD.cmdByte._f1CMD_PRESENT);
				_rParam[ii+3] = _TimeStamp;			ii++;
			}
            if (_AddInFifo)
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_TRUE;			       
            }
            else
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_FALSE;
            }
            _rParam[ii + 4] = _LsmSerialNum; 						
            _rParam[ii + 5] = _Instance;

            _rParam[ii + 6] = _TimelineExtend;   
            _rParam[ii + 7] = _userID;		
		}

		#endregion
		#region ExtendElemOut

		/// <summary>
		/// Extend-out without air edit or a timestamp.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ExtendElemOut(
			uint                                  _MachineID, 
			byte                                  _ApplicationID, 
			bool                                  _AddInFifo, 
			IpdDataObject.LsmSerialNum	          _LsmSerialNum,
			byte                                  _Instance, 
			IpdDataObject.TimelineExtendArg       _TimelineExtend,
			int                                   _userID,
			out uint                              _Ticket)
		{
			return ExtendElemOut(_MachineID, 
				_ApplicationID, 
				null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, _userID, out _Ticket, false);
		}

		/// <summary>
		/// Extend-out with air edit and no timestamp.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ExtendElemOutAirEdit(
			uint                                  _MachineID, 
			byte                                  _ApplicationID, 
			bool                                  _AddInFifo,
			IpdDataObject.LsmSerialNum	          _LsmSerialNum,
			byte                                  _Instance, 
			IpdDataObject.TimelineExtendArg       _TimelineExtend,
			int                                   _userID,
			out uint                              _Ticket)
		{
			return ExtendElemOut(_MachineID, 
				_ApplicationID, 
				null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, 
				_userID, out _Ticket, true);
		}

		/// <summary>
		/// Full extend-out entry point; it takes the same argument type as extend-in and follows
		/// the same error handling.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ExtendElemOut(
			uint                                  _MachineID, 
			byte                                  _ApplicationID, 
			IpdDataObject.TimeStamp		          _TimeStamp,
			bool                                  _AddInFifo,
			IpdDataObject.LsmSerialNum	          _LsmSerialNum,
			byte                                  _Instance, 
			IpdDataObject.TimelineExtendArg       _TimelineExtend,
			int				                      _userID,
			out uint                              _Ticket,
			bool                                  _airEdit)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
			object[] rCmd_Param = null;
			byte[]	 rMsg_ToEncode = null;
			try {
				// Mutates the caller's extend argument to XML coding.
				_TimelineExtend.CodageStyle = IpdDataObject.CodageStyle.XML;

				this.MakeFrame_CMD_EXTEND_ELEM_OUT_V1(out rCmd_Param, _TimeStamp,
					_AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend,_userID,
					_airEdit);

				rReturnCode = this.Encode(false,
					rCmd_Param, out rMsg_ToEncode);

				if(rReturnCode == TorvoLinReturnCode.General.Default.OK) {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rMsg_ToEncode)); 
					// The returned ticket matches the frame that was just queued.
					_Ticket = (uint) rCmd_Param[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				else {
					_Ticket = 0;
					return rReturnCode;
				}
			}
			catch(Exception) {
				_Ticket = 0;
				return(TorvoLinReturnCode.General.Default.NOT_OK);
			}
		}

		/// <summary>
		/// Field array for extend-out.
		/// </summary>
		private void MakeFrame_CMD_EXTEND_ELEM_OUT_V1(
			out	object[]                                _rParam,
			IpdDataObject.TimeStamp		                _TimeStamp,
			bool                                       _AddInFifo,
			IpdDataObject.LsmSerialNum	               _LsmSerialNum,
			byte                                       _Instance, 
			IpdDataObject.TimelineExtendArg                _TimelineExtend,
			int				                         _userID,
			bool                                     _airEdit)
		{
			int ii = 0;

            if (_TimeStamp != null)
            {
				_rParam = new object[9];
			}
			else {
				_rParam = new object[8];
			}
			_rParam[ii]   = (byte)AVSPD.TypeFunction.CMD;
            _rParam[ii + 1] = (uint)m_CAVSP_Parent.GetNextTicket();
			// Chooses between the two extend-out command bytes, which are combined with the
			// present flag if a timestamp is given.
			if(!_airEdit) {
				_rParam[ii+2] = (byte)AVSPD.cmdByte.CMD_EXTEND_ELEM_OUT_V1;
			}
			else {
				_rParam[ii+2] = (byte)AVSPD.cmdByte.CMD_EXTEND_ELEM_OUT_AIREDIT;
			}
			
            if (_TimeStamp != null)
            {
				_rParam[ii+2] = Convert.ToByte((byte)_rParam[ii+2] | (byte)AVSPD.cmdByte._f1CMD_PRESENT);
				_rParam[ii+3] = _TimeStamp;			ii++;
			}
            if (_AddInFifo)
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_TRUE;			       
            }
            else
            {
                _rParam[ii + 3] = (byte)AVSPD.cmdByte._f1CMD_FALSE;
            }
            _rParam[ii + 4] = _LsmSerialNum; 						
            _rParam[ii + 5] = _Instance;

            _rParam[ii + 6] = _TimelineExtend;   
            _rParam[ii + 7] = _userID;	
		}

		#endregion
        #region Roll
     
        /// <summary>
        /// Roll takes the extend argument type, not a dedicated roll type, and has no air-edit
        /// variant here.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Roll(
            uint _MachineID,
            byte _ApplicationID,
            bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum,
            byte _Instance,
            IpdDataObject.TimelineExtendArg _TimelineExtend,
            int _userID,
            out uint _Ticket)
        {
            // Forwards to the Roll overload that takes a timestamp, passing null for it.
            return Roll(_MachineID,
                _ApplicationID,
                null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, _userID, out _Ticket);
        }


        #endregion
    }
}
