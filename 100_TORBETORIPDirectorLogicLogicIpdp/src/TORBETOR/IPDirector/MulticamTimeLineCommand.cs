/*
 * Builds timeline edit command frames, encodes them and queues them to a machine, returning a
 * ticket for each command sent. Each public command method sets V2 coding on its argument object
 * and calls a private builder. The builder fills an object array in a fixed order: a constant 42,
 * a fresh ticket from the parent, a message byte, an optional time stamp, the FIFO flag, the
 * serial number, the instance and the argument. The array then goes to the inherited Encode, and
 * on success the bytes are wrapped in an outgoing buffer and queued on the parent. Overloads
 * without a time stamp forward null, and the AirEdit variants forward true to pick a second
 * message byte.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector
{
	namespace Logic
	{
		namespace LogicIpdp
		{
			using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
			using TORBETOR.IPDirector.DataAccess.DADataObject;

			internal partial class MulticamTimeLineCommand : IpdpEncoder, ILogicMulticamTimeLineCommand
			{
				#region Private Members


				#endregion

				#region ILogicMulticamTimeLineCommand Members

				/// <summary>
				/// Takes the time stamp directly. A null stamp gives the 7-slot frame with message
				/// byte 110, and a non-null stamp gives the 8-slot frame with message byte 238.
				/// Unlike delete, cut and the extends, it has no form with a separate air-edit
				/// flag.
				/// </summary>
				public ReturnCode MuteAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID,
					 ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
					 IDATimelineInsertAirEditArg _TimelineInsert, out uint _Ticket)
				{
					// Replaced by the encoder's result before any return, so this OK start value
					// never reaches the caller by itself.
					ReturnCode rc = ReturnCode.OK;

					object[] rParam = null;
					byte[] buffer = null;

					try
					{
						// Set before the builder runs so that the argument already carries V2 when
						// Encode reads it, and the caller's object stays changed afterwards. A
						// null argument throws here and lands in the catch before any ticket is
						// drawn from the parent.
						_TimelineInsert.CodageStyle = DACodageStyle.V2;

						MakeFrame_CMD_MUTE_AIREDIT(out rParam, _TimeStamp, _AddInFifo,
														_LsmSerialNum, _Instance, _TimelineInsert);

						// Encode receives the builder's array as its only data; every command in
						// this class passes false as the first argument.
						ReturnCodeGeneric<byte[]> codeGeneric = Encode(false, rParam);

						// The assignment keeps the encoder's ReturnCode in rc so the else branch
						// can hand that code back unchanged; only OK leads to queuing.
						if ((rc = codeGeneric) == ReturnCode.OK)
						{
							buffer = codeGeneric.ReturnValue;

							////////////////////////////////////////////
							//
							// Send the DataBuffer using LogicIpdp
							//
							////////////////////////////////////////////

							m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
								 "LogicIpdp", _MachineID,
								 ConvertSocketStaticType(_ApplicationID), buffer));

							// Slot 1 holds the ticket the builder drew, so the caller gets the
							// same ticket that was encoded into the frame; it is read only after
							// the enqueue call returns.
							_Ticket = (uint)rParam[1];

							return ReturnCode.OK;
						}
						else
						{
							// Encoding failed, so nothing is queued. The caller sees ticket 0 even
							// though the builder already consumed one from the parent.
							_Ticket = 0;
							return rc;
						}
					}
					catch (Exception)
					{
						// Any exception from the argument, the builder, Encode or the enqueue
						// becomes NOT_OK with ticket 0, and the exception itself is discarded.
						_Ticket = 0;
						return ReturnCode.NOT_OK;
					}
				}

				/// <summary>
				/// The layout is shared by every builder here; only the message byte differs.
				/// Without a stamp the array is [42, ticket, 110, fifo, serial, instance, arg].
				/// With a stamp it is [42, ticket, 238, stamp, fifo, serial, instance, arg].
				/// </summary>
				private void MakeFrame_CMD_MUTE_AIREDIT(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo,
																	IDALsmSerialNum _LsmSerialNum, byte _Instance,
																	IDATimelineInsertAirEditArg _TimelineInsert)
				{
					// i is the shift for the fields after the optional time stamp: 0 without a
					// stamp and 1 with one. Slots 0 to 2 are written while i is still 0, so they
					// never move.
					int i = 0;
					if (_TimeStamp != null)
						_rParam = new object[8]; // +1 pour adds time-stamp
					else
						_rParam = new object[7];

					// This leading constant is the same in every frame built in this class.
					_rParam[i] = (byte)42;
					// Every frame build draws a new ticket, so each call consumes one whether or
					// not encoding later succeeds.
					_rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();

					////////////////////////////////
					//
					// Determine the message byte
					//
					////////////////////////////////

					_rParam[i + 2] = (byte)110;

					if (_TimeStamp != null)
					{
						// Sets bit 128 of the message byte to mark that a time stamp follows, for
						// example 110 | 128 = 238. The slot is unboxed as a byte first, so it must
						// already hold a byte.
						_rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | 128);
						// Ajout du time-stamp
						_rParam[i + 3] = _TimeStamp;
						// From here on the FIFO flag and the three trailing fields each sit one
						// slot higher, which is why the array was sized 8.
						i++;
					}

					// The flag is stored as a byte 1 or 0 rather than as a bool.
					if (_AddInFifo)
						_rParam[i + 3] = (byte)1;
					else
						_rParam[i + 3] = (byte)0;

					// The serial number, instance and argument are stored as the objects given;
					// any conversion to bytes is left to Encode.
					_rParam[i + 4] = _LsmSerialNum;
					_rParam[i + 5] = _Instance;
					_rParam[i + 6] = _TimelineInsert;

				} // private void MakeFrame_CMD_MUTE_AIREDIT(...)

				/// <summary>
				/// Passes a null time stamp, so the frame has 7 slots and message byte 6.
				/// </summary>
				public ReturnCode InsertElemOverwrite(uint _MachineID, LogicSocketStaticType _ApplicationID,
						 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
						 IDATimelineInsertArg _TimelineInsert, out uint _Ticket)
				{
					return InsertElemOverwrite(_MachineID, _ApplicationID, null, _AddInFifo,
						 _LsmSerialNum, _Instance, _TimelineInsert, out _Ticket);
				}

				/// <summary>
				/// Follows the same build, encode and queue sequence as MuteAirEdit, but its
				/// builder uses message byte 6.
				/// </summary>
				public ReturnCode InsertElemOverwrite(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
						 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
						 IDATimelineInsertArg _TimelineInsert, out uint _Ticket)
				{
					ReturnCode rc = ReturnCode.OK;

					object[] rParam = null;
					byte[] buffer = null;

					try
					{
						// As in every command here, V2 is forced on the caller's argument before
						// encoding, and a null argument ends in the catch with NOT_OK.
						_TimelineInsert.CodageStyle = DACodageStyle.V2;

						MakeFrame_CMD_INSERT_ELEM_OVERWRITE_V1(out rParam, _TimeStamp, _AddInFifo,
														_LsmSerialNum, _Instance, _TimelineInsert);

						ReturnCodeGeneric<byte[]> codeGeneric = Encode(false, rParam);

						if ((rc = codeGeneric) == ReturnCode.OK)
						{
							buffer = codeGeneric.ReturnValue;

							////////////////////////////////////////////
							//
							// Send the DataBuffer using LogicIpdp
							//
							////////////////////////////////////////////

							m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
								 "LogicIpdp", _MachineID,
								 ConvertSocketStaticType(_ApplicationID), buffer));

							// Returns the ticket placed in frame slot 1.
							_Ticket = (uint)rParam[1];

							return ReturnCode.OK;
						}
						else
						{
							// The encoder's own failure code is returned rather than NOT_OK.
							_Ticket = 0;
							return rc;
						}
					}
					catch (Exception)
					{
						_Ticket = 0;
						return ReturnCode.NOT_OK;
					}
				}

				/// <summary>
				/// This builder differs from the mute builder only in the message byte. With a
				/// stamp the array is [42, ticket, 134, stamp, fifo, serial, instance, arg].
				/// </summary>
				private void MakeFrame_CMD_INSERT_ELEM_OVERWRITE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo,
																	IDALsmSerialNum _LsmSerialNum, byte _Instance,
																	IDATimelineInsertArg _TimelineInsert)
				{
					int i = 0;
					if (_TimeStamp != null)
						_rParam = new object[8]; // +1 pour adds time-stamp
					else
						_rParam = new object[7];

					_rParam[i] = (byte)42;
					_rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();

					////////////////////////////////
					//
					// Determine the message byte
					//
					////////////////////////////////

					_rParam[i + 2] = (byte)6;

					if (_TimeStamp != null)
					{
						// 6 | 128 = 134.
						_rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | 128);
						// Ajout du time-stamp
						_rParam[i + 3] = _TimeStamp;
						i++;
					}

					// With a stamp, i is 1 here, so the flag lands in slot 4 instead of slot 3.
					if (_AddInFifo)
						_rParam[i + 3] = (byte)1;
					else
						_rParam[i + 3] = (byte)0;

					_rParam[i + 4] = _LsmSerialNum;
					_rParam[i + 5] = _Instance;
					_rParam[i + 6] = _TimelineInsert;

				}

				/// <summary>
				/// Passes a null time stamp, giving the 7-slot frame with message byte 13.
				/// </summary>
				public ReturnCode InsertElemInsert(uint _MachineID, LogicSocketStaticType _ApplicationID,
						 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
						 IDATimelineInsertArg _TimelineInsert, out uint _Ticket)
				{
					return InsertElemInsert(_MachineID, _ApplicationID, null, _AddInFifo,
						 _LsmSerialNum, _Instance, _TimelineInsert, out _Ticket);
				}

				/// <summary>
				/// The only difference from InsertElemOverwrite is the builder, which writes
				/// message byte 13 instead of 6.
				/// </summary>
				public ReturnCode InsertElemInsert(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
						 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
						 IDATimelineInsertArg _TimelineInsert, out uint _Ticket)
				{
					ReturnCode rc = ReturnCode.OK;

					object[] rParam = null;
					byte[] buffer = null;

					try
					{
						// V2 is set on the caller's argument before the frame references it.
						_TimelineInsert.CodageStyle = DACodageStyle.V2;

						MakeFrame_CMD_INSERT_ELEM_INSERT_V1(out rParam, _TimeStamp,
																	_AddInFifo, _LsmSerialNum,
																	_Instance, _TimelineInsert);

						ReturnCodeGeneric<byte[]> codeGeneric = Encode(false, rParam);

						if ((rc = codeGeneric) == ReturnCode.OK)
						{
							buffer = codeGeneric.ReturnValue;
							////////////////////////////////////////////
							//
							// Send the DataBuffer using LogicIpdp
							//
							////////////////////////////////////////////

							m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
								 "LogicIpdp", _MachineID,
								 ConvertSocketStaticType(_ApplicationID), buffer));

							// The caller receives the ticket taken from the frame after it was
							// queued.
							_Ticket = (uint)rParam[1];

							return ReturnCode.OK;

						}
						else
						{

							_Ticket = 0;
							return rc;

						}
					}
					catch (Exception)
					{
						_Ticket = 0;
						return ReturnCode.NOT_OK;
					}
				}

				/// <summary>
				/// Uses message byte 13, or 141 once a time stamp is added.
				/// </summary>
				private void MakeFrame_CMD_INSERT_ELEM_INSERT_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo,
																	IDALsmSerialNum _LsmSerialNum, byte _Instance,
																	IDATimelineInsertArg _TimelineInsert)
				{
					int i = 0;
					if (_TimeStamp != null)
						_rParam = new object[8]; // +1 pour adds time-stamp
					else
						_rParam = new object[7];
					_rParam[i] = (byte)42;
					_rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();

					////////////////////////////////
					//
					// Determine the message byte
					//
					////////////////////////////////

					_rParam[i + 2] = (byte)13;

					if (_TimeStamp != null)
					{
						// 13 | 128 = 141.
						_rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | 128);
						// Ajout du time-stamp
						_rParam[i + 3] = _TimeStamp;
						i++;
					}

					if (_AddInFifo)
						_rParam[i + 3] = (byte)1;
					else
						_rParam[i + 3] = (byte)0;

					_rParam[i + 4] = _LsmSerialNum;
					_rParam[i + 5] = _Instance;
					_rParam[i + 6] = _TimelineInsert;

				}

				/// <summary>
				/// Null time stamp and air-edit false give a 7-slot frame with message byte 14.
				/// </summary>
				public ReturnCode DeleteElem(uint _MachineID, LogicSocketStaticType _ApplicationID,
						 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
						 IDATimelineDeleteArg _TimelineDelete, out uint _Ticket)
				{
					return DeleteElem(_MachineID, _ApplicationID, null, _AddInFifo,
						 _LsmSerialNum, _Instance, _TimelineDelete, out _Ticket, false);
				}

				/// <summary>
				/// Same arguments as DeleteElem, but true selects message byte 100 instead of 14.
				/// </summary>
				public ReturnCode DeleteElemAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID,
						 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
						 IDATimelineDeleteArg _TimelineDelete, out uint _Ticket)
				{
					return DeleteElem(_MachineID, _ApplicationID, null, _AddInFifo,
						 _LsmSerialNum, _Instance, _TimelineDelete, out _Ticket, true);
				}

				/// <summary>
				/// The extra _airEdit flag only reaches the builder; the encode, queue and ticket
				/// handling match the other commands.
				/// </summary>
				public ReturnCode DeleteElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
						 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
						 IDATimelineDeleteArg _TimelineDelete, out uint _Ticket, bool _airEdit)
				{
					ReturnCode rc = ReturnCode.OK;

					object[] rParam = null;
					byte[] buffer = null;

					try
					{
						// Marks the delete argument V2 before the builder stores it in the last
						// slot.
						_TimelineDelete.CodageStyle = DACodageStyle.V2;

						MakeFrame_CMD_DELETE_ELEM_V1(out rParam, _TimeStamp,
															_AddInFifo, _LsmSerialNum,
															_Instance, _TimelineDelete, _airEdit);

						ReturnCodeGeneric<byte[]> codeGeneric = Encode(false, rParam);

						if ((rc = codeGeneric) == ReturnCode.OK)
						{
							buffer = codeGeneric.ReturnValue;
							////////////////////////////////////////////
							//
							// Send the DataBuffer using LogicIpdp
							//
							////////////////////////////////////////////

							m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
								 "LogicIpdp", _MachineID,
								 ConvertSocketStaticType(_ApplicationID), buffer));

							_Ticket = (uint)rParam[1];

							return ReturnCode.OK;

						}
						else
						{

							_Ticket = 0;
							return rc;

						}
					}
					catch (Exception)
					{
						_Ticket = 0;
						return ReturnCode.NOT_OK;
					}
				}

				/// <summary>
				/// Chooses 14 or 100 from _airEdit before the stamp bit is applied, so the possible
				/// message bytes are 14, 100, 142 and 228.
				/// </summary>
				private void MakeFrame_CMD_DELETE_ELEM_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo,
																	IDALsmSerialNum _LsmSerialNum, byte _Instance,
																	IDATimelineDeleteArg _TimelineDelete, bool _airEdit)
				{
					int i = 0;
					if (_TimeStamp != null)
						_rParam = new object[8]; // +1 pour adds time-stamp
					else
						_rParam = new object[7];
					_rParam[i] = (byte)42;
					_rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();

					////////////////////////////////
					//
					// Determine the message byte
					//
					////////////////////////////////
					if (!_airEdit)
						_rParam[i + 2] = (byte)14;
					else
						_rParam[i + 2] = (byte)100;

					if (_TimeStamp != null)
					{
						// Example for an air-edit delete with a stamp: 100 | 128 = 228.
						_rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | 128);
						// Ajout du time-stamp
						_rParam[i + 3] = _TimeStamp;
						i++;
					}

					if (_AddInFifo)
						_rParam[i + 3] = (byte)1;
					else
						_rParam[i + 3] = (byte)0;

					_rParam[i + 4] = _LsmSerialNum;
					_rParam[i + 5] = _Instance;
					// The delete argument fills slot 6, or slot 7 when a stamp shifted the fields.
					_rParam[i + 6] = _TimelineDelete;

				}

				/// <summary>
				/// Plain cut: null time stamp and air-edit false, so message byte 15.
				/// </summary>
				public ReturnCode CutElem(uint _MachineID, LogicSocketStaticType _ApplicationID,
						 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
						 IDATimelineCutArg _TimelineCut, out uint _Ticket)
				{
					return CutElem(_MachineID, _ApplicationID, null, _AddInFifo,
						 _LsmSerialNum, _Instance, _TimelineCut, out _Ticket, false);
				}

				/// <summary>
				/// Air-edit cut: true selects message byte 101.
				/// </summary>
				public ReturnCode CutElemAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID,
						 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
						 IDATimelineCutArg _TimelineCut, out uint _Ticket)
				{
					return CutElem(_MachineID, _ApplicationID, null, _AddInFifo,
						 _LsmSerialNum, _Instance, _TimelineCut, out _Ticket, true);
				}

				/// <summary>
				/// Both the plain and air-edit cut routes end here; only the message byte chosen by
				/// the builder differs.
				/// </summary>
				public ReturnCode CutElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
						 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
						 IDATimelineCutArg _TimelineCut, out uint _Ticket, bool _airEdit)
				{
					ReturnCode rc = ReturnCode.OK;

					object[] rParam = null;
					byte[] buffer = null;

					try
					{

						_TimelineCut.CodageStyle = DACodageStyle.V2;

						MakeFrame_CMD_CUT_ELEM_V1(out rParam, _TimeStamp,
													_AddInFifo, _LsmSerialNum,
													_Instance, _TimelineCut,
													_airEdit);

						ReturnCodeGeneric<byte[]> codeGeneric = Encode(false, rParam);


						if ((rc = codeGeneric) == ReturnCode.OK)
						{

							buffer = codeGeneric.ReturnValue;
							////////////////////////////////////////////
							//
							// Send the DataBuffer using LogicIpdp
							//
							////////////////////////////////////////////

							m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
								 "LogicIpdp", _MachineID,
								 ConvertSocketStaticType(_ApplicationID), buffer));

							_Ticket = (uint)rParam[1];

							return ReturnCode.OK;

						}
						else
						{

							_Ticket = 0;
							return rc;

						}
					}
					catch (Exception)
					{
						_Ticket = 0;
						return ReturnCode.NOT_OK;
					}
				}

				/// <summary>
				/// Message byte 15 or 101, raised to 143 or 229 when a time stamp is present.
				/// </summary>
				private void MakeFrame_CMD_CUT_ELEM_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo,
																IDALsmSerialNum _LsmSerialNum, byte _Instance,
																IDATimelineCutArg _TimelineCut, bool _airEdit)
				{


					int i = 0;
					if (_TimeStamp != null)
						_rParam = new object[8]; // +1 pour adds time-stamp
					else
						_rParam = new object[7];
					_rParam[i] = (byte)42;
					_rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();

					////////////////////////////////
					//
					// Determine the message byte
					//
					////////////////////////////////

					if (!_airEdit)
						_rParam[i + 2] = (byte)15;
					else
						_rParam[i + 2] = (byte)101;

					if (_TimeStamp != null)
					{
						// For example 15 | 128 = 143 and 101 | 128 = 229.
						_rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | 128);
						// Ajout du time-stamp
						_rParam[i + 3] = _TimeStamp;
						i++;
					}

					if (_AddInFifo)
						_rParam[i + 3] = (byte)1;
					else
						_rParam[i + 3] = (byte)0;

					_rParam[i + 4] = _LsmSerialNum;
					_rParam[i + 5] = _Instance;
					_rParam[i + 6] = _TimelineCut;

				}

				/// <summary>
				/// Null time stamp with air-edit false gives message byte 26.
				/// </summary>
				public ReturnCode ExtendElemIn(uint _MachineID, LogicSocketStaticType _ApplicationID,
						 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
						 IDATimelineExtendArg _TimelineExtend, out uint _Ticket)
				{
					return ExtendElemIn(_MachineID, _ApplicationID, null, _AddInFifo,
						 _LsmSerialNum, _Instance, _TimelineExtend, out _Ticket, false);
				}

				/// <summary>
				/// True selects message byte 102 for the same extend argument.
				/// </summary>
				public ReturnCode ExtendElemInAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID,
						 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
						 IDATimelineExtendArg _TimelineExtend, out uint _Ticket)
				{
					return ExtendElemIn(_MachineID, _ApplicationID, null, _AddInFifo,
						 _LsmSerialNum, _Instance, _TimelineExtend, out _Ticket, true);
				}

				/// <summary>
				/// Shares the extend argument type with ExtendElemOut; the two differ only in the
				/// message bytes chosen by their builders.
				/// </summary>
				public ReturnCode ExtendElemIn(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
						 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
						 IDATimelineExtendArg _TimelineExtend, out uint _Ticket, bool _airEdit)
				{
					ReturnCode rc = ReturnCode.OK;

					object[] rParam = null;
					byte[] buffer = null;

					try
					{

						_TimelineExtend.CodageStyle = DACodageStyle.V2;

						MakeFrame_CMD_EXTEND_ELEM_IN_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum,
																	_Instance, _TimelineExtend,
																	_airEdit);

						ReturnCodeGeneric<byte[]> codeGeneric = Encode(false, rParam);

						if ((rc = codeGeneric) == ReturnCode.OK)
						{

							buffer = codeGeneric.ReturnValue;

							////////////////////////////////////////////
							//
							// Send the DataBuffer using LogicIpdp
							//
							////////////////////////////////////////////

							m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
								 "LogicIpdp", _MachineID,
								 ConvertSocketStaticType(_ApplicationID), buffer));

							_Ticket = (uint)rParam[1];

							return ReturnCode.OK;

						}
						else
						{

							_Ticket = 0;
							return rc;

						}
					}
					catch (Exception)
					{
						_Ticket = 0;
						return ReturnCode.NOT_OK;
					}
				}

				/// <summary>
				/// Message byte 26 or 102, raised to 154 or 230 with a time stamp.
				/// </summary>
				private void MakeFrame_CMD_EXTEND_ELEM_IN_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo,
																	IDALsmSerialNum _LsmSerialNum, byte _Instance,
																	IDATimelineExtendArg _TimelineExtend, bool _airEdit)
				{
					int i = 0;
					if (_TimeStamp != null)
						_rParam = new object[8]; // +1 pour adds time-stamp
					else
						_rParam = new object[7];
					_rParam[i] = (byte)42;
					_rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();

					////////////////////////////////
					//
					// Determine the message byte
					//
					////////////////////////////////

					if (!_airEdit)
						_rParam[i + 2] = (byte)26;
					else
						_rParam[i + 2] = (byte)102;

					if (_TimeStamp != null)
					{
						// 26 | 128 = 154 and 102 | 128 = 230.
						_rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | 128);
						// Ajout du time-stamp
						_rParam[i + 3] = _TimeStamp;
						i++;
					}

					if (_AddInFifo)
						_rParam[i + 3] = (byte)1;
					else
						_rParam[i + 3] = (byte)0;

					_rParam[i + 4] = _LsmSerialNum;
					_rParam[i + 5] = _Instance;
					_rParam[i + 6] = _TimelineExtend;

				}

				/// <summary>
				/// Null time stamp with air-edit false gives message byte 27.
				/// </summary>
				public ReturnCode ExtendElemOut(uint _MachineID, LogicSocketStaticType _ApplicationID,
									 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
									 IDATimelineExtendArg _TimelineExtend, out uint _Ticket)
				{
					return ExtendElemOut(_MachineID, _ApplicationID, null, _AddInFifo,
						 _LsmSerialNum, _Instance, _TimelineExtend, out _Ticket, false);
				}

				/// <summary>
				/// True selects message byte 103.
				/// </summary>
				public ReturnCode ExtendElemOutAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID,
									 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
									 IDATimelineExtendArg _TimelineExtend, out uint _Ticket)
				{
					return ExtendElemOut(_MachineID, _ApplicationID, null, _AddInFifo,
						 _LsmSerialNum, _Instance, _TimelineExtend, out _Ticket, true);
				}

				/// <summary>
				/// Same sequence as ExtendElemIn; only the builder's message bytes differ.
				/// </summary>
				public ReturnCode ExtendElemOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
						 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
						 IDATimelineExtendArg _TimelineExtend, out uint _Ticket, bool _airEdit)
				{
					ReturnCode rc = ReturnCode.OK;

					object[] rParam = null;
					byte[] buffer = null;

					try
					{
						_TimelineExtend.CodageStyle = DACodageStyle.V2;

						MakeFrame_CMD_EXTEND_ELEM_OUT_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum,
																 _Instance, _TimelineExtend,
																 _airEdit);

						ReturnCodeGeneric<byte[]> codeGeneric = Encode(false, rParam);

						if ((rc = codeGeneric) == ReturnCode.OK)
						{
							buffer = codeGeneric.ReturnValue;

							////////////////////////////////////////////
							//
							// Send the DataBuffer using LogicIpdp
							//
							////////////////////////////////////////////

							m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
								 "LogicIpdp", _MachineID,
								 ConvertSocketStaticType(_ApplicationID), buffer));

							_Ticket = (uint)rParam[1];

							return ReturnCode.OK;

						}
						else
						{

							_Ticket = 0;
							return rc;

						}
					}
					catch (Exception)
					{
						_Ticket = 0;
						return ReturnCode.NOT_OK;
					}
				}

				/// <summary>
				/// Message byte 27 or 103, raised to 155 or 231 with a time stamp.
				/// </summary>
				private void MakeFrame_CMD_EXTEND_ELEM_OUT_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo,
																	IDALsmSerialNum _LsmSerialNum, byte _Instance,
																	IDATimelineExtendArg _TimelineExtend, bool _airEdit)
				{
					int i = 0;
					if (_TimeStamp != null)
						_rParam = new object[8]; // +1 pour adds time-stamp
					else
						_rParam = new object[7];
					_rParam[i] = (byte)42;
					_rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();

					////////////////////////////////
					//
					// Determine the message byte
					//
					////////////////////////////////

					if (!_airEdit)
						_rParam[i + 2] = (byte)27;
					else
						_rParam[i + 2] = (byte)103;

					if (_TimeStamp != null)
					{
						// 27 | 128 = 155 and 103 | 128 = 231.
						_rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | 128);
						// Ajout du time-stamp
						_rParam[i + 3] = _TimeStamp;
						i++;
					}

					if (_AddInFifo)
						_rParam[i + 3] = (byte)1;
					else
						_rParam[i + 3] = (byte)0;

					_rParam[i + 4] = _LsmSerialNum;
					_rParam[i + 5] = _Instance;
					_rParam[i + 6] = _TimelineExtend;

				}

				/// <summary>
				/// Receives the same extend argument type as the extend commands.
				/// </summary>
				public ReturnCode Roll(uint _MachineID, LogicSocketStaticType _ApplicationID,
						 bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
						 IDATimelineExtendArg _TimelineExtend, out uint _Ticket)
				{
					// Forwards a null time stamp to the Roll overload that accepts one, and passes
					// no air-edit flag.
					return Roll(_MachineID, _ApplicationID, null, _AddInFifo,
						 _LsmSerialNum, _Instance, _TimelineExtend, out _Ticket);
				}

				#endregion

			} // internal class MulticamTimeLineCommand

		} // namespace LogicIpdp

	} // namespace Logic

} // namespace TORBETOR.IPDirector
