/*
 * Builds request frames for timeline commands, encodes them and queues the bytes for a target
 * machine, then gives the caller the ticket stored in the frame. Each command has a short overload
 * that passes a null timestamp to a full overload. The full overload calls a private MakeFrame
 * method to fill an object array, passes the array to the inherited Encode, and on success
 * enqueues the bytes through m_LogicIpdp_Parent.EnqueueData and reads the ticket back from frame
 * index 1. Every frame begins with the byte 42, a ticket and a command code. When a timestamp is
 * given, the code's high bit is set, the timestamp sits at index 3 and every later field moves one
 * slot right. Callers get the encoder's code or NOT_OK with ticket 0 on failure.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	internal partial class MulticamTimeLineCommand: IpdpEncoder, ILogicMulticamTimeLineCommand
	{
		#region IN command
        /// <summary>
        /// Overload for callers without a timestamp: it passes null, so the frame has no timestamp
        /// slot and the command byte has no 0x80 flag.
        /// </summary>
        public ReturnCode getAllNumTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            return this.getAllNumTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, out _Ticket);
        }
		/// <summary>
		/// Builds, encodes and enqueues the get-all-numtimeline request. It returns OK with the
		/// frame's ticket, the encoder's non-OK status with ticket 0, or NOT_OK with ticket 0 if
		/// any step throws.
		/// </summary>
		public ReturnCode getAllNumTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
		{
			// Every path replaces this initial OK before the return, either with the encoder's
			// status or with NOT_OK from the catch.
			ReturnCode l_retCode = ReturnCode.OK;
			object[] l_frame = null;
			byte[] l_dataOut = null;

			try
			{
				// Structure input parameters in a frame
				this.MakeFrame_CMD_GET_ALL_NUMTIMELINE_V1(out l_frame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance);

				// Encoding frame
				ReturnCodeGeneric<byte[]> retCodeEncode = Encode(false, l_frame);
				// Uses the implicit conversion that ReturnCodeGeneric must define to ReturnCode,
				// so only the status is kept here and the encoded bytes stay in ReturnValue.
				l_retCode = retCodeEncode;
				// Only a successful encode reaches the queue. The queued buffer is tagged with the
				// "LogicIpdp" name, the target machine ID and the converted application ID. The
				// ticket is then unboxed from frame slot 1, so GetNextTicket's value must be a
				// boxed uint for the cast to work.
				if(l_retCode == ReturnCode.OK)
				{
					// Datas are encoded, no more need in the frame
					l_dataOut = retCodeEncode.ReturnValue;

					// Write datas into dataworker
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_dataOut));

                    //Send back ticket
                    _Ticket = (uint)l_frame[1];

                    // Set to OK again after enqueueing. EnqueueData's result is not checked, so
                    // only an exception thrown by it can change the outcome.
                    l_retCode = ReturnCode.OK;
                }
                else
                {
                    // Encoding failed, so nothing is queued and the caller sees the encoder's
                    // status. The out ticket is set to 0 because C# requires an out parameter to
                    // be assigned on every path.
                    _Ticket = 0;
                }
			}
			catch(Exception)
			{
                // Any exception lands here: from frame building, encoding, buffer creation,
                // enqueueing or the ticket cast. The caller gets NOT_OK and ticket 0, and nothing
                // about the exception is kept.
                _Ticket = 0;
				l_retCode = ReturnCode.NOT_OK;
			}

			// The caller should treat the ticket as meaningful only when this value is OK.
			return l_retCode;
		}

		/// <summary>
		/// Fills the frame for command 0x01. Without a timestamp it is [42, ticket, 0x01, fifo
		/// flag, serial, instance], 6 slots. With one it is [42, ticket, 0x81, timestamp, fifo
		/// flag, serial, instance], 7 slots.
		/// </summary>
		private void MakeFrame_CMD_GET_ALL_NUMTIMELINE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance)
		{
			// Offset added to every index from 3 onward. It becomes 1 once a timestamp takes slot
			// 3, which moves the later fields right. The Debug.Assert that follows runs only in
			// debug builds, so a release build puts a null serial number into the frame unchecked.
			int l_idx = 0;

			// Check datas
			System.Diagnostics.Debug.Assert(_LsmSerialNum != null); 

			// Structure output parameters
			if (_TimeStamp != null)
			{
				// The array length must equal the field count: one extra slot when a timestamp is
				// present. Otherwise the last write would go past the end or leave a trailing
				// null.
				_rParam = new object[7];
			}
			else
			{
				// Six slots is the size without a timestamp: header byte, ticket, command, fifo
				// flag, serial and instance.
				_rParam = new object[6];
			}

			// Structure output parameters
			_rParam[l_idx] = (byte)42;
			// GetNextTicket is called while the frame is built, before encoding, so it runs even
			// when the request is never enqueued.
			_rParam[l_idx + 1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[l_idx + 2] = (byte)0x1; // ASK_GET_ALL_NUMTIMELINE
			// TimeStamp presence check
			if(_TimeStamp != null)
			{
				// OR with 128 sets bit 7 of the command byte to mark the timestamp, so 0x01
				// becomes 0x81 (129). Convert.ToByte narrows the int result of the OR back to a
				// byte and cannot overflow, because both operands fit in a byte.
				_rParam[l_idx + 2] = Convert.ToByte((byte)_rParam[l_idx + 2] | 128);
				_rParam[l_idx + 3] = _TimeStamp;
				// Moves every later field one slot right to make room for the timestamp.
				l_idx++;
			}
			// The bool goes into the frame as a byte, 1 for true and 0 for false, at slot 3
			// without a timestamp or slot 4 with one.
			if (_AddInFifo == true)
			{
				_rParam[l_idx + 3] = (byte)1;
			}
			else
			{
				_rParam[l_idx + 3] = (byte)0;
			}
			// The serial number and instance fill the last two slots: 4 and 5 without a timestamp,
			// 5 and 6 with one.
			_rParam[l_idx + 4] = _LsmSerialNum;
			_rParam[l_idx + 5] = _Instance;
        }

        /// <summary>
        /// Passes a null timestamp to the full overload. The timeline number is a ushort and goes
        /// into the frame as a boxed ushort, not converted to a byte.
        /// </summary>
        public ReturnCode GetInfoTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, ushort _timemlineNum, out uint _Ticket)
        {
            return this.GetInfoTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _timemlineNum, out _Ticket);
        }
		/// <summary>
		/// Uses the same send path, status handling and ticket rules as getAllNumTimeline. Only the
		/// frame builder called is different.
		/// </summary>
		public ReturnCode GetInfoTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, ushort _timemlineNum, out uint _Ticket)
		{
			ReturnCode l_retCode = ReturnCode.OK;
			object[] l_frame = null; 
			byte[] l_dataOut = null;

			try
			{
				// Structure input parameters in a frame
				this.MakeFrame_CMD_GET_INFO_TIMELINE_V1(out l_frame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _timemlineNum);

				// Encoding frame
				ReturnCodeGeneric<byte[]> retCodeEncode = Encode(false, l_frame);
				l_retCode = retCodeEncode;
				// On success the encoded bytes are queued for _MachineID and the ticket from slot
				// 1 is returned.
				if(l_retCode == ReturnCode.OK)
				{
					// Datas are encoded, no more need in the frame
					l_dataOut = retCodeEncode.ReturnValue;

					// Write datas into dataworker
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_dataOut));

                    //Send back ticket
                    _Ticket = (uint)l_frame[1];

                    l_retCode = ReturnCode.OK;
                }
                else
                {
                    // No bytes are queued on this path, so no reply can carry this request's
                    // ticket; the caller gets 0.
                    _Ticket = 0;
                }
			}
			catch(Exception)
			{
                _Ticket = 0;
				// Exceptions are swallowed and turned into a status, so callers must check the
				// return value rather than catch.
				l_retCode = ReturnCode.NOT_OK;
			}

			return l_retCode;
		}

		/// <summary>
		/// Fills the frame for command 0x02, which adds the timeline number after the instance.
		/// That gives 7 slots without a timestamp, or 8 with one: [42, ticket, 0x82, ts, fifo,
		/// serial, instance, number].
		/// </summary>
		private void MakeFrame_CMD_GET_INFO_TIMELINE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, ushort _timemlineNum)
		{
			// The same offset rule applies: 0, or 1 after a timestamp is inserted at slot 3.
			int l_idx = 0;

			// Check datas
			System.Diagnostics.Debug.Assert(_LsmSerialNum != null); 

			// Structure output parameters
			if (_TimeStamp != null)
			{
				// Eight slots: the seven base fields plus the timestamp.
				_rParam = new object[8];
			}
			else
			{
				_rParam = new object[7];
			}

			// Structure output parameters
			_rParam[l_idx] = (byte)42;
			_rParam[l_idx + 1] = m_LogicIpdp_Parent.GetNextTicket();
			// The base code 0x02 is written first and changed below only if a timestamp is
			// present.
			_rParam[l_idx + 2] = (byte)0x2; // ASK_GET_INFO_TIMELINE
			// TimeStamp presence check
			if(_TimeStamp != null)
			{
				// 0x02 | 0x80 gives 0x82 when a timestamp is supplied.
				_rParam[l_idx + 2] = Convert.ToByte((byte)_rParam[l_idx + 2] | 128);
				_rParam[l_idx + 3] = _TimeStamp;
				// After this increment the fifo flag goes to slot 4 and the timeline number to
				// slot 7.
				l_idx++;
			}
			if (_AddInFifo == true)
			{
				_rParam[l_idx + 3] = (byte)1;
			}
			else
			{
				_rParam[l_idx + 3] = (byte)0;
			}
			_rParam[l_idx + 4] = _LsmSerialNum;
			_rParam[l_idx + 5] = _Instance;
			// Last slot: index 6 without a timestamp, 7 with one, which matches the array length
			// chosen above.
			_rParam[l_idx + 6] = _timemlineNum;
        }

        /// <summary>
        /// Unlike GetInfoTimeline, the timeline number here is a byte, so it is boxed as a byte in
        /// the frame.
        /// </summary>
        public ReturnCode getAllTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _TimelineNum, out uint _Ticket)
        {
            return this.getAllTimelines(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineNum, out _Ticket);
        }
		/// <summary>
		/// Same flow as the other requests. The byte timeline number is passed unchanged to the
		/// frame builder.
		/// </summary>
		public ReturnCode getAllTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _TimelineNum, out uint _Ticket)
		{
			ReturnCode l_retCode = ReturnCode.OK;
			object[] l_frame = null; 
			byte[] l_dataOut = null;

			try
			{
				// Structure input parameters in a frame
				this.MakeFrame_CMD_GET_ALL_TIMELINES_V1(out l_frame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineNum);

				// Encoding frame
				ReturnCodeGeneric<byte[]> retCodeEncode = Encode(false, l_frame);
				l_retCode = retCodeEncode;
				// The status from the encoder decides whether the frame is queued at all.
				if(l_retCode == ReturnCode.OK)
				{
					// Datas are encoded, no more need in the frame
					l_dataOut = retCodeEncode.ReturnValue;

					// Write datas into dataworker
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_dataOut));

                    //Send back ticket
                    _Ticket = (uint)l_frame[1];

                    l_retCode = ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                }
			}
			catch(Exception)
			{
                _Ticket = 0;
				l_retCode = ReturnCode.NOT_OK;
			}

			return l_retCode;
		}

		/// <summary>
		/// Fills the frame for command 0x09. The layout matches the info request, 7 or 8 slots,
		/// with the byte timeline number in the last slot.
		/// </summary>
		private void MakeFrame_CMD_GET_ALL_TIMELINES_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _TimelineNum)
		{
			int l_idx = 0;

			// Check datas
			System.Diagnostics.Debug.Assert(_LsmSerialNum != null); 

			// Structure output parameters
			if (_TimeStamp != null)
			{
				_rParam = new object[8];
			}
			else
			{
				_rParam = new object[7];
			}

			// Structure output parameters
			_rParam[l_idx] = (byte)42;
			_rParam[l_idx + 1] = m_LogicIpdp_Parent.GetNextTicket();
			// Command 0x09 goes in slot 2. With a timestamp it becomes 0x89.
			_rParam[l_idx + 2] = (byte)0x9; // ASK_GET_ALL_TIMELINE
			// TimeStamp presence check
			if(_TimeStamp != null)
			{
				// 0x09 | 0x80 gives 0x89.
				_rParam[l_idx + 2] = Convert.ToByte((byte)_rParam[l_idx + 2] | 128);
				_rParam[l_idx + 3] = _TimeStamp;
				l_idx++;
			}
			if (_AddInFifo == true)
			{
				_rParam[l_idx + 3] = (byte)1;
			}
			else
			{
				_rParam[l_idx + 3] = (byte)0;
			}
			_rParam[l_idx + 4] = _LsmSerialNum;
			_rParam[l_idx + 5] = _Instance;
			// Index 6, or 7 when a timestamp has moved the fields.
			_rParam[l_idx + 6] = _TimelineNum;
        }

        /// <summary>
        /// Takes no instance or timeline number. After the fifo flag, the frame carries only the
        /// serial number.
        /// </summary>
        public ReturnCode askNotifyTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, out uint _Ticket)
        {
            return this.askNotifyTimelines(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, out _Ticket);
        }
		/// <summary>
		/// The ticket comes back on success even though the request has no payload beyond the
		/// serial number.
		/// </summary>
		public ReturnCode askNotifyTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, out uint _Ticket)
		{
			ReturnCode l_retCode = ReturnCode.OK;
			object[] l_frame = null; 
			byte[] l_dataOut = null;

			try
			{
				// Structure input parameters in a frame
				this.MakeFrame_CMD_ASK_NOTIFY_EVENT_TIMELINE_V1(out l_frame, _TimeStamp, _AddInFifo, _LsmSerialNum);

				// Encoding frame
				ReturnCodeGeneric<byte[]> retCodeEncode = Encode(false, l_frame);
				l_retCode = retCodeEncode;
				if(l_retCode == ReturnCode.OK)
				{
					// Datas are encoded, no more need in the frame
					l_dataOut = retCodeEncode.ReturnValue;

					// Write datas into dataworker
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_dataOut));

                    //Send back ticket
                    _Ticket = (uint)l_frame[1];

                    l_retCode = ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                }
			}
			catch(Exception)
			{
                _Ticket = 0;
				l_retCode = ReturnCode.NOT_OK;
			}

			return l_retCode;
		}

		/// <summary>
		/// Fills the frame for command 0x0A, the shortest layout: [42, ticket, 0x0A, fifo, serial]
		/// with 5 slots, or [42, ticket, 0x8A, ts, fifo, serial] with 6.
		/// </summary>
		private void MakeFrame_CMD_ASK_NOTIFY_EVENT_TIMELINE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum)
		{
			int l_idx = 0;

			// Check datas
			System.Diagnostics.Debug.Assert(_LsmSerialNum != null); 

			// Structure output parameters
			if (_TimeStamp != null)
			{
				// Six slots with a timestamp, five without. Only the serial number follows the
				// fifo flag.
				_rParam = new object[6];
			}
			else
			{
				_rParam = new object[5];
			}

			// Structure output parameters
			_rParam[l_idx] = (byte)42;
			_rParam[l_idx + 1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[l_idx + 2] = (byte)0xA; // ASK_NOTIFY_EVENT_TIMELINE
			// TimeStamp presence check
			if(_TimeStamp != null)
			{
				// 0x0A | 0x80 gives 0x8A.
				_rParam[l_idx + 2] = Convert.ToByte((byte)_rParam[l_idx + 2] | 128);
				_rParam[l_idx + 3] = _TimeStamp;
				l_idx++;
			}
			if (_AddInFifo == true)
			{
				_rParam[l_idx + 3] = (byte)1;
			}
			else
			{
				_rParam[l_idx + 3] = (byte)0;
			}
			// The serial number is the last slot, index 4 or 5.
			_rParam[l_idx + 4] = _LsmSerialNum;
        }

        /// <summary>
        /// Matches askNotifyTimelines in parameters and frame shape. Only the command code differs.
        /// </summary>
        public ReturnCode stopNotifyTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, out uint _Ticket)
        {
            return this.stopNotifyTimelines(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, out _Ticket);
        }
		/// <summary>
		/// Failure handling is the same: the encoder's status with ticket 0, or NOT_OK with ticket
		/// 0 on an exception.
		/// </summary>
		public ReturnCode stopNotifyTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, out uint _Ticket)
		{
			ReturnCode l_retCode = ReturnCode.OK;
			object[] l_frame = null; 
			byte[] l_dataOut = null;

			try
			{
				// Structure input parameters in a frame
				this.MakeFrame_CMD_STOP_NOTIFY_EVENT_TIMELINE_V1(out l_frame, _TimeStamp, _AddInFifo, _LsmSerialNum);

				// Encoding frame
				ReturnCodeGeneric<byte[]> retCodeEncode = Encode(false, l_frame);
				l_retCode = retCodeEncode;
				if(l_retCode == ReturnCode.OK)
				{
					// Datas are encoded, no more need in the frame
					l_dataOut = retCodeEncode.ReturnValue;

					// Write datas into dataworker
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_dataOut));

                    //Send back ticket
                    _Ticket = (uint)l_frame[1];

                    l_retCode = ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                }
			}
			catch(Exception)
			{
                _Ticket = 0;
				l_retCode = ReturnCode.NOT_OK;
			}

			return l_retCode;
		}

		/// <summary>
		/// Fills the frame for command 0x0B, 5 or 6 slots, with the same field order as the
		/// notify-start frame.
		/// </summary>
		private void MakeFrame_CMD_STOP_NOTIFY_EVENT_TIMELINE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum)
		{
			int l_idx = 0;

			// Check datas
			System.Diagnostics.Debug.Assert(_LsmSerialNum != null); 

			// Structure output parameters
			if (_TimeStamp != null)
			{
				_rParam = new object[6];
			}
			else
			{
				_rParam = new object[5];
			}

			// Structure output parameters
			_rParam[l_idx] = (byte)42;
			_rParam[l_idx + 1] = m_LogicIpdp_Parent.GetNextTicket();
			// Code 0x0B, or 0x8B with a timestamp after the OR below.
			_rParam[l_idx + 2] = (byte)0xB; // STOP_NOTIFY_EVENT_TIMELINE
			// TimeStamp presence check
			if(_TimeStamp != null)
			{
				_rParam[l_idx + 2] = Convert.ToByte((byte)_rParam[l_idx + 2] | 128);
				_rParam[l_idx + 3] = _TimeStamp;
				l_idx++;
			}
			if (_AddInFifo == true)
			{
				_rParam[l_idx + 3] = (byte)1;
			}
			else
			{
				_rParam[l_idx + 3] = (byte)0;
			}
			// The serial number is the last slot, so slot 4 without a timestamp and slot 5 with
			// one.
			_rParam[l_idx + 4] = _LsmSerialNum;
        }
        /// <summary>
        /// Uses the same five-or-six-slot shape as the notify requests, with command 0x0C.
        /// </summary>
        public ReturnCode getNbElemTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, out uint _Ticket)
        {
            return this.getNbElemTimelines(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, out _Ticket);
        }
		/// <summary>
		/// Passes the timestamp, fifo flag and serial number to the frame builder, then follows the
		/// shared encode and enqueue path.
		/// </summary>
		public ReturnCode getNbElemTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, out uint _Ticket)
		{
			ReturnCode l_retCode = ReturnCode.OK;
			object[] l_frame = null; 
			byte[] l_dataOut = null;

			try
			{
				// Structure input parameters in a frame
				this.MakeFrame_CMD_GET_NB_ELEM_TIMELINES_V1(out l_frame, _TimeStamp, _AddInFifo, _LsmSerialNum);

				// Encoding frame
				ReturnCodeGeneric<byte[]> retCodeEncode = Encode(false, l_frame);
				l_retCode = retCodeEncode;
				if(l_retCode == ReturnCode.OK)
				{
					// Datas are encoded, no more need in the frame
					l_dataOut = retCodeEncode.ReturnValue;

					// Write datas into dataworker
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_dataOut));

                    //Send back ticket
                    _Ticket = (uint)l_frame[1];

                    l_retCode = ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                }
			}
			catch(Exception)
			{
                _Ticket = 0;
				l_retCode = ReturnCode.NOT_OK;
			}

			return l_retCode;
		}

		/// <summary>
		/// Fills the frame for command 0x0C: [42, ticket, 0x0C, fifo, serial], or six slots with
		/// 0x8C and a timestamp.
		/// </summary>
		private void MakeFrame_CMD_GET_NB_ELEM_TIMELINES_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum)
		{
			int l_idx = 0;

			// Check datas
			System.Diagnostics.Debug.Assert(_LsmSerialNum != null); 

			// Structure output parameters
			if (_TimeStamp != null)
			{
				_rParam = new object[6];
			}
			else
			{
				_rParam = new object[5];
			}

			// Structure output parameters
			_rParam[l_idx] = (byte)42;
			_rParam[l_idx + 1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[l_idx + 2] = (byte)0xC; // ASK_NB_ELEM_TIMELINES
			// TimeStamp presence check
			if(_TimeStamp != null)
			{
				// 0x0C | 0x80 gives 0x8C.
				_rParam[l_idx + 2] = Convert.ToByte((byte)_rParam[l_idx + 2] | 128);
				_rParam[l_idx + 3] = _TimeStamp;
				l_idx++;
			}
			if (_AddInFifo == true)
			{
				_rParam[l_idx + 3] = (byte)1;
			}
			else
			{
				_rParam[l_idx + 3] = (byte)0;
			}
			_rParam[l_idx + 4] = _LsmSerialNum;
        }
        #endregion

        #region OUT command
        /// <summary>
        /// These commands also take a timeline argument object, which goes in the last frame slot.
        /// </summary>
        public ReturnCode CreateNewTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket)
        {
            return this.CreateNewTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, out _Ticket);
        }
        /// <summary>
        /// Same send path as the other requests. The timeline argument is passed through unchanged
        /// to the frame builder.
        /// </summary>
        public ReturnCode CreateNewTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket)
        {
            ReturnCode l_retCode = ReturnCode.OK;
            object[] l_frame = null;
            byte[] l_dataOut = null;

            try
            {
                // Structure input parameters in a frame
                this.MakeFrame_CMD_CREATE_NEW_TIMELINE_V1(out l_frame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline);

                // Encoding frame
                ReturnCodeGeneric<byte[]> retCodeEncode = Encode(false, l_frame);
                l_retCode = retCodeEncode;
                // Only an OK encode leads to queueing and a non-zero ticket.
                if (l_retCode == ReturnCode.OK)
                {
                    // Datas are encoded, no more need in the frame
                    l_dataOut = retCodeEncode.ReturnValue;

                    // Write datas into dataworker
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_dataOut));

                    //Send back ticket
                    _Ticket = (uint)l_frame[1];

                    l_retCode = ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                l_retCode = ReturnCode.NOT_OK;
            }

            return l_retCode;
        }

        /// <summary>
        /// Fills the frame for command 0x03, 7 or 8 slots ending with the instance and the timeline
        /// argument. In debug builds it asserts both the serial number and the argument.
        /// </summary>
        private void MakeFrame_CMD_CREATE_NEW_TIMELINE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline)
        {
            int l_idx = 0;

            // Check datas
            System.Diagnostics.Debug.Assert(_LsmSerialNum != null);
            // Like the serial number check, this assert is only compiled into debug builds.
            System.Diagnostics.Debug.Assert(_Timeline != null);

            // Structure output parameters
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }

            // Structure output parameters
            _rParam[l_idx] = (byte)42;
            _rParam[l_idx + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Code 0x03, or 0x83 once the timestamp flag is ORed in.
            _rParam[l_idx + 2] = (byte)0x3; // ASK_CREATE_NEW_TIMELINE
            // TimeStamp presence check
            if (_TimeStamp != null)
            {
                _rParam[l_idx + 2] = Convert.ToByte((byte)_rParam[l_idx + 2] | 128);
                _rParam[l_idx + 3] = _TimeStamp;
                l_idx++;
            }
            if (_AddInFifo == true)
            {
                _rParam[l_idx + 3] = (byte)1;
            }
            else
            {
                _rParam[l_idx + 3] = (byte)0;
            }
            _rParam[l_idx + 4] = _LsmSerialNum;
            _rParam[l_idx + 5] = _Instance;
            // The argument object is put in the frame as is; turning it into bytes happens in
            // Encode.
            _rParam[l_idx + 6] = _Timeline;
        }

        public ReturnCode ClearTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket)
        {
            return this.ClearTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, out _Ticket);
        }
        /// <summary>
        /// Same flow as CreateNewTimeline, except for the frame builder and its command code 0x04.
        /// </summary>
        public ReturnCode ClearTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket)
        {
            ReturnCode l_retCode = ReturnCode.OK;
            object[] l_frame = null;
            byte[] l_dataOut = null;

            try
            {
                // Structure input parameters in a frame
                this.MakeFrame_CMD_CLEAR_TIMELINE_V1(out l_frame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline);

                // Encoding frame
                ReturnCodeGeneric<byte[]> retCodeEncode = Encode(false, l_frame);
                l_retCode = retCodeEncode;
                if (l_retCode == ReturnCode.OK)
                {
                    // Datas are encoded, no more need in the frame
                    l_dataOut = retCodeEncode.ReturnValue;

                    // Write datas into dataworker
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_dataOut));

                    //Send back ticket
                    _Ticket = (uint)l_frame[1];

                    l_retCode = ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                l_retCode = ReturnCode.NOT_OK;
            }

            return l_retCode;
        }

        /// <summary>
        /// Fills the frame for command 0x04 with the same 7-or-8-slot layout as the create request.
        /// </summary>
        private void MakeFrame_CMD_CLEAR_TIMELINE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline)
        {
            int l_idx = 0;

            // Check datas
            System.Diagnostics.Debug.Assert(_LsmSerialNum != null);
            System.Diagnostics.Debug.Assert(_Timeline != null);

            // Structure output parameters
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }

            // Structure output parameters
            _rParam[l_idx] = (byte)42;
            _rParam[l_idx + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[l_idx + 2] = (byte)0x4; // ASK_CLEAR_TIMELINE
            // TimeStamp presence check
            if (_TimeStamp != null)
            {
                // 0x04 | 0x80 gives 0x84.
                _rParam[l_idx + 2] = Convert.ToByte((byte)_rParam[l_idx + 2] | 128);
                _rParam[l_idx + 3] = _TimeStamp;
                l_idx++;
            }
            if (_AddInFifo == true)
            {
                _rParam[l_idx + 3] = (byte)1;
            }
            else
            {
                _rParam[l_idx + 3] = (byte)0;
            }
            _rParam[l_idx + 4] = _LsmSerialNum;
            _rParam[l_idx + 5] = _Instance;
            // The timeline argument is at index 6, or 7 with a timestamp.
            _rParam[l_idx + 6] = _Timeline;
        }

        public ReturnCode DeleteTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket)
        {
            return this.DeleteTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, out _Ticket);
        }
        /// <summary>
        /// Same flow as CreateNewTimeline, except for the frame builder and its command code 0x08.
        /// </summary>
        public ReturnCode DeleteTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket)
        {
            ReturnCode l_retCode = ReturnCode.OK;
            object[] l_frame = null;
            byte[] l_dataOut = null;

            try
            {
                // Structure input parameters in a frame
                this.MakeFrame_CMD_DELETE_TIMELINE_V1(out l_frame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline);

                // Encoding frame
                ReturnCodeGeneric<byte[]> retCodeEncode = Encode(false, l_frame);
                l_retCode = retCodeEncode;
                if (l_retCode == ReturnCode.OK)
                {
                    // Datas are encoded, no more need in the frame
                    l_dataOut = retCodeEncode.ReturnValue;

                    // Write datas into dataworker
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_dataOut));

                    //Send back ticket
                    _Ticket = (uint)l_frame[1];

                    l_retCode = ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                l_retCode = ReturnCode.NOT_OK;
            }

            return l_retCode;
        }

        /// <summary>
        /// Fills the frame for command 0x08, 7 or 8 slots, with the timeline argument last.
        /// </summary>
        private void MakeFrame_CMD_DELETE_TIMELINE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline)
        {
            int l_idx = 0;

            // Check datas
            System.Diagnostics.Debug.Assert(_LsmSerialNum != null);
            System.Diagnostics.Debug.Assert(_Timeline != null);

            // Structure output parameters
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }

            // Structure output parameters
            _rParam[l_idx] = (byte)42;
            _rParam[l_idx + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[l_idx + 2] = (byte)0x8; // ASK_DELETE_TIMELINE
            // TimeStamp presence check
            if (_TimeStamp != null)
            {
                // 0x08 | 0x80 gives 0x88.
                _rParam[l_idx + 2] = Convert.ToByte((byte)_rParam[l_idx + 2] | 128);
                _rParam[l_idx + 3] = _TimeStamp;
                l_idx++;
            }
            if (_AddInFifo == true)
            {
                _rParam[l_idx + 3] = (byte)1;
            }
            else
            {
                _rParam[l_idx + 3] = (byte)0;
            }
            _rParam[l_idx + 4] = _LsmSerialNum;
            _rParam[l_idx + 5] = _Instance;
            _rParam[l_idx + 6] = _Timeline;
        }

        /// <summary>
        /// Passes a null timestamp to the UpdateTimeline overload that takes ILogicTimeStamp, the
        /// same pattern as the other commands.
        /// </summary>
        public ReturnCode UpdateTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket)
        {
            return this.UpdateTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, out _Ticket);
        }
        #endregion
	}
}
