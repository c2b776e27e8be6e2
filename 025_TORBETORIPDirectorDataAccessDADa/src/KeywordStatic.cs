/*
 * Reads and changes keyword rows and the links that tie keywords to assets, asset items, logs,
 * logsheets, edits, playlists, timelines, keyword grids and keyword trees, all through SQL on a
 * remote database connection. Nearly every public method follows the same path: it gets an
 * IInfraRemoteDb from InfraFactoryDataAccess, checks that its status is CONNECTED, runs one query,
 * maps the rows into keyword objects, strings or IDs, and wraps the result in a ReturnCodeGeneric.
 * Exceptions are logged under m_LogType and turned into a return code instead of being thrown, and
 * a finally block destroys the connection the method created. Methods that take an
 * IDADBTransaction cast it to PrivateDBTransaction and pass its IPRemoteDB to a private overload,
 * which runs the work but leaves the connection to the transaction's owner. The methods share no
 * state apart from m_LogType, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// type       : C# class
    /// GUID       : 8BCBD666-012E-402a-8E9C-3BD4A251203D
    /// name       : DADataObject.KeywordStatic.cs
    /// state      : 03.00
    /// reviewed   : no
    /// </summary>
    internal class KeywordStatic :IDAKeywordStatic
    {
        /// <summary>
        /// Category string passed to every log call and to each factory call in the class. It is
        /// the only instance state, so no method relies on another having run first.
        /// </summary>
        protected string m_LogType = "DADataObject";

        #region interface methods.

        public ReturnCodeGeneric<List<IDAKeyword>> GetElemKeywords(DAElementType _type, int _id)
        {
            ReturnCodeGeneric<List<IDAKeyword>> l_ReturnCode = null;
            // Starting with an empty list means callers get a list, not null, when the type is
            // unhandled, the connection is down or an exception is logged. In those cases the
            // return code stays as this constructor set it.
            l_ReturnCode = new ReturnCodeGeneric<List<IDAKeyword>>(new List<IDAKeyword>());

            string l_strQuery = String.Empty;
            object[] l_oParamArray = null;

            IInfraRemoteDb l_RemoteDB = null;
            ReturnCode l_InfraReturnCode = ReturnCode.NOT_OK;
            SqlDataReader l_Reader = null;
            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetElemKeywords", m_LogType);
                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    #region Check query and create

                    // Every case sets both the SQL text and a one-element parameter array, so @1
                    // always has a value when the query runs.
                    switch (_type)
                    {
                        //Get keyword of asset
                        case DAElementType.Asset:
                            // Asset keywords come from a database table function and are ordered
                            // by its Num column, so the caller sees them in their stored order.
                            l_strQuery = "SELECT * FROM [dbo].[TorbetorFct_GetAllAssetKWs](@1) ORDER BY [Num]";
                            l_oParamArray = new object[] { _id };
                            break;
                        //Get keyword of asset item
                        case DAElementType.AssetItem:
                            l_strQuery = "SELECT * FROM [dbo].[TorbetorFct_GetAssetItemKWs](@1)";
                            l_oParamArray = new object[] { _id };
                            break;
                        //Get edit keywords
                        case DAElementType.Edit:
                            // Edit keywords are joined through EditKeyword. There is no ORDER BY
                            // here, so the row order is whatever the database returns.
                            l_strQuery = "SELECT Keyword.* FROM EditKeyword, Keyword WHERE KeywordID=Keyword.ID AND EditID=@1";
                            l_oParamArray = new object[] { _id };
                            break;
                        //Get log keywords
                        case DAElementType.Log:
                            // Log keywords are sorted by LogKeyWord.Num, which keeps the order in
                            // which they are stored on the log.
                            l_strQuery = "SELECT Keyword.* FROM LogKeyWord, Keyword WHERE KWID=Keyword.ID AND LogID=@1 ORDER BY LogKeyWord.Num";
                            l_oParamArray = new object[] { _id };
                            break;
                        case DAElementType.PlayList:
                            // For playlists, _id is the ID of a playlist item. The subquery finds
                            // its parent playlist, and a keyword matches if any of the five KWID
                            // columns points to it. Because only one playlist row is joined, a
                            // keyword used in two slots still comes back once, and the rows are
                            // not in slot order.
                            l_strQuery = "SELECT Keyword.* FROM IpdBasedPlaylist, Keyword WHERE IpdBasedPlaylist.ID=(SELECT IpdBasedPlaylistID FROM IpdBasedPlaylistItem WHERE ID= @1) AND (KWID1=Keyword.ID OR KWID2=Keyword.ID OR KWID3=Keyword.ID OR KWID4=Keyword.ID OR KWID5=Keyword.ID)";
                            l_oParamArray = new object[] { _id };
                            break;
                        case DAElementType.Timeline:
                            // Same five-slot match as the playlist case, but _id is the timeline's
                            // own ID, so no subquery is needed.
                            l_strQuery = "SELECT Keyword.* FROM TimeLine, Keyword WHERE TimeLine.ID=@1 AND (KWID1=Keyword.ID OR KWID2=Keyword.ID OR KWID3=Keyword.ID OR KWID4=Keyword.ID OR KWID5=Keyword.ID)";
                            l_oParamArray = new object[] { _id };
                            break;                            
                        default:
                            break;
                    }
                    #endregion

                    // An empty query means the type was not handled. The select is skipped and the
                    // return code is left as the constructor set it.
                    if (string.IsNullOrEmpty(l_strQuery) == false)
                    {
                        // Select fills l_Reader through the ref parameter. The reader stays open
                        // until one of the Close calls below.
                        l_InfraReturnCode = l_RemoteDB.Select(ref l_Reader, l_strQuery, l_oParamArray);
                        if (l_InfraReturnCode == ReturnCode.OK)
                        {
                            // The factory result is cast with as. If the object it returns does
                            // not also implement IDAPrivateKeyword, l_Object is null, the next
                            // line throws, and the catch below logs the exception.
                            IDAPrivateKeyword l_Object = DAFactory.Instance.CreateIDAKeyword(m_LogType) as IDAPrivateKeyword;
                            l_ReturnCode.ReturnValue = l_Object.FillObjects(l_Reader, false);
                        }
                        // The database code is copied even on failure, so callers can tell an SQL
                        // error from an unhandled element type.
                        l_ReturnCode.ReturnCode = l_InfraReturnCode;

                        // The reader is closed as soon as the rows are mapped. Setting it to null
                        // stops the finally block from closing it a second time.
                        if (l_Reader != null)
                        {
                            l_Reader.Close();
                            l_Reader = null;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try so that a failing Close or Destroy is logged and does
                // not replace the result already built.
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    if (l_RemoteDB != null)
                    {
                        // Destroy gives the connection back to the factory. The method created it,
                        // so it must release it on every path.
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return l_ReturnCode;
        }

        /// <summary>
        /// retrieves the IDAKeywords with a given value, ny type it returns all keyword types promote,plug in, product.
        /// </summary>
        /// <param name="_KeywordsValues">The value of the keyword this method retrieves</param>
        /// <returns>The list of keywords</returns>
        public List<IDAKeyword> GetByValue(List<string> _KeywordsValues)
        {
            // Looks up keywords by a list of exact values. The values are written into the SQL
            // text as quoted literals, not as parameters, and each row becomes a Keyword holding
            // only ID, Value and Type. The result is a plain list with no return code, so a failed
            // query and a query with no matches both give an empty list.
            IInfraRemoteDb l_RemoteDb = null;
            SqlDataReader l_Reader = null;
            string l_Query = string.Empty;            
            StringBuilder l_AllKeywords = new StringBuilder();
            List<IDAKeyword> retCode = null;
            try
            {
                // The list is created before any database work, so the method returns a list
                // rather than null even when it logs an exception.
                retCode = new List<IDAKeyword>();
                // A null or empty input returns the empty list without opening a connection.
                if (_KeywordsValues != null && _KeywordsValues.Count > 0) // 2014/02/14 added check if it has anything in the list to retrieve else it dies
                {
                    l_Query = "SELECT Keyword.ID,Keyword.[Value],Keyword.[Type] FROM Keyword WHERE Keyword.[Value] IN (";
                    for (int i = 0; i < _KeywordsValues.Count; i++)
                    {
                        // Null or empty entries are skipped. For example, ["a", "", "b"] gives IN
                        // ('a', 'b').
                        if (string.IsNullOrEmpty(_KeywordsValues[i]) == false)
                        {
                            // Doubling single quotes keeps a value in one SQL literal. For
                            // example, O'Neil is written as 'O''Neil', and the database compares
                            // it with the stored text O'Neil.
                            string l_EscapedValue = _KeywordsValues[i].Replace("'", "''");
                            // The first literal is written without a leading comma, so the list
                            // never starts with ", ".
                            if (l_AllKeywords.Length == 0)
                            {
                                l_AllKeywords.Append("'" + l_EscapedValue + "'");
                            }
                            else
                            {
                                l_AllKeywords.Append(", '" + l_EscapedValue + "'");
                            }
                        }
                    }

                    // Closes the IN list that was opened in l_Query.
                    l_Query = string.Concat(l_Query, l_AllKeywords, ")");
                    l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetByValue", m_LogType);
                    // The parameter array is empty because every value is already written into the
                    // SQL text.
                    ReturnCode l_SelectReturnCode = l_RemoteDb.Select(ref l_Reader, l_Query, new object[] { });
                    if (l_SelectReturnCode == ReturnCode.OK && l_Reader != null)
                    {
                        // Each row has its own try, so a row that fails to map is logged and
                        // skipped while the other rows still load.
                        while (l_Reader.Read())
                        {
                            try
                            {
                                Keyword l_Keyword = new Keyword();
                                l_Keyword.ID.Value = l_Reader.GetInt32(0);
                                l_Keyword.Value.Value = l_Reader.GetString(1);
                                // Type is read as a byte and cast straight to KeywordType, so the
                                // column must be a one-byte integer type or GetByte throws.
                                l_Keyword.Type.Value = (CIPRemoteConstants.KeywordType)l_Reader.GetByte(2);
                                retCode.Add(l_Keyword);
                            }
                            catch (Exception ex)
                            {
                                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return retCode;
        }

        /// <summary>
        /// Return the if of the keyword. 
        /// null if it does not exist
        /// exception if error in query
        /// </summary>
        /// <param name="_keywordName"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int?> IsKeywordCaseInsensistiveNameExist(string _keywordName)
        {
            // Public entry point that owns its connection: it creates it, hands it to the private
            // overload, and destroys it in finally. The connection is created before the try, so
            // an exception from the factory goes to the caller.
            IInfraRemoteDb dbHelper = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsKeywordCaseSensistiveNameExist", m_LogType);
            try
            {
                return IsKeywordCaseInsensistiveNameExist(dbHelper, _keywordName);
            }
            finally
            {
                if (dbHelper != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy((object)dbHelper);
                    dbHelper = null;
                }
            }
        }

        /// <summary>
        /// Return the if of the keyword. 
        /// null if it does not exist
        /// exception if error in query
        /// </summary>
        /// <param name="_keywordName"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int?> IsKeywordCaseInsensistiveNameExist(IDADBTransaction _dbTransaction, string _keywordName)
        {
            // Reuses the transaction's connection so the lookup sees that transaction's
            // uncommitted changes. The direct cast throws InvalidCastException for any other
            // IDADBTransaction type, and no try catches it here. The connection is not destroyed,
            // because the transaction owns it.
            return IsKeywordCaseInsensistiveNameExist(((PrivateDBTransaction)_dbTransaction).IPRemoteDB, _keywordName);
        }

        /// <summary>
        /// Return the if of the keyword. 
        /// null if it does not exist
        /// exception if error in query
        /// </summary>
        /// <param name="_keywordName"></param>
        /// <returns></returns>
        private ReturnCodeGeneric<int?> IsKeywordCaseInsensistiveNameExist(IInfraRemoteDb ipRemoteDb, string _keywordName)
        {
            // Starts as NOT_OK, so any path that does not reach a scalar result reports failure.
            ReturnCodeGeneric<int?> l_ReturnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK);
            try
            {
                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Only the column side is lowered and right-trimmed. The parameter is sent as
                    // given, so a match needs the caller to pass the name in lowercase with no
                    // trailing spaces, unless the column collation already ignores case. For
                    // example, a stored "News " becomes "news" and matches the parameter "news".
                    string sqlCommand = "SELECT ID From Keyword WHERE LOWER(RTRIM(Value))= @1";
                    object id = null;
                    l_ReturnCode.ReturnCode = ipRemoteDb.Scalar(ref id, sqlCommand, new object[] { _keywordName });

                    // A row counts as found only when the scalar is present, not DBNull, and a
                    // positive int. The int cast assumes the ID column is an integer.
                    if (l_ReturnCode.ReturnCode == ReturnCode.OK && id != null && id != DBNull.Value && (int)id > 0)
                    {
                        l_ReturnCode.ReturnValue = (int)id;
                    }
                    else if (l_ReturnCode.ReturnCode == ReturnCode.OK)
                    {
                        l_ReturnCode.ReturnValue = null;
                    }
                }
                else
                {
                    // Reports the connection problem through the code and leaves the value at its
                    // default.
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Return the keyword with a given name
        /// </summary>
        /// <param name="_keywordName"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<IDAKeyword> GetKeywordByCaseInsensistiveName(string _keywordName)
        {
            // Passing a null transaction makes the two-argument overload run its query without a
            // transaction.
            return GetKeywordByCaseInsensistiveName(null, _keywordName);
        }

        /// <summary>
        /// Return the keyword with a given name
        /// </summary>
        /// <param name="_keywordName"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<IDAKeyword> GetKeywordByCaseInsensistiveName(IDADBTransaction _transaction, string _keywordName)
        {
            try
            {
                // Null, empty or whitespace names return OK with a null keyword and never reach
                // the database.
                if (string.IsNullOrWhiteSpace(_keywordName))
                {
                    return new ReturnCodeGeneric<IDAKeyword>(ReturnCode.OK, null);
                }

                // UPPER on both sides makes the match case-insensitive. TOP 1 with ORDER BY ID
                // DESC returns the newest row, meaning the highest ID, when several values differ
                // only in case, for example "news" with ID 4 and "NEWS" with ID 9 gives ID 9.
                string l_SQLCommand = "SELECT TOP 1 * FROM Keyword WHERE  UPPER(Value) = UPPER(@1) ORDER BY ID DESC";
                // The private keyword object is used only to run SelectFromDB and map its rows
                // into IDAKeyword objects.
                IDAPrivateKeyword l_Keyword = FactoryPrivate.Instance.CreateKeyword();

                ReturnCodeGeneric<List<IDAKeyword>> l_Keywords;
                // Without a transaction SelectFromDB handles its own connection. With one, the
                // query runs inside the caller's transaction.
                if (_transaction == null)
                {
                    l_Keywords = l_Keyword.SelectFromDB(l_SQLCommand, new object[] { _keywordName });
                }
                else
                {
                    l_Keywords = l_Keyword.SelectFromDB(_transaction, l_SQLCommand, new object[] { _keywordName });
                }
                
                // The return code is used directly as a condition, which is true when it reports
                // success.
                if (l_Keywords)
                {
                    // TOP 1 gives either one row or none. With no row, the query's own code is
                    // passed on with a null value, so "not found" still looks like success.
                    if (l_Keywords.ReturnValue.Count == 1)
                    {
                        return new ReturnCodeGeneric<IDAKeyword>(ReturnCode.OK, l_Keywords.ReturnValue[0]);
                    }
                    else
                    {
                        return new ReturnCodeGeneric<IDAKeyword>(l_Keywords, null);
                    }
                }
                else
                {
                    return new ReturnCodeGeneric<IDAKeyword>(l_Keywords, null);
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // After an exception, the result is built with a null value and whatever code that
                // constructor sets.
                return new ReturnCodeGeneric<IDAKeyword>(null);
            }
        }

        /// <summary>
        /// Return dictionary item
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<IDAKeywordTreeElem> GetDictionaryItem(int _id)
        {
            try
            {
                // Reads one keyword tree element by its ID and maps all its columns through the
                // private tree element object.
                string l_SQLCommand = "SELECT TOP 1 * FROM KeywordTreeElem WHERE  ID = @1";
                IDAPrivateKeywordTreeElem l_Keyword = FactoryPrivate.Instance.CreateKeywordTreeElem();
                ReturnCodeGeneric<List<IDAKeywordTreeElem>> l_Keywords = l_Keyword.SelectFromDB(l_SQLCommand, new object[] { _id });
                // Same handling as the keyword lookup above: one row gives OK with that element,
                // and no row passes the query's code on with a null value.
                if (l_Keywords)
                {
                    if (l_Keywords.ReturnValue.Count == 1)
                    {
                        return new ReturnCodeGeneric<IDAKeywordTreeElem>(ReturnCode.OK, l_Keywords.ReturnValue[0]);
                    }
                    else
                    {
                        return new ReturnCodeGeneric<IDAKeywordTreeElem>(l_Keywords, null);
                    }
                }
                else
                {
                    return new ReturnCodeGeneric<IDAKeywordTreeElem>(l_Keywords, null);
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return new ReturnCodeGeneric<IDAKeywordTreeElem>(null);
            }
        }

        /// <summary>
        /// Return true if a keyword with a given name exist
        /// </summary>
        /// <param name="_keywordName"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<bool> IsKeywordCaseSensistiveNameExist(string _keywordName)
        {
            // Checks whether a keyword with exactly this spelling exists. The result is true or
            // false, and the return code separates a completed check from a failed one.
            IInfraRemoteDb l_RemoteDB = null;
            ReturnCodeGeneric<bool> l_ReturnCode = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsKeywordCaseSensistiveNameExist", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // COLLATE Latin1_General_CS_AS makes this comparison case- and
                    // accent-sensitive whatever the column's own collation is, so "News" does not
                    // match "news". Only the newest matching ID is read.
                    string l_SQLCommand = "select TOP 1 ID from Keyword where Value COLLATE Latin1_General_CS_AS = @1 order by id desc";
                    object id = null;
                    l_ReturnCode.ReturnCode = l_RemoteDB.Scalar(ref id, l_SQLCommand, new object[] { _keywordName });

                    // Same positive-ID test as the case-insensitive lookup. A missing row, DBNull
                    // or an ID of zero or less all count as not found.
                    if (l_ReturnCode.ReturnCode == ReturnCode.OK && id != null && id != DBNull.Value && (int)id > 0)
                    {
                        l_ReturnCode.ReturnValue = true;
                    }
                    else if (l_ReturnCode.ReturnCode == ReturnCode.OK)
                    {
                        l_ReturnCode.ReturnValue = false;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (l_RemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                    l_RemoteDB = null;
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Get a keyword by name
        /// </summary>
        /// <param name="_keywordName"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<IDAKeyword> GetByValueWithoutInsert(string _keywordName)
        {
            ReturnCodeGeneric<IDAKeyword> l_ReturnCode = new ReturnCodeGeneric<IDAKeyword>(ReturnCode.NOT_OK, null);

            // A null name gives NOT_OK with a null keyword and no query.
            if (_keywordName == null)
            {
                return l_ReturnCode;
            }

            try
            {
                IDAPrivateKeyword l_Keyword = FactoryPrivate.Instance.CreateKeyword();                
                // Only the column is uppercased, so the caller must pass the name in uppercase.
                // For example, "News" never matches, because UPPER(Value) yields "NEWS". Ties go
                // to the highest ID.
                string l_SQLCommand = "Select TOP 1 * from Keyword where UPPER(Value) = @1 ORDER BY ID DESC";
                ReturnCodeGeneric<List<IDAKeyword>> l_Keywords = l_Keyword.SelectFromDB(l_SQLCommand, new object[] { _keywordName }, false);
                // Copies the query's code into the result through the conversion that
                // ReturnCodeGeneric supports.
                l_ReturnCode.ReturnCode = l_Keywords;
                // The keyword is set only when the query succeeded and returned at least one row.
                // Otherwise the value stays null and the copied code is kept.
                if (l_Keywords == ReturnCode.OK && l_Keywords.ReturnValue != null && l_Keywords.ReturnValue.Count > 0)
                {
                    l_ReturnCode.ReturnValue = l_Keywords.ReturnValue.First();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }

            return l_ReturnCode;
        }


        /// <summary>
        /// get all keywords from a keywordgrid
        /// </summary>
        /// <param name="_keywordGridId">The id of the keywordgrid from where you want all keywords</param>
        /// <returns>List of IDAKeywords</returns>
        public ReturnCodeGeneric<List<IDAKeyword>> GetAllKeywordsInKeywordGrid(int _keywordGridId)
        {
            ReturnCodeGeneric<List<IDAKeyword>> l_ReturnCode = new ReturnCodeGeneric<List<IDAKeyword>>(ReturnCode.NOT_OK, null);

            try
            {
                // The inner query finds the IDs of keywords placed in any cell of any tab of grid
                // @1. Tabs link to grids through KeywordGridTab. The outer DISTINCT returns a
                // keyword placed in several cells only once, and the rows are sorted by Value.
                string l_SQLCommand = "SELECT DISTINCT KeyWord.ID, KeyWord.Value, KeyWord.Type FROM KeyWord ";
                l_SQLCommand += "WHERE KeyWord.ID IN(";
                l_SQLCommand += "SELECT KeyWord.ID FROM KeyWord JOIN KeywordGridElem ";
                l_SQLCommand += "ON KeyWord.ID = KWID ";
                l_SQLCommand += "JOIN KeywordGridTab ";
                l_SQLCommand += "ON KeywordGridTab.ID = TabID ";
                l_SQLCommand += "WHERE KWGridID = @1";
                l_SQLCommand += ") ORDER BY KeyWord.Value";

                IDAPrivateKeyword l_Object = FactoryPrivate.Instance.CreateKeyword();
                // The whole result, code included, comes from SelectFromDB, which maps the three
                // selected columns into keyword objects.
                l_ReturnCode = l_Object.SelectFromDB(l_SQLCommand, new object[] { (int)_keywordGridId });
                // A null from SelectFromDB is replaced so callers always get a non-null result
                // object.
                if (null == l_ReturnCode)
                {
                    l_ReturnCode = new ReturnCodeGeneric<List<IDAKeyword>>(ReturnCode.NOT_OK, null);
                }
                else if (l_ReturnCode.ReturnCode != ReturnCode.OK)
                {
                    l_ReturnCode.ReturnValue = null; 
                }               
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Return All Keywords In KeywordTree
        /// </summary>
        /// <param name="_keywordTreeId"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAKeyword>> GetAllKeywordsInKeywordTree(int _keywordTreeId)
        {
            ReturnCodeGeneric<List<IDAKeyword>> l_ReturnCode = new ReturnCodeGeneric<List<IDAKeyword>>(ReturnCode.NOT_OK, null);

            try
            {
                // Same shape as the grid query, but keywords are found through KeywordTreeElem
                // rows whose KeywordTreeID is @1. DISTINCT removes keywords placed more than once
                // in the tree.
                string l_SQLCommand = "SELECT DISTINCT KeyWord.ID, KeyWord.Value, KeyWord.Type FROM KeyWord ";
                l_SQLCommand += "WHERE KeyWord.ID IN(";
                l_SQLCommand += "SELECT KeyWord.ID FROM KeyWord JOIN KeywordTreeElem ";
                l_SQLCommand += "ON KeyWord.ID = KWID ";
                l_SQLCommand += "WHERE KeywordTreeID = @1 ";
                l_SQLCommand += ") ORDER BY KeyWord.Value";

                IDAPrivateKeyword l_Object = FactoryPrivate.Instance.CreateKeyword();
                // Returns SelectFromDB's result, then applies the same null and failure handling
                // as the grid method.
                l_ReturnCode = l_Object.SelectFromDB(l_SQLCommand, new object[] { (int)_keywordTreeId });
                if (null == l_ReturnCode)
                {
                    l_ReturnCode = new ReturnCodeGeneric<List<IDAKeyword>>(ReturnCode.NOT_OK, null);
                }
                else if (l_ReturnCode.ReturnCode != ReturnCode.OK)
                {
                    l_ReturnCode.ReturnValue = null;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Get all the keywords belonging to an asset (A query that does a union assetitem keywords and asset keywords not duplicated
        /// </summary>
        /// <param name="_assetId"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<string>> GetKeywordsFromAsset(int _assetId)
        {
            // Returns only the trimmed values of an asset's keywords, from the same table function
            // and in the same Num order as the Asset case in GetElemKeywords.
            IInfraRemoteDb l_RemoteDB = null;
            SqlDataReader l_Reader = null;
            ReturnCodeGeneric<List<string>> l_ReturnCode = new ReturnCodeGeneric<List<string>>(ReturnCode.NOT_OK, null);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToAsset", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string l_SQLCommand = "SELECT [Value] FROM [dbo].[TorbetorFct_GetAllAssetKWs](@1) ORDER BY [Num]";
                    l_ReturnCode.ReturnCode = l_RemoteDB.Select(ref l_Reader, l_SQLCommand, new object[] { (int)_assetId });

                    // The list is built only when the select reports OK and gave a reader.
                    // Otherwise the value stays null and the select's code is returned.
                    if (l_ReturnCode.ReturnCode == ReturnCode.OK && l_Reader != null)
                    {
                        List<string> keywords = new List<string>();
                        while (l_Reader.Read())
                        {
                            keywords.Add(l_Reader.GetString(0).Trim());// 2014/01/28 added Trim() cause the database on this method does not trim the value
                        }
                        l_ReturnCode.ReturnValue = keywords;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // The reader and the connection are released in separate try blocks, so a failing
                // Close still lets Destroy run. Errors in either are swallowed without being
                // logged.
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                }
                catch (Exception)
                {
                    
                }
                
                try
                {
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception)
                {
                    
                }                
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Get all the keywords belonging to an asset (A query that does a union assetitem keywords and asset keywords not duplicated
        /// </summary>
        /// <param name="_assetId"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAKeywordIdValue>> GetKeywordsIdValueFromAssetItem(int _assetId)
        {
            // Despite its name, _assetId is passed to the asset-item table function as the asset
            // item's ID. The method returns ID and trimmed value pairs for the keywords of two
            // types only.
            IInfraRemoteDb l_RemoteDB = null;
            SqlDataReader l_Reader = null;
            ReturnCodeGeneric<List<IDAKeywordIdValue>> l_ReturnCode = new ReturnCodeGeneric<List<IDAKeywordIdValue>>(ReturnCode.NOT_OK, null);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToAsset", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // query explanation : select keys from assetItem keys where type is plugin (1)or Promotional(2). Also selects asset keys if the assetitem has his asset attached.
                    string l_SQLCommand = "SELECT ID, [Value] FROM dbo.TorbetorFct_GetAssetItemKWs(@1) WHERE (TypeID=@2 OR TypeID=@3)";
                    // The two keyword types are cast to int so they are sent as numbers, to be
                    // compared with the function's TypeID column.
                    l_ReturnCode.ReturnCode = l_RemoteDB.Select(ref l_Reader, l_SQLCommand, new object[] { (int)_assetId, (int)CIPRemoteConstants.KeywordType.PLUGINKEYWORD, (int)CIPRemoteConstants.KeywordType.PROMOTIONALKEYWORD });

                    if (l_ReturnCode.ReturnCode == ReturnCode.OK && l_Reader != null)
                    {
                        List<IDAKeywordIdValue> keywords = new List<IDAKeywordIdValue>();
                        while (l_Reader.Read())
                        {
                            // One IDAKeywordIdValue is created per row. ID is read as an int and
                            // Value as a string, so neither column may be NULL or the read throws
                            // and the whole call fails with NOT_OK.
                            IDAKeywordIdValue keyword = DAFactory.Instance.CreateIDAKeywordIdValue("GetKeywordsFromAsset");
                            keyword.ID = l_Reader.GetInt32(0);
                            keyword.Value = l_Reader.GetString(1).Trim();// 2014/01/28 added Trim() cause the database on this method does not trim the value
                            keywords.Add(keyword);
                        }
                        l_ReturnCode.ReturnValue = keywords;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                }
                catch (Exception)
                {

                }

                try
                {
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception)
                {

                }
            }

            return l_ReturnCode;
        }        

        /// <summary>
        /// Get keywords belonging to an asset item
        /// </summary>
        /// <param name="_assetItemId"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<string>> GetKeywordsFromAssetItem(int _assetItemId)
        {
            IInfraRemoteDb l_RemoteDB = null;
            SqlDataReader l_Reader = null;
            ReturnCodeGeneric<List<string>> l_ReturnCode = new ReturnCodeGeneric<List<string>>(ReturnCode.NOT_OK, null);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToAsset", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Unlike the ID/value method above, this query does not filter on keyword
                    // type, so keywords of every type are returned.
                    string l_SQLCommand = "SELECT [Value] FROM [dbo].[TorbetorFct_GetAssetItemKWs](@1)";
                    l_ReturnCode.ReturnCode = l_RemoteDB.Select(ref l_Reader, l_SQLCommand, new object[] { (int)_assetItemId });

                    if (l_ReturnCode.ReturnCode == ReturnCode.OK && l_Reader != null)
                    {
                        List<string> keywords = new List<string>();
                        while (l_Reader.Read())
                        {
                            keywords.Add(l_Reader.GetString(0).Trim());// 2014/01/28 added Trim() cause the database on this method does not trim the value
                        }
                        l_ReturnCode.ReturnValue = keywords;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                }
                catch (Exception)
                {

                }

                try
                {
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception)
                {

                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Get keywords belonging to an log
        /// </summary>
        /// <param name="_logId"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<string>> GetKeywordsFromLog(int _logId)
        {
            IInfraRemoteDb l_RemoteDB = null;
            SqlDataReader l_Reader = null;
            ReturnCodeGeneric<List<string>> l_ReturnCode = new ReturnCodeGeneric<List<string>>(ReturnCode.NOT_OK, null);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToAsset", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // This query has no ORDER BY, so the values are not guaranteed to follow the
                    // Num order that the Log case in GetElemKeywords uses.
                    string l_SQLCommand = "SELECT [Value] FROM LogKeyWord, Keyword WHERE KWID=Keyword.ID AND LogID=@1";
                    l_ReturnCode.ReturnCode = l_RemoteDB.Select(ref l_Reader, l_SQLCommand, new object[] { (int)_logId });

                    if (l_ReturnCode.ReturnCode == ReturnCode.OK && l_Reader != null)
                    {
                        List<string> keywords = new List<string>();
                        while (l_Reader.Read())
                        {
                            keywords.Add(l_Reader.GetString(0).Trim());// 2014/01/28 added Trim() cause the database on this method does not trim the value
                        }
                        l_ReturnCode.ReturnValue = keywords;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                }
                catch (Exception)
                {

                }

                try
                {
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception)
                {

                }
            }

            return l_ReturnCode;
        }

        #region Dictionary Keyword DA Methods
        /// <summary>
        /// Returns all keywords.
        /// </summary>
        /// <param name="_typeFilters">An array with keywordtypes you want filter your query on. If null is provided the query will return all keywords</param>
        /// <param name="_orderBy">Order the results of the query.</param>
        /// <param name="_LoadKeyword"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> GetAllKeywords(CIPRemoteConstants.KeywordType[] _typeFilters, IDAOrderBy<IDAKeyword> _orderBy, System.Action<int, String, byte> _LoadKeyword)
        {
            // Streams keywords to a caller callback in two phases. First all rows are copied into
            // memory and the reader and connection are released; only then is _LoadKeyword called
            // once per row. The result's value is the number of keywords passed to the callback.
            IInfraRemoteDb l_RemoteDB = null;
            SqlDataReader l_Reader = null;

            // Stays NOT_OK with zero unless the query and every callback finish. A failure after
            // some callbacks have run still leaves NOT_OK, even though some keywords were already
            // delivered.
            ReturnCodeGeneric<int> returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                List<Tuple<int, String, byte>> l_KeywordValues = new List<Tuple<int, String, byte>>();
                bool l_IsQuerySucceeded = false;

                #region first save the object in List<Tuple<int, String, byte>> before calling the loadKeyword action !!! otherwise the dictionary freezes !!!
                try
                {
                    // A null filter becomes an empty array, which later removes the WHERE clause
                    // so every type is returned.
                    if (_typeFilters == null)
                    {
                        _typeFilters = new CIPRemoteConstants.KeywordType[0];
                    }

                    // A null order becomes the factory's default IDAOrderBy, so GetOrderBy can
                    // always be called.
                    if (_orderBy == null)
                    {
                        _orderBy = DAFactory.Instance.CreateIDAOrderBy<IDAKeyword>("GetAllKeywords");
                    }

                    // Builds "WHERE (Type = x OR Type = y OR Type = " from the filter's byte
                    // values. For example, two types with byte values x and y leave one trailing "
                    // OR Type = " that is cut off below.
                    StringBuilder l_StringBuilderFilter = new StringBuilder("WHERE (Type = ");
                    foreach (CIPRemoteConstants.KeywordType l_Type in _typeFilters)
                    {
                        l_StringBuilderFilter.Append((byte)l_Type);
                        l_StringBuilderFilter.Append(" OR Type = ");
                    }

                    // With no filters nothing was appended after the prefix, so its length is
                    // unchanged and the whole clause is cleared.
                    if (l_StringBuilderFilter.Length <= "WHERE (Type = ".Length)
                    {
                        l_StringBuilderFilter.Clear();
                    }
                    else
                    {
                        // Remove last OR type =
                        l_StringBuilderFilter.Length -= " OR Type = ".Length;
                        // Trimming the 11 characters of " OR Type = " gives "WHERE (Type = x OR
                        // Type = y". Adding ") " closes it, and the trailing space separates it
                        // from the ORDER BY text.
                        l_StringBuilderFilter.Append(") ");
                    }

                    StringBuilder l_SelectQuery = new StringBuilder();
                    l_SelectQuery.Append("select KeyWord.ID, Value, Type FROM KeyWord ");
                    l_SelectQuery.Append(l_StringBuilderFilter);
                    // The ORDER BY text from _orderBy is appended as given, so it decides the
                    // order in which the callback receives keywords.
                    l_SelectQuery.Append(_orderBy.GetOrderBy());
                    string l_SelectQueryString = l_SelectQuery.ToString();

                    l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToAsset", m_LogType);

                    if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        // This Select overload takes no parameter array, because the type values
                        // are already written into the SQL text.
                        ReturnCode retCode = l_RemoteDB.Select(ref l_Reader, l_SelectQueryString);
                        if (retCode == ReturnCode.OK && l_Reader != null)
                        {
                            while (l_Reader.Read())
                            {
                                // Rows are only copied here, as ID, value and type byte tuples.
                                // Calling the callback while reading would keep the reader and
                                // connection open during the caller's work.
                                l_KeywordValues.Add(new Tuple<int, String, byte>(l_Reader.GetInt32(0), l_Reader.GetString(1), l_Reader.GetByte(2)));
                            }

                            // This flag alone lets the callback phase run. Every other path leaves
                            // it false, and the return code set on that path is kept.
                            l_IsQuerySucceeded = true;
                        }
                        else if (retCode)
                        {
                            returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
                        }
                        else
                        {
                            returnCode = new ReturnCodeGeneric<int>(retCode, 0);
                        }
                    }
                    else
                    {
                        returnCode = new ReturnCodeGeneric<int>(ReturnCode.NONE_DATABASE_CONNECTED, 0);
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
                }
                finally
                {
                    // The reader and connection are released before any callback runs. Each
                    // release has its own try, so one failure does not block the other.
                    try
                    {
                        if (l_Reader != null)
                        {
                            l_Reader.Close();
                            l_Reader = null;
                        }
                    }
                    catch (Exception)
                    {

                    }

                    try
                    {
                        if (l_RemoteDB != null)
                        {
                            InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                            l_RemoteDB = null;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                #endregion

                // If _LoadKeyword is null or throws, the outer catch logs it and the result stays
                // NOT_OK with zero. With no rows the callback is never called and the result is OK
                // with zero.
                if (l_IsQuerySucceeded)
                {
                    foreach (var l_KeywordValue in l_KeywordValues)
                    {
                        _LoadKeyword.Invoke(l_KeywordValue.Item1, l_KeywordValue.Item2, l_KeywordValue.Item3);
                    }

                    returnCode = new ReturnCodeGeneric<int>(ReturnCode.OK, l_KeywordValues.Count);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnCode;
        }

        /// <summary>
        /// Checks if the keyword is inside a dictionary
        /// </summary>
        /// <param name="_keywordId"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<String> KeywordBelongsToSomeDictionary(int _keywordId)
        {
            IInfraRemoteDb l_RemoteDB = null;
            ReturnCodeGeneric<String> l_ReturnCode = new ReturnCodeGeneric<String>(ReturnCode.NOT_OK, null);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToSomeDictionary", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Returns the name of one keyword tree that contains the keyword. TOP 1 has no
                    // ORDER BY, so when several trees hold it, which name comes back is not fixed.
                    string l_SQLCommand = "SELECT TOP 1 Name FROM KeywordTreeElem JOIN KeywordTree ON KeywordTreeID = KeywordTree.ID WHERE KWID=@1";
                    object id = null;
                    l_ReturnCode.ReturnCode = l_RemoteDB.Scalar(ref id, l_SQLCommand, new object[] { (int)_keywordId });

                    // No row leaves the value null while the code is OK. Callers should read a
                    // null name as "in no dictionary".
                    if (l_ReturnCode.ReturnCode == ReturnCode.OK && id != null && id != System.DBNull.Value)
                    {
                        l_ReturnCode.ReturnValue = (string)id;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (l_RemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                    l_RemoteDB = null;
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Checks if the keyword is inside an asset
        /// </summary>
        /// <param name="_keywordId"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<String> KeywordBelongsToSomeAsset(int _keywordId)
        {
            IInfraRemoteDb l_RemoteDB = null;
            SqlDataReader l_Reader = null;
            ReturnCodeGeneric<String> l_ReturnCode = new ReturnCodeGeneric<String>(ReturnCode.NOT_OK, null);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToAsset", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Looks for an asset that has the keyword and one of that asset's items, and
                    // returns a label built from the item's Name and DisplayLsmKey. TOP 1 has no
                    // ORDER BY, so the chosen item is not fixed when several qualify.
                    string l_SQLCommand = "SELECT TOP 1 AssetItem.Name, DisplayLsmKey FROM Asset, AssetItem, AssetKeyword where AssetKeyword.AssetID = Asset.ID and AssetItem.AssetID = Asset.ID AND KeywordID = @1 ";

                    l_ReturnCode.ReturnCode = l_RemoteDB.Select(ref l_Reader, l_SQLCommand, new object[] { (int)_keywordId });

                    // HasRows keeps the value null, with code OK, when no asset uses the keyword.
                    if (l_ReturnCode.ReturnCode == ReturnCode.OK && l_Reader != null && l_Reader.HasRows)
                    {
                        StringBuilder l_StringBuilder = new StringBuilder();
                        if (l_Reader.Read())
                        {
                            // NULL columns are left out. For example, Name "Clip" with
                            // DisplayLsmKey "K1" gives "Clip K1", a NULL name gives "K1", and both
                            // NULL give an empty string.
                            if (!l_Reader.IsDBNull(0))
                            {
                                l_StringBuilder.Append(l_Reader.GetString(0));
                                l_StringBuilder.Append(" ");
                            }

                            if (!l_Reader.IsDBNull(1))
                            {
                                l_StringBuilder.Append(l_Reader.GetString(1));
                            }

                        }
                        l_ReturnCode.ReturnValue = l_StringBuilder.ToString();
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (l_Reader != null)
                {
                    l_Reader.Close();
                    l_Reader = null;
                }
                if (l_RemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                    l_RemoteDB = null;
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Checks if the keyword is used by something other than a dictionary
        /// </summary>
        /// <param name="_keywordId"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<Boolean> KeywordBelongsToSomethingOtherThanDico(int _keywordId)
        {
            IInfraRemoteDb l_RemoteDB = null;
            ReturnCodeGeneric<bool> l_ReturnCode = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToSomething", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // SELECT 1 : in this case we do not need the values, just if it exists.
                    string l_SQLCommand = "IF EXISTS (SELECT TOP 1 1 from KeywordGridElem WHERE KWID=@1) " +
                                                "OR EXISTS (SELECT TOP 1 1 from AssetKeyword WHERE KeywordID=@1) " +
                                                "OR EXISTS (SELECT TOP 1 1 from LogsheetKeyWord WHERE KWID=@1) " +
                                                "OR EXISTS (SELECT TOP 1 1 from LogKeyWord WHERE KWID=@1) " +
                                                "OR EXISTS (SELECT TOP 1 1 from VtrBatchItemKeyword WHERE KeywordID=@1) " +
                                                "SELECT 1 FROM KeyWord WHERE ID = @1";

                    object id = null;
                    l_ReturnCode.ReturnCode = l_RemoteDB.Scalar(ref id, l_SQLCommand, new object[] { (int)_keywordId });

                    // Any non-null scalar means the keyword is in use. A null scalar with OK means
                    // it is used only by dictionaries, or not at all.
                    if (l_ReturnCode.ReturnCode == ReturnCode.OK && id != null && id != System.DBNull.Value)
                    {
                        l_ReturnCode.ReturnValue = true;
                    }
                    else if (l_ReturnCode.ReturnCode == ReturnCode.OK)
                    {
                        l_ReturnCode.ReturnValue = false;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception)
                {

                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Gets X first keywords
        /// </summary>
        /// <param name="_xFirst">Amount of keywords returned</param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAKeyword>> GetXFirstKeyword(uint _xFirst)
        {
            ReturnCodeGeneric<List<IDAKeyword>> l_ReturnCode = new ReturnCodeGeneric<List<IDAKeyword>>(ReturnCode.NOT_OK, null);

            try
            {
                // _xFirst is a uint, so the text written after TOP is always a non-negative
                // integer. For example, 50 gives "SELECT TOP 50 *", and 0 gives no rows. Sorting
                // ascending by Value makes this the first page for the paging method below.
                string l_SQLCommand = "SELECT TOP " + _xFirst + " * FROM Keyword order by Value Asc";
                IDAPrivateKeyword l_Object = FactoryPrivate.Instance.CreateKeyword();
                l_ReturnCode = l_Object.SelectFromDB(l_SQLCommand, new object[] { });
                // Same null and failure handling as the grid and tree queries: a null result
                // becomes NOT_OK, and a failed one has its list cleared.
                if (null == l_ReturnCode)
                {
                    l_ReturnCode = new ReturnCodeGeneric<List<IDAKeyword>>(ReturnCode.NOT_OK, null);
                }
                else if (l_ReturnCode.ReturnCode != ReturnCode.OK)
                {
                    l_ReturnCode.ReturnValue = null;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Returns the next page after a given value: up to _xFirst keywords whose Value sorts
        /// strictly after _keywordValueBiggerThan, in ascending order. To page, pass the last value
        /// of the previous page. For example, if a page ends with "Mars", the next call starts at
        /// the first value after "Mars". Keywords whose value equals the boundary are skipped, so
        /// paging this way relies on values being distinct.
        /// </summary>
        public ReturnCodeGeneric<List<IDAKeyword>> GetXFirstKeywordBiggerThan(uint _xFirst, String _keywordValueBiggerThan)
        {
            ReturnCodeGeneric<List<IDAKeyword>> l_ReturnCode = new ReturnCodeGeneric<List<IDAKeyword>>(ReturnCode.NOT_OK, null);

            try
            {
                string l_SQLCommand = "SELECT TOP " + _xFirst + " * FROM Keyword WHERE Value > @1 order by Value Asc";
                IDAPrivateKeyword l_Object = FactoryPrivate.Instance.CreateKeyword();
                l_ReturnCode = l_Object.SelectFromDB(l_SQLCommand, new object[] { _keywordValueBiggerThan });
                if (null == l_ReturnCode)
                {
                    l_ReturnCode = new ReturnCodeGeneric<List<IDAKeyword>>(ReturnCode.NOT_OK, null);
                }
                else if (l_ReturnCode.ReturnCode != ReturnCode.OK)
                {
                    l_ReturnCode.ReturnValue = null;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Check if keyword exact name exists
        /// </summary>
        /// <param name="_listKeywordName"></param>
        /// <returns>
        /// ReturnCode = Something bad happen while checking on the SQL.
        /// ReturnValue = The number of Keyword exactly same as the name in the list
        /// </returns>
        public ReturnCodeGeneric<int> CountExistingExactKeywordName(List<String> _listKeywordName)
        {
            IInfraRemoteDb l_IPDRemoteDB = null;
            ReturnCodeGeneric<int> l_ReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            // A null or empty list returns OK with zero and no query, so callers need not
            // special-case it.
            if (_listKeywordName == null || _listKeywordName.Count < 1)
            {
                return new ReturnCodeGeneric<int>(ReturnCode.OK, 0);
            }

            try
            {
                StringBuilder l_StringBuilderkeywordName = new StringBuilder();
                // Each name is quoted with its single quotes doubled. For example, ["a", "b'c"]
                // becomes "'a', 'b''c', " before the trailing separator is cut. A null entry makes
                // Replace throw, which is logged and returns NOT_OK.
                foreach (var l_KeywordName in _listKeywordName)
                {
                    l_StringBuilderkeywordName.Append("'");
                    l_StringBuilderkeywordName.Append(l_KeywordName.Replace("'", "''"));
                    l_StringBuilderkeywordName.Append("'");
                    l_StringBuilderkeywordName.Append(", ");
                }
                // Removes the final ", ", leaving "'a', 'b''c'".
                l_StringBuilderkeywordName.Length -= ", ".Length;

                StringBuilder l_StringBuilder = new StringBuilder();
                // The count is of keyword rows, so two rows sharing a value each count, while a
                // name repeated in the list adds nothing extra.
                l_StringBuilder.Append("Select Count(0) from Keyword where Value IN (");
                l_StringBuilder.Append(l_StringBuilderkeywordName);
                l_StringBuilder.Append(")");

                l_IPDRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CountExistingExactKeywordName", m_LogType);
                if (l_IPDRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    object l_Object = null;
                    ReturnCode retCode = l_IPDRemoteDB.Scalar(ref l_Object, l_StringBuilder.ToString(), new object[] { });
                    // A null code from Scalar leaves the initial NOT_OK in place.
                    if (retCode != null)
                    {
                        l_ReturnCode.ReturnCode = retCode;
                    }
                    if (l_ReturnCode == ReturnCode.OK)
                    {
                        // COUNT returns an int, so the unboxing cast fits the usual result. The
                        // value is set only when the code is OK.
                        l_ReturnCode.ReturnValue = (int)l_Object;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (l_IPDRemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy((object)l_IPDRemoteDB);
                    l_IPDRemoteDB = null;
                }
            }

            return l_ReturnCode;
        }


        /// <summary>
        /// Count All Keyword
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<int> GetNumberOfKeywords()
        {
            IInfraRemoteDb l_IPDRemoteDB = null;
            ReturnCodeGeneric<int> l_ReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                StringBuilder l_StringBuilder = new StringBuilder();
                // Counts every row in Keyword. The code and value handling below match
                // CountExistingExactKeywordName.
                l_StringBuilder.Append("Select Count(0) from Keyword");
                l_IPDRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CountExistingExactKeywordName", m_LogType);
                if (l_IPDRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    object l_Object = null;
                    ReturnCode retCode = l_IPDRemoteDB.Scalar(ref l_Object, l_StringBuilder.ToString(), new object[] { });
                    if (retCode != null)
                    {
                        l_ReturnCode.ReturnCode = retCode;
                    }
                    if (l_ReturnCode == ReturnCode.OK)
                    {
                        l_ReturnCode.ReturnValue = (int)l_Object;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (l_IPDRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_IPDRemoteDB);
                        l_IPDRemoteDB = null;
                    }
                }
                catch (Exception)
                {

                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Return the type of the keyword, null if does not exist
        /// </summary>
        /// <param name="_keywordName"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<CIPRemoteConstants.KeywordType?> GetType(String _keywordName)
        {
            IInfraRemoteDb l_IPDRemoteDB = null;
            ReturnCodeGeneric<CIPRemoteConstants.KeywordType?> l_ReturnCode = new ReturnCodeGeneric<CIPRemoteConstants.KeywordType?>(ReturnCode.NOT_OK, null);

            try
            {
                // Exact match on Value. When several rows share the value, TOP 1 with ORDER BY ID
                // DESC takes the type of the newest one.
                String l_SQLCommand = "SELECT TOP 1 Type FROM Keyword WHERE Value = @1 ORDER BY ID DESC";
                l_IPDRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CountExistingExactKeywordName", m_LogType);
                if (l_IPDRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    object l_Object = null;
                    ReturnCode retCode = l_IPDRemoteDB.Scalar(ref l_Object, l_SQLCommand, new object[] { _keywordName });
                    if (retCode != null)
                    {
                        l_ReturnCode.ReturnCode = retCode;
                    }
                    // A missing row returns a null type with the query's code, which is OK when
                    // the query ran. This keeps "does not exist" apart from failure.
                    if (l_Object == null || l_Object == DBNull.Value)
                    {
                        l_ReturnCode.ReturnValue = null;
                    }
                    else if (l_ReturnCode == ReturnCode.OK && Enum.IsDefined(typeof(CIPRemoteConstants.KeywordType), l_Object))
                    {
                        l_ReturnCode.ReturnValue = (CIPRemoteConstants.KeywordType)l_Object;
                    }
                    else
                    {
                        l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
                        l_ReturnCode.ReturnValue = null;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (l_IPDRemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy((object)l_IPDRemoteDB);
                    l_IPDRemoteDB = null;
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Return the id and type of the keyword, null if does not exist
        /// </summary>
        /// <param name="_keywordName"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<IDAKeywordIDType> GetIDType(String _keywordName)
        {
            IInfraRemoteDb l_RemoteDb = null;
             
            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDType", m_LogType);

                // Public overload that owns its connection. The private overload does the lookup,
                // and finally destroys the connection even after the return statement has run.
                return GetIDType(l_RemoteDb, _keywordName);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return new ReturnCodeGeneric<IDAKeywordIDType>(null);                
            }
            finally
            {
                try
                {
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);                    
                }
            }
        }

        /// <summary>
        /// Return the id and type of the keyword, null if does not exist
        /// </summary>
        /// <param name="_transaction"></param>
        /// <param name="_keywordName"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<IDAKeywordIDType> GetIDType(IDADBTransaction _transaction, String _keywordName)
        {
            try
            {
                // With as, a transaction of another type or a null transaction gives a null
                // reference on .IPRemoteDB. That exception is caught and logged, and the result is
                // built with a null value. The connection is left open for its owner.
                return GetIDType((_transaction as PrivateDBTransaction).IPRemoteDB, _keywordName);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return new ReturnCodeGeneric<IDAKeywordIDType>(null);
            }
        }

        /// <summary>
        /// Return the id and type of the keyword, null if does not exist
        /// </summary>
        /// <param name="_ipRemoteDb"></param>
        /// <param name="_keywordName"></param>
        /// <returns></returns>
        private ReturnCodeGeneric<IDAKeywordIDType> GetIDType(IInfraRemoteDb _ipRemoteDb, String _keywordName)
        {
            // No initial value is set here. Every path below, the catch included, assigns a result
            // before the return.
            ReturnCodeGeneric<IDAKeywordIDType> l_ReturnCode;
            SqlDataReader l_Reader = null;
             
            try
            {                
                if (_ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The parameter is trimmed and lowercased to match the trimmed, lowercased
                    // column. The name is compared for equality, so % and _ in it are matched
                    // literally.
                    String l_SQLCommand = "SELECT TOP 1 ID, [Type] From Keyword WHERE LTRIM(RTRIM(LOWER(Value))) = @1";
                    ReturnCode retCode = _ipRemoteDb.Select(ref l_Reader, l_SQLCommand, new object[] { _keywordName.IPD_SafeToString().Trim().ToLower() });

                    if (retCode == ReturnCode.OK)
                    {
                        IDAKeywordIDType keywordResult = null;
                        // Only the first row is read. No row gives OK with a null value, which
                        // means the keyword does not exist.
                        if (l_Reader.Read())
                        {
                            // ID is read as an int and Type as a byte, so both columns must be
                            // non-NULL and of those types. Any other value throws and the catch
                            // turns it into NOT_OK.
                            keywordResult = FactoryPrivate.Instance.CreateIDAKeywordIDType(l_Reader.GetInt32(0), (CIPRemoteConstants.KeywordType)l_Reader.GetByte(1));
                        }
                        l_ReturnCode = new ReturnCodeGeneric<IDAKeywordIDType>(ReturnCode.OK, keywordResult);
                    }
                    else
                    {
                        l_ReturnCode = new ReturnCodeGeneric<IDAKeywordIDType>(retCode, null);
                    }
                }
                else
                {
                    l_ReturnCode = new ReturnCodeGeneric<IDAKeywordIDType>(ReturnCode.NONE_DATABASE_CONNECTED, null);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode = new ReturnCodeGeneric<IDAKeywordIDType>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                // The reader is closed here, but the connection is not destroyed, because
                // whichever public overload called this one owns it.
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);                    
                }
            }

            return l_ReturnCode;
        }        

        /// <summary>
        /// Return the id of the keyword, null if does not exist
        /// </summary>
        /// <param name="_keywordName"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int?> GetKeywordId(String _keywordName)
        {
            IInfraRemoteDb l_RemoteDB = null;
            ReturnCodeGeneric<int?> l_ReturnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            try
            {
                // The COLLATE clause on the parameter makes the comparison case-sensitive, so
                // "News" and "news" are different keywords here. The newest matching ID wins.
                String l_SQLCommand = "SELECT TOP 1 ID FROM Keyword WHERE Value = @1 COLLATE SQL_Latin1_General_CP1_CS_AS ORDER BY ID DESC";
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKeywordId", m_LogType);
                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The generic Scalar returns the whole result, code included, and replaces the
                    // initial one. A null _keywordName makes Trim throw, which is caught and
                    // reported as NOT_OK.
                    l_ReturnCode = l_RemoteDB.Scalar<int?>(l_SQLCommand, new object[] { _keywordName.Trim() });//the database does not trim the value
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (l_RemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                    l_RemoteDB = null;
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Update the keyword from the dictionary
        /// </summary>
        /// <param name="_whereKeywordName"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> UpdateByName(string _whereKeywordName, String _newKeywordName, CIPRemoteConstants.KeywordType _newKeywordType)
        {
            IInfraRemoteDb l_RemoteDB = null;
            ReturnCodeGeneric<int> l_ReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UnlockAllFromUser", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Every row whose Value equals _whereKeywordName is renamed and retyped, so
                    // several rows can change at once. The returned value is the row count
                    // reported by Update.
                    string l_SQLCommand = "UPDATE Keyword SET Value = @1, Type = @2 WHERE Value = @3";

                    ReturnCodeGeneric<int> languageResult = l_RemoteDB.Update(l_SQLCommand, new object[] { _newKeywordName, _newKeywordType, _whereKeywordName });
                    // A null result from Update keeps the initial NOT_OK with zero.
                    if (languageResult != null)
                    {
                        l_ReturnCode = languageResult;
                    }

                    // Forces the row count to zero whenever the code is not OK, so a failed update
                    // never reports changed rows.
                    if (l_ReturnCode != ReturnCode.OK)
                    {
                        l_ReturnCode.ReturnValue = 0;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (l_RemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                    l_RemoteDB = null;
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Update the keyword from the dictionary
        /// </summary>
        /// <param name="_whereKeywordId"></param>
        /// <param name="_newKeywordName"></param>
        /// <param name="_newKeywordType"></param>
        /// <returns>
        /// int = Number of rows affected by the SQL
        /// </returns>
        public ReturnCodeGeneric<int> UpdateById(int _whereKeywordId, String _newKeywordName, CIPRemoteConstants.KeywordType _newKeywordType)
        {
            IInfraRemoteDb l_RemoteDB = null;
            ReturnCodeGeneric<int> l_ReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UnlockAllFromUser", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Matches by ID, so only the keyword with that ID changes. Zero means no row
                    // had that ID or the update failed; the code tells which.
                    string l_SQLCommand = "UPDATE Keyword SET Value = @1, Type = @2 WHERE ID = @3";

                    ReturnCodeGeneric<int> languageResult = l_RemoteDB.Update(l_SQLCommand, new object[] { _newKeywordName, _newKeywordType, _whereKeywordId });
                    if (languageResult != null)
                    {
                        l_ReturnCode = languageResult;
                    }

                    if (l_ReturnCode != ReturnCode.OK)
                    {
                        l_ReturnCode.ReturnValue = 0;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception)
                {

                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Renames the keyword with the given ID and leaves its Type as it is. The returned value
        /// is the row count from Update, forced to zero when the code is not OK.
        /// </summary>
        public ReturnCodeGeneric<int> SetKeywordName(int _whereKeywordId, string _newKeywordName)
        {
            IInfraRemoteDb l_RemoteDB = null;
            ReturnCodeGeneric<int> l_ReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("RenameKeyword", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string l_SQLCommand = "UPDATE Keyword SET Value = @1 WHERE ID = @2";

                    ReturnCodeGeneric<int> languageResult = l_RemoteDB.Update(l_SQLCommand, new object[] { _newKeywordName, _whereKeywordId });
                    if (languageResult != null)
                    {
                        l_ReturnCode = languageResult;
                    }

                    if (l_ReturnCode != ReturnCode.OK)
                    {
                        l_ReturnCode.ReturnValue = 0;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (l_RemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                    l_RemoteDB = null;
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Update the keyword from the dictionary
        /// </summary>
        /// <param name="_whereKeywordName"></param>
        /// <param name="_newKeywordType"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> SetKeywordTypeByName(string _whereKeywordName, CIPRemoteConstants.KeywordType _newKeywordType)
        {
            IInfraRemoteDb l_RemoteDB = null;
            ReturnCodeGeneric<int> l_ReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetKeywordTypeByName", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Changes only the type of every row whose Value equals the given name. The
                    // value itself stays as it is.
                    string l_SQLCommand = "UPDATE Keyword SET Type = @1 WHERE Value = @2";

                    ReturnCodeGeneric<int> languageResult = l_RemoteDB.Update(l_SQLCommand, new object[] { _newKeywordType, _whereKeywordName });
                    if (languageResult != null)
                    {
                        l_ReturnCode = languageResult;
                    }

                    if (l_ReturnCode != ReturnCode.OK)
                    {
                        l_ReturnCode.ReturnValue = 0;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (l_RemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                    l_RemoteDB = null;
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Set Keyword Type By ID
        /// </summary>
        /// <param name="_whereKeywordId"></param>
        /// <param name="_newKeywordType"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> SetKeywordTypeByID(int _whereKeywordId, CIPRemoteConstants.KeywordType _newKeywordType)
        {
            // Public overload that owns its connection and delegates to the private overload with
            // it. If creating the connection or the update throws, the result is built with a zero
            // value and that constructor's code.
            ReturnCodeGeneric<int> l_ReturnCode;
            IInfraRemoteDb l_RemoteDB = null;
            
            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetKeywordTypeByName", m_LogType);
                l_ReturnCode = SetKeywordTypeByID(l_RemoteDB, _whereKeywordId, _newKeywordType);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode = new ReturnCodeGeneric<int>(0);
            }
            finally
            {
                if (l_RemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                    l_RemoteDB = null;
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Set Keyword Type By ID
        /// </summary>
        /// <param name="_whereKeywordId"></param>
        /// <param name="_newKeywordType"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> SetKeywordTypeByID(IDADBTransaction _transaction, int _whereKeywordId, CIPRemoteConstants.KeywordType _newKeywordType)
        {
            try
            {
                // Runs on the transaction's connection, so the type change commits or rolls back
                // with the caller's transaction. A null or foreign transaction object throws here,
                // and the catch logs it and returns a zero result.
                return SetKeywordTypeByID((_transaction as PrivateDBTransaction).IPRemoteDB, _whereKeywordId, _newKeywordType);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return new ReturnCodeGeneric<int>(0);
            }
        }

        /// <summary>
        /// Set Keyword Type By ID
        /// </summary>
        /// <param name="_whereKeywordId"></param>
        /// <param name="_newKeywordType"></param>
        /// <returns></returns>
        private ReturnCodeGeneric<int> SetKeywordTypeByID(IInfraRemoteDb _ipRemoteDb, int _whereKeywordId, CIPRemoteConstants.KeywordType _newKeywordType)
        {
            ReturnCodeGeneric<int> l_ReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                if (_ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Changes only the Type of the keyword with this ID. The returned value is the
                    // row count from Update, forced to zero when the code is not OK.
                    string l_SQLCommand = "UPDATE Keyword SET Type = @1 WHERE ID = @2";

                    ReturnCodeGeneric<int> languageResult = _ipRemoteDb.Update(l_SQLCommand, new object[] { _newKeywordType, _whereKeywordId });
                    if (languageResult != null)
                    {
                        l_ReturnCode = languageResult;
                    }

                    if (l_ReturnCode != ReturnCode.OK)
                    {
                        l_ReturnCode.ReturnValue = 0;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            
            return l_ReturnCode;
        }

        /// <summary>
        /// Delete the keyword
        /// </summary>
        /// <param name="_keywordId"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> DeleteUnusedKeywords(int _keywordId)
        {
            IInfraRemoteDb l_RemoteDB = null;
            ReturnCodeGeneric<int> l_ReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteUnusedKeywords", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Deletes one keyword only when it is unused and of the plugin or promotional
                    // type. The ID is an int, so writing it into the SQL text gives a plain
                    // number. The result is the row count from Delete: 1 when the keyword was
                    // removed, 0 when it is still linked or of another type.
                    string l_SQLDelete = "DELETE Keyword WHERE ";
                    l_SQLDelete += "Keyword.ID = ";
                    l_SQLDelete += _keywordId;
                    l_SQLDelete += " AND ";
                    object[] l_parameters = { _keywordId };
                    l_SQLDelete += "NOT EXISTS ";
                    // Each NOT EXISTS stops the delete while the keyword is still linked from a
                    // grid, asset, logsheet, log, keyword tree or VTR batch item.
                    l_SQLDelete += "(SELECT * from KeywordGridElem WHERE KWID=Keyword.ID) ";
                    l_SQLDelete += "AND NOT EXISTS (SELECT * from AssetKeyword WHERE KeywordID=ID) ";
                    l_SQLDelete += "AND NOT EXISTS (SELECT * from LogsheetKeyWord WHERE KWID=Keyword.ID) ";
                    l_SQLDelete += "AND NOT EXISTS (SELECT * from LogKeyWord WHERE KWID=Keyword.ID) ";
                    l_SQLDelete += "AND NOT EXISTS (SELECT * from KeywordTreeElem WHERE KWID=Keyword.ID) ";
                    l_SQLDelete += "AND NOT EXISTS (SELECT * from VtrBatchItemKeyword WHERE KeywordID = Keyword.ID) ";
                    // The type values are written as bytes, so only these two keyword types can be
                    // deleted by this method.
                    l_SQLDelete += "AND (Type = " + (byte)CIPRemoteConstants.KeywordType.PLUGINKEYWORD + " OR Type = " + (byte)CIPRemoteConstants.KeywordType.PROMOTIONALKEYWORD + ")";

                    ReturnCodeGeneric<int> languageResult = l_RemoteDB.Delete(l_SQLDelete, l_parameters);
                    if (languageResult != null)
                    {
                        l_ReturnCode = languageResult;
                    }

                    if (l_ReturnCode != ReturnCode.OK)
                    {
                        l_ReturnCode.ReturnValue = 0;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (l_RemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                    l_RemoteDB = null;
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Delete All Unused Keyword, return the number of Deleted elements and a list of ID of keywords deleted. NULL if error.
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<List<int>> DeleteAllUnusedKeywords()
        {
            // Finds and deletes every unused keyword of the plugin or promotional type, and
            // returns the IDs that were selected. Both the select and the delete run inside one
            // Serializable transaction. Its range locks stop other sessions from adding links to
            // these keywords between the two statements, so the returned list matches the rows
            // deleted.
            IInfraRemoteDb l_RemoteDB = null;
            SqlDataReader l_Reader = null;
            // The value starts null and the code is whatever this constructor sets. That is what
            // callers get when the connection is down or BeginTransaction returns false.
            ReturnCodeGeneric<List<int>> l_ReturnCode = new ReturnCodeGeneric<List<int>>(null);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteAllUnusedKeywords", m_LogType);
                // The && makes BeginTransaction run only on a connected database, and the rest
                // runs only if the transaction has started.
                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED && l_RemoteDB.BeginTransaction(System.Data.IsolationLevel.Serializable))
                {
                    
                    // These conditions must match the delete below. Otherwise the returned IDs
                    // would not describe the rows that were actually removed.
                    string l_SQLCommand = "SELECT ID FROM KeyWord WHERE ";
                    l_SQLCommand += "NOT EXISTS (SELECT * FROM   KeywordGridElem WHERE KWID = Keyword.ID) ";
                    l_SQLCommand += "AND NOT EXISTS (SELECT * FROM AssetKeyword WHERE KeywordID = ID) ";
                    l_SQLCommand += "AND NOT EXISTS (SELECT * FROM LogsheetKeyWord WHERE KWID = Keyword.ID) ";
                    l_SQLCommand += "AND NOT EXISTS (SELECT * FROM LogKeyWord WHERE KWID = Keyword.ID) ";
                    l_SQLCommand += "AND NOT EXISTS (SELECT * FROM KeywordTreeElem WHERE KWID = keyword.ID) ";
                    l_SQLCommand += "AND NOT EXISTS (SELECT * FROM VtrBatchItemKeyword WHERE KeywordID = keyword.ID) ";
                    l_SQLCommand += "AND (Type = " + (byte)CIPRemoteConstants.KeywordType.PLUGINKEYWORD + " OR Type = " + (byte)CIPRemoteConstants.KeywordType.PROMOTIONALKEYWORD + ")";

                    ReturnCode l_Code = l_RemoteDB.Select(ref l_Reader, l_SQLCommand);
                    if (l_Code)
                    {
                        if (l_Reader != null && l_Reader.HasRows)
                        {
                            l_ReturnCode.ReturnValue = new List<int>();
                            while (l_Reader.Read())
                            {
                                l_ReturnCode.ReturnValue.Add(l_Reader.GetInt32(0));
                            }
                            // The reader must be closed before the delete, because a SqlClient
                            // connection cannot run a second command while a reader on it is still
                            // open, unless multiple active result sets are turned on.
                            l_Reader.Close();

                            if (l_ReturnCode.ReturnValue.Count > 0)
                            {
                                ReturnCodeGeneric<int> l_DeleteResult = new ReturnCodeGeneric<int>(-1);
                                l_SQLCommand = "DELETE KeyWord WHERE ";
                                l_SQLCommand += "NOT EXISTS (SELECT * FROM   KeywordGridElem WHERE KWID = Keyword.ID) ";
                                l_SQLCommand += "AND NOT EXISTS (SELECT * FROM AssetKeyword WHERE KeywordID = ID) ";
                                l_SQLCommand += "AND NOT EXISTS (SELECT * FROM LogsheetKeyWord WHERE KWID = Keyword.ID) ";
                                l_SQLCommand += "AND NOT EXISTS (SELECT * FROM LogKeyWord WHERE KWID = Keyword.ID) ";
                                l_SQLCommand += "AND NOT EXISTS (SELECT * FROM KeywordTreeElem WHERE KWID = keyword.ID) ";
                                l_SQLCommand += "AND NOT EXISTS (SELECT * FROM VtrBatchItemKeyword WHERE KeywordID = keyword.ID) ";
                                l_SQLCommand += "AND (Type = " + (byte)CIPRemoteConstants.KeywordType.PLUGINKEYWORD + " OR Type = " + (byte)CIPRemoteConstants.KeywordType.PROMOTIONALKEYWORD + ")";

                                l_DeleteResult = l_RemoteDB.Delete(l_SQLCommand);
                                // Commits only when the delete succeeds. On failure the error is
                                // logged, the transaction is rolled back, and the delete's code is
                                // returned with the list of IDs that were not deleted, so callers
                                // must check the code before using the list.
                                if (l_DeleteResult)
                                {
                                    l_RemoteDB.CommitTransaction();
                                    l_ReturnCode.ReturnCode = ReturnCode.OK;
                                }
                                else
                                {
                                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "DeleteAllUnusedKeywords not successful. ReturnCode : " + l_DeleteResult.ToString());
                                    l_RemoteDB.RollBackTransaction();
                                    l_ReturnCode.ReturnCode = l_DeleteResult;
                                }
                            }
                            else
                            {
                                l_ReturnCode.ReturnCode = ReturnCode.OK;
                            }
                    }
                    else
                    {
                        // With no rows, the reader is closed and the empty transaction is
                        // committed, and the method returns OK with an empty list rather than
                        // null.
                        if (l_Reader != null)
                        {
                            l_Reader.Close();
                        }
                        l_RemoteDB.CommitTransaction();
                        l_ReturnCode.ReturnValue = new List<int>();
                        l_ReturnCode.ReturnCode = ReturnCode.OK;
                    }

                    }
                    else
                    {
                        // A failed select passes its code on and leaves the value null.
                        l_ReturnCode.ReturnCode = l_Code;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Any exception rolls back the transaction so that no partial delete is committed.
                l_RemoteDB.RollBackTransaction();
            }
            finally
            {
                try
                {
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception)
                {

                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Delete All Unused Keyword and return the number of effected rows
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<int> DeleteUnusedKeywords(List<int> _keywordIds)
        {
            // Public overload that owns its connection and delegates to the private overload.
            // Failures are logged and turned into a zero result.
            ReturnCodeGeneric<int> l_ReturnCode;
            IInfraRemoteDb l_RemoteDB = null;

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteUnusedKeywords", m_LogType);
                l_ReturnCode = DeleteUnusedKeywords(l_RemoteDB, _keywordIds);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode = new ReturnCodeGeneric<int>(0);
            }
            finally
            {
                if (l_RemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                    l_RemoteDB = null;
                }
            }


            return l_ReturnCode;
        }

        /// <summary>
        /// Delete All Unused Keyword and return the number of effected rows
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<int> DeleteUnusedKeywords(IDADBTransaction _transaction, List<int> _keywordIds)
        {
            try
            {
                // Runs the delete inside the caller's transaction. A null or foreign transaction
                // object throws here and gives a zero result.
                return DeleteUnusedKeywords((_transaction as PrivateDBTransaction).IPRemoteDB, _keywordIds);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return new ReturnCodeGeneric<int>(0);
            }
        }

        /// <summary>
        /// Delete All Unused Keyword and return the number of effected rows
        /// </summary>
        /// <returns></returns>
        private ReturnCodeGeneric<int> DeleteUnusedKeywords(IInfraRemoteDb _ipRemoteDb, List<int> _keywordIds)
        {
            ReturnCodeGeneric<int> l_ReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                if (_ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // An empty list returns OK with zero and runs nothing. A null list throws
                    // here, and the catch turns that into NOT_OK.
                    if (_keywordIds.Count > 0)
                    {
                        // The IDs are ints, so joining them gives a plain list. For example, [3,
                        // 7] becomes "ID IN (3,7)". Unlike the single-ID overload, this delete
                        // does not check the keyword type.
                        string l_SQLDelete = "DELETE FROM KeyWord WHERE ID IN (" + string.Join(",", _keywordIds) + ") ";
                        // Along with the IN filter, each NOT EXISTS keeps keywords that are still
                        // linked from assets, logsheets, logs, VTR batch items, keyword trees or
                        // grid elements. The returned value is the row count from Delete.
                        l_SQLDelete += "AND NOT EXISTS (SELECT * from AssetKeyword WHERE KeywordID=KeyWord.ID) ";
                        l_SQLDelete += "AND NOT EXISTS (SELECT * from LogsheetKeyWord WHERE KWID=ID) ";
                        l_SQLDelete += "AND NOT EXISTS (SELECT * from LogKeyWord WHERE KWID=ID) ";
                        l_SQLDelete += "AND NOT EXISTS (SELECT * FROM VtrBatchItemKeyword WHERE KeywordID=ID) ";
                        l_SQLDelete += "AND NOT EXISTS (SELECT * FROM KeyWordTreeElem WHERE KWID=ID) ";
                        l_SQLDelete += "AND NOT EXISTS (SELECT * FROM KeyWordGridElem WHERE KWID=ID)";

                        l_ReturnCode = _ipRemoteDb.Delete(l_SQLDelete);
                    }
                    else
                    {
                        l_ReturnCode = new ReturnCodeGeneric<int>(ReturnCode.OK, 0);
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Delete All Unused Log Keyword and return the number of effected rows
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<int> DeleteUnusedLogKeywords(List<int> _keywordIds)
        {
            IInfraRemoteDb l_RemoteDB = null;
            ReturnCodeGeneric<int> l_ReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteUnusedLogKeywords", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // An empty list returns OK with zero and runs nothing. A null list throws
                    // here, and the catch turns that into NOT_OK.
                    if (_keywordIds.Count > 0)
                    {
                        // Joins the int IDs into an IN list, for example [3, 7] becomes "ID IN
                        // (3,7)". Only asset, logsheet, log and VTR batch links are checked. Tree
                        // and grid links are not part of the condition, and neither is the keyword
                        // type.
                        string l_SQLDelete = "DELETE FROM KeyWord WHERE ID IN (" + string.Join(",", _keywordIds) + ")";
                        l_SQLDelete += "AND NOT EXISTS (SELECT * from AssetKeyword WHERE KeywordID = ID) ";
                        l_SQLDelete += "AND NOT EXISTS (SELECT * from LogsheetKeyWord WHERE KWID = ID) ";
                        l_SQLDelete += "AND NOT EXISTS (SELECT * from LogKeyWord WHERE KWID = ID) ";
                        l_SQLDelete += "AND NOT EXISTS (SELECT * FROM VtrBatchItemKeyword WHERE KeywordID = ID)";

                        l_ReturnCode = l_RemoteDB.Delete(l_SQLDelete);
                    }
                    else
                    {
                        l_ReturnCode = new ReturnCodeGeneric<int>(ReturnCode.OK, 0);
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (l_RemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                    l_RemoteDB = null;
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Delete a keyword and all its links.
        /// </summary>
        /// <param name="_keywordId"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> DeleteKeyword(int _keywordId)
        {
            IInfraRemoteDb l_RemoteDB = null;
            ReturnCodeGeneric<int> l_ReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteKeyword", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // One batch first removes the keyword's rows in the grid, asset, logsheet,
                    // log, VTR batch and edit link tables, then the keyword row itself. Removing
                    // the links first keeps them from pointing at a deleted keyword. @1 is bound
                    // once and used in every statement.
                    String l_SQLCommand = "DELETE KeywordGridElem where KWID=@1 Delete AssetKeyword WHERE KeywordID=@1 " +
                                                " DELETE LogsheetKeyWord where KWID=@1 DELETE LogKeyWord where KWID=@1 DELETE VtrBatchItemKeyword where KeywordID=@1 " +
                                                " DELETE EditKeyword where KeywordID=@1 " +
                                                " DELETE KeyWord WHERE ID =@1";

                    // The whole result, code and value included, is what Delete returns for the
                    // batch.
                    l_ReturnCode = l_RemoteDB.Delete(l_SQLCommand, new object[] { _keywordId });
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (l_RemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                    l_RemoteDB = null;
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Get Participants and Keywords Belonging to a AssetItem
        /// </summary>
        /// <param name="_assetItemId"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<string>> GetParticipantAndKeywordsFromAssetItem(int _assetItemId)
        {
            IInfraRemoteDb l_RemoteDB = null;
            SqlDataReader l_Reader = null;
            ReturnCodeGeneric<List<string>> l_ReturnCode = new ReturnCodeGeneric<List<string>>(ReturnCode.NOT_OK, null);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToAsset", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // query explanation : select keys from assetItem keys where type is plugin (1)or Promotional(2). Also selects asset keys if the assetitem has his asset attached.
                    string l_SQLCommand = "SELECT [Value] FROM [dbo].[TorbetorFct_GetAssetItemKWs](@1) WHERE (TypeID=@2 OR TypeID=@3)";
                    // Returns only trimmed keyword values for the asset item, limited to the
                    // plugin and promotional types. Unlike the ID/value method, the types are
                    // passed as enum values, not cast to int, so how they are sent is up to
                    // Select.
                    l_ReturnCode.ReturnCode = l_RemoteDB.Select(ref l_Reader, l_SQLCommand, new object[] { (int)_assetItemId, CIPRemoteConstants.KeywordType.PLUGINKEYWORD, CIPRemoteConstants.KeywordType.PROMOTIONALKEYWORD });

                    if (l_ReturnCode.ReturnCode == ReturnCode.OK && l_Reader != null)
                    {
                        List<string> keywords = new List<string>();
                        while (l_Reader.Read())
                        {
                            keywords.Add(l_Reader.GetString(0).Trim());
                        }
                        l_ReturnCode.ReturnValue = keywords;
                    }
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                }
                catch (Exception)
                {

                }

                try
                {
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception)
                {

                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Return an IDAKeyword where keyword.ID = _KeywordIDSQL
        /// </summary>  
        /// <param name="_KeywordIDSQL"></param>
        /// <returns>IDAKeyword or null</returns>
        public ReturnCodeGeneric<IDAKeyword> GetKeywordBySQLID(int _KeywordIDSQL)
        {
            ReturnCodeGeneric<IDAKeyword> l_ReturnCode = new ReturnCodeGeneric<IDAKeyword>(ReturnCode.NOT_OK, null);

            // An ID of zero or less returns NOT_OK with a null keyword and no query.
            if (_KeywordIDSQL <= 0)
            {
                return l_ReturnCode;
            }

            try
            {
                IDAPrivateKeyword l_Keyword = FactoryPrivate.Instance.CreateKeyword();
                // Selects by ID. TOP 1 caps the result at one row, and the ORDER BY has no effect
                // on a single-ID match.
                string l_SQLCommand = "Select TOP 1 * from Keyword where ID = @1 ORDER BY ID DESC";
                ReturnCodeGeneric<List<IDAKeyword>> l_Keywords = l_Keyword.SelectFromDB(l_SQLCommand, new object[] { _KeywordIDSQL });
                l_ReturnCode.ReturnCode = l_Keywords;
                // The keyword is set only when the query succeeded and gave a row. Otherwise the
                // value stays null while the copied code is kept.
                if (l_Keywords == ReturnCode.OK && l_Keywords.ReturnValue != null && l_Keywords.ReturnValue.Count > 0)
                {
                    l_ReturnCode.ReturnValue = l_Keywords.ReturnValue.First();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Return false if keyword exist
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> InsertKeyword(String _value, CIPRemoteConstants.KeywordType? _type = null)
        {
            // Public overload that owns its connection. It delegates the insert and destroys the
            // connection afterwards. Failures are logged and give a result built with -1.
            ReturnCodeGeneric<int> l_ReturnCode;
            IInfraRemoteDb l_RemoteDB = null;
            
            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertKeywordGridAccess", m_LogType);
                l_ReturnCode = InsertKeyword(l_RemoteDB, _value, _type);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode = new ReturnCodeGeneric<int>(-1);
            }
            finally
            {
                try
                {
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception)
                {

                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Return false if keyword exist
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> InsertKeyword(IDADBTransaction _transaction, String _value, CIPRemoteConstants.KeywordType? _type = null)
        {
            try
            {
                // Inserts on the transaction's connection, so the new row commits or rolls back
                // with the caller's transaction.
                return InsertKeyword((_transaction as PrivateDBTransaction).IPRemoteDB, _value, _type);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return new ReturnCodeGeneric<int>(-1);
            }
        }

        /// <summary>
        /// Return false if keyword exist
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> InsertKeyword(IInfraRemoteDb _RemoteDb, String _value, CIPRemoteConstants.KeywordType? _type)
        {
            // Inserts one keyword row and returns whatever Insert reports. Nothing here checks for
            // an existing value, so calling it twice with the same value adds two rows. The
            // connection passed in belongs to the caller and is not destroyed here.
            ReturnCodeGeneric<int> l_ReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            // A null type falls back to PLUGINKEYWORD, so every inserted row has a type.
            CIPRemoteConstants.KeywordType l_Type = _type ?? CIPRemoteConstants.KeywordType.PLUGINKEYWORD;

            try
            {
                if (_RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string l_Query = "INSERT INTO Keyword(Value,Type) VALUES (@1, @2)";
                    // The type is sent as a byte to match the Type column that the other methods
                    // read with GetByte.
                    l_ReturnCode = _RemoteDb.Insert(l_Query, new object[] { _value, (byte)l_Type });
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                // After an exception, the result is the initial NOT_OK with -1, unless Insert had
                // already replaced it before the failure.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Return false if keyword exist
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> InsertKeywordIfNotExist(string _value, byte _type)
        {
            IInfraRemoteDb l_RemoteDB = null;
            ReturnCodeGeneric<int> l_ReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertKeyword", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The value is uppercased before both the check and the insert, so the stored
                    // text is uppercase. For example, "News" is stored as "NEWS", and a later
                    // "news" finds it and inserts nothing. When the row already exists, the INSERT
                    // does not run, and the reported result is whatever Insert returns for that
                    // case.
                    string l_Query = "IF NOT EXISTS ";
                    l_Query += "(SELECT * FROM KeyWord WHERE UPPER(Value) = @1) ";
                    l_Query += "INSERT INTO KeyWord(Value,Type) VALUES (@1,@2)";
                    l_ReturnCode = l_RemoteDB.Insert(l_Query, new object[] { _value.ToUpper(), _type });
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception)
                {

                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Gets the keyword list of a search value.
        /// </summary>
        /// <param name="_searchValue"></param>
        /// <returns></returns>
        public List<IDAKeyword> GetKeywordListBySearchValue(string _searchValue)
        {
            // Returns keywords of the plugin and promotional types whose value starts with the
            // search text, sorted by value. Like GetByValue, it returns a bare list with no code,
            // so failures and no matches both give an empty list.
            IInfraRemoteDb l_RemoteDb = null;
            SqlDataReader l_Reader = null;
            string l_Query = string.Empty;
            List<IDAKeyword> retCode = null;

            try
            {
                retCode = new List<IDAKeyword>();
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetByValue", m_LogType);
                ReturnCode l_SelectReturnCode = ReturnCode.NOT_OK;

                // A null _searchValue throws here and the method returns the empty list.
                // Whitespace-only text takes the else branch, which returns all keywords of both
                // types.
                if (_searchValue.Trim().Length > 0)
                {
                    // The prefix is trimmed, uppercased and followed by %, and compared with
                    // UPPER([Value]) using LIKE. For example, " ne" becomes "NE%", which matches
                    // "News" and "network". Any % or _ typed by the caller also acts as a
                    // wildcard.
                    string l_ParamSearchValue = _searchValue.Trim().ToUpper() + "%";
                    l_Query = "SELECT ID,Value,Type FROM KeyWord WHERE (Type = " + (byte)CIPRemoteConstants.KeywordType.PLUGINKEYWORD + " OR Type = " + (byte)CIPRemoteConstants.KeywordType.PROMOTIONALKEYWORD + ") AND (UPPER([Value]) like @1) ORDER BY [Value]";
                    l_SelectReturnCode = l_RemoteDb.Select(ref l_Reader, l_Query, new object[] { l_ParamSearchValue });
                }
                else
                {
                    l_Query = "SELECT ID,Value,Type FROM KeyWord WHERE (Type = " + (byte)CIPRemoteConstants.KeywordType.PLUGINKEYWORD + " OR Type = " + (byte)CIPRemoteConstants.KeywordType.PROMOTIONALKEYWORD + ") ORDER BY [Value]";
                    l_SelectReturnCode = l_RemoteDb.Select(ref l_Reader, l_Query, new object[] { });
                }


                if (l_SelectReturnCode == ReturnCode.OK && l_Reader != null)
                {
                    // Each row is mapped in its own try, so a row with an unexpected NULL or type
                    // is logged and left out.
                    while (l_Reader.Read())
                    {
                        try
                        {
                            Keyword l_Keyword = new Keyword();
                            l_Keyword.ID.Value = l_Reader.GetInt32(0);
                            l_Keyword.Value.Value = l_Reader.GetString(1);
                            l_Keyword.Type.Value = (CIPRemoteConstants.KeywordType)l_Reader.GetByte(2);
                            retCode.Add(l_Keyword);
                        }
                        catch (Exception ex)
                        {
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return retCode;
        }

        /// <summary>
        /// Get the keyword(Name) in a (TabID, Num) Point
        /// </summary>
        /// <param name="_tabId"></param>
        /// <param name="_num"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<IDAKeywordValueType> GetKeywordByGridAndPos(int _tabId, int _num)
        {
            ReturnCodeGeneric<IDAKeywordValueType> l_ReturnCode = new ReturnCodeGeneric<IDAKeywordValueType>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb l_RemoteDB = null;
            SqlDataReader l_Reader = null;

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKeywordByGridAndPos", m_LogType);

                IDAKeywordValueType l_result = DAFactory.Instance.CreateIDAKeywordValueType("GetKeywordByGridAndPos");

                // A grid cell is identified by its tab ID and its Num position within the tab. The
                // join returns the value and type of the keyword placed there.
                string l_SQLCommand = "SELECT Value, Type FROM KeyWord JOIN KeywordGridElem ON ID = KWID WHERE TabID = @1 AND Num = @2";

                // No status check is done here. The select's code alone decides whether the row is
                // read.
                l_ReturnCode.ReturnCode = l_RemoteDB.Select(ref l_Reader, l_SQLCommand, new object[] { _tabId, _num });
                // No row leaves the value null with the select's code, normally OK, which means
                // the cell is empty.
                if (l_ReturnCode == ReturnCode.OK && l_Reader.Read())
                {
                    if (!l_Reader.IsDBNull(0))
                    {
                        // The value is converted from whatever type the column has and then
                        // trimmed. A NULL value leaves Value unset on the result.
                        l_result.Value = Convert.ToString(l_Reader.GetValue(0));
                        l_result.Value = l_result.Value.Trim();// 2014/01/28 added Trim() cause the database on this method does not trim the value
                    }

                    if (!l_Reader.IsDBNull(1))
                    {
                        // Type is converted with Convert.ToByte, so any numeric column type within
                        // the byte range is accepted.
                        l_result.Type = Convert.ToByte(l_Reader.GetValue(1));
                    }

                    l_ReturnCode.ReturnValue = l_result;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                try
                {
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Return the keywords linked to a LogSheet ID
        /// </summary>
        /// <param name="_LogSheetID"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAKeyword>> GetKeywordByLogSheetID(Guid _LogSheetID)
        {
            ReturnCodeGeneric<List<IDAKeyword>> l_ReturnCode = new ReturnCodeGeneric<List<IDAKeyword>>(null);
            IInfraRemoteDb l_RemoteDB = null;
            SqlDataReader l_Reader = null;
            string l_SQLCommand = string.Empty;

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKeywordByLogSheetID", m_LogType);
                // Guid.ToString gives only hexadecimal digits and hyphens, so the ID forms a
                // single quoted literal in the WHERE clause. The rows are ordered by
                // LogsheetKeyWord.Num and include Description as well as ID, value and type.
                l_SQLCommand = "SELECT Keyword.ID, Keyword.Value, Keyword.Type, Keyword.Description FROM Keyword , LogsheetKeyWord , Logsheet WHERE Keyword.ID = LogsheetKeyWord.KWID AND Logsheet.ID = LogsheetKeyWord.LogsheetID AND Logsheet.Guid = '" + _LogSheetID.ToString() + "' ORDER BY LogsheetKeyWord.Num ";
                ReturnCode retCode = l_RemoteDB.Select(ref l_Reader, l_SQLCommand);
                // The list is created only when rows exist. A logsheet with no keywords gives a
                // null value with the constructor's code, not OK with an empty list.
                if (retCode && l_Reader != null && l_Reader.HasRows)
                {
                    l_ReturnCode.ReturnValue = new List<IDAKeyword>();
                    while (l_Reader.Read())
                    {
                        IDAKeyword l_KW = DAFactory.Instance.CreateIDAKeyword("GetKeywordByLogSheetID");
                        // Fields are filled by column name, so the four columns selected here set
                        // ID, Value, Type and Description.
                        LoadKeywordFromReader(ref l_KW, l_Reader);
                        l_ReturnCode.ReturnValue.Add(l_KW);
                    }
                    l_ReturnCode.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Get a collection of IDAKeyword from a specific Log. The collection is already official IDAKeyword. Just do a AutoCastList when you need only the Keywords.
        /// </summary>
        /// <param name="_LogID"></param>
        /// <returns>A collection of IDAKeyword or null if nothing is done.</returns>
        public ReturnCodeGeneric<List<IDAKeyword>> GetKeywordByLogID(Guid _LogID)
        {
            // Starts with an empty list. A log with no keywords still ends as OK with an empty
            // list, unlike the logsheet method, which leaves the value null.
            ReturnCodeGeneric<List<IDAKeyword>> l_ReturnCode = new ReturnCodeGeneric<List<IDAKeyword>>(new List<IDAKeyword>());
            IInfraRemoteDb l_RemoteDB = null;
            SqlDataReader l_Reader = null;
            string l_SQLCommand = string.Empty;

            try
            {
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKeywordByLogSheetID", m_LogType);
                // Same literal Guid form as the logsheet query. Keyword.* brings every column, so
                // LoadKeywordFromReader can also fill ThirdPartyID and Guid.
                l_SQLCommand = "SELECT Keyword.* FROM Keyword , LogKeyWord , Log WHERE Keyword.ID = LogKeyWord.KWID AND Log.ID = LogKeyWord.LogID AND Log.Guid = '" + _LogID.ToString() + "' ORDER BY LogKeyWord.Num ";
                if (l_RemoteDB.Select(ref l_Reader, l_SQLCommand))
                {
                    if (l_Reader != null && l_Reader.HasRows)
                    {
                        l_ReturnCode.ReturnValue = new List<IDAKeyword>();
                        while (l_Reader.Read())
                        {
                            IDAKeyword l_KW = DAFactory.Instance.CreateIDAKeyword("GetKeywordByLogID");
                            LoadKeywordFromReader(ref l_KW, l_Reader);
                            l_ReturnCode.ReturnValue.Add(l_KW);
                        }
                    }
                    // OK is set whenever the select itself succeeds, whether or not rows were
                    // found.
                    l_ReturnCode.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Returns all Keywords
        /// </summary>
        /// <returns>IDAKeyword List</returns>
        public ReturnCodeGeneric<List<IDAKeyword>> GetAllKeyword()
        {
            ReturnCodeGeneric<List<IDAKeyword>> l_ReturnCode = new ReturnCodeGeneric<List<IDAKeyword>>(null);
            IDAPrivateKeyword l_DBAcess = null;
            string l_SQLSelect = string.Empty;

            try
            {
                // Loads every keyword row with all its columns through SelectFromDB.
                l_SQLSelect = "SELECT * FROM Keyword";
                l_DBAcess = FactoryPrivate.Instance.CreateKeyword();
                l_ReturnCode.ReturnValue = new List<IDAKeyword>();
                ReturnCodeGeneric<List<IDAKeyword>> l_GetLanguage = l_DBAcess.SelectFromDB(l_SQLSelect, new object[] { });
                // On a failed select the method returns null itself, not a result object, so
                // callers must check for null before reading the code.
                if (!l_GetLanguage)
                {
                    l_ReturnCode = null;
                }
                else
                {
                    l_ReturnCode.ReturnValue = l_GetLanguage.ReturnValue;
                    l_ReturnCode.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Return an keyword ID by its guid. int.MinValue if nothing is found.
        /// </summary>
        /// <param name="_Guid"></param>
        /// <returns>INT value or</returns>
        public ReturnCodeGeneric<int> GetIDByGuid(Guid _Guid)
        {
            object l_Object = null;
            ReturnCodeGeneric<int> l_ReturnCode = new ReturnCodeGeneric<int>(int.MinValue);
            IInfraRemoteDb l_RemoteDB = null;

            try
            {
                // Guid.Empty returns int.MinValue without a query. A Guid that matches no row also
                // leaves int.MinValue, with the constructor's code.
                if (_Guid != Guid.Empty)
                {
                    l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);
                    if (l_RemoteDB.Scalar(ref l_Object, "SELECT ID FROM [Keyword] WHERE Guid = @1", new object[] { _Guid }))
                    {
                        if (l_Object != null && l_Object != DBNull.Value)
                        {
                            // The scalar is converted through its string form, which works for any
                            // integer type the ID column might have.
                            l_ReturnCode.ReturnValue = Convert.ToInt32(l_Object.ToString());
                            l_ReturnCode.ReturnCode = ReturnCode.OK;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Return an keyword ID by its ThirdPartyID. int.MinValue if nothing is found.
        /// </summary>
        /// <param name="_ThirdPartyID"></param>
        /// <returns>INT value or</returns>
        public ReturnCodeGeneric<int> GetIDByThirdPartyID(String _ThirdPartyID)
        {
            object l_Object = null;
            ReturnCodeGeneric<int> l_ReturnCode = new ReturnCodeGeneric<int>(int.MinValue);
            IInfraRemoteDb l_RemoteDB = null;

            try
            {
                // Only the empty string skips the query. Any other value, null included, is sent
                // as the parameter, and no match leaves int.MinValue.
                if (_ThirdPartyID != string.Empty)
                {
                    l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByThirdPartyID", m_LogType);
                    if (l_RemoteDB.Scalar(ref l_Object, "SELECT ID FROM [Keyword] WHERE ThirdPartyID = @1", new object[] { _ThirdPartyID }))
                    {
                        if (l_Object != null && l_Object != DBNull.Value)
                        {
                            l_ReturnCode.ReturnValue = Convert.ToInt32(l_Object.ToString());
                            l_ReturnCode.ReturnCode = ReturnCode.OK;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Return keyword ID by Guids.
        /// </summary>
        /// <param name="_Guid"></param>
        /// <returns>List of int value or Null</returns>
        public ReturnCodeGeneric<List<int>> GetIDsByGuids(List<Guid> _Guid)
        {
            ReturnCodeGeneric<List<int>> l_ReturnCode = new ReturnCodeGeneric<List<int>>(null);
            string l_SQLSelect = string.Empty;
            IInfraRemoteDb l_RemoteDB = null;
            SqlDataReader l_Reader = null;

            try
            {
                // A null or empty list skips the query, and the value stays null.
                if (_Guid != null && _Guid.Count > 0)
                {

                    // Each Guid is written as a quoted literal followed by a comma, then TrimEnd
                    // removes the last comma. For example, two Guids g1 and g2 give IN
                    // ('g1','g2').
                    l_SQLSelect = "SELECT ID FROM [Keyword] WHERE Guid IN (";
                    for (int i = 0; i < _Guid.Count; i++)
                    {
                        l_SQLSelect += "'" + _Guid[i].ToString() + "',";
                    }
                    l_SQLSelect = l_SQLSelect.TrimEnd(',') + ")";

                    l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDsByGuids", m_LogType);
                    // The IDs come back in the database's order, and Guids with no row are simply
                    // missing. The list can therefore be shorter than the input, and it does not
                    // line up with the input by index.
                    if (l_RemoteDB.Select(ref l_Reader, l_SQLSelect))
                    {
                        l_ReturnCode.ReturnValue = new List<int>();
                        while (l_Reader.Read())
                        {
                            l_ReturnCode.ReturnValue.Add(l_Reader.GetInt32(0));
                        }
                        l_ReturnCode.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Return stream Guid by ID. Guid.Empty if nothing is found.
        /// </summary>
        /// <param name="_ID"></param>
        /// <returns>Guid</returns>
        public ReturnCodeGeneric<Guid> GetGuidByID(int _ID)
        {
            object l_Object = null;
            ReturnCodeGeneric<Guid> l_ReturnCode = new ReturnCodeGeneric<Guid>(Guid.Empty);
            IInfraRemoteDb l_RemoteDB = null;

            try
            {
                // An ID of zero or less returns Guid.Empty without a query. An ID with no row, or
                // with a NULL Guid, also leaves Guid.Empty.
                if (_ID > 0)
                {
                    l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
                    if (l_RemoteDB.Scalar(ref l_Object, "SELECT Guid FROM [Keyword] WHERE ID = @1", new object[] { _ID }))
                    {
                        if (l_Object != null && l_Object != DBNull.Value)
                        {
                            // The Guid is rebuilt from the scalar's string form rather than
                            // unboxed, so both a uniqueidentifier and a text column work.
                            l_ReturnCode.ReturnValue = new Guid(l_Object.ToString());
                            l_ReturnCode.ReturnCode = ReturnCode.OK;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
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

        #region private methode
        /// <summary>
        /// Load Keyword from a DB reader
        /// </summary>
        /// <param name="_KW"></param>
        /// <param name="_Reader"></param>
        private void LoadKeywordFromReader(ref IDAKeyword _KW, SqlDataReader _Reader)
        {
            try
            {
                // Maps columns by name, so the same routine serves both Keyword.* and narrower
                // column lists. Columns without a case are ignored, and NULL columns leave the
                // matching property untouched. The switch compares names case-sensitively, so a
                // column returned as "Id" would not match "ID".
                for (int i = 0; i < _Reader.FieldCount; i++)
                {
                    if (!_Reader.IsDBNull(i))
                    {
                        switch (_Reader.GetName(i))
                        {
                            case "ID":
                                _KW.ID.Value = _Reader.GetInt32(i);
                                break;
                            case "Value":
                                _KW.Value.Value = _Reader.GetString(i);
                                break;
                            case "Description":
                                _KW.Description.Value = _Reader.GetString(i);
                                break;
                            case "Type":
                                _KW.Type.Value = (CIPRemoteConstants.KeywordType)_Reader.GetByte(i);
                                break;
                            case "ThirdPartyID":
                                _KW.ThirdPartyID.Value = _Reader.GetString(i);
                                break;
                            case "Guid":
                                _KW.Guid.Value = _Reader.GetGuid(i);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception leaves _KW partly filled with the columns read before it. The
                // exception is logged and not rethrown, so the caller still adds that keyword to
                // its list.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Return all keywords of a specific clip.
        /// </summary>
        /// <param name="_assetItemID"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAKeyword>> GetKeywordsOfAClip(int _assetItemID)
        {
            string l_Query = string.Empty;
            IInfraRemoteDb l_RemoteDB = null;
            ReturnCodeGeneric<List<IDAKeyword>> l_ReturnCode = new ReturnCodeGeneric<List<IDAKeyword>>(ReturnCode.NOT_OK, null);

            try
            {
                // This connection is used only to check the status. SelectFromDB below does not
                // receive it, and it is destroyed in finally. When the status is not CONNECTED,
                // the result stays NOT_OK with null.
                l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKeywordsOfAClip", m_LogType);

                if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // A clip's keywords are those of its parent asset: AssetItem.AssetID leads to
                    // the asset, and AssetKeyword leads to the keywords. Keywords linked to the
                    // item in any other way are not included.
                    l_Query = "Select Keyword.* from Keyword,AssetKeyword, Asset, AssetItem where AssetKeyword.KeywordID = Keyword.ID";
                    l_Query += " and AssetKeyword.AssetID = Asset.ID and AssetItem.AssetID = Asset.ID and AssetItem.ID = @1";

                    IDAPrivateKeyword l_Keyword = FactoryPrivate.Instance.CreateKeyword();
                    l_ReturnCode = l_Keyword.SelectFromDB(l_Query, new object[] { (int)_assetItemID});
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_RemoteDB);
                        l_RemoteDB = null;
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

        /// <summary>
        /// Return all Keywords. Only ids, values and types are loaded to the list.
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAAutoCompleteKeyword>> GetAutoCompleteValues()
        {
            IInfraRemoteDb l_IPDRemoteDB = null;
            ReturnCodeGeneric<List<IDAAutoCompleteKeyword>> l_ReturnCode = new ReturnCodeGeneric<List<IDAAutoCompleteKeyword>>(null);
            SqlDataReader l_Reader = null;

            try
            {
                l_IPDRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAutoCompleteValues", m_LogType);
                if (l_IPDRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Reads ID, value and type of every keyword for auto-completion, without
                    // filtering or sorting.
                    String l_SQLCommand = "SELECT ID, Value, Type FROM Keyword";

                    ReturnCode retCode = l_IPDRemoteDB.Select(ref l_Reader, l_SQLCommand, new object[] { });
                    if (retCode == ReturnCode.OK)
                    {
                        List<IDAAutoCompleteKeyword> l_ListResult = new List<IDAAutoCompleteKeyword>();
                        while (l_Reader.Read())
                        {
                            IDAAutoCompleteKeyword keyword = FactoryPrivate.Instance.CreateIDAAutoCompleteKeyword();
                            keyword.ID = l_Reader.GetInt32(0);
                            // A NULL value leaves Value unset on the keyword object.
                            if (!l_Reader.IsDBNull(1)) { keyword.Value = l_Reader.GetString(1); }
                            // Type defaults to PLUGINKEYWORD and is replaced only by a non-NULL
                            // stored byte that KeywordType defines, so an unknown stored type
                            // shows up as a plugin keyword rather than failing the load.
                            keyword.Type = CIPRemoteConstants.KeywordType.PLUGINKEYWORD;
                            if (!l_Reader.IsDBNull(2)) 
                            {
                                byte l_DBType = l_Reader.GetByte(2);
                                if (Enum.IsDefined(typeof(CIPRemoteConstants.KeywordType), l_DBType))
                                {
                                    keyword.Type = (CIPRemoteConstants.KeywordType)l_DBType;
                                }                                
                            }

                            l_ListResult.Add(keyword);
                        }
                        // The list and OK are set only when the select succeeds. Otherwise the
                        // value stays null with the constructor's code.
                        l_ReturnCode.ReturnValue = l_ListResult;
                        l_ReturnCode.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {                    
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    if (l_IPDRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy((object)l_IPDRemoteDB);
                        l_IPDRemoteDB = null;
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
    }
}
