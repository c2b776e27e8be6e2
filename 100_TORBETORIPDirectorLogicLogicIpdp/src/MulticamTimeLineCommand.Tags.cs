using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	#region Class MulticamTimeLineCommand
	internal partial class MulticamTimeLineCommand : IpdpEncoder, ILogicMulticamTimeLineCommand
	{

		#region Method UpdateSpeed
		/// <summary>This method allows to the update the speed's tag.</summary>
		/// <param name="_MachineID">ID of the machine where a device is connected</param>
		/// <param name="_ApplicationID">Identifies which device is taken in charge by MATROX</param>
		/// <param name="_AddInFifo">If true, the command id added in FIFO</param>
		/// <param name="_Ticket">Identifier of the command sent</param>
		/// <returns>ReturnCode</returns>
		public ReturnCode UpdateSpeed(uint					_MachineID, 
						              LogicSocketStaticType _ApplicationID, 
						              ILogicTimeStamp		_TimeStamp, 
						              bool					_AddInFifo, 
						              IDALsmSerialNum		_LsmSerialNum, 
						              byte					_Instance, 
						              IDATimelineSpeedArg	_TimelineSpeed,
									  out uint				_Ticket)
		{
			ReturnCode		lReturnCode		= ReturnCode.OK;
			object[]		lrParam_Out		= null;
			byte[]			lrData			= null;

			try
			{
				// The argument is switched to the New coding style before the frame is built and
				// encoded, so the encoder serialises it in that style. This changes the caller's
				// object. A null argument throws here, and the catch below turns that into NOT_OK
				// with ticket 0.
				_TimelineSpeed.CodageStyle = DACodageStyle.New;
				MakeFrame_CMD_UPDATE_SPEED_V1(	out lrParam_Out,
												_TimeStamp,
												_AddInFifo, 
												_LsmSerialNum, 
												_Instance,
												_TimelineSpeed);

				// The parameter array is turned into bytes. Any return code other than OK is
				// passed back to the caller unchanged, and nothing is queued.
				ReturnCodeGeneric<byte[]> lret = Encode(false, lrParam_Out);
				lReturnCode = lret;
				if (lReturnCode == ReturnCode.OK)
				{
					lrData = (byte[])lret.ReturnValue;

					//
					// Send IPDP Frame with InfraData
					//
					m_LogicIpdp_Parent.EnqueueData(	InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
														_MachineID, 
														IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
														lrData));

					//
					// Retrieve the ticket
					//
					_Ticket = (UInt32)(lrParam_Out[1]);

					return ReturnCode.OK;
				}
				else
				{
					// On failure the ticket is always 0, so callers should not treat 0 as a valid
					// ticket.
					_Ticket = 0;
					return lReturnCode;
				}
			}
			catch (Exception)
			{
				// Every exception, including one thrown during framing or queuing, is reported as
				// NOT_OK with ticket 0. The exception detail is dropped.
				_Ticket = 0;
				return ReturnCode.NOT_OK;
			}
		}
		/// <summary>
		/// Builds the parameter list that Encode turns into the update-speed frame. Layout without
		/// a timestamp: [0]=42, [1]=ticket, [2]=64, [3]=FIFO byte, [4]=serial, [5]=instance,
		/// [6]=speed argument. With a timestamp it goes into [3] and the rest move up to [4]..[7],
		/// which is why the array then has 8 entries.
		/// </summary>
		private void MakeFrame_CMD_UPDATE_SPEED_V1(	out	object[]				_rParam,
													ILogicTimeStamp				_TimeStamp,
													bool						_AddInFifo, 
													IDALsmSerialNum				_LsmSerialNum, 
													byte						_Instance,
													IDATimelineSpeedArg			_TimelineSpeed)
		{
			// Offset added to every index from slot 3 onwards. It is 0 without a timestamp and 1
			// with one, so the later entries follow the timestamp.
			int		lret = 0;

			//
			// Prepare the data structure to be send
			//
			if (_TimeStamp != null)
			{
				_rParam = new object[8];
			}
			else
			{
				_rParam = new object[7];
			}

			// Slot 0 holds the same value in every frame this class builds. Only slot 2 tells the
			// commands apart.
			_rParam[lret] = (byte)42;
			// A ticket is drawn every time a frame is built, even if Encode later fails, so the
			// parent's ticket sequence can have gaps.
			_rParam[lret + 1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[lret + 2] = (byte)64;
			if (_TimeStamp != null)
			{
				// Sets the top bit of the byte already in slot 2 so the receiver knows a timestamp
				// follows, e.g. 64 | 0x80 = 192. The flag has to be set before the timestamp is
				// written into slot 3.
				_rParam[lret + 2] = Convert.ToByte((byte)(_rParam[lret + 2]) | 0x80);	// 128 : Timecode flag
				_rParam[lret + 3] = _TimeStamp;
				// From this point every later slot index moves up by one. If this increment were
				// removed, the FIFO byte would overwrite the timestamp and the last slot of the
				// 8-entry array would stay null.
				lret++;
			}
			//
			//AddInFifo
			//
			if (_AddInFifo == true)
			{
				// The FIFO choice is sent as a single byte, 1 or 0, and never as a bool, so the
				// encoder sees a byte in this slot.
				_rParam[lret + 3] = (byte)1;
			}
			else
			{
				_rParam[lret + 3] = (byte)0;
			}
			_rParam[lret + 4] = _LsmSerialNum;
			_rParam[lret + 5] = _Instance;
			_rParam[lret + 6] = _TimelineSpeed;
		}
		#endregion

		#region Method AddTag
		/// <summary>This method allows to add the tags.</summary>
		/// <param name="_MachineID">ID of the machine where a device is connected</param>
		/// <param name="_ApplicationID">Identifies which device is taken in charge by MATROX</param>
		/// <param name="_AddInFifo">If true, the command id added in FIFO</param>
		/// <param name="_Ticket">Identifier of the command sent</param>
		/// <returns>ReturnCode</returns>
		public ReturnCode AddTag(uint						_MachineID, 
								  LogicSocketStaticType		_ApplicationID, 
								  bool						_AddInFifo, 
								  IDALsmSerialNum			_LsmSerialNum, 
								  byte						_Instance, 
								  IDATimelineTagArg			_TimelineTag,
								  out	uint				_Ticket)
		{
			// Forwards with a null timestamp, so the frame has 7 entries and the timecode flag
			// stays clear.
			return AddTag(_MachineID,_ApplicationID, null,_AddInFifo,_LsmSerialNum,_Instance,_TimelineTag, out _Ticket);
		}

		/// <summary>This method allows to add the tags.</summary>
		/// <param name="_MachineID">ID of the machine where a device is connected</param>
		/// <param name="_ApplicationID">Identifies which device is taken in charge by MATROX</param>
		/// <param name="_AddInFifo">If true, the command id added in FIFO</param>
		/// <param name="_Ticket">Identifier of the command sent</param>
		/// <returns>ReturnCode</returns>
		public ReturnCode AddTag(uint						_MachineID, 
								  LogicSocketStaticType		_ApplicationID, 
								  ILogicTimeStamp			_TimeStamp,
								  bool						_AddInFifo, 
								  IDALsmSerialNum			_LsmSerialNum, 
								  byte						_Instance, 
								  IDATimelineTagArg			_TimelineTag,
								  out	uint				_Ticket)
		{
			ReturnCode		lReturnCode		= ReturnCode.OK;
			object[]		lrParam_Out		= null;
			byte[]			lrData			= null;

			try
			{
				// Set before framing so the tag is encoded in the New style. This mutates the
				// caller's tag object.
				_TimelineTag.CodageStyle = DACodageStyle.New;
				MakeFrame_CMD_ADD_TAG_V1(	out lrParam_Out,
												_TimeStamp,
												_AddInFifo, 
												_LsmSerialNum, 
												_Instance,
												_TimelineTag);

				ReturnCodeGeneric<byte[]> lret = Encode(false, lrParam_Out);
				lReturnCode = lret;
				if (lReturnCode == ReturnCode.OK)
				{
					lrData = (byte[])lret.ReturnValue;

					//
					// Send IPDP Frame with InfraData
					//
					m_LogicIpdp_Parent.EnqueueData(	InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
														_MachineID, 
														IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
														lrData));

					//
					// Retrieve the ticket
					//
					_Ticket = (UInt32)(lrParam_Out[1]);

					return ReturnCode.OK;
				}
				else
				{
					_Ticket = 0;
					return lReturnCode;
				}
			}
			catch (Exception)
			{
				_Ticket = 0;
				return ReturnCode.NOT_OK;
			}
		}

		/// <summary>
		/// Builds the parameter list for the add-tag frame. The layout matches the speed frame;
		/// only the byte in slot 2 differs (16 here). With a timestamp the array holds 8 entries,
		/// without it 7, and every entry after slot 2 moves up one place.
		/// </summary>
		private void MakeFrame_CMD_ADD_TAG_V1(		out	object[]				_rParam,
													ILogicTimeStamp				_TimeStamp,
													bool						_AddInFifo, 
													IDALsmSerialNum				_LsmSerialNum, 
													byte						_Instance,
													IDATimelineTagArg			_TimelineTag)
		{
			int		lret = 0;

			//
			// Prepare the data structure to be send
			//
			if (_TimeStamp != null)
			{
				_rParam = new object[8];
			}
			else
			{
				_rParam = new object[7];
			}

			_rParam[lret] = (byte)42;
			_rParam[lret + 1] = m_LogicIpdp_Parent.GetNextTicket();
			// Byte that tells this frame apart from the other timeline commands. Range 16 to 22
			// covers the tag commands in this class. With a timestamp it becomes 16 | 0x80 = 144.
			_rParam[lret + 2] = (byte)16;
			if (_TimeStamp != null)
			{
				_rParam[lret + 2] = Convert.ToByte((byte)(_rParam[lret + 2]) | 0x80);	// 128 : Timecode flag
				_rParam[lret + 3] = _TimeStamp;
				lret++;
			}
			//
			//AddInFifo
			//
			if (_AddInFifo == true)
			{
				_rParam[lret + 3] = (byte)1;
			}
			else
			{
				_rParam[lret + 3] = (byte)0;
			}
			_rParam[lret + 4] = _LsmSerialNum;
			_rParam[lret + 5] = _Instance;
			_rParam[lret + 6] = _TimelineTag;
		}
		#endregion
		
		#region Method RemoveTag
		/// <summary>This method allows to remove tags.</summary>
		/// <param name="_MachineID">ID of the machine where a device is connected</param>
		/// <param name="_ApplicationID">Identifies which device is taken in charge by MATROX</param>
		/// <param name="_AddInFifo">If true, the command id added in FIFO</param>
		/// <param name="_Ticket">Identifier of the command sent</param>
		/// <returns>ReturnCode</returns>
		public ReturnCode RemoveTag(uint						_MachineID, 
											 LogicSocketStaticType	_ApplicationID, 
											 bool					_AddInFifo, 
											 IDALsmSerialNum		_LsmSerialNum, 
											 byte					_Instance,
											 IDATimelineTagArg		_TimelineTag,
											 out	uint			_Ticket)
		{
			// Same as the overload below, with no timestamp.
			return RemoveTag(_MachineID, _ApplicationID,null, _AddInFifo, _LsmSerialNum, _Instance,_TimelineTag, out _Ticket);
		}

		/// <summary>This method allows to remove tags.</summary>
		/// <param name="_MachineID">ID of the machine where a device is connected</param>
		/// <param name="_ApplicationID">Identifies which device is taken in charge by MATROX</param>
		/// <param name="_AddInFifo">If true, the command id added in FIFO</param>
		/// <param name="_Ticket">Identifier of the command sent</param>
		/// <returns>ReturnCode</returns>
		public ReturnCode RemoveTag(uint						_MachineID, 
										 LogicSocketStaticType	_ApplicationID, 
										 ILogicTimeStamp		_TimeStamp,
										 bool					_AddInFifo, 
										 IDALsmSerialNum		_LsmSerialNum, 
										 byte					_Instance,
										 IDATimelineTagArg		_TimelineTag,
										 out	uint			_Ticket)
		{
			ReturnCode		lReturnCode		= ReturnCode.OK;
			object[]		lrParam_Out		= null;
			byte[]			lrData			= null;

			try
			{
				// Required before encoding, as in AddTag. A null tag ends in NOT_OK with ticket 0.
				_TimelineTag.CodageStyle = DACodageStyle.New;
				MakeFrame_CMD_REMOVE_TAG_V1(	out lrParam_Out,
												_TimeStamp,
												_AddInFifo, 
												_LsmSerialNum, 
												_Instance,
												_TimelineTag);

				ReturnCodeGeneric<byte[]> lret = Encode(false, lrParam_Out);
				lReturnCode = lret;
				if (lReturnCode == ReturnCode.OK)
				{
					lrData = (byte[])lret.ReturnValue;

					//
					// Send IPDP Frame with InfraData
					//
					m_LogicIpdp_Parent.EnqueueData(	InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
														_MachineID, 
														IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
														lrData));

					//
					// Retrieve the ticket
					//
					_Ticket = (UInt32)(lrParam_Out[1]);

					return ReturnCode.OK;
				}
				else
				{
					_Ticket = 0;
					return lReturnCode;
				}
			}
			catch (Exception)
			{
				_Ticket = 0;
				return ReturnCode.NOT_OK;
			}
		}

		/// <summary>
		/// Layout is identical to the add-tag frame except that slot 2 holds 17, or 145 with a
		/// timestamp.
		/// </summary>
		private void MakeFrame_CMD_REMOVE_TAG_V1(	out	object[]				_rParam,
													ILogicTimeStamp				_TimeStamp,
													bool						_AddInFifo, 
													IDALsmSerialNum				_LsmSerialNum, 
													byte						_Instance,
													IDATimelineTagArg			_TimelineTag)
		{
			int		lret = 0;

			//
			// Prepare the data structure to be send
			//
			if (_TimeStamp != null)
			{
				_rParam = new object[8];
			}
			else
			{
				_rParam = new object[7];
			}

			_rParam[lret] = (byte)42;
			_rParam[lret + 1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[lret + 2] = (byte)17;
			if (_TimeStamp != null)
			{
				_rParam[lret + 2] = Convert.ToByte((byte)(_rParam[lret + 2]) | 0x80);	// 128 : Timecode flag
				_rParam[lret + 3] = _TimeStamp;
				lret++;
			}
			//
			//AddInFifo
			//
			if (_AddInFifo == true)
			{
				_rParam[lret + 3] = (byte)1;
			}
			else
			{
				_rParam[lret + 3] = (byte)0;
			}
			_rParam[lret + 4] = _LsmSerialNum;
			_rParam[lret + 5] = _Instance;
			_rParam[lret + 6] = _TimelineTag;
		}
		#endregion
		
		#region Method UpdateTag
		/// <summary>This method allows to update a tag.</summary>
		/// <param name="_MachineID">ID of the machine where a device is connected</param>
		/// <param name="_ApplicationID">Identifies which device is taken in charge by MATROX</param>
		/// <param name="_AddInFifo">If true, the command id added in FIFO</param>
		/// <param name="_Ticket">Identifier of the command sent</param>
		/// <returns>ReturnCode</returns>
		public ReturnCode UpdateTag(	uint					_MachineID, 
										LogicSocketStaticType	_ApplicationID, 
										bool					_AddInFifo, 
										IDALsmSerialNum			_LsmSerialNum, 
										byte					_Instance,
										IDATimelineTagArg		_TimelineTag,
										out	uint				_Ticket)
		{
			// Forwards with a null timestamp, so the 7-entry layout is used.
			return UpdateTag(_MachineID, _ApplicationID,null, _AddInFifo, _LsmSerialNum, _Instance,_TimelineTag, out _Ticket);

		}
		/// <summary>This method allows to update a tag.</summary>
		/// <param name="_MachineID">ID of the machine where a device is connected</param>
		/// <param name="_ApplicationID">Identifies which device is taken in charge by MATROX</param>
		/// <param name="_AddInFifo">If true, the command id added in FIFO</param>
		/// <param name="_Ticket">Identifier of the command sent</param>
		/// <returns>ReturnCode</returns>
		public ReturnCode UpdateTag(	uint					_MachineID, 
										LogicSocketStaticType	_ApplicationID, 
										ILogicTimeStamp			_TimeStamp,
										bool					_AddInFifo, 
										IDALsmSerialNum			_LsmSerialNum, 
										byte					_Instance,
										IDATimelineTagArg		_TimelineTag,
										out	uint				_Ticket)
		{
			ReturnCode		lReturnCode		= ReturnCode.OK;
			object[]		lrParam_Out		= null;
			byte[]			lrData			= null;

			try
			{
				_TimelineTag.CodageStyle = DACodageStyle.New;
				MakeFrame_CMD_UPDATE_TAG_V1(	out lrParam_Out,
												_TimeStamp,
												_AddInFifo, 
												_LsmSerialNum, 
												_Instance,
												_TimelineTag);

				ReturnCodeGeneric<byte[]> lret = Encode(false, lrParam_Out);
				lReturnCode = lret;
				if (lReturnCode == ReturnCode.OK)
				{
					lrData = (byte[])lret.ReturnValue;

					//
					// Send IPDP Frame with InfraData
					//
					m_LogicIpdp_Parent.EnqueueData(	InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
														_MachineID, 
														IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
														lrData));

					//
					// Retrieve the ticket
					//
					_Ticket = (UInt32)(lrParam_Out[1]);

					return ReturnCode.OK;
				}
				else
				{
					_Ticket = 0;
					return lReturnCode;
				}
			}
			catch (Exception)
			{
				_Ticket = 0;
				return ReturnCode.NOT_OK;
			}
		}

		/// <summary>
		/// Layout as in the add-tag frame, with slot 2 set to 18, or 146 with a timestamp.
		/// </summary>
		private void MakeFrame_CMD_UPDATE_TAG_V1(	out	object[]				_rParam,
													ILogicTimeStamp				_TimeStamp,
													bool						_AddInFifo, 
													IDALsmSerialNum				_LsmSerialNum, 
													byte						_Instance,
													IDATimelineTagArg			_TimelineTag)
		{
			int		lret = 0;

			//
			// Prepare the data structure to be send
			//
			if (_TimeStamp != null)
			{
				_rParam = new object[8];
			}
			else
			{
				_rParam = new object[7];
			}

			_rParam[lret] = (byte)42;
			_rParam[lret + 1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[lret + 2] = (byte)18;
			if (_TimeStamp != null)
			{
				_rParam[lret + 2] = Convert.ToByte((byte)(_rParam[lret + 2]) | 0x80);	// 128 : Timecode flag
				_rParam[lret + 3] = _TimeStamp;
				lret++;
			}
			//
			//AddInFifo
			//
			if (_AddInFifo == true)
			{
				_rParam[lret + 3] = (byte)1;
			}
			else
			{
				_rParam[lret + 3] = (byte)0;
			}
			_rParam[lret + 4] = _LsmSerialNum;
			_rParam[lret + 5] = _Instance;
			_rParam[lret + 6] = _TimelineTag;
		}
		#endregion
		
		#region Method OffsetTag
		/// <summary>This method allows to offset a tag.</summary>
		/// <param name="_MachineID">ID of the machine where a device is connected</param>
		/// <param name="_ApplicationID">Identifies which device is taken in charge by MATROX</param>
		/// <param name="_AddInFifo">If true, the command id added in FIFO</param>
		/// <param name="_Ticket">Identifier of the command sent</param>
		/// <returns>ReturnCode</returns>
		public ReturnCode OffsetTag(	uint					_MachineID, 
										LogicSocketStaticType	_ApplicationID, 
										bool					_AddInFifo, 
										IDALsmSerialNum			_LsmSerialNum, 
										byte					_Instance,
										IDATimelineTagArg		_TimelineTag,
										out	uint				_Ticket)
		{
										// Forwards with a null timestamp. The frame then has no
										// timecode flag.
										return OffsetTag(	_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance,_TimelineTag, out _Ticket);
		}

		/// <summary>This method allows to offset a tag.</summary>
		/// <param name="_MachineID">ID of the machine where a device is connected</param>
		/// <param name="_ApplicationID">Identifies which device is taken in charge by MATROX</param>
		/// <param name="_AddInFifo">If true, the command id added in FIFO</param>
		/// <param name="_Ticket">Identifier of the command sent</param>
		/// <returns>ReturnCode</returns>
		public ReturnCode OffsetTag(	uint					_MachineID, 
										LogicSocketStaticType	_ApplicationID, 
										ILogicTimeStamp			_TimeStamp,
										bool					_AddInFifo, 
										IDALsmSerialNum			_LsmSerialNum, 
										byte					_Instance,
										IDATimelineTagArg		_TimelineTag,
										out	uint				_Ticket)
		{
			ReturnCode		lReturnCode		= ReturnCode.OK;
			object[]		lrParam_Out		= null;
			byte[]			lrData			= null;

			try
			{
				_TimelineTag.CodageStyle = DACodageStyle.New;
				MakeFrame_CMD_OFFSET_TAG_V1(	out lrParam_Out,
												_TimeStamp,
												_AddInFifo, 
												_LsmSerialNum, 
												_Instance,
												_TimelineTag);

				ReturnCodeGeneric<byte[]> lret = Encode(false, lrParam_Out);
				lReturnCode = lret;
				if (lReturnCode == ReturnCode.OK)
				{
					lrData = (byte[])lret.ReturnValue;

					//
					// Send IPDP Frame with InfraData
					//
					m_LogicIpdp_Parent.EnqueueData(	InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
														_MachineID, 
														IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
														lrData));

					//
					// Retrieve the ticket
					//
					_Ticket = (UInt32)(lrParam_Out[1]);

					return ReturnCode.OK;
				}
				else
				{
					_Ticket = 0;
					return lReturnCode;
				}
			}
			catch (Exception)
			{
				_Ticket = 0;
				return ReturnCode.NOT_OK;
			}
		}

		/// <summary>
		/// Layout as in the add-tag frame, with slot 2 set to 19, or 147 with a timestamp.
		/// </summary>
		private void MakeFrame_CMD_OFFSET_TAG_V1(	out	object[]				_rParam,
													ILogicTimeStamp				_TimeStamp,
													bool						_AddInFifo, 
													IDALsmSerialNum				_LsmSerialNum, 
													byte						_Instance,
													IDATimelineTagArg			_TimelineTag)
		{
			int		lret = 0;

			//
			// Prepare the data structure to be send
			//
			if (_TimeStamp != null)
			{
				_rParam = new object[8];
			}
			else
			{
				_rParam = new object[7];
			}

			_rParam[lret] = (byte)42;
			_rParam[lret + 1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[lret + 2] = (byte)19;
			if (_TimeStamp != null)
			{
				_rParam[lret + 2] = Convert.ToByte((byte)(_rParam[lret + 2]) | 0x80);	// 128 : Timecode flag
				_rParam[lret + 3] = _TimeStamp;
				lret++;
			}
			//
			//AddInFifo
			//
			if (_AddInFifo == true)
			{
				_rParam[lret + 3] = (byte)1;
			}
			else
			{
				_rParam[lret + 3] = (byte)0;
			}
			_rParam[lret + 4] = _LsmSerialNum;
			_rParam[lret + 5] = _Instance;
			_rParam[lret + 6] = _TimelineTag;
		}
		#endregion
		
		#region Method UpdateRangeTag
		/// <summary>This method allows to update a range tag.</summary>
		/// <param name="_MachineID">ID of the machine where a device is connected</param>
		/// <param name="_ApplicationID">Identifies which device is taken in charge by MATROX</param>
		/// <param name="_AddInFifo">If true, the command id added in FIFO</param>
		/// <param name="_Ticket">Identifier of the command sent</param>
		/// <returns>ReturnCode</returns>
		public ReturnCode UpdateRangeTag(	uint					_MachineID, 
											LogicSocketStaticType	_ApplicationID, 
											bool					_AddInFifo, 
											IDALsmSerialNum			_LsmSerialNum, 
											byte					_Instance,
											IDATimelineTagArg		_TimelineTag,
											out	uint				_Ticket)
		{
			// Forwards with a null timestamp.
			return UpdateRangeTag(	_MachineID, _ApplicationID,null, _AddInFifo, _LsmSerialNum, _Instance,_TimelineTag, out _Ticket);
		}

		/// <summary>This method allows to update a range tag.</summary>
		/// <param name="_MachineID">ID of the machine where a device is connected</param>
		/// <param name="_ApplicationID">Identifies which device is taken in charge by MATROX</param>
		/// <param name="_AddInFifo">If true, the command id added in FIFO</param>
		/// <param name="_Ticket">Identifier of the command sent</param>
		/// <returns>ReturnCode</returns>
		public ReturnCode UpdateRangeTag(	uint					_MachineID, 
											LogicSocketStaticType	_ApplicationID, 
											ILogicTimeStamp			_TimeStamp,
											bool					_AddInFifo, 
											IDALsmSerialNum			_LsmSerialNum, 
											byte					_Instance,
											IDATimelineTagArg		_TimelineTag,
											out	uint				_Ticket)
		{
			ReturnCode		lReturnCode		= ReturnCode.OK;
			object[]		lrParam_Out		= null;
			byte[]			lrData			= null;

			try
			{
				_TimelineTag.CodageStyle = DACodageStyle.New;
				MakeFrame_CMD_UPDATE_RANGE_TAG_V1(	out lrParam_Out,
												_TimeStamp,
												_AddInFifo, 
												_LsmSerialNum, 
												_Instance,
												_TimelineTag);

				ReturnCodeGeneric<byte[]> lret = Encode(false, lrParam_Out);
				lReturnCode = lret;
				if (lReturnCode == ReturnCode.OK)
				{
					lrData = (byte[])lret.ReturnValue;

					//
					// Send IPDP Frame with InfraData
					//
					m_LogicIpdp_Parent.EnqueueData(	InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
														_MachineID, 
														IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
														lrData));

					//
					// Retrieve the ticket
					//
					_Ticket = (UInt32)(lrParam_Out[1]);

					return ReturnCode.OK;
				}
				else
				{
					_Ticket = 0;
					return lReturnCode;
				}
			}
			catch (Exception)
			{
				_Ticket = 0;
				return ReturnCode.NOT_OK;
			}
		}

		/// <summary>
		/// Range-tag update frame. Slot 2 holds 20, or 148 with a timestamp. The rest of the layout
		/// matches the other tag frames.
		/// </summary>
		private void MakeFrame_CMD_UPDATE_RANGE_TAG_V1(	out	object[]				_rParam,
													ILogicTimeStamp				_TimeStamp,
													bool						_AddInFifo, 
													IDALsmSerialNum				_LsmSerialNum, 
													byte						_Instance,
													IDATimelineTagArg			_TimelineTag)
		{
			int		lret = 0;

			//
			// Prepare the data structure to be send
			//
			if (_TimeStamp != null)
			{
				_rParam = new object[8];
			}
			else
			{
				_rParam = new object[7];
			}

			_rParam[lret] = (byte)42;
			_rParam[lret + 1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[lret + 2] = (byte)20;
			if (_TimeStamp != null)
			{
				_rParam[lret + 2] = Convert.ToByte((byte)(_rParam[lret + 2]) | 0x80);	// 128 : Timecode flag
				_rParam[lret + 3] = _TimeStamp;
				lret++;
			}
			//
			//AddInFifo
			//
			if (_AddInFifo == true)
			{
				_rParam[lret + 3] = (byte)1;
			}
			else
			{
				_rParam[lret + 3] = (byte)0;
			}
			_rParam[lret + 4] = _LsmSerialNum;
			_rParam[lret + 5] = _Instance;
			_rParam[lret + 6] = _TimelineTag;
		}
		#endregion
		
		#region Method AudioLevelRangeTag
		/// <summary>This method allows to send the level of audio  of range tag.</summary>
		/// <param name="_MachineID">ID of the machine where a device is connected</param>
		/// <param name="_ApplicationID">Identifies which device is taken in charge by MATROX</param>
		/// <param name="_AddInFifo">If true, the command id added in FIFO</param>
		/// <param name="_Ticket">Identifier of the command sent</param>
		/// <returns>ReturnCode</returns>
		public ReturnCode AudioLevelRangeTag(	uint					_MachineID, 
										LogicSocketStaticType	_ApplicationID, 
										bool					_AddInFifo, 
										IDALsmSerialNum			_LsmSerialNum, 
										byte					_Instance,
										IDATimelineTagArg		_TimelineTag,
										out	uint				_Ticket)
		{
										// Forwards with a null timestamp.
										return AudioLevelRangeTag(	_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance,_TimelineTag, out _Ticket);
		}

		/// <summary>This method allows to send the level of audio of range tag.</summary>
		/// <param name="_MachineID">ID of the machine where a device is connected</param>
		/// <param name="_ApplicationID">Identifies which device is taken in charge by MATROX</param>
		/// <param name="_AddInFifo">If true, the command id added in FIFO</param>
		/// <param name="_Ticket">Identifier of the command sent</param>
		/// <returns>ReturnCode</returns>
		public ReturnCode AudioLevelRangeTag(	uint					_MachineID, 
										LogicSocketStaticType	_ApplicationID, 
										ILogicTimeStamp			_TimeStamp,
										bool					_AddInFifo, 
										IDALsmSerialNum			_LsmSerialNum, 
										byte					_Instance,
										IDATimelineTagArg		_TimelineTag,
										out	uint				_Ticket)
		{
			ReturnCode		lReturnCode		= ReturnCode.OK;
			object[]		lrParam_Out		= null;
			byte[]			lrData			= null;

			try
			{
				_TimelineTag.CodageStyle = DACodageStyle.New;
				MakeFrame_CMD_AUDIO_LEVEL_RANGE_TAG_V1(	out lrParam_Out,
												_TimeStamp,
												_AddInFifo, 
												_LsmSerialNum, 
												_Instance,
												_TimelineTag);

				ReturnCodeGeneric<byte[]> lret = Encode(false, lrParam_Out);
				lReturnCode = lret;
				if (lReturnCode == ReturnCode.OK)
				{
					lrData = (byte[])lret.ReturnValue;

					//
					// Send IPDP Frame with InfraData
					//
					m_LogicIpdp_Parent.EnqueueData(	InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
														_MachineID, 
														IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
														lrData));

					//
					// Retrieve the ticket
					//
					_Ticket = (UInt32)(lrParam_Out[1]);

					return ReturnCode.OK;
				}
				else
				{
					_Ticket = 0;
					return lReturnCode;
				}
			}
			catch (Exception)
			{
				_Ticket = 0;
				return ReturnCode.NOT_OK;
			}
		}

		/// <summary>
		/// Audio level for a range tag. Slot 2 holds 21, or 149 with a timestamp. The levels travel
		/// inside the tag argument in the last slot.
		/// </summary>
		private void MakeFrame_CMD_AUDIO_LEVEL_RANGE_TAG_V1(	out	object[]				_rParam,
													ILogicTimeStamp				_TimeStamp,
													bool						_AddInFifo, 
													IDALsmSerialNum				_LsmSerialNum, 
													byte						_Instance,
													IDATimelineTagArg			_TimelineTag)
		{
			int		lret = 0;

			//
			// Prepare the data structure to be send
			//
			if (_TimeStamp != null)
			{
				_rParam = new object[8];
			}
			else
			{
				_rParam = new object[7];
			}

			_rParam[lret] = (byte)42;
			_rParam[lret + 1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[lret + 2] = (byte)21;
			if (_TimeStamp != null)
			{
				_rParam[lret + 2] = Convert.ToByte((byte)(_rParam[lret + 2]) | 0x80);	// 128 : Timecode flag
				_rParam[lret + 3] = _TimeStamp;
				lret++;
			}
			//
			//AddInFifo
			//
			if (_AddInFifo == true)
			{
				_rParam[lret + 3] = (byte)1;
			}
			else
			{
				_rParam[lret + 3] = (byte)0;
			}
			_rParam[lret + 4] = _LsmSerialNum;
			_rParam[lret + 5] = _Instance;
			_rParam[lret + 6] = _TimelineTag;
		}
		#endregion
		
		#region Method RemoveRangeTag
		/// <summary>This method allows to remove range tags.</summary>
		/// <param name="_MachineID">ID of the machine where a device is connected</param>
		/// <param name="_ApplicationID">Identifies which device is taken in charge by MATROX</param>
		/// <param name="_AddInFifo">If true, the command id added in FIFO</param>
		/// <param name="_Ticket">Identifier of the command sent</param>
		/// <returns>ReturnCode</returns>
		public ReturnCode RemoveRangeTag(	uint					_MachineID, 
											LogicSocketStaticType	_ApplicationID, 
											bool					_AddInFifo, 
											IDALsmSerialNum			_LsmSerialNum, 
											byte					_Instance,
											IDATimelineTagArg		_TimelineTag,
											out	uint				_Ticket)
		{
			// Forwards with a null timestamp.
			return RemoveRangeTag(	_MachineID, _ApplicationID,null, _AddInFifo, _LsmSerialNum, _Instance,_TimelineTag, out _Ticket);
		}

		/// <summary>This method allows to remove range tags.</summary>
		/// <param name="_MachineID">ID of the machine where a device is connected</param>
		/// <param name="_ApplicationID">Identifies which device is taken in charge by MATROX</param>
		/// <param name="_AddInFifo">If true, the command id added in FIFO</param>
		/// <param name="_Ticket">Identifier of the command sent</param>
		/// <returns>ReturnCode</returns>
		public ReturnCode RemoveRangeTag(	uint					_MachineID, 
											LogicSocketStaticType	_ApplicationID, 
											ILogicTimeStamp			_TimeStamp,
											bool					_AddInFifo, 
											IDALsmSerialNum			_LsmSerialNum, 
											byte					_Instance,
											IDATimelineTagArg		_TimelineTag,
											out	uint				_Ticket)
		{
			ReturnCode		lReturnCode		= ReturnCode.OK;
			object[]		lrParam_Out		= null;
			byte[]			lrData			= null;

			try
			{
				_TimelineTag.CodageStyle = DACodageStyle.New;
				MakeFrame_CMD_REMOVE_RANGE_TAG_V1(	out lrParam_Out,
												_TimeStamp,
												_AddInFifo, 
												_LsmSerialNum, 
												_Instance,
												_TimelineTag);

				ReturnCodeGeneric<byte[]> lret = Encode(false, lrParam_Out);
				lReturnCode = lret;
				if (lReturnCode == ReturnCode.OK)
				{
					lrData = (byte[])lret.ReturnValue;

					//
					// Send IPDP Frame with InfraData
					//
					m_LogicIpdp_Parent.EnqueueData(	InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
														_MachineID, 
														IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
														lrData));

					//
					// Retrieve the ticket
					//
					_Ticket = (UInt32)(lrParam_Out[1]);

					return ReturnCode.OK;
				}
				else
				{
					_Ticket = 0;
					return lReturnCode;
				}
			}
			catch (Exception)
			{
				_Ticket = 0;
				return ReturnCode.NOT_OK;
			}
		}

		/// <summary>
		/// Range-tag removal frame. Slot 2 holds 22, or 150 with a timestamp.
		/// </summary>
		private void MakeFrame_CMD_REMOVE_RANGE_TAG_V1(	out	object[]				_rParam,
													ILogicTimeStamp				_TimeStamp,
													bool						_AddInFifo, 
													IDALsmSerialNum				_LsmSerialNum, 
													byte						_Instance,
													IDATimelineTagArg			_TimelineTag)
		{
			int		lret = 0;

			//
			// Prepare the data structure to be send
			//
			if (_TimeStamp != null)
			{
				_rParam = new object[8];
			}
			else
			{
				_rParam = new object[7];
			}

			_rParam[lret] = (byte)42;
			_rParam[lret + 1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[lret + 2] = (byte)22;
			if (_TimeStamp != null)
			{
				_rParam[lret + 2] = Convert.ToByte((byte)(_rParam[lret + 2]) | 0x80);	// 128 : Timecode flag
				_rParam[lret + 3] = _TimeStamp;
				lret++;
			}
			//
			//AddInFifo
			//
			if (_AddInFifo == true)
			{
				_rParam[lret + 3] = (byte)1;
			}
			else
			{
				_rParam[lret + 3] = (byte)0;
			}
			_rParam[lret + 4] = _LsmSerialNum;
			_rParam[lret + 5] = _Instance;
			_rParam[lret + 6] = _TimelineTag;
		}
		#endregion
		
		#region Method ResetRangeTag
		/// <summary>This method allows to reset range tags.</summary>
		/// <param name="_MachineID">ID of the machine where a device is connected</param>
		/// <param name="_ApplicationID">Identifies which device is taken in charge by MATROX</param>
		/// <param name="_AddInFifo">If true, the command id added in FIFO</param>
		/// <param name="_Ticket">Identifier of the command sent</param>
		/// <returns>ReturnCode</returns>
		public ReturnCode ResetRangeTag(	uint					_MachineID, 
											LogicSocketStaticType	_ApplicationID, 
											bool					_AddInFifo, 
											IDALsmSerialNum			_LsmSerialNum, 
											byte					_Instance,
											IDATimelineTagArg		_TimelineTag,
											out	uint				_Ticket)
		{
			// Forwards to the timestamped overload with a null timestamp, in the same way as the
			// other commands.
			return ResetRangeTag(	_MachineID, _ApplicationID,null, _AddInFifo, _LsmSerialNum, _Instance,_TimelineTag, out _Ticket);
		}
		#endregion
	}
	#endregion
}
