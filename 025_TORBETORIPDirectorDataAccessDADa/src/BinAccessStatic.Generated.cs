/*
 * Manages BinAccess rows, each linking a user to a bin with a flag marking whether that user is
 * the bin's owner. AddUserInfosInBin sets a bin's owner by first updating the existing owner row
 * through Update and, when that reports zero, inserting a new row through Insert. Insert, Update
 * and GetUserID each create a connection through InfraFactoryDataAccess and destroy it in their
 * finally blocks. Delete instead runs on the connection of a caller's transaction and leaves it
 * open. Every method logs exceptions under m_LogType and reports failure through NOT_OK or
 * NONE_DATABASE_CONNECTED rather than throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class BinAccessStatic: IDABinAccessStatic
	{
		protected string m_LogType = "DADataObject";

		/// <param name="_BinID">:  
		///  Bin Identifier to affect to a user
		/// </param>
		/// <param name="_OwnerID">:  
		///  User you would to assign
		/// </param>
        public ReturnCode AddUserInfosInBin(int _BinID, Int32? _OwnerID)
        {	
            // NOT_OK stays the answer for any path that does not assign a result.
            ReturnCode _rtn = ReturnCode.NOT_OK;

            try
            {
				// Passing true targets only the owner row of the bin, replacing whichever user
				// currently holds it.
				ReturnCodeGeneric<int> updateRtn = this.Update(_OwnerID.Value, _BinID, true);

                if (updateRtn == ReturnCode.OK)
                {
                    // A zero from the update is taken to mean the bin has no owner row yet, so one
                    // is inserted. For example, updating bin 5 to user 12 reports 0 when bin 5 has
                    // no owner row, and Insert(12, 5, true) then adds it; a nonzero result is
                    // returned as it is.
                    if (updateRtn.ReturnValue == 0 && _OwnerID.HasValue)
                        _rtn = this.Insert(_OwnerID.Value, _BinID, true);
                    else
                        _rtn = updateRtn;
                }
                else
                {
                    _rtn = updateRtn;
                }
			}
            catch (Exception _eX)
            {
                _rtn = ReturnCode.NOT_OK;
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _eX);
            }
			
			return _rtn;
        }

		/// <param name="_userID">:  
		///  User Identifier to assign to a bin
		/// </param>
		/// <param name="_binID">:  
		///  Bin Identifier to assign to a user
		/// </param>
		/// <param name="_isProprio">:  
		///  Flag if the user is the owner of the bin
		/// </param>
        public ReturnCodeGeneric<int> Insert(int _userID, int _binID, bool _isProprio)
        {	
			// Starting from NOT_OK with 0 lets the failure branches overwrite only the code,
			// leaving ReturnValue at 0.
			ReturnCodeGeneric<int> _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb ipRemoteDB = null;

            try
            {   
				// Open Database if not already connected
                ipRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Insert", m_LogType);
                if (ipRemoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    string query = "INSERT INTO BinAccess(BinID, UserID, IsProprio) VALUES (@1,@2,@3)";
                    // The values are bound in SQL order, so the bin comes before the user even
                    // though the method takes the user first.
                    _returnCode = ipRemoteDB.Insert(query, _binID, _userID, _isProprio);
                }
                else
                    _returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
			}
            catch (Exception _eX)
            {
                _returnCode.ReturnCode = ReturnCode.NOT_OK;
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _eX);
            }
			finally
			{
				// Close the database
                try
                {
                    if (ipRemoteDB != null)
                        TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                    ipRemoteDB = null;
                }
                catch (Exception eX)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, eX);
                }
			}
			
			return _returnCode;
        }

		/// <param name="_newUserID">:  
		///  New User Identifier to assign the bin
		/// </param>
		/// <param name="_binID">:  
		///  Bin Identifier to assign the user
		/// </param>
		/// <param name="_isProprio">:  
		///  Flag if this user is the owner of the bin
		/// </param>
        public ReturnCodeGeneric<int> Update(int _newUserID, int _binID, bool _isProprio)
        {	
        	string _query;
            TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb ipRemoteDB = null;
            ReturnCodeGeneric<int> _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {				
				// Open Database if not already connected
                ipRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AddUserInfosInBin", m_LogType);
                if (ipRemoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Every row matching the bin and flag is rewritten, so with _isProprio false
                    // all non-owner rows of the bin would receive the same user.
                    _query = "UPDATE BinAccess SET UserID=@1 WHERE BinID=@2 AND IsProprio=@3";

                    // Arguments bind to @1, @2 and @3 in order: new user, bin, flag.
                    _returnCode = ipRemoteDB.Update(_query, _newUserID, _binID, _isProprio);
                }
                else
                    _returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
			}
            catch (Exception _eX)
            {
                _returnCode.ReturnCode = ReturnCode.NOT_OK;
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _eX);
            }
			finally
			{
				// Close the database
                try
                {
                    if (ipRemoteDB != null)
                        TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);

                    ipRemoteDB = null;
                }
                catch (Exception eX)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, eX);
                }
			}
			
			return _returnCode;
        }

		/// <param name="_binIDs">bin Identifier list to delegate</param>
		/// <param name="_transaction">database transaction</param>
        public ReturnCodeGeneric<int> Delete(IDADBTransaction _transaction, List<Int32> _binIDs)
        {
        	string _query;
            TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb ipRemoteDB = null;
            ReturnCodeGeneric<int> _returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                // A null or empty list is rejected with NOT_OK before the transaction is touched,
                // which also keeps the IN clause from becoming empty.
                if (_binIDs != null && _binIDs.Count > 0)
                {
                    // The transaction owns this connection, which is why this method has no
                    // finally block destroying it.
                    ipRemoteDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;

                    if (ipRemoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        // The IDs are joined into the text rather than bound as parameters, e.g.
                        // [4, 7, 9] gives "DELETE FROM BinAccess WHERE BinID IN (4,7,9)".
                        _query = "DELETE FROM BinAccess WHERE BinID IN (" + string.Join(",", _binIDs) + ")";

                        _returnCode = ipRemoteDB.Delete(_query);
                    }
                    else
                        _returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
                else
                    _returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            catch (Exception _eX)
            {
                _returnCode.ReturnCode = ReturnCode.NOT_OK;
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _eX);
            }

            return _returnCode;
        }

		/// <param name="_binID">:  
		///  Bin Identifier
		/// </param>
		/// <param name="_isProprio">:  
		///  Flag if this user is the owner of the bin
		/// </param>
        public ReturnCodeGeneric<List<int>> GetUserID(int _binID, bool _isProprio, int? _maxResultsCount = null)
        {	
            TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb ipRemoteDB = null;
            SqlDataReader _reader = null;

            try
            {
				// Open Database if not already connected
                ipRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserID", m_LogType);
                if (ipRemoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // A value of 3 produces "SELECT TOP 3 UserID ...", while null leaves the
                    // placeholder empty and returns every match.
                    string queryBuilder = string.Format("SELECT {0} UserID FROM BinAccess WHERE BinID = @1 AND IsProprio = @2",
                        _maxResultsCount.HasValue ? ("TOP " + _maxResultsCount.Value) : string.Empty);
                    ReturnCode _status = ipRemoteDB.Select(ref _reader, queryBuilder, _binID, _isProprio);
                    if (_status == ReturnCode.OK)
                    {
                        List<int> userIDs = new List<int>();
                            while (_reader.Read())
                            {
                                userIDs.Add(_reader.GetInt32(0));
                            }
                            // An OK select returns OK even with an empty list, and the finally
                            // block still closes the reader and connection before the method
                            // returns.
                            return new ReturnCodeGeneric<List<int>>(ReturnCode.OK, userIDs);
                        }
					}
			}
            catch (Exception _eX)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _eX);
            }
			finally
			{
				// Close the database
                try
                {
                    // The reader is closed before the connection object that produced it is
                    // destroyed.
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }

                }
                catch (Exception eX)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, eX);
                }
			}
			
            // Reached when there is no connection, the select is not OK, or an exception occurred;
            // all of these give NOT_OK with a null list.
            return new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
		}
    }
}
