/*
 * Keeps per-user settings in the user's UserParams row, looked up by ID, and derives clip counts
 * and remaining transfer time from the asset and job tables. Each method asks the data-access
 * factory for its own remote database object, checks its status, runs one or a few statements with
 * positional placeholders (@1, @2, …) and hands the object back through Destroy in a finally
 * block. The layout moves between a file and the Layout column: SaveLayout copies the file into
 * the column, and LoadLayout copies the column to the file, seeding an empty XML layout when none
 * is stored. The setters fall back to CreateUserParamsEntry and retry when their update touches no
 * row, and the getters return fallback values when nothing usable is stored. Every method logs
 * exceptions and does not rethrow them.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.IO;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    internal partial class User : IDAUserPrivate, IDAUser
    {
        /// <summary>
        /// Stores the full text of the given layout file in the Layout column of this user's
        /// UserParams row. It only runs an UPDATE and never inserts, so the text is stored only if
        /// the row already exists, for example after LoadLayout has created it. An empty file
        /// leaves the column unchanged. A missing or unreadable file throws from File.OpenText, and
        /// that exception is logged by the catch below.
        /// </summary>
        public void SaveLayout(string _LayoutFileName)
        {
            string strReadValue = "";
            string strSQL = String.Empty;
            IInfraRemoteDb infraDbLocal = null;
            ReturnCode retCode = ReturnCode.NOT_OK;
            SqlDataReader resultStream = null;

            try
            {
                // Each call creates its own database object. The finally block destroys it on
                // every exit, including the early return for ID -1.
                infraDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SaveLayout", m_LogType);

                if (infraDbLocal.Status == InfraEnumStatus.OK)
                {
                    // check ID before reading file
                    if (this.ID == -1)
                    {
                        // With ID -1 the method stops before the file is opened, so no UPDATE is
                        // issued for that ID.
                        return;
                    }

                    // get the XML Layout from the file
                    using (StreamReader fileReader = File.OpenText(_LayoutFileName))
                    {
                        // The file is read as one string, and the column receives that text
                        // exactly as read.
                        strReadValue = fileReader.ReadToEnd();
                    }

                    // write the new one
                    if (!String.IsNullOrEmpty(strReadValue) && infraDbLocal.Status == InfraEnumStatus.OK)
                    {
                        // The placeholders are positional: @1 takes the layout text and @2 takes
                        // ID, matching the argument order passed to Update.
                        strSQL = "UPDATE UserParams SET Layout=@1 WHERE UserID=@2";
                        if (infraDbLocal.Update(strSQL, strReadValue, ID) != ReturnCode.OK)
                        {
                            strReadValue = "";
                            // A failed update is only logged, and the caller receives no return
                            // value or exception to detect it.
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- SaveLayout() -- Failed To update UserParams");
                        }
                    }

                    if (resultStream != null)
                    {
                        resultStream.Close();
                        resultStream = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // File and database exceptions end here and are logged, and SaveLayout returns
                // normally.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (resultStream != null)
                    {
                        resultStream.Close();
                        resultStream = null;
                    }

                    if (infraDbLocal != null)
                    {
                        // Destroy runs whether the method returned early, finished or threw, so
                        // the database object is released once on every path.
                        InfraFactoryDataAccess.Instance.Destroy(infraDbLocal);
                        infraDbLocal = null;
                    }
                }
                catch (Exception objE)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
                }
            }
        }

        /// <summary>
        /// Writes this user's stored layout text into the given file, replacing any existing file.
        /// If the user has no UserParams row, one is inserted holding an empty XML layout. If the
        /// row exists but Layout is NULL or empty, the column is set to that same empty layout.
        /// Either way that empty layout is then written to the file. Example: a user with no row
        /// ends up with a new row and a file containing exactly the default XML string.
        /// </summary>
        public void LoadLayout(string _LayoutFileName)
        {
            string strSQL = string.Empty;
            IInfraRemoteDb infraDbLocal = null;
            ReturnCode retCode = ReturnCode.NOT_OK;
            SqlDataReader resultSet = null;

            try
            {
                infraDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadLayout", m_LogType);

                if (infraDbLocal.Status == InfraEnumStatus.OK)
                {
                    if (ID == -1)
                    {
                        // For ID -1 any existing layout file is deleted and a failed delete is
                        // ignored. The database is not queried in that case.
                        if (File.Exists(_LayoutFileName))
                        {
                            try { File.Delete(_LayoutFileName); }
                            catch { }
                        }
                        return;
                    }

                    // Search for Layout parameters
                    strSQL = "SELECT Layout From UserParams WHERE UserID=@1";
                    // bSearch records whether a row exists at all, separately from whether its
                    // Layout value is NULL. That distinction picks INSERT versus UPDATE below.
                    Boolean bSearch = false;
                    string strLayoutValue = null;
                    if (infraDbLocal.Select(ref resultSet, strSQL, ID) == ReturnCode.OK)
                    {
                        // Only the first returned row is read, so if several rows match UserID,
                        // the others are ignored.
                        if (resultSet.Read())
                        {
                            bSearch = true;
                            // A NULL Layout leaves strLayoutValue null, and that leads to the
                            // UPDATE branch below. GetString throws on a NULL value, so the check
                            // must come before the read.
                            if (!resultSet.IsDBNull(0))
                            {
                                strLayoutValue = resultSet.GetString(0);
                            }
                        }
                    }

                    // Close cursor
                    if (resultSet != null)
                    {
                        // The reader is closed before the same database object issues the INSERT
                        // or UPDATE below.
                        resultSet.Close();
                        resultSet = null;
                    }

                    if (!bSearch)
                    {
                        // Insert a new entry
                        strSQL = "INSERT INTO UserParams(UserID,Layout) VALUES(@1,@2)";

                        // This default document is both stored in the new row and written to the
                        // file, so the file and the column match after the call.
                        strLayoutValue = "<?xml version='1.0' ?><Layout></Layout>";
                        if (infraDbLocal.Insert(strSQL, ID, strLayoutValue) != ReturnCode.OK)
                        {
                            // Clearing the value skips the file step below, so a failed insert
                            // leaves any existing layout file as it was.
                            strLayoutValue = "";
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- LoadLayout() -- Failed To update UserParams -- " );
                        }
                    }
                    else if (string.IsNullOrEmpty(strLayoutValue))
                    {
                        // The row exists but its Layout is NULL or empty, so the existing row is
                        // filled in place rather than a second row being inserted.
                        strSQL = "UPDATE UserParams SET Layout=@1 WHERE UserID=@2";

                        strLayoutValue = "<?xml version='1.0' ?><Layout></Layout>";
                        if (infraDbLocal.Update(strSQL, strLayoutValue, ID) != ReturnCode.OK)
                        {
                            // As with the insert, a failed update empties the value and the file
                            // on disk is left untouched.
                            strLayoutValue = "";
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- LoadLayout() -- Failed To update UserParams -- ");
                        }
                    }

                    // save the Layout to the file
                    if (!String.IsNullOrEmpty(strLayoutValue))
                    {
                        // delete the existing one
                        if (File.Exists(_LayoutFileName))
                        {
                            // The old file is deleted only when there is new text to write, so a
                            // failed database step never leaves the caller without a file it
                            // already had.
                            File.Delete(_LayoutFileName);
                        }

                        // write the new one
                        using (StreamWriter fileWriter = File.CreateText(_LayoutFileName))
                        {
                            // The stored text is written unchanged, with no XML parsing or
                            // validation.
                            fileWriter.Write(strLayoutValue);
                        }
                    }

                    // Close cursor
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }
                }
            }
            catch (Exception objE)
            {
                // File errors from Delete or CreateText are logged here, as are database errors. A
                // delete that succeeded before a failed write leaves no file.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
            }
            finally
            {
                try
                {
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }

                    if (infraDbLocal != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDbLocal);
                        infraDbLocal = null;
                    }
                }
                catch (Exception objE)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
                }
            }
        }

        // ---------------------------------------------
        // Add for First scan
        // ---------------------------------------------
        public ReturnCodeGeneric<int> GetNbClips()
        {
            // Counts Asset rows that have at least one AssetItem linked through AssetItemAccess to
            // this user with IsProprio = 1. @1 receives ID, and @2 and @3 (Online and Type) both
            // receive 1. The value comes back wrapped in ReturnCodeGeneric<int> from Scalar. An
            // exception yields a wrapper holding 0.
            ReturnCodeGeneric<int> retCode;
            IInfraRemoteDb infraDbLocal = null;
            try
            {
                infraDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNbClips", m_LogType);

                // SQL
                retCode = infraDbLocal.Scalar<int>("SELECT Count(0) FROM Asset WHERE Exists(SELECT 0 FROM AssetItemAccess,AssetItem " 
                                             + "WHERE AssetID=Asset.ID AND AssetItem.ID=AssetItemAccess.AssetItemID "
                                             + "AND UserID=@1 AND IsProprio=1 AND Online=@2 AND Type=@3)", ID, 1, 1, 1);
            }
            catch (Exception objE)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
                // The fallback wrapper carries 0, so callers reading only the value cannot tell a
                // failure from a user with no matching clips.
                retCode = new ReturnCodeGeneric<int>(0);
            }
            finally
            {
                try
                {
                    if (infraDbLocal != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDbLocal);
                        infraDbLocal = null;
                    }
                }
                catch (Exception objE)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
                }
            }
            return retCode;
        }

        /// <summary>
        /// Returns the IDs of the same assets that GetNbClips counts, using the same EXISTS filter
        /// and the same argument values. The list is created empty up front, so a failed status
        /// check, a failed select or an exception returns an empty list rather than null.
        /// </summary>
        public ReturnCodeGeneric<List<int>> GetListNbClips()
        {
            IInfraRemoteDb infraDbLocal = null;
            SqlDataReader resultStream = null;
            ReturnCodeGeneric<List<int>> retCode =new ReturnCodeGeneric<List<int>>(new List<int>());
            try
            {
                infraDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetListNbClips", m_LogType);

                if (infraDbLocal.Status == InfraEnumStatus.OK)
                {
                    // SQL
                    ReturnCode retSelect = infraDbLocal.Select(ref resultStream, "SELECT ID FROM Asset WHERE Exists(SELECT 0 FROM AssetItemAccess,AssetItem WHERE AssetID=Asset.ID AND AssetItem.ID=AssetItemAccess.AssetItemID "
                                                                    + "AND UserID=@1 AND IsProprio=1 AND Online=@2 AND Type=@3)"
                                                                , ID, 1, 1, 1);
                    if (retSelect != null && retSelect == ReturnCode.OK)
                    {
                        // Every matching row is read, one Asset ID per row.
                        while (resultStream.Read())
                        {
                            // GetInt32 requires the ID column to be a 32-bit integer, and any
                            // other type throws and is logged.
                            retCode.ReturnValue.Add(resultStream.GetInt32(0));
                        }
                    }

                    if (resultStream != null)
                    {
                        resultStream.Close();
                        resultStream = null;
                    }
                }
            }
            catch (Exception objE)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
            }
            finally
            {
                try
                {
                    if (resultStream != null)
                    {
                        resultStream.Close();
                        resultStream = null;
                    }

                    if (infraDbLocal != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDbLocal);
                        infraDbLocal = null;
                    }
                }
                catch (Exception objE)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
                }
            }
            return retCode;
        }

      
        #region Accumulate PB

        /// <summary>
        /// Returns the seconds still allowed for transfer: the Rights.SecondTransfert allowance
        /// minus the seconds of clips currently counted by GetClipDurationTransferingInSecond.
        /// Example: an allowance of 3600 with 1500 seconds in progress gives 2100. The result is
        /// not clamped, so it becomes negative when the in-progress total exceeds the allowance. An
        /// exception in this expression is logged and 0 is returned.
        /// </summary>
        public int GetRemainingTimeIsSecondToTransfert()
        {
            try
            {
                return Rights.SecondTransfert - GetClipDurationTransferingInSecond();
            }
            catch (Exception objE)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
            }
            return 0;
        }

        /// <summary>
        /// Sums, in whole seconds, the durations of this user's asset items that have
        /// TargetHistoryJob rows matching the status and element-type values passed below. Column 0
        /// (LimitDuration) and column 1 (Asset.VideoFormat) are read by position. The helper
        /// catches its own exceptions, so it returns whatever it has summed so far, or 0 if nothing
        /// was read.
        /// </summary>
        private int GetClipDurationTransferingInSecond()
        {
            int result = 0;
            string strSQL = string.Empty;
            IInfraRemoteDb infraDbLocal = null;
            ReturnCode retCode = ReturnCode.NOT_OK;
            SqlDataReader resultSet = null;

            try
            {
                infraDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipDurationTransferingInSecond", m_LogType);

                if (infraDbLocal.Status == InfraEnumStatus.OK)
                {

                    strSQL = "SELECT LimitDuration,Asset.VideoFormat,PrimaryType FROM Asset,AssetItem,TargetHistoryJob WHERE Asset.ID = AssetItem.AssetID " +
                              "AND AssetItem.ID = TargetHistoryJob.ElementID AND UserID=@1 AND TargetHistoryJob.Status IN (@2,@3) AND ElementType IN (@4,@5)";

                    // The placeholders are filled in order: @1 takes ID, @2 and @3 take the two
                    // status values, and @4 and @5 take the two element-type values, all passed as
                    // bytes.
                    if (infraDbLocal.Select(ref resultSet, strSQL, ID, (byte)2,
                                            (byte)5, (byte)0,
                                            (byte)9) == ReturnCode.OK)
                    {
                        while (resultSet.Read())
                        {
                            // The TimeCode is built from the row's VideoFormat byte, and then
                            // SetIRQ loads LimitDuration into it, so hours, minutes and seconds
                            // are read in that format's terms.
                            TimeCode duration = new TimeCode(resultSet.GetByte(1));
                            duration.SetIRQ((UInt32)resultSet.GetInt32(0));

                            // Frames are dropped and only whole seconds are added. Example: a
                            // duration of 00:01:30 plus 12 frames adds 90.
                            result += duration.Hour * 3600 + duration.Minute * 60 + duration.Second;
                        }
                    }

                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }
                }
            }
            catch (Exception objE)
            {
                // An exception partway through the loop is logged, and the sum accumulated up to
                // that row is still returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
            }
            finally
            {
                try
                {
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }

                    if (infraDbLocal != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDbLocal);
                        infraDbLocal = null;
                    }
                }
                catch (Exception objE)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
                }
            }
            return result;
        }
        #endregion



        /// <summary>
        /// Returns the LatestDico value from this user's UserParams row. A missing row, a NULL
        /// value, a non-Int32 value, a failed query or a bad database status all return -1.
        /// </summary>
        public int getLatestDictionary()
        {
            string strSQL = string.Empty;
            IInfraRemoteDb infraDbLocal = null;
            ReturnCode retCode = ReturnCode.NOT_OK;
            SqlDataReader resultSet = null;

            try
            {
                infraDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLatestDictionnary", m_LogType);

                if (infraDbLocal.Status == InfraEnumStatus.OK)
                {
                    object dictionaryID = null;
                    strSQL = "SELECT LatestDico FROM UserParams WHERE UserID=@1";
                    // Scalar fills dictionaryID by reference, and the value is used only when the
                    // call succeeds and the result is a boxed Int32. A column of another integer
                    // type therefore also yields -1.
                    if (infraDbLocal.Scalar(ref dictionaryID, strSQL, ID) == ReturnCode.OK && dictionaryID != null && dictionaryID != DBNull.Value && dictionaryID is Int32)
                    {
                        // Returning from inside the try still runs the finally block, so the
                        // database object is destroyed on this path too.
                        return (int)dictionaryID;
                    }

                    // Close cursor
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }
                }
            }
            catch (Exception objE)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
            }
            finally
            {
                try
                {
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }

                    if (infraDbLocal != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDbLocal);
                        infraDbLocal = null;
                    }
                }
                catch (Exception objE)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
                }
            }
            return -1;
        }

        /// <summary>
        /// Stores the given dictionary ID in LatestDico. If the UPDATE reports zero affected rows,
        /// the method creates the UserParams row through CreateUserParamsEntry on the same database
        /// object and then runs the same UPDATE once more.
        /// </summary>
        public void setLatestDictionary(int _DicoID)
        {
            string strSQL = string.Empty;
            IInfraRemoteDb infraDbLocal = null;
            ReturnCode retCode = ReturnCode.NOT_OK;
            SqlDataReader resultSet = null;

            try
            {
                infraDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("setLatestDictionary", m_LogType);

                if (infraDbLocal.Status == InfraEnumStatus.OK)
                {
                    // @1 is ID and @2 is the value, matching the argument order ID, _DicoID even
                    // though the SQL names @2 first.
                    strSQL = "UPDATE UserParams SET LatestDico=@2 WHERE UserID=@1";
                    ReturnCodeGeneric<int> count = infraDbLocal.Update(strSQL, ID, _DicoID);
                    if (count != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- setLatestDictionary() -- Failed to update UserParam -- " + strSQL);
                    }
                    // ReturnValue holds the affected-row count, and 0 is what triggers creating
                    // the row.
                    if (count.ReturnValue == 0)
                    {
                        CreateUserParamsEntry(infraDbLocal);
                        // The retry is attempted once, and a second failure is only logged.
                        if(infraDbLocal.Update(strSQL, ID, _DicoID) != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- setLatestDictionary() -- Failed to update UserParam -- " + strSQL);
                        }
                    }
                    // Close cursor
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }
                }
            }
            catch (Exception objE)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
            }
            finally
            {
                try
                {
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }

                    if (infraDbLocal != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDbLocal);
                        infraDbLocal = null;
                    }
                }
                catch (Exception objE)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
                }
            }
        }

        /// <summary>
        /// Returns LatestKwGrid from this user's UserParams row, following the same rules as
        /// getLatestDictionary. A non-Int32 value, NULL, a missing row or any failure yields -1.
        /// </summary>
        public int getLatestKeywordGrid()
        {
            string strSQL = string.Empty;
            IInfraRemoteDb infraDbLocal = null;
            ReturnCode retCode = ReturnCode.NOT_OK;
            SqlDataReader resultSet = null;

            try
            {
                infraDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getLatestKeywordGrid", m_LogType);

                if (infraDbLocal.Status == InfraEnumStatus.OK)
                {
                    object keywordGridID = null;
                    strSQL = "SELECT LatestKwGrid FROM UserParams WHERE UserID=@1";
                    if (infraDbLocal.Scalar(ref keywordGridID, strSQL, ID) == ReturnCode.OK && keywordGridID != null && keywordGridID != DBNull.Value && keywordGridID is Int32)
                    {
                        // Only a boxed Int32 is accepted, and the finally block still releases the
                        // database object after this return.
                        return (int)keywordGridID;
                    }

                    // Close cursor
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }
                }
            }
            catch (Exception objE)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
            }
            finally
            {
                try
                {
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }

                    if (infraDbLocal != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDbLocal);
                        infraDbLocal = null;
                    }
                }
                catch (Exception objE)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
                }
            }
            return -1;
        }

        /// <summary>
        /// Stores the given layout ID in LatestLayout. If no row is affected, the method creates
        /// the UserParams row and retries the UPDATE once.
        /// </summary>
        public void setLatestLayout(int _LayoutID)
        {
            string strSQL = string.Empty;
            IInfraRemoteDb infraDbLocal = null;
            ReturnCode retCode = ReturnCode.NOT_OK;
            SqlDataReader resultSet = null;

            try
            {
                infraDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("setLatestLayout", m_LogType);

                if (infraDbLocal.Status == InfraEnumStatus.OK)
                {
                    strSQL = "UPDATE UserParams SET LatestLayout=@2 WHERE UserID=@1";
                    // @1 receives ID and @2 receives _LayoutID, so the argument order must stay ID
                    // first.
                    ReturnCodeGeneric<int> count = infraDbLocal.Update(strSQL, ID, _LayoutID);
                    if( count != ReturnCode.OK )
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- setLatestDictionary() -- Failed to update UserParam -- " + strSQL);
                    }

                    if (count.ReturnValue == 0)
                    {
                        // The row is created through the same database object before the single
                        // retry.
                        CreateUserParamsEntry(infraDbLocal);
                        if (infraDbLocal.Update(strSQL, ID, _LayoutID) != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- setLatestDictionary() -- Failed to update UserParam -- " + strSQL);
                        }
                    }
                    // Close cursor
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }
                }
            }
            catch (Exception objE)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
            }
            finally
            {
                try
                {
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }

                    if (infraDbLocal != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDbLocal);
                        infraDbLocal = null;
                    }
                }
                catch (Exception objE)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
                }
            }
        }

        /// <summary>
        /// Stores the given layout ID in the AutoSaveLayout column, using the same update, then
        /// create-row, then retry-once sequence as setLatestLayout.
        /// </summary>
        public void setAutoSaveLayout(int _LayoutID)
        {
            string strSQL = string.Empty;
            IInfraRemoteDb infraDbLocal = null;
            ReturnCode retCode = ReturnCode.NOT_OK;
            SqlDataReader resultSet = null;

            try
            {
                infraDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("setAutoSaveLayout", m_LogType);

                if (infraDbLocal.Status == InfraEnumStatus.OK)
                {
                    strSQL = "UPDATE UserParams SET AutoSaveLayout=@2 WHERE UserID=@1";
                    // @1 is ID and @2 is the layout ID. The returned count decides whether the row
                    // has to be created.
                    ReturnCodeGeneric<int> count = infraDbLocal.Update(strSQL, ID, _LayoutID);
                    if (count != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- setLatestDictionary() -- Failed to update UserParam -- " + strSQL);
                    }
                    if (count.ReturnValue == 0)
                    {
                        // The missing row is created here, and the identical UPDATE is then issued
                        // once more.
                        CreateUserParamsEntry(infraDbLocal);
                        if (infraDbLocal.Update(strSQL, ID, _LayoutID) != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- setLatestDictionary() -- Failed to update UserParam -- " + strSQL);
                        }
                    }
                    // Close cursor
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }
                }
            }
            catch (Exception objE)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
            }
            finally
            {
                try
                {
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }

                    if (infraDbLocal != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDbLocal);
                        infraDbLocal = null;
                    }
                }
                catch (Exception objE)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
                }
            }
        }

        /// <summary>
        /// Returns LatestPlayerAudioOutputConfig from this user's UserParams row. A missing row, a
        /// NULL value, a non-string value, a failed query or a bad database status all return the
        /// fixed string at the end of the method.
        /// </summary>
        public string getLatestPlayerAudioOutputConfig()
        {
            string strSQL = string.Empty;
            IInfraRemoteDb infraDbLocal = null;
            ReturnCode retCode = ReturnCode.NOT_OK;
            SqlDataReader resultSet = null;

            try
            {
                infraDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getLatestPlayerAudioOutputConfig", m_LogType);

                if (infraDbLocal.Status == InfraEnumStatus.OK)
                {
                    object audioOutputConfig = null;
                    strSQL = "SELECT LatestPlayerAudioOutputConfig FROM UserParams WHERE UserID=@1";
                    // Any string passes this check, so a stored empty string is returned as it is
                    // rather than replaced by the fixed fallback.
                    if (infraDbLocal.Scalar(ref audioOutputConfig, strSQL, ID) == ReturnCode.OK && audioOutputConfig != null && audioOutputConfig != DBNull.Value && audioOutputConfig is String)
                    {
                        return (String)audioOutputConfig;
                    }

                    // Close cursor
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }
                }
            }
            catch (Exception objE)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
            }
            finally
            {
                try
                {
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }

                    if (infraDbLocal != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDbLocal);
                        infraDbLocal = null;
                    }
                }
                catch (Exception objE)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
                }
            }
            // This literal is the fallback for every path that did not return a stored string.
            return "--audio_stereo_0_1";
        }

        /// <summary>
        /// Returns LatestLayout from this user's UserParams row, or -1 when the row is missing, the
        /// value is NULL or not an Int32, the query fails or the database status is not OK.
        /// </summary>
        public int getLatestLayout()
        {
            string strSQL = string.Empty;
            IInfraRemoteDb infraDbLocal = null;
            ReturnCode retCode = ReturnCode.NOT_OK;
            SqlDataReader resultSet = null;

            try
            {
                infraDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getLatestLayout", m_LogType);

                if (infraDbLocal.Status == InfraEnumStatus.OK)
                {
                    // Search for Layout parameters
                    object layoutID = null;
                    strSQL = "SELECT LatestLayout FROM UserParams WHERE UserID=@1";
                    if (infraDbLocal.Scalar(ref layoutID, strSQL, ID) == ReturnCode.OK && layoutID != null && layoutID != DBNull.Value && layoutID is Int32)
                    {
                        // The finally block still destroys the database object after this early
                        // return.
                        return (int)layoutID;
                    }

                    // Close cursor
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }
                }
            }
            catch (Exception objE)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
            }
            finally
            {
                try
                {
                    if (resultSet != null)
                    {
                        resultSet.Close();
                        resultSet = null;
                    }

                    if (infraDbLocal != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDbLocal);
                        infraDbLocal = null;
                    }
                }
                catch (Exception objE)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, objE);
                }
            }
            return -1;
        }


    }
}
