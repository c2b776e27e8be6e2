/*
 * Carries production and settings change notifications in both directions across seven commands.
 * They cover a production created, updated, deleted or moved, and settings created, updated or
 * deleted. Each Broadcast method builds a parameter array with its MakeFrame helper, encodes it
 * with the inherited Encode and enqueues the bytes on the parent kept at construction.
 * DataReceived masks the incoming command with 0x7F and decodes the values the matching MakeFrame
 * wrote. It then raises the shared static DataReceived event, or the error event with the failing
 * result. The decoder types in each case must stay in the same order as the slots its MakeFrame
 * fills.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	[Serializable]
	internal class IpClientProductionNotify : IpdpEncoder, ILogicIpClientProductionNotify
	{
        // Slots of a frame's parameter array: family, command, then the data.
        private const int InterDataPosCmd = 0, InterDataPosVersion = 1, InterDataPosData1 = 2, InterDataPosData2 = 3, InterDataPosData3 = 4, InterDataPosData4 = 5, InterDataPosData5 = 6;

        // Every command travels under this family (LogicIpdpFamily.IpClientProductionNotify).
        internal static class CommandIds
        {
            /// <summary>
            /// All seven commands share one family byte, so on receipt only the CommandVersions
            /// code separates them.
            /// </summary>
            internal const byte CMD_PRODUCTION_CREATED_V1 = 0xA4, CMD_PRODUCTION_UPDATED_V1 = 0xA4, CMD_PRODUCTION_DELETED_V1 = 0xA4, CMD_PRODUCTION_MOVED_V1 = 0xA4, CMD_SETTINGS_UPDATED_V1 = 0xA4, CMD_SETTINGS_CREATED_V1 = 0xA4, CMD_SETTINGS_DELETED_V1 = 0xA4;
        }

        // Command codes of this family (the older CAVSP part 008 has no such family).
        internal static class CommandVersions
        {
            /// <summary>
            /// Codes 1 to 7 are what DataReceived matches after masking. Each must stay unique and
            /// below 0x80, or the mask would strip its high bit and it could never match.
            /// </summary>
            internal const byte CMD_PRODUCTION_CREATED_V1 = 1, CMD_PRODUCTION_UPDATED_V1 = 2, CMD_PRODUCTION_DELETED_V1 = 3, CMD_PRODUCTION_MOVED_V1 = 4, CMD_SETTINGS_UPDATED_V1 = 5, CMD_SETTINGS_CREATED_V1 = 6, CMD_SETTINGS_DELETED_V1 = 7;
        }

		/// <summary>
		/// Set once in the constructor; every Broadcast method enqueues its encoded frame through
		/// this reference.
		/// </summary>
		private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

		/// <summary>
		/// The parent goes both to the base class and to m_LogicIpdp_Parent, which the Broadcast
		/// methods use for queuing.
		/// </summary>
		public IpClientProductionNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)

			: base(LogicIpdp_Parent)
		{
			m_LogicIpdp_Parent = LogicIpdp_Parent;
		}

		/// <summary>
		/// Returns true when no DataReceived listener is registered or when the decoded values
		/// reach one, and false for an unknown command or a failed decode. This method has no
		/// catch, so an exception thrown while decoding or raising reaches the caller.
		/// </summary>
		public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
		{
			// Starts as OK with no values; the default branch changes only its code, so the object
			// has to exist before the switch.
			ReturnCodeGeneric<object[]> result = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
			object[] param = null;

			// Check parameters
			if (!LogicStaticInternal.Instance.IpClientProductionNotifyStatic.IsSomeoneListeningDataReceived())
				return true;

			// Only the low seven bits pick the command. For example, 0x85 & 0x7F gives 5, which is
			// CMD_SETTINGS_UPDATED_V1, while 0x80 gives 0 and falls to default.
			switch (_CDataBufferIn.Commande & 0x7F)
			{
				// CMD_PRODUCTION_CREATED_V1
				case (byte)CommandVersions.CMD_PRODUCTION_CREATED_V1:
					// Created and updated productions each decode one DCProduction, matching the
					// single data slot their MakeFrame fills.
					result = Decode(
						0,
						default(InfraSocketStaticType),
						0,
						true,
						_CDataBufferIn,
						Ipdp_DCProduction
					);
					param = result.ReturnValue;
					break;
					// CMD_PRODUCTION_UPDATED_V1
				case (byte)CommandVersions.CMD_PRODUCTION_UPDATED_V1:
					result = Decode(
						0,
						default(InfraSocketStaticType),
						0,
						true,
						_CDataBufferIn,
						Ipdp_DCProduction
					);
					param = result.ReturnValue;
					break;
					// CMD_PRODUCTION_DELETED_V1
				case (byte)CommandVersions.CMD_PRODUCTION_DELETED_V1:
					// Five decoders, in the order MakeFrame_CMD_PRODUCTION_DELETED_V1 fills slots
					// 2 to 6: id, guid, name, creation date, parent id.
					result = Decode(
						0,
						default(InfraSocketStaticType),
						0,
						true,
						_CDataBufferIn,
						Ipdp_Int32,
						Ipdp_Guid,
						Ipdp_String,
						Ipdp_DateTime,
						Ipdp_Int32
					);
					param = result.ReturnValue;
					break;
					// CMD_PRODUCTION_MOVED_V1
				case (byte)CommandVersions.CMD_PRODUCTION_MOVED_V1:
					// A production followed by its position id as Int32, the order
					// MakeFrame_CMD_PRODUCTION_MOVED_V1 writes them.
					result = Decode(
						0,
						default(InfraSocketStaticType),
						0,
						true,
						_CDataBufferIn,
						Ipdp_DCProduction,
						Ipdp_Int32
					);
					param = result.ReturnValue;
					break;
					// CMD_SETTINGS_UPDATED_V1
				case (byte)CommandVersions.CMD_SETTINGS_UPDATED_V1:
					// The three settings commands all decode one DCSettings value, so listeners
					// can tell them apart only by the command code in the event data.
					result = Decode(
						0,
						default(InfraSocketStaticType),
						0,
						true,
						_CDataBufferIn,
						Ipdp_DCSettings
					);
					param = result.ReturnValue;
					break;
					// CMD_SETTINGS_CREATED_V1
				case (byte)CommandVersions.CMD_SETTINGS_CREATED_V1:
					result = Decode(
						0,
						default(InfraSocketStaticType),
						0,
						true,
						_CDataBufferIn,
						Ipdp_DCSettings
					);
					param = result.ReturnValue;
					break;
					// CMD_SETTINGS_DELETED_V1
				case (byte)CommandVersions.CMD_SETTINGS_DELETED_V1:
					result = Decode(
						0,
						default(InfraSocketStaticType),
						0,
						true,
						_CDataBufferIn,
						Ipdp_DCSettings
					);
					param = result.ReturnValue;
					break;
				default:
					result.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
					break;
			}

			// Throw callback or Error callback
			if (
				LogicStaticInternal.Instance.IpClientProductionNotifyStatic.IsSomeoneListeningDataReceived()
				&& result == ReturnCode.OK
			)
			{
				// Listeners see the masked code, not the raw byte, as the command.
				LogicStaticInternal.Instance.IpClientProductionNotifyStatic.RaiseEventDataReceived(
					this,
					FactoryPrivate.Instance.CreateILogicEventData(
						_CDataBufferIn.Commande & 0x7F,
						LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
						param
					)
				);
				return true;
			}
			else if (
				LogicStaticInternal.Instance.IpClientProductionNotifyStatic.IsSomeoneListeningDataReceivedError()
			)
			{
				// The failing result becomes the only parameter of the error event.
				param = new object[] { result };
				LogicStaticInternal.Instance.IpClientProductionNotifyStatic.RaiseEventDataReceivedError(
					this,
					FactoryPrivate.Instance.CreateILogicEventData(
						_CDataBufferIn.Commande & 0x7F,
						LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
						param
					)
				);
			}
			// Reached on every failure, including when no error listener exists.
			return false;
		}

		/// <summary>
		/// Returns the Encode error as is, OK once the frame is handed to EnqueueData, and NOT_OK
		/// if anything throws. The exception is swallowed without logging.
		/// </summary>
		public ReturnCode BroadcastProductionCreated(IDADC_Production _Production)
		{
			ReturnCode error = ReturnCode.OK;
			object[] param = null;
			byte[] buf = null;
			try
			{
				MakeFrame_CMD_PRODUCTION_CREATED_V1(out param, _Production);
				ReturnCodeGeneric<byte[]> encoded = Encode(true, param);
				error = encoded;

				if (error == ReturnCode.OK)
				{
					buf = encoded.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", buf));
					return ReturnCode.OK;
				}

				return error;
			}
			catch (System.Exception) { return ReturnCode.NOT_OK; }
		}

		private void MakeFrame_CMD_PRODUCTION_CREATED_V1(out object[] _rParam, IDADC_Production _Production)
		{
			// Three slots: the family byte, the command code and the production.
			_rParam = new object[3];
			_rParam[InterDataPosCmd] = (byte)CommandIds.CMD_PRODUCTION_CREATED_V1;
			_rParam[InterDataPosVersion] = (byte)CommandVersions.CMD_PRODUCTION_CREATED_V1;

			_rParam[InterDataPosData1] = _Production;
		}

		/// <summary>
		/// Same path as BroadcastProductionCreated; only the command code in the frame differs.
		/// </summary>
		public ReturnCode BroadcastProductionUpdated(IDADC_Production _Production)
		{
			ReturnCode error = ReturnCode.OK;
			object[] param = null;
			byte[] buf = null;
			try
			{
				MakeFrame_CMD_PRODUCTION_UPDATED_V1(out param, _Production);
				ReturnCodeGeneric<byte[]> encoded = Encode(true, param);
				error = encoded;

				if (error == ReturnCode.OK)
				{
					buf = encoded.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", buf));
					return ReturnCode.OK;
				}

				return error;
			}
			catch (System.Exception) { return ReturnCode.NOT_OK; }
		}

		private void MakeFrame_CMD_PRODUCTION_UPDATED_V1(out object[] _rParam, IDADC_Production _Production)
		{
			_rParam = new object[3];
			_rParam[InterDataPosCmd] = (byte)CommandIds.CMD_PRODUCTION_UPDATED_V1;
			_rParam[InterDataPosVersion] = (byte)CommandVersions.CMD_PRODUCTION_UPDATED_V1;

			_rParam[InterDataPosData1] = _Production;
		}

		/// <summary>
		/// Sends the identifying fields of the deleted production as separate values instead of a
		/// production object.
		/// </summary>
		public ReturnCode BroadcastProductionDeleted(int _id, Guid _guid, string _name, DateTime _creationDate, int _parentID)
		{
			ReturnCode error = ReturnCode.OK;
			object[] param = null;
			byte[] buf = null;
			try
			{
				MakeFrame_CMD_PRODUCTION_DELETED_V1(out param, _id, _guid, _name, _creationDate, _parentID);
				ReturnCodeGeneric<byte[]> encoded = Encode(true, param);
				error = encoded;

				if (error == ReturnCode.OK)
				{
					buf = encoded.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", buf));
					return ReturnCode.OK;
				}

				return error;
			}
			catch (System.Exception) { return ReturnCode.NOT_OK; }
		}

		private void MakeFrame_CMD_PRODUCTION_DELETED_V1(out object[] _rParam, int _id, Guid _guid, string _name, DateTime _creationDate, int _parentID)
		{
			// Seven slots: two header bytes plus five values, so that _id lands in slot 2 and
			// _parentID in slot 6.
			_rParam = new object[7];
			_rParam[InterDataPosCmd] = (byte)CommandIds.CMD_PRODUCTION_DELETED_V1;
			_rParam[InterDataPosVersion] = (byte)CommandVersions.CMD_PRODUCTION_DELETED_V1;

			_rParam[InterDataPosData1] = _id;
			_rParam[InterDataPosData2] = _guid;
			_rParam[InterDataPosData3] = _name;
			_rParam[InterDataPosData4] = _creationDate;
			_rParam[InterDataPosData5] = _parentID;
		}

		/// <summary>
		/// Like BroadcastProductionCreated, with the position id sent after the production.
		/// </summary>
		public ReturnCode BroadcastProductionMoved(IDADC_Production _Production, int _PositionID)
		{
			ReturnCode error = ReturnCode.OK;
			object[] param = null;
			byte[] buf = null;
			try
			{
				MakeFrame_CMD_PRODUCTION_MOVED_V1(out param, _Production, _PositionID);
				ReturnCodeGeneric<byte[]> encoded = Encode(true, param);
				error = encoded;

				if (error == ReturnCode.OK)
				{
					buf = encoded.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", buf));
					return ReturnCode.OK;
				}

				return error;
			}
			catch (System.Exception) { return ReturnCode.NOT_OK; }
		}

		private void MakeFrame_CMD_PRODUCTION_MOVED_V1(out object[] _rParam, IDADC_Production _Production, int _PositionID)
		{
			// Four slots; the receiver reads the production, then an Int32 position.
			_rParam = new object[4];
			_rParam[InterDataPosCmd] = (byte)CommandIds.CMD_PRODUCTION_MOVED_V1;
			_rParam[InterDataPosVersion] = (byte)CommandVersions.CMD_PRODUCTION_MOVED_V1;

			_rParam[InterDataPosData1] = _Production;
			_rParam[InterDataPosData2] = _PositionID;
		}

		/// <summary>
		/// Each settings broadcast follows the same build, encode and enqueue path, with its own
		/// command code and one settings object.
		/// </summary>
		public ReturnCode BroadcastSettingsUpdated(IDADC_Settings _settings)
		{
			ReturnCode error = ReturnCode.OK;
			object[] param = null;
			byte[] buf = null;
			try
			{
				MakeFrame_CMD_SETTINGS_UPDATED_V1(out param, _settings);
				ReturnCodeGeneric<byte[]> encoded = Encode(true, param);
				error = encoded;

				if (error == ReturnCode.OK)
				{
					buf = encoded.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", buf));
					return ReturnCode.OK;
				}

				return error;
			}
			catch (System.Exception) { return ReturnCode.NOT_OK; }
		}

		private void MakeFrame_CMD_SETTINGS_UPDATED_V1(out object[] _rParam, IDADC_Settings _settings)
		{
			// Three slots: header bytes and the settings, decoded on receipt as one DCSettings.
			_rParam = new object[3];
			_rParam[InterDataPosCmd] = (byte)CommandIds.CMD_SETTINGS_UPDATED_V1;
			_rParam[InterDataPosVersion] = (byte)CommandVersions.CMD_SETTINGS_UPDATED_V1;

			_rParam[InterDataPosData1] = _settings;
		}

		/// <summary>
		/// Same path as BroadcastSettingsUpdated, differing only in the command code.
		/// </summary>
		public ReturnCode BroadcastSettingsCreated(IDADC_Settings _settings)
		{
			ReturnCode error = ReturnCode.OK;
			object[] param = null;
			byte[] buf = null;
			try
			{
				MakeFrame_CMD_SETTINGS_CREATED_V1(out param, _settings);
				ReturnCodeGeneric<byte[]> encoded = Encode(true, param);
				error = encoded;

				if (error == ReturnCode.OK)
				{
					buf = encoded.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", buf));
					return ReturnCode.OK;
				}

				return error;
			}
			catch (System.Exception) { return ReturnCode.NOT_OK; }
		}

		private void MakeFrame_CMD_SETTINGS_CREATED_V1(out object[] _rParam, IDADC_Settings _settings)
		{
			_rParam = new object[3];
			_rParam[InterDataPosCmd] = (byte)CommandIds.CMD_SETTINGS_CREATED_V1;
			_rParam[InterDataPosVersion] = (byte)CommandVersions.CMD_SETTINGS_CREATED_V1;

			_rParam[InterDataPosData1] = _settings;
		}

		/// <summary>
		/// Same path as BroadcastSettingsUpdated, with the deleted code; the whole settings object
		/// is sent, not just an id.
		/// </summary>
		public ReturnCode BroadcastSettingsDeleted(IDADC_Settings _settings)
		{
			ReturnCode error = ReturnCode.OK;
			object[] param = null;
			byte[] buf = null;
			try
			{
				MakeFrame_CMD_SETTINGS_DELETED_V1(out param, _settings);
				ReturnCodeGeneric<byte[]> encoded = Encode(true, param);
				error = encoded;

				if (error == ReturnCode.OK)
				{
					buf = encoded.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", buf));
					return ReturnCode.OK;
				}

				return error;
			}
			catch (System.Exception) { return ReturnCode.NOT_OK; }
		}

		private void MakeFrame_CMD_SETTINGS_DELETED_V1(out object[] _rParam, IDADC_Settings _settings)
		{
			// Three slots, the same layout as the created and updated settings frames.
			_rParam = new object[3];
			_rParam[InterDataPosCmd] = (byte)CommandIds.CMD_SETTINGS_DELETED_V1;
			_rParam[InterDataPosVersion] = (byte)CommandVersions.CMD_SETTINGS_DELETED_V1;

			_rParam[InterDataPosData1] = _settings;
		}

	}
}
