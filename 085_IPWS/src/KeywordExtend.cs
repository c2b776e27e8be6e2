/*
 * Extension methods that turn a keyword row ID into a wsKeyword_V01. GetKeywordFromID opens a
 * CIpRemoteDb connection and runs a parameterised SELECT on the Keyword table. It passes the first
 * row to LoadFromReader, which copies the Value and Type columns onto the object. Errors are
 * logged, not thrown, so a missing row or a failed query yields a keyword with an empty Value and
 * type None.
 */
using CLog = Log.CLog;
using System;
using System.Text;
using Log;
using IpdDataObject;
using IPWSInterface.Keyword;
using CIpRemoteDb;
using System.Data.SqlClient;
using TorvoLinReturnCode;
using RenlaNix;

namespace IPWS
{
    public static class KeywordExtend
    {
        #region Fields
        /// <summary>
        /// Log category used for every exception logged here and passed to the CIpRemoteDb
        /// constructor.
        /// </summary>
        private static int m_LogType = 166;
        #endregion

        #region Functions
        public static wsKeyword_V01 GetKeywordFromID(this int _ID)
        {
            wsKeyword_V01 l_Return = null;
            CIpRemoteDb.CIpRemoteDb l_Db = null;
            SqlDataReader l_Reader = null;
            string l_Request = String.Empty;

            try
            {
                // These defaults are what the caller gets when Select fails, no row matches, or
                // the query throws.
                l_Return = new wsKeyword_V01();
                l_Return.Value = String.Empty;
                l_Return.Type = wsKeywordType_V01.None;

                l_Db = new CIpRemoteDb.CIpRemoteDb("GetKeywordFromID", m_LogType);
                
                l_Request = @"SELECT * FROM [Keyword] WHERE ID = @1";

                // Read runs only when Select reports OK, and only the first matching row is
                // loaded.
                if ((l_Db.Select(ref l_Reader, l_Request, _ID) == TorvoLinReturnCode.General.Default.OK) && l_Reader.Read())
                {
                    l_Return.LoadFromReader(l_Reader);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType,e);
            }
            finally
            {
                // The reader is closed before the database object is destroyed. A cleanup failure
                // is logged on its own, so the keyword is still returned.
                try
                {

                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }

                    if (l_Db != null)
                    {
                        l_Db.Destroy();
                        l_Db = null;
                    }

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType,e);
                }
            }

            return l_Return;
        }

        public static void LoadFromReader(this wsKeyword_V01 _Keyword, SqlDataReader _Reader)
        {
            try
            {

                int i = 0;
                for (i = 0; i < _Reader.FieldCount; i++)
                {

                    // Columns are matched by name, so the column order of SELECT * does not
                    // matter. NULL values and any column other than Value and Type are skipped,
                    // which leaves the defaults in place.
                    if (!_Reader.IsDBNull(i))
                    {
                        switch (_Reader.GetName(i))
                        {
                            case "Value":
                                _Keyword.Value = _Reader.GetString(i);
                                break;
                            case "Type":
                                 // The Type column is read as a single byte, cast to
                                 // CIPRemoteConstants.KeywordType and mapped to the web service
                                 // enum by KeywordCorrespondence.
                                 _Keyword.Type =  KeywordCorrespondence.GetCorrespondenceKeywordType((CIPRemoteConstants.KeywordType)_Reader.GetByte(i));
                                break;

                        }
                    }
                }

            }
            catch (Exception e)
            {
                // If a read throws partway through the loop, the fields already copied stay set.
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
    }
}
