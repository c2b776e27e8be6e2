/*
 * Reads and maintains the autocomplete search table. GetAllDatabaseSearch hands the read to a
 * factory-created search object and its SelectFromDB. GetSearch runs its own query and passes each
 * row to a caller-supplied callback, counting the rows.
 * RemoveOldSearchInstanceAndUpdateSearchPopularity prunes old search instances and recomputes
 * popularity inside a caller's transaction. The first two methods acquire and release their own
 * resources in finally blocks, while the third borrows the transaction's connection and leaves its
 * lifetime to the caller; errors are logged under m_LogType and returned as failure results
 * instead of being thrown.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class AutoCompleteSearchStatic: IDAAutoCompleteSearchStatic
	{
		protected string m_LogType = "DADataObject";

		public ReturnCodeGeneric<System.Collections.Generic.List<IDAAutoCompleteSearch>> GetAllDatabaseSearch()
        {
			IDAAutoCompleteSearch _autoCompleteSearch = null;

            try
            {
                // The object exists only to run SelectFromDB, and the finally block hands it back
                // to the factory whether the select returned or threw.
                _autoCompleteSearch = DAFactory.Instance.CreateIDAAutoCompleteSearch("GetAllDatabaseSearch");

				return _autoCompleteSearch.SelectFromDB(false);
            }
            catch (Exception _eX)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _eX);
                // On an exception the result wraps a null list instead of rethrowing, so callers
                // must check for a null list.
                return new ReturnCodeGeneric<List<IDAAutoCompleteSearch>>((List<IDAAutoCompleteSearch>)null);
            }
			finally
			{
				DAFactory.Instance.Destroy(_autoCompleteSearch);
			}
        }
		
		/// <param name="_searchContext">:  if it is null, then it will take the whole search regardless of the search context.</param>
		public ReturnCodeGeneric<int> GetSearch(DASearchContext? _searchContext, Action<IDAAutoCompleteSearch> _action)
        {
			SqlDataReader _reader = null;
			TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb ipRemoteDB = null;
			ReturnCodeGeneric<int> _returnCode;
			
			try
			{
				// Open Database if not already connected
				ipRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToAsset", m_LogType);
                // When the connection is not up, nothing is queried and NONE_DATABASE_CONNECTED
                // comes back with a count of zero.
                if (ipRemoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
					ReturnCode _status;
					string query = "SELECT ID, Search, SearchContext, Popularity FROM AutoCompleteSearch";
					// Only a non-null context adds the filter, bound as parameter @1; a null
					// context leaves the query unfiltered so every row is read.
					if (_searchContext != null)
					{
						query += " WHERE SearchContext = @1";
						_status = ipRemoteDB.Select(ref _reader, query, _searchContext.Value);
					}
					else
						_status = ipRemoteDB.Select(ref _reader, query);
					int count = 0;
					if (_status == ReturnCode.OK)
                    {
						// Rows are not collected: each becomes a new object handed to _action
						// while the reader is still open, and the ordinals 0 to 3 follow the
						// SELECT column order, so changing that column list means changing these
						// reads.
						while (_reader.Read())
						{
							IDAAutoCompleteSearch obj = new AutoCompleteSearch();
							obj.DataPrimitifID.Value = _reader.GetInt32(0);
							// WasChanged is reset after each load so freshly read fields are not
							// flagged as modified.
							obj.DataPrimitifID.WasChanged = false;
							obj.Search.Value = _reader.GetString(1);
							obj.Search.WasChanged = false;
							obj.SearchContext.ValueByte = _reader.GetInt32(2);
							obj.SearchContext.WasChanged = false;
							obj.Popularity.Value = _reader.GetInt32(3);
							obj.Popularity.WasChanged = false;
							_action(obj);
							++count;
						}
						// The count equals the number of callback calls, e.g. three matching rows
						// give three calls and a ReturnValue of 3.
						_returnCode = new ReturnCodeGeneric<int>(_status, count);
					}
					else
						_returnCode = new ReturnCodeGeneric<int>(_status, 0);
				}
				else
					_returnCode = new ReturnCodeGeneric<int>(ReturnCode.NONE_DATABASE_CONNECTED, 0);
			}
			catch (Exception _eX)
			{
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _eX);
				// If _action throws partway through, rows already delivered stay delivered but the
				// result reports NOT_OK with a count of zero.
				_returnCode = _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
			}
			finally
			{
				// Close the database
				try
				{
					// Each cleanup step has its own swallowing try, so a failing reader close
					// still lets the connection be destroyed.
					if (_reader != null)
					{
						_reader.Close();
						_reader = null;
					}
				}
				catch(Exception)
				{ }
					
				try
				{
					if (ipRemoteDB != null)
					{
						TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
						ipRemoteDB = null;
					}
				}
				catch (Exception)
				{ }
			}
			
			return _returnCode;
        }
		
		public ReturnCode RemoveOldSearchInstanceAndUpdateSearchPopularity(IDADBTransaction _transaction, DateTime _oldestSearchToKeep)
        {
			ReturnCode _returnValue;

			try
			{
				// Statement order matters: old instances go first, then searches left with no
				// instance, then popularity is recounted from what remains. For example, a search
				// with three instances, one older than @1, ends with Popularity 2, and a search
				// whose instances are all older is deleted. The semicolon before WITH is needed
				// because SQL Server requires the statement preceding a common table expression to
				// be terminated.
				string query = @"
        DELETE FROM AutoCompleteSearchInstance WHERE Timestamp < @1;
        DELETE FROM AutoCompleteSearch WHERE ID NOT IN (SELECT distinct AutoCompleteSearchID FROM AutoCompleteSearchInstance);
        with counts 
        AS 
        ( 
            SELECT 
              count(AutoCompleteSearchID) as Popularity, 
              AutoCompleteSearchID as ID 
            FROM 
              AutoCompleteSearchInstance
            GROUP BY 
              AutoCompleteSearchID 
        )
        UPDATE
            AutoCompleteSearch
        SET
            AutoCompleteSearch.Popularity = counts.Popularity
        FROM
            AutoCompleteSearch
        INNER JOIN
            counts
        ON
            AutoCompleteSearch.ID = counts.ID;";
                // The connection belongs to the caller's transaction, so it is neither
                // status-checked nor destroyed here; a transaction that is not a
                // PrivateDBTransaction fails the cast and ends as a logged NOT_OK.
                TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb ipRemoteDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;
                _returnValue = ipRemoteDB.Update(query, _oldestSearchToKeep);
            }
			catch (Exception eX) 
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, eX);
				_returnValue = ReturnCode.NOT_OK;
			}

			return _returnValue;
        }

    }
}
