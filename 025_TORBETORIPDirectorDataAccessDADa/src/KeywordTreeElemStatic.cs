/*
 * Runs queries on KeywordTreeElem, alone or joined with Keyword or KeywordGridElem, and wraps each
 * outcome in a ReturnCode or ReturnCodeGeneric. All methods except GetKeywordAtPosition open their
 * own client from InfraFactoryDataAccess and destroy it in finally. GetKeywordAtPosition instead
 * hands its query to a keyword object from FactoryPrivate. The list methods return from inside
 * try, but finally still closes the reader and destroys the client first. Exceptions are logged
 * under m_LogType and never rethrown.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;

using System.Data.SqlClient;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]

    [TableDBNameAttribute("KeywordTreeElem")]
    internal class KeywordTreeElemStatic : IDAKeywordTreeElemStatic
    {

		#region Methods
		
        //--------------------------------------------------
        // public methods : GetKeywordId
        //--------------------------------------------------
        public ReturnCodeGeneric<Int32?> GetKeywordId(Int32 _keywordTreeElemId)
        {
			// Starts as NOT_OK with no value, so a failed Scalar call leaves the value null.
			ReturnCodeGeneric<Int32?> l_ReturnCode = new ReturnCodeGeneric<Int32?>(ReturnCode.NOT_OK, null);
			IInfraRemoteDb l_DBClient = null;
            try
            {
                l_DBClient = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getDescription", m_LogType);
                // Only a CONNECTED client is queried. Any other status returns
                // NONE_DATABASE_CONNECTED instead of NOT_OK.
                if (l_DBClient.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    String l_Query = "Select KWID from KeywordTreeElem where ID = @1";
					
					Object l_returnObject=null;
					l_ReturnCode.ReturnCode = l_DBClient.Scalar(ref l_returnObject, l_Query, _keywordTreeElemId);
	
					// The checks run left to right, so the Int32 cast is reached only after null
					// and DBNull are ruled out. For example, a KWID of 12 gives 12, while 0, a
					// negative value or DBNull gives OK with a null value.
					if (l_ReturnCode == ReturnCode.OK && l_returnObject != null && !l_returnObject.Equals(DBNull.Value) && (Int32)l_returnObject > 0)
                    {
						l_ReturnCode.ReturnValue = (Int32?)l_returnObject;
					}
					else if (l_ReturnCode == ReturnCode.OK)
					{
						// A successful query with no usable keyword still reports OK, so callers
						// must test the value as well as the code.
						l_ReturnCode.ReturnValue = null;
					}
				}
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
			finally
			{
				if (l_DBClient != null)
				{
					InfraFactoryDataAccess.Instance.Destroy(l_DBClient);
					l_DBClient = null;
				}
			}
			return l_ReturnCode;
        }
		

        //--------------------------------------------------
        // public methods : GetKeywordAtPosition
        //--------------------------------------------------
        public ReturnCodeGeneric<IDAKeyword> GetKeywordAtPosition(Int32 _keywordGridTabId, Int32 _keywordGridTabNum)
        {
            ReturnCodeGeneric<IDAKeyword> l_ReturnCode = new ReturnCodeGeneric<IDAKeyword>(ReturnCode.NOT_OK, null);

            try
            {
                // Binds TabID to @1 and Num to @2, and returns only the KeyWord columns of the
                // joined rows.
                String l_Query = "SELECT KeyWord.* FROM KeyWord JOIN KeywordGridElem ON ID = KWID WHERE TabID = @1 AND Num = @2";
                IDAPrivateKeyword l_PrivateKeyword = FactoryPrivate.Instance.CreateKeyword();

                ReturnCodeGeneric<List<IDAKeyword>> l_ReturnDBKeyword = l_PrivateKeyword.SelectFromDB(l_Query.ToString(), new Object[] { _keywordGridTabId, _keywordGridTabNum }, false);
                // A null lookup result becomes NOT_OK.
                if (l_ReturnDBKeyword == null)
                {
                    l_ReturnCode = new ReturnCodeGeneric<IDAKeyword>(ReturnCode.NOT_OK, null);
                }
                else if (l_ReturnDBKeyword != ReturnCode.OK || l_ReturnDBKeyword.ReturnValue.Count > 1)
                {
                    l_ReturnCode = new ReturnCodeGeneric<IDAKeyword>(l_ReturnDBKeyword, null);
                }
                else
                {
                    // If the lookup reports OK with zero rows, First() throws, and the catch block
                    // turns that into NOT_OK.
                    l_ReturnCode = new ReturnCodeGeneric<IDAKeyword>(l_ReturnDBKeyword, l_ReturnDBKeyword.ReturnValue.First());
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            return l_ReturnCode;
        }
		

        //--------------------------------------------------
        // public methods : GetTreeIDsWithElem
        //--------------------------------------------------
        public ReturnCodeGeneric<List<Int32>> GetTreeIDsWithElem()
        {
            // Both start null so finally closes and destroys only what was actually opened.
            SqlDataReader l_Data = null;
			IInfraRemoteDb l_DBClient = null;
            try
            {
                l_DBClient = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTreeIDsWithElem", m_LogType);
                if (l_DBClient.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // IS NOT NULL keeps GetInt32(0) from meeting a DBNull, which it cannot read.
                    // DISTINCT lists each tree once.
                    String l_Query = "SELECT DISTINCT KeywordTreeID FROM KeywordTreeElem WHERE KeywordTreeID IS NOT NULL";
   
						ReturnCode r = l_DBClient.Select(ref l_Data, l_Query);
 					
						if (r == ReturnCode.OK)
						{
							List<int> l_Result = new List<int>();
							while (l_Data.Read())
							{
								l_Result.Add(l_Data.GetInt32(0));
							}
							// Returning here still runs finally before the caller gets the list. A
							// query with no rows gives OK with an empty list, not null.
							return new ReturnCodeGeneric<List<int>>(ReturnCode.OK, l_Result);
						}
					}
			}
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
			finally
			{
				try
				{
					if(l_Data != null)
					{
						l_Data.Close();
						l_Data=null;
					}
					if (l_DBClient != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(l_DBClient);
						l_DBClient = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			// Reached when the client is not connected, Select fails, or an exception occurs. Each
			// case gives NOT_OK with a null list.
			return new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
        }
		

        //--------------------------------------------------
        // public methods : GetTreeIDs
        //--------------------------------------------------
       public ReturnCodeGeneric<List<Int32>> GetTreeIDs(Int32 _keywordId)
        {
            SqlDataReader l_Data = null;
			IInfraRemoteDb l_DBClient = null;
            try
            {
                l_DBClient = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTreeIDs", m_LogType);
                if (l_DBClient.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // A keyword placed in several trees yields each tree ID once because of
                    // DISTINCT.
                    String l_Query = "SELECT DISTINCT KeywordTreeID FROM KeywordTreeElem WHERE KWID=@1";
   
     				ReturnCode r = l_DBClient.Select(ref l_Data, l_Query, _keywordId);
 					
					if (r == ReturnCode.OK)
					{
						List<int> l_Result = new List<int>();
						while (l_Data.Read())
						{
							l_Result.Add(l_Data.GetInt32(0));
						}
						// As in GetTreeIDsWithElem, an empty result is OK with an empty list.
						return new ReturnCodeGeneric<List<int>>(ReturnCode.OK, l_Result);
					}
				}
			}
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
			finally
			{
				try
				{
					if(l_Data != null)
					{
						l_Data.Close();
						l_Data=null;
					}
					if (l_DBClient != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(l_DBClient);
						l_DBClient = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
		}

        //--------------------------------------------------
        // public methods : DeleteDictionaryKeyword
        //--------------------------------------------------
       public ReturnCode DeleteDictionaryKeyword(String _nodeIds)
        {
            ReturnCode l_ReturnCode = ReturnCode.NOT_OK;
			IInfraRemoteDb l_DBClient = null;
            try
            {				
				// A null input is treated as empty, which splits into one empty string, so one
				// empty parameter is still bound.
				String[] l_NodeIds = (_nodeIds ?? String.Empty).Split(',');
				List<String> l_ParamNames = new List<String>();
				List<Object> l_ParamValues = new List<Object>();
				for (int i = 0; i < l_NodeIds.Length; i++)
				{
					l_ParamNames.Add("@" + (i + 1));
					// Spaces are trimmed first, then single quotes. For example, "'a', 'b'" yields
					// a and b, bound to @1 and @2 in "IN (@1,@2)".
					l_ParamValues.Add(l_NodeIds[i].Trim().Trim('\''));
				}
				string l_Query = "DELETE FROM KeywordTreeElem WHERE NodeID IN ("+ String.Join(",", l_ParamNames) +")";
				// The client is created only after the parameter list is built, so a parsing
				// exception never opens a connection.
				l_DBClient = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteDictionaryKeyword", m_LogType);
                // Delete's code is returned unchanged, and no connection status is checked first.
                l_ReturnCode = l_DBClient.Delete(l_Query, l_ParamValues.ToArray());
                
			}
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (l_DBClient != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_DBClient);
                        l_DBClient = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return l_ReturnCode;
		}
        
		//--------------------------------------------------
        // public methods : GetKeywordParentGuidByParentElemID
        //--------------------------------------------------
	    public ReturnCodeGeneric<Guid> GetKeywordParentGuidByParentElemID(Int32 _ID)
	    {
		    Object l_Object = null;
            // The result holds Guid.Empty, and only the success branch below marks it OK.
            ReturnCodeGeneric<Guid> l_ReturnCode = new ReturnCodeGeneric<Guid>(Guid.Empty);
			IInfraRemoteDb l_DBClient = null;
			try
            {
				// An ID of zero or less skips the query and creates no client.
				if (_ID > 0)
				{
					l_DBClient = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKeywordParentGuidByParentElemID", m_LogType);
					// The Scalar result is used directly as the first condition, before the null
					// and DBNull checks.
					if (l_DBClient.Scalar(ref l_Object, "SELECT Keyword.Guid FROM KeywordTreeElem,Keyword WHERE Keyword.ID = KeywordTreeElem.KWID AND KeywordTreeElem.ID = @1", _ID) && l_Object != null && !(l_Object is DBNull))
					{
						// The value is parsed from its string form. Text that is not in Guid
						// format throws, and the catch block logs it, leaving Guid.Empty.
						l_ReturnCode.ReturnValue = new Guid(l_Object.ToString());
						l_ReturnCode.ReturnCode = ReturnCode.OK;
					}
				}
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (l_DBClient != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(l_DBClient);
						l_DBClient = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return l_ReturnCode;
        }
       
		#endregion
		#region Fields

        /// <summary>
        /// Current LogType.
        /// </summary>
        protected String m_LogType = "DADataObject";

		#endregion

	} // end of class KeywordTreeElemStatic
} // end of namespace TORBETOR.IPDirector.DataAccess.DADataObject
