/*
 * Encodes and decodes two auto-complete notification commands: a search performed, which carries
 * its text and context, and a search-list update, which carries no data. Each BroadCast method
 * fills a parameter array with the family byte, the command code and any data. It encodes that
 * array with the inherited Encode and enqueues the resulting bytes on the parent. DataReceived
 * works the other way: it decodes an incoming buffer by its command code and raises the shared
 * static DataReceived event, or the error event with the failing result. Nothing is decoded when
 * no DataReceived listener is registered.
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
	internal class IpClientAutoCompleteNotify : IpdpEncoder, ILogicIpClientAutoCompleteNotify
	{
        // Slots of a frame's parameter array: family, command, then the data.
        private const int InterDataPosCmd = 0, InterDataPosVersion = 1, InterDataPosData1 = 2, InterDataPosData2 = 3;

        // Every command travels under this family (LogicIpdpFamily.IpClientAutoCompleteNotify).
        internal static class CommandIds
        {
            /// <summary>
            /// Both commands share one family byte, so on receipt only the command code from
            /// CommandVersions tells them apart.
            /// </summary>
            internal const byte CMD_SEARCH_PERFOMED_V1 = 0xA1, CMD_SEARCH_LIST_UPDATED_V1 = 0xA1;
        }

        // Command codes of this family (the older CAVSP part 008 has no such family).
        internal static class CommandVersions
        {
            /// <summary>
            /// These are the values DataReceived compares with Commande, so they must stay
            /// distinct.
            /// </summary>
            internal const byte CMD_SEARCH_PERFOMED_V1 = 1, CMD_SEARCH_LIST_UPDATED_V1 = 2;
        }


		#region constructor
		
		public IpClientAutoCompleteNotify ( ILogicIpdpStaticPrivate LogicIpdp_Parent ) :
			base ( LogicIpdp_Parent )
			{}

		#endregion

		/// <summary>
		/// Returns true when the values reach a DataReceived listener or when nobody listens at
		/// all. Returns false for an unknown command, a failed decode, or an exception, which is
		/// logged.
		/// </summary>
		public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
		{
			try
			{

				// Starts as OK with no values, and the default branch only overwrites its code, so
				// this instance must exist before the switch.
				ReturnCodeGeneric<object[]> result = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
				object[]			param = null;
			
				// Check parameters
				if ( ! LogicStaticInternal.Instance.IpClientAutoCompleteNotifyStatic.IsSomeoneListeningDataReceived() )
					return true;
			
				// Commande is compared as it arrives with the CommandVersions codes; any value
				// other than 1 or 2 falls to default.
				switch ( _CDataBufferIn.Commande )
				{
					// CMD_SEARCH_PERFOMED_V1
					case (byte)CommandVersions.CMD_SEARCH_PERFOMED_V1:
						// The decoder types must follow the order MakeFrame_SEARCH_PERFOMED stores
						// its data: the search text as a string, then the context as Int32.
						result = Decode(
										0,
										default(InfraSocketStaticType),
										0,
										true,
										_CDataBufferIn,
										Ipdp_String,
										Ipdp_Int32
										);
						// Build callback parameters
						param = result.ReturnValue;
						break;
					// CMD_SEARCH_LIST_UPDATED_V1
					case (byte)CommandVersions.CMD_SEARCH_LIST_UPDATED_V1:
						// No decoder types are passed, because MakeFrame_SEARCH_LIST_UPDATED sends
						// nothing after the two header slots.
						result = Decode(
										0,
										default(InfraSocketStaticType),
										0,
										true,
										_CDataBufferIn
										);
						// Build callback parameters
						param = result.ReturnValue;
						break;
					default:
						result.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
						break;
				}
					
				// Throw callback or Error callback
				if ( LogicStaticInternal.Instance.IpClientAutoCompleteNotifyStatic.IsSomeoneListeningDataReceived()
					&& result == ReturnCode.OK )
				{
					// The event data carries the command code, message info copied from the
					// buffer's machine, application, time stamp and ticket, and the decoded values
					// as callback parameters.
					LogicStaticInternal.Instance.IpClientAutoCompleteNotifyStatic.RaiseEventDataReceived( this,
									FactoryPrivate.Instance.CreateILogicEventData(
										_CDataBufferIn.Commande,
										LogicFactoryInternal.Instance.CreateILogicMsgInfo ( "LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType( _CDataBufferIn.ApplicationID ), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket ),
										param
										)
									);
					return true;
				}
				else if ( LogicStaticInternal.Instance.IpClientAutoCompleteNotifyStatic.IsSomeoneListeningDataReceivedError() )
				{
					// Error listeners get the ReturnCodeGeneric itself as the only parameter, so
					// they can read the failing code.
					param = new object[] { result };
					LogicStaticInternal.Instance.IpClientAutoCompleteNotifyStatic.RaiseEventDataReceivedError( this,
									FactoryPrivate.Instance.CreateILogicEventData(
										_CDataBufferIn.Commande,
										LogicFactoryInternal.Instance.CreateILogicMsgInfo ( "LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType( _CDataBufferIn.ApplicationID ), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket ),
										param
										)
									);
				}
				// Reached on every failure, whether or not an error listener was raised.
				return false;
		}
		catch (System.Exception ex ) { InfraStaticPublic.Instance.Log.AddException( m_LogType, ex ); return false; }
	}

		/// <summary>
		/// Returns the Encode error unchanged, OK once the frame is handed to EnqueueData, and
		/// NOT_OK after a logged exception.
		/// </summary>
		public ReturnCode BroadCastSearchListUpdated ( )
		{
			ReturnCode error = ReturnCode.OK;
			object[] param = null;
			byte[] buf = null;
			try
			{
				MakeFrame_SEARCH_LIST_UPDATED ( out param );
				ReturnCodeGeneric < byte [] > encoded = Encode ( true, param );
				error = encoded;
			
				if ( error == ReturnCode.OK )
				{
					buf = encoded.ReturnValue;
					_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut( "LogicIpdp", buf ) );
					return ReturnCode.OK;
				}
			
				return error;
			}
			catch ( System.Exception ex ) { InfraStaticPublic.Instance.Log.AddException( m_LogType, ex ); return ReturnCode.NOT_OK; }
		}

		/// <summary>
		/// Follows the same build, encode and enqueue path as BroadCastSearchListUpdated, with the
		/// search text and context added to the frame.
		/// </summary>
		public ReturnCode BroadCastSearchPerformed ( string _search, DASearchContext _SearchContext)
		{
			ReturnCode error = ReturnCode.OK;
			object[] param = null;
			byte[] buf = null;
			try
			{
				MakeFrame_SEARCH_PERFOMED ( out param, _search, _SearchContext );
				ReturnCodeGeneric < byte [] > encoded = Encode ( true, param );
				error = encoded;
			
				if ( error == ReturnCode.OK )
				{
					buf = encoded.ReturnValue;
					_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut( "LogicIpdp", buf ) );
					return ReturnCode.OK;
				}
			
				return error;
			}
			catch ( System.Exception ex ) { InfraStaticPublic.Instance.Log.AddException( m_LogType, ex ); return ReturnCode.NOT_OK; }
		}

		private void MakeFrame_SEARCH_PERFOMED ( out object[] _rParam, string _search,  DASearchContext _SearchContext)
		{
			// Four slots: family, command, text, context. _rParam is assigned before the try, so
			// the out parameter is set even if a later store throws and is only logged.
			_rParam = new object [ 4 ];
			try
			{
				_rParam[InterDataPosCmd] = (byte)CommandIds.CMD_SEARCH_PERFOMED_V1;
				_rParam[InterDataPosVersion] = (byte)CommandVersions.CMD_SEARCH_PERFOMED_V1;
			
				_rParam[InterDataPosData1] = _search;
				// Cast to int so the value matches the Ipdp_Int32 that DataReceived decodes in the
				// second data position.
				_rParam[InterDataPosData2] = (int)_SearchContext;
				}catch (System.Exception ex ) { InfraStaticPublic.Instance.Log.AddException( m_LogType, ex ); }
			}

		private void MakeFrame_SEARCH_LIST_UPDATED ( out object[] _rParam)
		{
			// Only the two header slots, matching the decode call that lists no data types.
			_rParam = new object [ 2 ];
			try
			{
				_rParam[InterDataPosCmd] = (byte)CommandIds.CMD_SEARCH_LIST_UPDATED_V1;
				_rParam[InterDataPosVersion] = (byte)CommandVersions.CMD_SEARCH_LIST_UPDATED_V1;
			
				}catch (System.Exception ex ) { InfraStaticPublic.Instance.Log.AddException( m_LogType, ex ); }
			}
	}
}
