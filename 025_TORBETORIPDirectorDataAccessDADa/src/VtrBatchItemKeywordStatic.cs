/*
 * Reads the keywords attached to one VTR batch item and returns each one's ID, text and position,
 * in position order. It joins VtrBatchItemKeyword to KeyWord. The method takes a remote database
 * handle from the factory, runs a parameterised select and copies each row into a
 * KeywordIdValuePosition. In its finally block it closes the reader before destroying the handle.
 * Failures come back through the return code rather than as exceptions.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;
using System.Collections.Generic;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class VtrBatchItemKeywordStatic : IDAVtrBatchItemKeywordStatic
    {
        //-----------------------------------------------------
        protected string m_LogType = "DADataObject";
        //-----------------------------------------------------
        public ReturnCodeGeneric<List<IDAKeywordIdValuePosition>> GetVtrBatchItemKeywords(int _vtrBatchItemID)
        {
            IInfraRemoteDb infraDB = null;
            SqlDataReader reader = null;
            // Starts as NOT_OK with an empty list, so a missing connection or an exception still
            // gives callers a non-null list.
            ReturnCodeGeneric<List<IDAKeywordIdValuePosition>> returnCode = new ReturnCodeGeneric<List<IDAKeywordIdValuePosition>>(ReturnCode.NOT_OK, new List<IDAKeywordIdValuePosition>());
            try
            {
                infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserIdLoginForBatchItemId", m_LogType);

                if (infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    string request = "SELECT VtrBatchItemKeyword.KeywordID, KeyWord.[Value], VtrBatchItemKeyword.[Position] FROM VtrBatchItemKeyword INNER JOIN KeyWord ON VtrBatchItemKeyword.KeywordID = KeyWord.ID WHERE (VtrBatchItemKeyword.VtrBatchItemID = @1) ORDER BY VtrBatchItemKeyword.[Position]";
                    // @1 binds to _vtrBatchItemID, the first element of the parameter array.
                    returnCode.ReturnCode = infraDB.Select(ref reader, request, new object[] { _vtrBatchItemID });

                    if (returnCode == ReturnCode.OK && reader != null)
                    {
                        // A fresh list replaces the initial one. If a row fails to convert
                        // part-way through, the catch sets NOT_OK, but the rows already added stay
                        // in this list.
                        returnCode.ReturnValue = new List<IDAKeywordIdValuePosition>();
                        while (reader.Read())
                        {
                            IDAKeywordIdValuePosition newKeywordIdTextPosition = new KeywordIdValuePosition();
                            newKeywordIdTextPosition.ID = reader.GetInt32(0);
                            // The getters fix the column types: KeywordID must be int, Value a
                            // non-NULL string (trimmed here) and Position smallint. A mismatch or
                            // a NULL throws and ends in the catch.
                            newKeywordIdTextPosition.Value = reader.GetString(1).Trim();
                            newKeywordIdTextPosition.Position = reader.GetInt16(2);
                            returnCode.ReturnValue.Add(newKeywordIdTextPosition);
                        }  
                    }             
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // Cleanup errors are swallowed so they cannot replace the return code already
                    // set.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch (System.Exception) {}

                try
                {
                    if (infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDB);
                        infraDB = null;
                    } 
                }
                catch (System.Exception) { }
            }
            return returnCode;
        }
    }
}
