/*
 * Builds and parses directory and file change frames that share command byte 72 and differ by a
 * sub command byte. Each public Broadcast method fills an object array through its MakeFrame
 * helper, encodes it with the inherited Encode and enqueues the bytes on the parent given at
 * construction. The parent is also the source of ticket numbers. DataReceived works the other way:
 * it picks a field layout from the incoming buffer's Commande value and decodes with the inherited
 * Decode. It then raises a data event, or an error event, on IpClientDirectoryCommandStatic. The
 * case values in that switch are the same numbers as the sub command bytes written by the
 * MakeFrame helpers, so changing one layout means changing both.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;



namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Pairs one encoder/decoder with a parent that supplies tickets and the outgoing queue; all
	/// Broadcast methods and DataReceived share that one parent reference.
	/// </summary>
	[Serializable()]
	internal class IpClientDirectoryCommand : IpdpEncoder, ILogicIpClientDirectoryCommand
	{
		// reference to upper class
		private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

		/// <summary>
		/// The same parent object goes to the base encoder and into the field, so encoding and
		/// enqueueing use one context.
		/// </summary>
		public IpClientDirectoryCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
			: base(LogicIpdp_Parent)
		{
			m_LogicIpdp_Parent = LogicIpdp_Parent;
		}

		/// <summary>
		/// Returns true when the buffer counts as handled, meaning nobody listens or a data event
		/// was raised. It returns false when decoding failed, the command was unknown, or listeners
		/// were gone by the second check. The result starts as NOT_OK with a null value, so any
		/// path that decodes nothing stays a failure.
		/// </summary>
		public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
		{
			// define local variables //
			ReturnCodeGeneric<object[]> rc = new ReturnCodeGeneric<object[]>(ReturnCode.NOT_OK, null);
			object[] rReplyValue = null;

			// Decoding is skipped entirely when nobody listens, and the buffer is still reported
			// as processed.
			if (LogicStaticInternal.Instance.IpClientDirectoryCommandStatic.IsSomeoneListeningDataReceived() == false)
			{
				return true;	// data processed
			}

			// Each case lists the payload field types in wire order, and the leading four Decode
			// arguments are the same fixed values in every case. A layout must match the MakeFrame
			// helper with the same sub command number, or the decoded values shift or decoding
			// fails.
			switch (_CDataBufferIn.Commande)
			{
				///////////////////////////////////
				// for frame CMD_DIRECTORY_CREATED
				///////////////////////////////////
				case 1:
					// Two Int32 then one string, matching the parent directory ID, parent storage
					// ID and path written for sub command 1.
					rc = base.Decode(
							0,
							(InfraSocketStaticType)0,
							0,
							false,
							_CDataBufferIn,
							Ipdp_Int32,
							Ipdp_Int32,
							Ipdp_String);
					rReplyValue = rc.ReturnValue;
					break;

				///////////////////////////////////
				// for frame CMD_DIRECTORY_UPDATED
				///////////////////////////////////
				case 2:
					// Two Int32 then two strings, with the old path decoded before the new path as
					// MakeFrame_CMD_DIRECTORY_UPDATED_V1 writes them.
					rc = base.Decode(
							0,
							(InfraSocketStaticType)0,
							0,
							false,
							_CDataBufferIn,
							Ipdp_Int32,
							Ipdp_Int32,
							Ipdp_String,
							Ipdp_String);
					rReplyValue = rc.ReturnValue;
					break;


				///////////////////////////////////
				// for frame CMD_DIRECTORY_DELETED
				///////////////////////////////////
				case 3:
					// Same three-field shape as sub command 1, carrying the directory ID, storage
					// ID and full path.
					rc = base.Decode(
							0,
							(InfraSocketStaticType)0,
							0,
							false,
							_CDataBufferIn,
							Ipdp_Int32,
							Ipdp_Int32,
							Ipdp_String);
					rReplyValue = rc.ReturnValue;
					break;



				///////////////////////////////////
				// for frame CMD_FILE_CREATED
				///////////////////////////////////
				case 4:
					// Storage ID then file path; sub commands 4, 5 and 6 share this exact layout
					// and differ only by the case value.
					rc = base.Decode(
							0,
							(InfraSocketStaticType)0,
							0,
							false,
							_CDataBufferIn,
							Ipdp_Int32,
							Ipdp_String);
					rReplyValue = rc.ReturnValue;
					break;

				///////////////////////////////////
				// for frame CMD_FILE_UPDATED
				///////////////////////////////////
				case 5:
					rc = base.Decode(
							0,
							(InfraSocketStaticType)0,
							0,
							false,
							_CDataBufferIn,
							Ipdp_Int32,
							Ipdp_String);
					rReplyValue = rc.ReturnValue;
					break;


				///////////////////////////////////
				// for frame CMD_FILE_DELETED
				///////////////////////////////////
				case 6:
					rc = base.Decode(
							0,
							(InfraSocketStaticType)0,
							0,
							false,
							_CDataBufferIn,
							Ipdp_Int32,
							Ipdp_String);
					rReplyValue = rc.ReturnValue;
					break;


				///////////////////////////////////
				// CMD_RESCAN_DIRECTORY
				///////////////////////////////////
				case 7:
					// Two Int32 then two single bytes, the sub directory flag followed by the full
					// rescan flag, as MakeFrame_CMD_RESCAN_DIRECTORY_V1 orders them.
					rc = base.Decode(
							0,
							(InfraSocketStaticType)0,
							0,
							false,
							_CDataBufferIn,
							Ipdp_Int32,
							Ipdp_Int32,
							Ipdp_byte,
							Ipdp_byte);
					rReplyValue = rc.ReturnValue;
					break;

				///////////////////////////////////
				// CMD_STOP_RESCAN_DIRECTORY
				///////////////////////////////////
				case 8:
					// Only the directory and storage IDs, with no flags, unlike sub command 7.
					rc = base.Decode(
							0,
							(InfraSocketStaticType)0,
							0,
							false,
							_CDataBufferIn,
							Ipdp_Int32,
							Ipdp_Int32);
					rReplyValue = rc.ReturnValue;
					break;



				///////////////////////////////////
				// CMD_FILE_DELETED_FAILED
				///////////////////////////////////
				case 9:
					// Layout for sub command 9: media item ID.
					rc = base.Decode(
							0,
							(InfraSocketStaticType)0,
							0,
							false,
							_CDataBufferIn,
							Ipdp_Int32);
					rReplyValue = rc.ReturnValue;
					break;



				///////////////////////////////////
				// default ==> Unknown reply type //
				///////////////////////////////////
				default:
					// Setting this code makes the success branch below fail its OK test, so the
					// unknown command reaches only the error event.
					rc.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
					break;
			}

			// Listening is tested again together with the decode result. The event payload is
			// Commande plus a two-element array: the message info built from the buffer's machine,
			// application, timestamp and ticket, then the decoded values.
			if ((LogicStaticInternal.Instance.IpClientDirectoryCommandStatic.IsSomeoneListeningDataReceived())
				&& ((ReturnCode)rc == ReturnCode.OK))
			{
				LogicStaticInternal.Instance.IpClientDirectoryCommandStatic.RaiseEventDataReceived(
					this,
					FactoryPrivate.Instance.CreateILogicEventData(
					_CDataBufferIn.Commande,
					new object[] {
						LogicFactoryInternal.Instance.CreateILogicMsgInfo(
							"LogicIpdp",
							_CDataBufferIn.MachineID,
							ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
							_CDataBufferIn.HasTimeStamp,
							FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
							_CDataBufferIn.Ticket),
						rReplyValue}
					));

				// Returning true here stops the error path from also firing for a successfully
				// decoded buffer.
				return true;	// data processed
			}

			// Reached for a decode failure, an unknown command, or when listeners went away after
			// decoding.
			if (LogicStaticInternal.Instance.IpClientDirectoryCommandStatic.IsSomeoneListeningDataReceivedError())
			{
				// The error event carries the return code object in place of decoded values, so
				// handlers see why decoding failed.
				rReplyValue = new object[] { rc };

				LogicStaticInternal.Instance.IpClientDirectoryCommandStatic.RaiseEventDataReceivedError(
									this,
					FactoryPrivate.Instance.CreateILogicEventData(
											_CDataBufferIn.Commande,
											new object[] {
										LogicFactoryInternal.Instance.CreateILogicMsgInfo(
											"LogicIpdp",
											_CDataBufferIn.MachineID,
											ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
											_CDataBufferIn.HasTimeStamp,
											FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
											_CDataBufferIn.Ticket),
										rReplyValue}
					));
			}

			// False is returned even when an error listener was notified.
			return false;
		}

		/////////////////////////////
		#region CMD_DIRECTORY_CREATED
		////////////////////////////

		public ReturnCode BroadcastDirectoryCreated(int _ParentDirectoryID, int _ParentStorageID, string _Path)
		{
			// Every Broadcast method follows the same steps: build the frame, encode, enqueue only
			// on OK, and map any exception to NOT_OK.
			ReturnCode rc = ReturnCode.OK;

			object[] rMulticast;
			byte[] rBuffer;

			try
			{
				MakeFrame_CMD_DIRECTORY_CREATED_V1(out rMulticast, _ParentDirectoryID, _ParentStorageID, _Path);

				// The object array is passed to Encode in index order, so the helper's slot order
				// is the wire order.
				ReturnCodeGeneric<byte[]> rgIpdp = base.Encode(true, rMulticast);
				rc = (ReturnCode)rgIpdp;

				if (rc == ReturnCode.OK)
				{
					rBuffer = rgIpdp.ReturnValue;

					// Only a buffer that encoded with OK is wrapped and queued on the parent; on
					// any other code nothing is queued.
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", rBuffer));
				}
				else
				{
					// The encoder's own return code goes back to the caller unchanged, so it is
					// more specific than NOT_OK.
					return rc;
				}

				return ReturnCode.OK;
			}
			catch (Exception)
			{
				// Any exception from frame building, encoding or enqueueing is reduced to NOT_OK
				// and its detail is dropped.
				return ReturnCode.NOT_OK;
			}
		}


		/// <summary>
		/// Slot 0 holds command 72, slot 1 the ticket and slot 2 the sub command, with the payload
		/// from slot 3 on. The array size is 3 plus the payload count, here 3 + 3 = 6.
		/// </summary>
		private void MakeFrame_CMD_DIRECTORY_CREATED_V1(out object[] _rParam, int _ParentDirectoryID, int _ParentStorageID, string _Path)
		{
			_rParam = new object[6];

			_rParam[0] = (Byte)72;
			// Each frame takes the parent's next ticket, so every broadcast call uses up one
			// ticket even if encoding then fails.
			_rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[2] = (Byte)1;	// sub command

			_rParam[3] = _ParentDirectoryID;
			_rParam[4] = _ParentStorageID;
			_rParam[5] = _Path;
		}

		#endregion


		/////////////////////////////
		#region CMD_DIRECTORY_UPDATED
		////////////////////////////

		public ReturnCode BroadcastDirectoryUpdated(int _DirectoryID, int _StorageID, string _OldFullPath, string _NewFullPath)
		{
			ReturnCode rc = ReturnCode.OK;

			object[] rMulticast;
			byte[] rBuffer;

			try
			{
				MakeFrame_CMD_DIRECTORY_UPDATED_V1(out rMulticast, _DirectoryID, _StorageID, _OldFullPath, _NewFullPath);

				ReturnCodeGeneric<byte[]> rgIpdp = base.Encode(true, rMulticast);
				rc = (ReturnCode)rgIpdp;

				if (rc == ReturnCode.OK)
				{
					rBuffer = rgIpdp.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", rBuffer));
				}
				else
				{
					return rc;
				}

				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}


		/// <summary>
		/// Four payload fields give 3 + 4 = 7 slots, and the old path must stay ahead of the new
		/// path to match case 2.
		/// </summary>
		private void MakeFrame_CMD_DIRECTORY_UPDATED_V1(out object[] _rParam, int _DirectoryID, int _StorageID, string _OldFullPath, string _NewFullPath)
		{
			_rParam = new object[7];

			_rParam[0] = (Byte)72;
			_rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[2] = (Byte)2;	// sub command

			_rParam[3] = _DirectoryID;
			_rParam[4] = _StorageID;
			_rParam[5] = _OldFullPath;
			_rParam[6] = _NewFullPath;
		}

		#endregion


		/////////////////////////////
		#region CMD_DIRECTORY_DELETED
		////////////////////////////

		public ReturnCode BroadcastDirectoryDeleted(int _DirectoryID, int _StorageID, string _FullPath)
		{
			ReturnCode rc = ReturnCode.OK;

			object[] rMulticast;
			byte[] rBuffer;

			try
			{
				MakeFrame_CMD_DIRECTORY_DELETED_V1(out rMulticast, _DirectoryID, _StorageID, _FullPath);

				ReturnCodeGeneric<byte[]> rgIpdp = base.Encode(true, rMulticast);
				rc = (ReturnCode)rgIpdp;

				if (rc == ReturnCode.OK)
				{
					rBuffer = rgIpdp.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", rBuffer));
				}
				else
				{
					return rc;
				}

				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}


		/// <summary>
		/// Same 6-slot shape as directory created but with sub command 3, so receivers tell them
		/// apart only by that byte.
		/// </summary>
		private void MakeFrame_CMD_DIRECTORY_DELETED_V1(out object[] _rParam, int _DirectoryID, int _StorageID, string _FullPath)
		{
			_rParam = new object[6];

			_rParam[0] = (Byte)72;
			_rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[2] = (Byte)3;	// sub command
			
			_rParam[3] = _DirectoryID;
			_rParam[4] = _StorageID;
			_rParam[5] = _FullPath;
		}

		#endregion


		/////////////////////////////
		#region CMD_FILE_CREATED
		////////////////////////////

		public ReturnCode BroadcastFileCreated(int _StorageID, string _FilePath)
		{
			ReturnCode rc = ReturnCode.OK;

			object[] rMulticast;
			byte[] rBuffer;

			try
			{
				MakeFrame_CMD_FILE_CREATED_V1(out rMulticast, _StorageID, _FilePath);

				ReturnCodeGeneric<byte[]> rgIpdp = base.Encode(true, rMulticast);
				rc = (ReturnCode)rgIpdp;

				if (rc == ReturnCode.OK)
				{
					rBuffer = rgIpdp.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", rBuffer));
				}
				else
				{
					return rc;
				}

				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}


		/// <summary>
		/// Two payload fields give 5 slots: storage ID and file path.
		/// </summary>
		private void MakeFrame_CMD_FILE_CREATED_V1(out object[] _rParam, int _StorageID, string _FilePath)
		{
			_rParam = new object[5];

			_rParam[0] = (Byte)72;
			_rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[2] = (Byte)4;	// sub command
			
			_rParam[3] = _StorageID;
			_rParam[4] = _FilePath;
		}

		#endregion


		/////////////////////////////
		#region CMD_FILE_UPDATED
		////////////////////////////

		public ReturnCode BroadcastFileUpdated(int _StorageID, string _FilePath)
		{
			ReturnCode rc = ReturnCode.OK;

			object[] rMulticast;
			byte[] rBuffer;

			try
			{
				MakeFrame_CMD_FILE_UPDATED_V1(out rMulticast, _StorageID, _FilePath);

				ReturnCodeGeneric<byte[]> rgIpdp = base.Encode(true, rMulticast);
				rc = (ReturnCode)rgIpdp;

				if (rc == ReturnCode.OK)
				{
					rBuffer = rgIpdp.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", rBuffer));
				}
				else
				{
					return rc;
				}

				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}


		/// <summary>
		/// Identical to the file created frame apart from sub command 5.
		/// </summary>
		private void MakeFrame_CMD_FILE_UPDATED_V1(out object[] _rParam, int _StorageID, string _FilePath)
		{
			_rParam = new object[5];

			_rParam[0] = (Byte)72;
			_rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[2] = (Byte)5;	// sub command
			
			_rParam[3] = _StorageID;
			_rParam[4] = _FilePath;
		}

		#endregion


		/////////////////////////////
		#region CMD_FILE_DELETED
		////////////////////////////

		public ReturnCode BroadcastFileDeleted(int _StorageID, string _FilePath)
		{
			ReturnCode rc = ReturnCode.OK;

			object[] rMulticast;
			byte[] rBuffer;

			try
			{
				MakeFrame_CMD_FILE_DELETED_V1(out rMulticast, _StorageID, _FilePath);

				ReturnCodeGeneric<byte[]> rgIpdp = base.Encode(true, rMulticast);
				rc = (ReturnCode)rgIpdp;

				if (rc == ReturnCode.OK)
				{
					rBuffer = rgIpdp.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", rBuffer));
				}
				else
				{
					return rc;
				}

				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}


		/// <summary>
		/// Identical to the file created frame apart from sub command 6.
		/// </summary>
		private void MakeFrame_CMD_FILE_DELETED_V1(out object[] _rParam, int _StorageID, string _FilePath)
		{
			_rParam = new object[5];

			_rParam[0] = (Byte)72;
			_rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[2] = (Byte)6;	// sub command
			
			_rParam[3] = _StorageID;
			_rParam[4] = _FilePath;
		}

		#endregion


		///////////////////////////////////
		#region CMD_FILE_DELETED_FAILED
		///////////////////////////////////

		public ReturnCode BroadcastFileDeletedFailed(uint _MachineID, LogicSocketStaticType _ApplicationID, int _mediaItemID, uint _ticket)
		{
			ReturnCode rc = ReturnCode.OK;

			object[] rMulticast;
			byte[] rBuffer;

			try
			{
				// Only the media item ID and the caller's ticket go into the frame.
				MakeFrame_CMD_FILE_DELETED_FAILED_V1(out rMulticast, _mediaItemID, _ticket);

				ReturnCodeGeneric<byte[]> rgIpdp = base.Encode(true, rMulticast);
				rc = (ReturnCode)rgIpdp;

				if (rc == ReturnCode.OK)
				{
					rBuffer = rgIpdp.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", rBuffer));
				}
				else
				{
					return rc;
				}

				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}


		/// <summary>
		/// The one helper that does not draw a new ticket. Slot 1 is the caller's ticket, so the
		/// frame carries whatever ticket value is passed in, and only one payload field follows.
		/// </summary>
		private void MakeFrame_CMD_FILE_DELETED_FAILED_V1(out object[] _rParam, int _mediaItemID, uint _ticket)
		{
			_rParam = new object[4];

			_rParam[0] = (Byte)72;
			_rParam[1] = _ticket;
			_rParam[2] = (Byte)9;	// sub command
			
			_rParam[3] = _mediaItemID;
		}

		#endregion


		////////////////////////////////
		#region CMD_RESCAN_DIRECTORY
		///////////////////////////////

		public ReturnCode BroadcastRescanDirectory(int _DirectoryID, int _StorageID, byte _SubDirectory)
		{
			// Overload that sends a full rescan flag of 1 while passing the other arguments
			// through.
			return BroadcastRescanDirectory(_DirectoryID, _StorageID, _SubDirectory, (byte)1);
		}

		public ReturnCode BroadcastRescanDirectory(int _DirectoryID, int _StorageID, byte _SubDirectory, byte _FullRescan)
		{
			ReturnCode rc = ReturnCode.OK;

			object[] rMulticast;
			byte[] rBuffer;

			try
			{
				MakeFrame_CMD_RESCAN_DIRECTORY_V1(out rMulticast, _DirectoryID, _StorageID, _SubDirectory, _FullRescan);

				ReturnCodeGeneric<byte[]> rgIpdp = base.Encode(true, rMulticast);
				rc = (ReturnCode)rgIpdp;

				if (rc == ReturnCode.OK)
				{
					rBuffer = rgIpdp.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", rBuffer));
				}
				else
				{
					return rc;
				}

				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}


		/// <summary>
		/// Seven slots: two IDs then the sub directory and full rescan bytes, matching the two
		/// Ipdp_byte fields decoded for case 7.
		/// </summary>
		private void MakeFrame_CMD_RESCAN_DIRECTORY_V1(out object[] _rParam, int _DirectoryID, int _StorageID, byte _SubDirectory, byte _FullRescan)
		{
			_rParam = new object[7];

			_rParam[0] = (Byte)72;
			_rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[2] = (Byte)7;	// sub command
			
			_rParam[3] = _DirectoryID;
			_rParam[4] = _StorageID;
			_rParam[5] = _SubDirectory;

			_rParam[6] = _FullRescan;
		}

		#endregion



		////////////////////////////////
		#region CMD_STOP_RESCAN_DIRECTORY
		///////////////////////////////

		public ReturnCode BroadcastStopRescanDirectory(int _DirectoryID, int _StorageID)
		{
			ReturnCode rc = ReturnCode.OK;

			object[] rMulticast;
			byte[] rBuffer;

			try
			{
				MakeFrame_CMD_STOP_RESCAN_DIRECTORY_V1(out rMulticast, _DirectoryID, _StorageID);

				ReturnCodeGeneric<byte[]> rgIpdp = base.Encode(true, rMulticast);
				rc = (ReturnCode)rgIpdp;

				if (rc == ReturnCode.OK)
				{
					rBuffer = rgIpdp.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", rBuffer));
				}
				else
				{
					return rc;
				}

				return ReturnCode.OK;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}


		/// <summary>
		/// Five slots with the same directory and storage IDs a rescan frame carries, under sub
		/// command 8.
		/// </summary>
		private void MakeFrame_CMD_STOP_RESCAN_DIRECTORY_V1(out object[] _rParam, int _DirectoryID, int _StorageID)
		{
			_rParam = new object[5];

			_rParam[0] = (Byte)72;
			_rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
			_rParam[2] = (Byte)8;	// sub command
			
			_rParam[3] = _DirectoryID;
			_rParam[4] = _StorageID;
		}

		#endregion


	}
}
