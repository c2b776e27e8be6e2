/*
 * Loads playlist records from the remote database and returns them wrapped in ReturnCodeGeneric
 * results. Each public lookup hands GetDataPlaylistForX a row processor and a query builder.
 * GetDataPlaylistForX opens a database object, runs the built SELECT, passes the reader to the
 * processor, then closes the reader and releases the database object. The full path selects extra
 * columns and, for each row, also fetches bins and keywords through DAStatic; the small path
 * selects only the name and identifiers. LoadFromDataReader maps columns to properties by name,
 * and exceptions are logged under m_LogType rather than rethrown, so callers get default or
 * partial results.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class WSPlaylistStatic : IDAWSPlaylistStatic
	{
		/// <summary>
		/// Turns an open reader into playlist objects; methodName is forwarded to the factory for
		/// each created object.
		/// </summary>
		private delegate List<IDAWSPlaylist> CoreProcess(string methodName, SqlDataReader dateReader);
		/// <summary>
		/// Builds the SQL text from the filter arguments; it has the same parameter list as
		/// GetClauseFromPlaylistParam, so either query builder can be passed to
		/// GetDataPlaylistForX.
		/// </summary>
		private delegate string GetRequest(IDAUserManager _UserManager, Guid? _guid = null, Int32? _id = null, List<Int32> _ids = null, String _varId = null);

		/// <summary>
		/// Category string passed to every log call in this class.
		/// </summary>
		protected string m_LogType = "DADataObject";

		#region public Functions

		/// <summary>
		/// Runs the full query filtered by guid and keeps only the first row. If the query fails,
		/// the list is null, so the Count access throws and the catch logs it, leaving both
		/// ReturnValue and ReturnCode at their initial values.
		/// </summary>
		public ReturnCodeGeneric<IDAWSPlaylist> GetFullWSPlaylistByGuidID(System.Guid _GuidID, IDAUserManager _UserManager)
		{
			ReturnCodeGeneric<IDAWSPlaylist> _returnedValue = new ReturnCodeGeneric<IDAWSPlaylist>(null);
			ReturnCodeGeneric<List<IDAWSPlaylist>> _res = new ReturnCodeGeneric<List<IDAWSPlaylist>>(null);

			try
			{
				_res = GetDataPlaylistForX(coreProcessGetFullWSPlaylist, MethodBase.GetCurrentMethod().Name, GetFullRequest, _UserManager, _guid: _GuidID);
				// Rows are ordered by LsmSerialNum, so when several items match, the first in that
				// order is kept; in SQL Server, items with a null serial sort ahead of the others.
				if (_res.ReturnValue.Count > 0)
				{
					_returnedValue.ReturnValue = _res.ReturnValue[0];
				}

				// Copies the outcome of the list query, so an empty result still reports success
				// while ReturnValue stays null.
				_returnedValue.ReturnCode = _res;
			}
			catch (Exception _Exp)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
			}
			return _returnedValue;
		}

		/// <summary>
		/// A VarID can match several items, so the whole list is returned instead of its first
		/// element.
		/// </summary>
		public ReturnCodeGeneric<List<IDAWSPlaylist>> GetFullWSPlaylistByVarID(string _VarID, IDAUserManager _UserManager)
		{
			ReturnCodeGeneric<List<IDAWSPlaylist>> _returnedValue = new ReturnCodeGeneric<List<IDAWSPlaylist>>(null);

			try
			{
				_returnedValue = GetDataPlaylistForX(coreProcessGetFullWSPlaylist, MethodBase.GetCurrentMethod().Name, GetFullRequest, _UserManager, _varId: _VarID);
			}
			catch (Exception _Exp)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
			}
			return _returnedValue;
		}

		/// <summary>
		/// An _ID of zero or below adds no ID filter. The query then returns every visible item,
		/// and the first one in serial order is returned.
		/// </summary>
		public ReturnCodeGeneric<IDAWSPlaylist> GetFullWSPlaylistByItemID(int _ID, IDAUserManager _UserManager)
		{
			ReturnCodeGeneric<IDAWSPlaylist> _returnedValue = new ReturnCodeGeneric<IDAWSPlaylist>(null);
			ReturnCodeGeneric<List<IDAWSPlaylist>> _res = new ReturnCodeGeneric<List<IDAWSPlaylist>>(null);

			try
			{
				_res = GetDataPlaylistForX(coreProcessGetFullWSPlaylist, MethodBase.GetCurrentMethod().Name, GetFullRequest, _UserManager, _id: _ID);
				if (_res.ReturnValue.Count > 0)
				{
					_returnedValue.ReturnValue = _res.ReturnValue[0];
				}

				_returnedValue.ReturnCode = _res;
			}
			catch (Exception _Exp)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
			}
			return _returnedValue;
		}

		/// <summary>
		/// A null or empty list adds no ID filter, so every visible item the user clause allows is
		/// returned.
		/// </summary>
		public ReturnCodeGeneric<List<IDAWSPlaylist>> GetFullWSPlaylistByItemIDs(List<Int32> _IDs, IDAUserManager _UserManager)
		{
			ReturnCodeGeneric<List<IDAWSPlaylist>> _returnedValue = new ReturnCodeGeneric<List<IDAWSPlaylist>>(null);

			try
			{
				_returnedValue = GetDataPlaylistForX(coreProcessGetFullWSPlaylist, MethodBase.GetCurrentMethod().Name, GetFullRequest, _UserManager, _ids: _IDs);
			}
			catch (Exception _Exp)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
			}
			return _returnedValue;
		}

		/// <summary>
		/// No item filter is passed, so only the user manager's playlist clause limits the rows.
		/// </summary>
		public ReturnCodeGeneric<List<IDAWSPlaylist>> GetSmallWSPlaylistList(IDAUserManager _UserManager)
		{
			ReturnCodeGeneric<List<IDAWSPlaylist>> _returnedValue = new ReturnCodeGeneric<List<IDAWSPlaylist>>(null);

			try
			{
				_returnedValue = GetDataPlaylistForX(coreProcessGetSmallWSPlaylist, MethodBase.GetCurrentMethod().Name, GetSmallRequest, _UserManager);
			}
			catch (Exception _Exp)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
			}
			return _returnedValue;
		}

		/// <summary>
		/// Passes no user manager, so no user restriction is added. An error is logged when no row
		/// matches, in addition to the exception logging.
		/// </summary>
		public ReturnCodeGeneric<IDAWSPlaylist> GetSmallWSPlaylistByID(int _ID)
		{
			ReturnCodeGeneric<IDAWSPlaylist> _returnedValue = new ReturnCodeGeneric<IDAWSPlaylist>(null);
			ReturnCodeGeneric<List<IDAWSPlaylist>> _res = new ReturnCodeGeneric<List<IDAWSPlaylist>>(null);

			try
			{
				_res = GetDataPlaylistForX(coreProcessGetSmallWSPlaylist, MethodBase.GetCurrentMethod().Name, GetSmallRequest, null, _id: _ID);
				if (_res.ReturnValue.Count > 0)
				{
					_returnedValue.ReturnValue = _res.ReturnValue[0];
				}

				_returnedValue.ReturnCode = _res;

				if (_returnedValue.ReturnValue == null)
				{
					InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetSmallWSPlaylistByID - no playlist found for ID:" + _ID.ToString());
				}
			}
			catch (Exception _Exp)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
			}
			return _returnedValue;
		}

		#endregion

		#region Core Processes

		private List<IDAWSPlaylist> coreProcessGetSmallWSPlaylist(String methodName, SqlDataReader dataReader)
		{
			IDAWSPlaylist localWSPLaylist = null;
			List<IDAWSPlaylist> _returnedValue = new List<IDAWSPlaylist>();
			try
			{
				// If reading throws partway through, the catch returns the objects built so far.
				while (dataReader.Read())
				{
					localWSPLaylist = DAFactory.Instance.CreateIDAWSPlaylist(methodName);
					LoadFromDataReader(dataReader, localWSPLaylist);
					_returnedValue.Add(localWSPLaylist);
				}
			}
			catch (Exception _Exp)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
			}
			return _returnedValue;
		}

		private List<IDAWSPlaylist> coreProcessGetFullWSPlaylist(String methodName, SqlDataReader dataReader)
		{
			IDAWSPlaylist localWSPLaylist = null;
			List<IDAWSPlaylist> _returnedValue = new List<IDAWSPlaylist>();
		try
			{
				while (dataReader.Read())
				{
					localWSPLaylist = DAFactory.Instance.CreateIDAWSPlaylist(methodName);
					LoadFromDataReader(dataReader, localWSPLaylist);
					// Each row triggers bin and keyword lookups before the next row is read.
					LoadComplementForFullPlaylist(localWSPLaylist, true, true);
					_returnedValue.Add(localWSPLaylist);
				}
			}
			catch (Exception _Exp)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
			}
			return _returnedValue;
		}

		#endregion

		#region private function

		/// <summary>
		/// Shared query runner. Success requires both a successful Select and a non-null reader;
		/// the reader is always closed and the database object released in the finally block.
		/// </summary>
		private ReturnCodeGeneric<List<IDAWSPlaylist>> GetDataPlaylistForX(CoreProcess process, String methodName, GetRequest GetRequest,  IDAUserManager _UserManager, Guid? _guid = null, Int32? _id = null, List<Int32> _ids = null, String _varId = null)
		{
			IInfraRemoteDb localDataBase = null;
			List<IDAWSPlaylist> wsplaylists = null;
			SqlDataReader dataReader = null;
			ReturnCodeGeneric<List<IDAWSPlaylist>> _ReturnedValue = new ReturnCodeGeneric<List<IDAWSPlaylist>>(null);
			try
			{
				// If the factory returns null, nothing runs and the result keeps its initial
				// values.
				localDataBase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(methodName, m_LogType);
				if (localDataBase != null)
				{
					ReturnCode _SubReturnCode = ReturnCode.NOT_OK;
					_SubReturnCode = localDataBase.Select(ref dataReader, GetRequest(_UserManager, _guid, _id, _ids, _varId));
					// The cast uses the conversion that ReturnCode provides to bool.
					if (((bool)_SubReturnCode) && (dataReader != null))
					{
						wsplaylists = process(methodName, dataReader);
						_ReturnedValue.ReturnCode = ReturnCode.OK;
						_ReturnedValue.ReturnValue = wsplaylists;
					}
					else
					{
						// Passes the Select failure code through; ReturnValue stays null, which
						// callers that read Count will hit.
						_ReturnedValue.ReturnCode = _SubReturnCode;
					}
				}
			}
			catch (Exception _Exp)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
			}
			finally
			{
				// Cleanup has its own try, so a failure while closing is logged and does not
				// replace the result computed above.
				try
				{
					if (dataReader != null)
					{
						dataReader.Close();
						dataReader = null;
					}
					if (localDataBase != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(localDataBase);
						localDataBase = null;
					}
				}
				catch (Exception _Exp)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
				}
			}

			return _ReturnedValue;
		}

		/// <summary>
		/// Builds extra WHERE conditions. Each piece starts with "AND " so it can follow the fixed
		/// conditions. Filters combine: with no user manager, an empty guid and an item id of 5,
		/// the result is "AND IpdBasedPlaylistItem.ID = 5 ".
		/// </summary>
		private String GetClauseFromPlaylistParam(IDAUserManager _UserManager, Guid? _guid = null, Int32? _itemid = null, List<Int32> _itemids = null, String _varId = null)
		{
			String _ReturnedValue = String.Empty;
			String _localItemIdClause = String.Empty;
			String _localItemUserClause = String.Empty;
			String _localGuidClause = String.Empty;
			String _localVarIdClause = String.Empty;
			String _localMultipleItems = String.Empty;

			try
			{
				// The user manager supplies its own condition text, which is inserted as is.
				if (_UserManager != null)
					_localItemUserClause = "AND " + _UserManager.PlayListClause + " ";

				// Filter on guid
				if ((_guid.HasValue) && (_guid != Guid.Empty))
					_localGuidClause = "AND IpdBasedPlaylistItem.Guid = N'" + _guid + "' ";

				// Filter on variable uid
				if ((!string.IsNullOrEmpty(_varId)))
					_localVarIdClause = "AND IpdBasedPlaylistItem.VarID = N'" + _varId.Replace("'", "''") + "' ";

				// Filter on playlist Id
				if ((_itemid.HasValue) && (_itemid > 0))
					_localItemIdClause = "AND IpdBasedPlaylistItem.ID = " + _itemid + " ";

				// Filter on playlist Ids
				if ((_itemids != null) && (_itemids.Count > 0))
				{
					// For ids [3, 7], the loop produces "AND IpdBasedPlaylistItem.ID IN (N'3'
					// ,N'7' ) ", with each id written as a quoted literal.
					_localMultipleItems = "AND IpdBasedPlaylistItem.ID IN (N'" + _itemids[0] + "' ";
					for (int i = 1; i < _itemids.Count; i++)
					{
						_localMultipleItems += ",N'" + _itemids[i] + "'";
					}

					_localMultipleItems += " ) ";
				}

				_ReturnedValue = (_UserManager != null ? _localItemUserClause : String.Empty) + _localGuidClause + _localVarIdClause + _localItemIdClause + _localMultipleItems;
			}
			catch (Exception _Exp)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
			}
			return _ReturnedValue;
		}

		/// <summary>
		/// Full query. The aliases ClipCount, Duration and ItemID must match the case labels in
		/// LoadFromDataReader, or those properties stay unset.
		/// </summary>
		private string GetFullRequest(IDAUserManager _UserManager, Guid? _guid = null, Int32? _id = null, List<Int32> _ids = null, String _varId = null)
		{
			String _returnedValue = String.Empty;
			try
			{
				String _clause = GetClauseFromPlaylistParam(_UserManager, _guid, _id, _ids, _varId);

				// The left join keeps items that have no serial, and items whose Storage row has
				// State above zero. An item whose serial matches no Storage row has a null State
				// and is excluded.
				_returnedValue = "SELECT " +
					"dbo.TorbetorFct_GetPaylistClipCount(IpdBasedPlaylistItem.ID , 1, 0) as ClipCount" + ", " +
					"dbo.TorbetorFct_GetPlaylistTotalVideoDuration(IpdBasedPlaylistItem.ID,1,1) as Duration" + "," +
					"IpdBasedPlaylist.GangGuid, IpdBasedPlaylist.MSListPos, IpdBasedPlaylist.MSListType, " +
					" IpdBasedPlaylist.FillKeyGuid, IpdBasedPlaylist.FillKeyPos, IpdBasedPlaylist.FillKeyType," +
					" IpdBasedPlaylist.KWID1, IpdBasedPlaylist.KWID2, IpdBasedPlaylist.KWID3, IpdBasedPlaylist.KWID4," +
					" IpdBasedPlaylist.KWID5, IpdBasedPlaylist.TapeID, IpdBasedPlaylistItem.AuxTrackID, IpdBasedPlaylistItem.IsTimeLine," +
					" IpdBasedPlaylistItem.CreationDate, IpdBasedPlaylistItem.Owner, IpdBasedPlaylistItem.RegenMode, IpdBasedPlaylistItem.RegenTC," +
					" IpdBasedPlaylistItem.HasSplitAudio, IpdBasedPlaylist.ID, IpdBasedPlaylistItem.ID as ItemID, IpdBasedPlaylist.Name, IpdBasedPlaylistItem.Guid," +
					" IpdBasedPlaylistItem.UmID, IpdBasedPlaylistItem.VarID, IpdBasedPlaylistItem.LsmSerialNum, IpdBasedPlaylistItem.LsmPlaylistNum " +
					"FROM " +
					" IpdBasedPlaylist, " +
					" IpdBasedPlaylistItem LEFT OUTER JOIN Storage " +
					" ON IpdBasedPlaylistItem.LsmSerialNum = Storage.SerialNumber " +
					"WHERE " +
					"IpdBasedPlaylist.ID = IpdBasedPlaylistItem.IpdBasedPlayListID " +
					"AND (Storage.State > 0 OR IpdBasedPlaylistItem.LsmSerialNum is null) " +
					"AND IpdBasedPlaylistItem.SQLStatus = 1 " +
					_clause + " ORDER BY IpdBasedPlaylistItem.LsmSerialNum ";
			}
			catch (Exception _Exp)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
			}
			return _returnedValue;
		}

		/// <summary>
		/// Small query. It selects neither ID nor ItemID, so those properties keep their factory
		/// defaults on the objects it produces.
		/// </summary>
		private string GetSmallRequest(IDAUserManager _UserManager, Guid? _guid = null, Int32? _id = null, List<Int32> _ids = null, String _varId = null)
		{
			String _returnedValue = String.Empty;
			try
			{
				String _clause = GetClauseFromPlaylistParam(_UserManager, _guid, _id, _ids, _varId);
				_returnedValue = "SELECT" +
					" IpdBasedPlaylist.Name, IpdBasedPlaylistItem.Guid," +
					" IpdBasedPlaylistItem.UmID, IpdBasedPlaylistItem.VarID, IpdBasedPlaylistItem.LsmSerialNum, IpdBasedPlaylistItem.LsmPlaylistNum " +
					"FROM " +
					" IpdBasedPlaylist, " +
					" IpdBasedPlaylistItem LEFT OUTER JOIN Storage " +
					" ON IpdBasedPlaylistItem.LsmSerialNum = Storage.SerialNumber " +
					"WHERE " +
					"IpdBasedPlaylist.ID = IpdBasedPlaylistItem.IpdBasedPlayListID " +
					"AND (Storage.State > 0 OR IpdBasedPlaylistItem.LsmSerialNum is null) " +
					"AND IpdBasedPlaylistItem.SQLStatus = 1 " + 
					_clause + " ORDER BY IpdBasedPlaylistItem.LsmSerialNum ";
			}
			catch (Exception _Exp)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
			}
			return _returnedValue;
		}


		/// <summary>
		/// Copies each non-null column into the property whose case label matches the column name.
		/// Column order does not matter, and columns with no matching label are ignored.
		/// </summary>
		private ReturnCode LoadFromDataReader(SqlDataReader _DataReader, IDAWSPlaylist _WSPLaylist)
		{
			int i = 0;
			ReturnCode _ReturnedValue = ReturnCode.NOT_OK;
			try
			{
				i = 0;
				while (i < _DataReader.FieldCount)
				{

					if (!_DataReader.IsDBNull(i))
					{
						switch (_DataReader.GetName(i))
						{

							case "ID":
								_WSPLaylist.ID = _DataReader.GetInt32(i);
								break;

							case "ItemID":
								_WSPLaylist.ItemID = _DataReader.GetInt32(i);
								break;

							case "Guid":
								_WSPLaylist.Guid = _DataReader.GetGuid(i);
								break;

							case "Name":
								_WSPLaylist.Name = _DataReader.GetString(i);
								break;

							case "LsmSerialNum":
								_WSPLaylist.LsmSerialNum = _DataReader.GetInt32(i);
								break;

							case "LsmPlaylistNum":
								_WSPLaylist.LsmPlaylistNum = _DataReader.GetInt16(i);
								break;

							case "UmID":
								_WSPLaylist.UmID = _DataReader.GetString(i);
								break;

							case "VarID":
								_WSPLaylist.VarID = _DataReader.GetString(i);
								break;

							case "ClipCount":
								// The SQL function result is read as Int32 and narrowed to Int16.
								_WSPLaylist.ClipCount = (Int16)_DataReader.GetInt32(i);
								break;
							case "GangGuid":
								_WSPLaylist.GangID = _DataReader.GetGuid(i);
								break;
							case "MSListPos":
								_WSPLaylist.GangPos = _DataReader.GetByte(i);
								break;
							case "MSListType":
								// The byte is stored only when it lies between Waiting and
								// NoWaiting inclusive; otherwise GangType keeps its previous
								// value.
								if (_DataReader.GetByte(i) <= (byte)CIPRemoteConstants.SyncType.NoWaiting && _DataReader.GetByte(i) >= (byte)CIPRemoteConstants.SyncType.Waiting)
								{
									_WSPLaylist.GangType = (CIPRemoteConstants.SyncType)_DataReader.GetByte(i);
								}
								break;
							case "FillKeyGuid":
								_WSPLaylist.FillKeyID = _DataReader.GetGuid(i);
								break;
							case "FillKeyPos":
								_WSPLaylist.FillKeyPos = _DataReader.GetByte(i);
								break;
							case "FillKeyType":
								// Same range guard as MSListType, bounded by Fill and FillAndKey.
								if (_DataReader.GetByte(i) <= (byte)CIPRemoteConstants.FillAndKeyType.FillAndKey && _DataReader.GetByte(i) >= (byte)CIPRemoteConstants.FillAndKeyType.Fill)
								{
									_WSPLaylist.FillKeyType = (CIPRemoteConstants.FillAndKeyType)_DataReader.GetByte(i);
								}
								break;
							case "TapeID":
								_WSPLaylist.TapeID = _DataReader.GetString(i);
								break;
							case "AuxTrackID":
								_WSPLaylist.AuxTrackID = _DataReader.GetString(i);
								break;
							case "IsTimeLine":
								_WSPLaylist.IsTimeLine = _DataReader.GetBoolean(i);
								break;
							case "Duration":
								// Duration is stored as the decimal text of the integer returned
								// by the SQL function.
								_WSPLaylist.Duration = _DataReader.GetInt32(i).ToString();
								break;
							case "CreationDate":
								_WSPLaylist.CreationDate = _DataReader.GetDateTime(i);
								break;
							case "Owner":
								_WSPLaylist.Owner = _DataReader.GetString(i);
								break;
							case "RegenMode":
								_WSPLaylist.RegenMode = _DataReader.GetByte(i);
								break;
							case "RegenTC":
								// The signed value is reinterpreted as unsigned; in an unchecked
								// context, -1 becomes 4294967295.
								_WSPLaylist.RegenTC = (UInt32)_DataReader.GetInt32(i);
								break;
							case "HasSplitAudio":
								_WSPLaylist.HasSplitAudio = _DataReader.GetBoolean(i);
								break;
						}
					}
					else
					{

						// Null columns are skipped, except these three, which are reset to zero or
						// an empty string so a null does not leave an earlier value in place.
						switch (_DataReader.GetName(i))
						{
							case "LsmSerialNum":
								_WSPLaylist.LsmSerialNum = (Int32)0;
								break;

							case "LsmPlaylistNum":
								_WSPLaylist.LsmPlaylistNum = 0;
								break;

							case "Duration":
								_WSPLaylist.Duration = "";
								break;
						}
					}
					
					++i;
				}
		
				// OK is returned only after every column has been processed without an exception.
				_ReturnedValue = ReturnCode.OK;
			}
			catch (Exception _Exp)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
			}
			return _ReturnedValue;
		}

		#endregion

		#region private function

		/// <summary>
		/// Adds related data to a playlist that has already been loaded; both flags are passed as
		/// true by the full row processor.
		/// </summary>
		private ReturnCode LoadComplementForFullPlaylist(IDAWSPlaylist _WSPLaylist, bool _LoadKW, bool _LoadBin)
		{
			List<IDAWSKeyword> _locKeywordList = null;
		    ReturnCode _ReturnedValue = ReturnCode.NOT_OK;
			try
			{
				if (_LoadBin)
				{
					// Bins are looked up with the AVFILE element type and the playlist ID, not the
					// item ID.
					_WSPLaylist.InBins = DAStatic.Instance.WSBinStatic.GetFullBinForElement(CIPRemoteConstants.BinElemType.AVFILE, _WSPLaylist.ID).ReturnValue;
				}
				if (_LoadKW)
				{
					// The keyword array length is passed as the number of slots to fill.
					_locKeywordList = DAStatic.Instance.WSKeywordStatic.GetFullKeywordForPlaylist(_WSPLaylist.ID, _WSPLaylist.KW.Length).ReturnValue;
					if (_locKeywordList != null)
					{
						foreach (IDAWSKeyword _locKW in _locKeywordList)
						{
							// Keyword positions are 1-based: position 3 goes into KW[2]. Positions
							// of zero or below, or above KW.Length, are dropped.
							if (_locKW.Position > 0 && _locKW.Position <= _WSPLaylist.KW.Length)
							{
								_WSPLaylist.KW[_locKW.Position-1] = _locKW;
							}
						}
					}
				}
				// OK means both lookups ran without throwing; a null keyword list still counts as
				// success.
				_ReturnedValue = ReturnCode.OK;
			}
			catch (Exception _Exp)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
			}
			return _ReturnedValue;
		}

		#endregion
	}
}
