/*
 * Reads and writes keyboard shortcut bindings in two SQL tables: ConfigShortcut holds default
 * bindings per Application, and ConfigUserShortcut holds the same bindings per UserID. Each public
 * method opens its own IInfraRemoteDb from InfraFactoryDataAccess and runs parameterised
 * statements whose trailing arguments fill @1, @2 and so on in order. The handle goes back to
 * Destroy in a finally block, so methods share no state beyond the static log category. A
 * _isAzerty flag chooses between the VK and VKQwerty columns, so one binding can keep a key code
 * per keyboard layout. Exceptions are caught and logged rather than rethrown; boolean methods then
 * report false (except CompareNbRowsWithDB, which reports true), int lookups report int.MinValue,
 * and void methods just return. Some methods build on others: the default-row sync reads a row and
 * then calls the insert or the update method, and the user upsert first calls an existence lookup.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    /// <summary>
    /// Implements IDAUserShortCutStatic without instance fields, so one instance or many behave the
    /// same; every call works only through the database handle it creates.
    /// </summary>
    class UserShortCutStatic : IDAUserShortCutStatic
    {
        /// <summary>
        /// Log category passed to the factory with every handle and to every AddException and
        /// AddError call, so all entries from this class share one category.
        /// </summary>
        protected static string m_LogType = "UserManager";

        #region public shortcut methods

        /// <summary>
        /// Adds one default row with both layout codes set at once, casting the enum to int for the
        /// Application column. It does not look for an existing row with the same Shortcut;
        /// InsertDefaultShortcutInDBIfNotExists calls it only after its own select has found none.
        /// </summary>
        public bool InsertDefaultShortcutInDB(
            int _shortcut,
            int _vk,
            int _vkQWERTY,
            DAShortcutApplicationTarget _application)
        {
            var returnValue = ReturnCode.NOT_OK;
            string query;
            // Every method passes this same first argument and m_LogType to the factory; creating
            // the handle before try and destroying it in finally releases it on every exit,
            // including the early returns.
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "DeleteProfileFromDB", m_LogType);
            try
            {
                query = "INSERT INTO ConfigShortcut (Shortcut, VK, VKQwerty, Application) Values(@1,@2, @3, @4)";
                // A ReturnCode other than OK becomes false without a log entry; only thrown
                // exceptions reach the log.
                returnValue = infraRemoteDb.Insert(query, _shortcut, _vk, _vkQWERTY, (int)_application);
                if (returnValue != ReturnCode.OK)
                    return false;

                return true;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return false;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }

        /// <summary>
        /// Upserts one user binding: GetUserShortcutFromDB tells whether a row with this Shortcut,
        /// Application and user exists, then an INSERT or an UPDATE runs. With
        /// _shouldCareAboutKeyboardType false, _vk goes into both VK and VKQwerty. With it true,
        /// only the column picked by _isAzerty is written: an update leaves the other column as it
        /// was, and an insert gives it no value.
        /// </summary>
        public bool UpdateUserShortcutInDB2(int _shortcut, int _vk, DAShortcutApplicationTarget _application, bool _shouldCareAboutKeyboardType, int _currentUser, bool _isAzerty)
        {
            ReturnCode returnValue = ReturnCode.NOT_OK;
            string query;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                // The three-argument overload returns the stored Shortcut, which equals _shortcut
                // when a row exists. It returns int.MinValue when no row is found or its query
                // fails, so a failed lookup also leads to the insert branch.
                Int32 b = GetUserShortcutFromDB(_shortcut, _application, _currentUser);
                if (b  == Int32.MinValue)
                {
                    //No record, so insert new shortcut
                    if (_shouldCareAboutKeyboardType)
                    {
                        if (_isAzerty)
                        {
                            query = "INSERT INTO ConfigUserShortcut(UserID, Shortcut, VK, Application) VALUES(@1, @2, @3, @4)";
                        }
                        else
                        {
                            query = "INSERT INTO ConfigUserShortcut(UserID, Shortcut, VKQwerty, Application) VALUES(@1, @2, @3, @4)";
                        }
                    }
                    else
                    {
                        // @3 appears twice, so the single _vk argument fills both layout columns;
                        // for example _vk 65 stores VK 65 and VKQwerty 65.
                        query = "INSERT INTO ConfigUserShortcut(UserID, Shortcut, VK, VKQwerty, Application) VALUES(@1, @2, @3, @3, @4)";
                    }
                    // Arguments follow the @1..@4 order of the INSERT: user, shortcut, key code,
                    // application.
                    returnValue = infraRemoteDb.Insert(query, _currentUser, _shortcut, _vk, _application);
                }
                else
                {
                    //shortcut already exist so update it
                    if (_shouldCareAboutKeyboardType)
                    {
                        if (_isAzerty)
                        {
                            // The UPDATE numbers its placeholders differently from the INSERT: @1
                            // is the shortcut, @2 the key code, @3 the user and @4 the
                            // application, matching the argument order of the Update call below.
                            query = "UPDATE ConfigUserShortcut SET VK = @2 WHERE Shortcut = @1 and UserID = @3 AND Application = @4";
                        }
                        else
                        {
                            query = "UPDATE ConfigUserShortcut SET VKQwerty = @2 WHERE Shortcut = @1 and UserID = @3 AND Application = @4";
                        }
                    }
                    else
                    {
                        query = "UPDATE ConfigUserShortcut SET VK=@2, VKQwerty = @2 WHERE Shortcut = @1 and UserID = @3 AND Application = @4";
                    }
                    returnValue = infraRemoteDb.Update(query, _shortcut, _vk, _currentUser, _application);
                }
                // Both branches meet here, and only an OK return code from whichever statement ran
                // gives true.
                if (returnValue != ReturnCode.OK)
                    return false;

                return true;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return false;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }

        /// <summary>
        /// Rewrites both layout codes and the Application of the default rows with this Shortcut.
        /// The WHERE clause filters on Shortcut alone, so every ConfigShortcut row with that
        /// Shortcut is changed, whatever its current Application.
        /// </summary>
        public bool UpdateKeyAndAppliShortcutInDB(int _shortcut, int _vk, int _vkQWERTY,
                                                  DAShortcutApplicationTarget _application)
        {
            var returnValue = ReturnCode.NOT_OK;
            string query;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "DeleteProfileFromDB", m_LogType);
            try
            {
                query = "UPDATE ConfigShortcut SET VK = @2, VKQwerty = @3, Application = @4 WHERE Shortcut = @1";
                returnValue = infraRemoteDb.Update(query, _shortcut, _vk, _vkQWERTY, (int) _application);
                if (returnValue != ReturnCode.OK)
                    return false;

                return true;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return false;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }

        /// <summary>
        /// Brings the default row for a Shortcut in line with the given values. It reads the stored
        /// VK, VKQwerty and Application, inserts through InsertDefaultShortcutInDB when no row
        /// exists, updates through UpdateKeyAndAppliShortcutInDB when any of the three differs, and
        /// writes nothing when all match. Each nested call opens its own IInfraRemoteDb.
        /// </summary>
        public bool InsertDefaultShortcutInDBIfNotExists(int _shortcut, int _vk, int _vkQWERTY, DAShortcutApplicationTarget application)
        {
            var returnValue = ReturnCode.NOT_OK;
            string query;
            // These stay at 0 when the column is NULL, so a NULL stored code compares as 0: a NULL
            // VK with _vk 0 counts as a match, while _vk 65 triggers an update.
            Int32 _currentVK = 0;
            Int32 _currentVKQwerty = 0;
            DAShortcutApplicationTarget _currentApplication = 0;
            bool recordHasBeenFound = false;

            SqlDataReader dataReader = null;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                query = "SELECT VK, VKQwerty, Application FROM ConfigShortcut WHERE Shortcut = @1";
                returnValue = infraRemoteDb.Select(ref dataReader, query,
                                                                        _shortcut);
                // A failed select is turned into an exception carrying QueryForDebug, so the catch
                // logs the query and the method returns false.
                if (returnValue != ReturnCode.OK)
                    throw new ApplicationException(infraRemoteDb.QueryForDebug);

                // When several rows share the Shortcut, each iteration overwrites the current
                // values, so the last row read is the one compared.
                while (dataReader.Read())
                {
                    if (dataReader.IsDBNull(0) == false)
                        _currentVK = dataReader.GetInt32(0);
                    else
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "InsertDefaultShortcutInDBIfNotExists: _vk = ((Keys)dataReader.GetInt32(0)); returned NULL");

                    if (dataReader.IsDBNull(1) == false)
                        _currentVKQwerty = dataReader.GetInt32(1);
                    else
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "InsertDefaultShortcutInDBIfNotExists: _vkQWERTY = ((Keys)dataReader.GetInt32(1)); returned NULL");

                    // Application is read without a NULL check; a NULL there makes GetInt32 throw,
                    // which lands in the catch and yields false.
                    _currentApplication = (DAShortcutApplicationTarget)dataReader.GetInt32(2);
                    
                    
                    recordHasBeenFound = true;
                }

                // The reader is closed before the nested insert or update runs, and setting it to
                // null keeps the finally block from closing it a second time.
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
				
                if (recordHasBeenFound == false)
                {
                    if (InsertDefaultShortcutInDB(_shortcut, _vk, _vkQWERTY, application) == false)
                    {
                        return false;
                    }
                }
                else
                {
                    // Example: stored 65, 81 and application X against requested 65, 81 and X
                    // makes no write; requested 65, 87 and X differs only in VKQwerty and still
                    // rewrites all three columns through the update.
                    if (_vk != _currentVK || _vkQWERTY != _currentVKQwerty || application != _currentApplication)
                    {
                        if (UpdateKeyAndAppliShortcutInDB(_shortcut, _vk, _vkQWERTY, application) == false)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return false;
            }
            finally
            {
	            // The close sits in an empty catch so that a failing close cannot stop Destroy
	            // from running.
	            try { if (dataReader != null) {dataReader.Close(); dataReader = null;} } catch {}
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }

        /// <summary>
        /// Inserts a default row only when no ConfigShortcut row has this Shortcut in any
        /// Application, with the test and the insert in one statement. An existing row is never
        /// changed, and the new row gets only the layout column picked by _isAzerty; the other
        /// column is given no value.
        /// </summary>
        public bool InsertDefaultShortcutInDBIfNotExists(int _shortcut, int _vk, DAShortcutApplicationTarget application, bool _isAzerty)
        {
            var returnValue = ReturnCode.NOT_OK;
            string query;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                if (_isAzerty)
                {
                    query = "IF NOT EXISTS(SELECT * FROM ConfigShortcut WHERE Shortcut = @1) INSERT INTO ConfigShortcut (Shortcut, VK, Application) Values(@1,@2, @3)";
                }
                else
                {
                    query = "IF NOT EXISTS(SELECT * FROM ConfigShortcut WHERE Shortcut = @1) INSERT INTO ConfigShortcut (Shortcut, VKQwerty, Application) Values(@1,@2, @3)";
                }

                // The result is true exactly when Insert reports OK, so a skipped insert and a
                // real one are not told apart by the caller.
                returnValue = infraRemoteDb.Insert(query, _shortcut, _vk, application);
                return returnValue == ReturnCode.OK;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return false;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }

        /// <summary>
        /// Rewrites the layout column picked by _isAzerty and the Application of the default rows
        /// with this Shortcut, but only when no row already holds this exact Shortcut, code and
        /// Application. It never adds a row: when no row has the Shortcut, the UPDATE matches
        /// nothing. The application string is passed on as given.
        /// </summary>
        public bool UpdateDefaultShortcutInDBIfNotExists(int _shortcut, int vk, String application, bool _isAzerty)
        {
            var returnValue = ReturnCode.NOT_OK;
            string query;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                if (_isAzerty)
                {
                    query = "IF NOT EXISTS (SELECT * FROM ConfigShortcut WHERE Shortcut = @1 AND VK = @2 AND Application = @3) UPDATE ConfigShortcut SET VK = @2,Application = @3 WHERE Shortcut = @1";
                }
                else
                {
                    query = "IF NOT EXISTS (SELECT * FROM ConfigShortcut WHERE Shortcut = @1 AND VKQWERTY = @2 AND Application = @3) UPDATE ConfigShortcut SET VKQwerty = @2,Application = @3 WHERE Shortcut = @1";
                }

                // The conditional UPDATE is sent through Insert, and only its ReturnCode is used,
                // so a skipped update and a performed one look the same to the caller.
                returnValue = infraRemoteDb.Insert(query, _shortcut, vk, application);
                if (returnValue != ReturnCode.OK)
                    return false;
                return true;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return false;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }

        /// <summary>
        /// Returns false only when the count of default rows for _application comes back as a
        /// non-NULL int and _shortcutsCount is larger. For example, 12 against 10 stored rows gives
        /// false, while 10 against 12, or 10 against 10, gives true. A failed query, a non-int
        /// result or an exception all leave the initial true.
        /// </summary>
        public bool CompareNbRowsWithDB(DAShortcutApplicationTarget _application, int _shortcutsCount)
        {
            Object _count = null;
            bool returnValue = true;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                string query = "Select count(0) from ConfigShortcut where Application = @1";
                // The conditions are evaluated left to right and stop at the first false one, so
                // the (int) cast on _count runs only after the is int test has passed.
                if ((infraRemoteDb.Scalar(ref _count, query, (int)_application)== ReturnCode.OK) && (_count != System.DBNull.Value) 
                    && (_count is int) && (_shortcutsCount > (int)_count))
                {
                    returnValue = false;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
            return returnValue;
        }

        /// <summary>
        /// Merges the default bindings of one application into the caller's dictionary, keyed by
        /// key code with the shortcut as value, reading VK or VKQwerty according to _isAzerty.
        /// Entries the rows do not touch stay as they were, and a null dictionary makes the method
        /// return before any database work. An error is logged and leaves whatever was merged up to
        /// that point.
        /// </summary>
        public void GetDefaultShortcutsForAnAppli(DAShortcutApplicationTarget application, ref Dictionary<Int32, Int32> _shortcut, bool _isAzerty)
        {
            SqlDataReader dataReader = null;
            if (_shortcut == null)
                return;

            ReturnCode returnValue;
            string query;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                if (_isAzerty)
                {
                    query = "SELECT VK, Shortcut FROM ConfigShortcut WHERE Application = @1";
                }
                else
                {
                    query = "SELECT VKQwerty, Shortcut FROM ConfigShortcut WHERE Application = @1";
                }
                returnValue = infraRemoteDb.Select(ref dataReader, query, (int)application);
                if (returnValue != ReturnCode.OK)
                    throw new ApplicationException(infraRemoteDb.QueryForDebug);

                Int32 _key;
                Int32 _shortcutPos;
                Int32 _InsertedShortcut;
                // _oldshortcut keeps its value from row to row, but it is used only after
                // ContainsValue has confirmed a match, and the search loop then always assigns it
                // before breaking.
                Int32 _oldshortcut = 0;
                // Rows with a NULL key code are skipped. A key already present gets its value
                // replaced when it differs: {65:3} with row (65,4) becomes {65:4}. For a new key,
                // an earlier key holding the same shortcut is dropped first: {65:3} with row
                // (66,3) becomes {66:3}.
                while (dataReader.Read())
                {
                    if (dataReader.IsDBNull(0) == false)
                    {
                         _key = (int)dataReader.GetSqlInt32(0);
                         _shortcutPos = dataReader.GetInt32(1);

                        if (_shortcut.ContainsKey(_key)) // Is key is already Used ?
                        {
                            if (_shortcut.TryGetValue(_key, out _InsertedShortcut))
                            {
                                if (_InsertedShortcut != _shortcutPos) //check if double value for same key
                                {
                                    // Remove then Add replaces the value, because Add alone throws
                                    // when the key is already present.
                                    _shortcut.Remove(_key);
                                    _shortcut.Add(_key, _shortcutPos);
                                }
                            }
                        }
                        else
                        {
                            if (_shortcut.ContainsValue(_shortcutPos))//Is the shortcut value already exits ?
                            {
                                // The loop only finds the key and breaks, and the Remove happens
                                // after it, so the dictionary is not changed while its Keys are
                                // being enumerated, which would make the enumerator throw.
                                foreach (int _InsertedKey in _shortcut.Keys)
                                {
                                    if (_shortcut.TryGetValue(_InsertedKey, out _InsertedShortcut))
                                    {
                                        if (_InsertedShortcut == _shortcutPos)
                                        {
                                            _oldshortcut = _InsertedKey;
                                            break;
                                        }
                                    }

                                }
                                if (_shortcut.ContainsKey(_oldshortcut))
                                {
                                    _shortcut.Remove(_oldshortcut);
                                }
                            }
                            _shortcut.Add(_key, _shortcutPos);
                        }
                    }
                }

                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
	            try { if (dataReader != null) {dataReader.Close(); dataReader = null;} } catch {}
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }

        }

        /// <summary>
        /// Overlays one user's bindings for an application onto the dictionary, using the same
        /// key-code-to-shortcut layout as GetDefaultShortcutsForAnAppli. _currentUser reports whose
        /// bindings were loaded: it is set to -1 before the rows are read and to userID only after
        /// all rows are read and the reader is closed, so -1 afterwards means reading failed. If
        /// the select itself fails, the exception comes before that reset, and _currentUser keeps
        /// the value passed in.
        /// </summary>
        public void GetUserShortcutsForAnAppli(int userID, DAShortcutApplicationTarget application, ref Dictionary<Int32, Int32> Shortcuts, ref int _currentUser, bool _isAzerty)
        {
            SqlDataReader dataReader = null;
            if (Shortcuts == null)
                return;

            ReturnCode returnValue;
            string query;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                if (_isAzerty)
                {
                    query = "SELECT VK, Shortcut FROM ConfigUserShortcut WHERE UserID = @1 AND Application = @2";
                }
                else
                {
                    query = "SELECT VKQwerty, Shortcut FROM ConfigUserShortcut WHERE UserID = @1 AND Application = @2";
                }

                returnValue = infraRemoteDb.Select(ref dataReader, query, userID, (int) application);
                if (returnValue != ReturnCode.OK)
                    throw new ApplicationException(infraRemoteDb.QueryForDebug);

                int _key;
                int _shortcutPos;
                int _InsertedShortcut;
                int _oldshortcut = 0;
                _currentUser = -1;

                while (dataReader.Read())
                {
                    if (dataReader.IsDBNull(0) == false)
                    {
                        _key = (int)dataReader.GetSqlInt32(0);
                        _shortcutPos = dataReader.GetInt32(1);

                        // Each row removes both the entry for its own key and the entry whose
                        // value is the row's shortcut, then adds the row. Example: {65:3, 66:4}
                        // with row (67,4) finds 66 and gives {65:3, 67:4}; with row (65,4) it
                        // removes 65 and 66 and gives {65:4}. Starting _oldshortcut at _key makes
                        // the second Remove a no-op when no entry holds the shortcut.
                        _oldshortcut = _key;
                        foreach (int _InsertedKey in Shortcuts.Keys)
                        {
                            if (Shortcuts.TryGetValue(_InsertedKey, out _InsertedShortcut))
                            {
                                if (_InsertedShortcut == _shortcutPos)
                                {
                                    _oldshortcut = _InsertedKey;
                                    break;
                                }
                            }

                        }

                        if (Shortcuts.ContainsKey(_key))
                            Shortcuts.Remove(_key);

                        if (Shortcuts.ContainsKey(_oldshortcut))
                            Shortcuts.Remove(_oldshortcut);

                        Shortcuts.Add(_key, _shortcutPos);
                    }
                }
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
                _currentUser = userID;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try { if (dataReader != null) { dataReader.Close(); dataReader = null; } }
                catch { }
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }

        /// <summary>
        /// Reverse lookup: finds the shortcut a user has bound to a key code in an application,
        /// searching VK or VKQwerty according to _isAzerty. Only the first row read is used, and
        /// int.MinValue means no row or a logged error.
        /// </summary>
        public int GetUserShortcutFromDB(int key, DAShortcutApplicationTarget application, int _currentUser, bool _isAzerty)
        {
            SqlDataReader dataReader = null;
            ReturnCode returnValue;
            string query;
            int shortcut = int.MinValue;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                if (_isAzerty)
                {
                    query = "SELECT Shortcut FROM ConfigUserShortcut WHERE VK = @1 AND Application = @2 AND UserID = @3";
                }
                else
                {
                    query = "SELECT Shortcut FROM ConfigUserShortcut WHERE VKQwerty = @1 AND Application = @2 AND UserID = @3";
                }
                
                returnValue = infraRemoteDb.Select(ref dataReader, query, key, (int)application, _currentUser);
                if (returnValue != ReturnCode.OK)
                    throw new ApplicationException(infraRemoteDb.QueryForDebug);

                if (dataReader.Read())
                {
                    shortcut = dataReader.GetInt32(0);
                }
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try { if (dataReader != null) { dataReader.Close(); dataReader = null; } }
                catch { }
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
            return shortcut;
        }

        /// <summary>
        /// Existence test for a user binding: it selects the Shortcut column filtered on that same
        /// Shortcut, so a hit returns _shortcut itself, and no hit or an error returns
        /// int.MinValue. UpdateUserShortcutInDB2 relies on this value to choose between insert and
        /// update.
        /// </summary>
        public int GetUserShortcutFromDB(int _shortcut, DAShortcutApplicationTarget application, int _currentUser)
        {
            SqlDataReader dataReader = null;
            ReturnCode returnValue;
            string query;
            int returnedShortcut = int.MinValue;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                query = "SELECT Shortcut FROM ConfigUserShortcut WHERE Shortcut = @1 AND Application = @2 AND UserID = @3";

                returnValue = infraRemoteDb.Select(ref dataReader, query, _shortcut, (int)application, _currentUser);
                if (returnValue != ReturnCode.OK)
                    throw new ApplicationException(infraRemoteDb.QueryForDebug);

                if (dataReader.Read())
                {
                    returnedShortcut = dataReader.GetInt32(0);
                }
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try { if (dataReader != null) { dataReader.Close(); dataReader = null; } }
                catch { }
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
            return returnedShortcut;
        }

        /// <summary>
        /// Check in Database if the record already exist
        /// </summary>
        public bool GetUserKeyAndAppliFromDB(int _shortcut, ref int _key, ref String _application, int _currentUser, bool _isAzerty)
        {
            // Fills _key and _application from the first row for this Shortcut and user whose
            // chosen layout column is not NULL, reading Application as a string, and returns true.
            // The query does not filter on Application, so a match in any application counts. Rows
            // with a NULL code are passed over, and with no usable row the ref values are left as
            // passed in.
            SqlDataReader dataReader = null;
            ReturnCode returnValue;
            string query;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                if (_isAzerty)
                {
                    query = "SELECT VK, Application FROM ConfigUserShortcut WHERE Shortcut = @1 AND UserID = @2";
                }
                else
                {
                    query = "SELECT VKQwerty, Application FROM ConfigUserShortcut WHERE Shortcut = @1 AND UserID = @2";
                }
                returnValue = infraRemoteDb.Select(ref dataReader, query, _shortcut, _currentUser);
                if (returnValue != ReturnCode.OK)
                    throw new ApplicationException(infraRemoteDb.QueryForDebug);

                while (dataReader.Read())
                {
                    if (dataReader.IsDBNull(0) == false)
                    {
                        _key = dataReader.GetInt32(0);
                        _application = dataReader.GetString(1);
                        // Returning from inside the loop skips the explicit close below; the
                        // finally block closes the reader instead.
                        return true;
                    }
                }
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
                return false;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return false;
            }
            finally
            {
	                try { if (dataReader != null) {dataReader.Close(); dataReader = null;} } catch {}
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }

        /// <summary>
        /// Returns true only when ConfigShortcut holds exactly _nbOfEntries rows across all
        /// applications. _currentNb starts at -1, so if no row is read the check fails for any
        /// non-negative expectation, and an error also gives false.
        /// </summary>
        public bool CheckConfigShortcut(int _nbOfEntries)
        {
            SqlDataReader dataReader = null;
            ReturnCode returnValue;
            string query;
            int _currentNb = -1;

            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                query = "SELECT COUNT (*) FROM ConfigShortcut";
                returnValue = infraRemoteDb.Select(ref dataReader, query);
                if (returnValue != ReturnCode.OK)
                    throw new ApplicationException(infraRemoteDb.QueryForDebug);

                while (dataReader.Read())
                {
                    // Each row read overwrites _currentNb, and COUNT(*) returns a single row, so
                    // this ends up holding the total.
                    _currentNb = dataReader.GetInt32(0);
                }
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
                if (_currentNb == _nbOfEntries)
                    return true;
                else
                    return false;

            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return false;
            }
            finally
            {
	                try { if (dataReader != null) {dataReader.Close(); dataReader = null;} } catch {}
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }

        /// <summary>
        /// Deletes every row of ConfigShortcut, since the statement has no WHERE clause. A failure
        /// is logged only, so the caller cannot tell whether the table was emptied.
        /// </summary>
        public void ResetDefaultShortcutToFactory()
        {
            ReturnCode returnValue = ReturnCode.NOT_OK;
            string query;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                query = "DELETE ConfigShortcut";
                returnValue = infraRemoteDb.Delete(query);
                if (returnValue != ReturnCode.OK)
                    throw new ApplicationException(infraRemoteDb.QueryForDebug);

            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }

        public void ResetOneUserShortcut(String _shortcutName, String _application, int _currentUser)
        {
            ReturnCode returnValue = ReturnCode.NOT_OK;
            string query;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                query = "DELETE ConfigUserShortcut WHERE Application = @1 AND Shortcut = @2 AND UserID = @3";
                returnValue = infraRemoteDb.Delete(query, _application, _shortcutName, _currentUser);

                if (returnValue != ReturnCode.OK)
                    throw new ApplicationException(infraRemoteDb.QueryForDebug);

            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }

        /// <summary>
        /// Removes all of one user's bindings for a single application; a failure is logged only.
        /// </summary>
        public void ResetEveryUserShortcut(String _application, int _currentUser)
        {
            ReturnCode returnValue = ReturnCode.NOT_OK;
            string query;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                query = "DELETE ConfigUserShortcut WHERE Application = @1 AND UserID = @2";
                returnValue = infraRemoteDb.Delete(query, _application, _currentUser);

                if (returnValue != ReturnCode.OK)
                    throw new ApplicationException(infraRemoteDb.QueryForDebug);

            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        } 

        /// <summary>
        /// Removes all of one user's bindings in every application; a failure is logged only.
        /// </summary>
        public void ResetEveryUserShortcut(int _currentUser)
        {
            ReturnCode returnValue = ReturnCode.NOT_OK;
            string query;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                query = "DELETE ConfigUserShortcut WHERE UserID = @1";
                returnValue = infraRemoteDb.Delete(query, _currentUser);

                if (returnValue != ReturnCode.OK)
                    throw new ApplicationException(infraRemoteDb.QueryForDebug);

            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }

        /// <summary>
        /// Empties ConfigUserShortcut for all users at once, since the statement has no WHERE
        /// clause.
        /// </summary>
        public void ResetEveryUserShortcutForAllUsers()
        {
            ReturnCode returnValue = ReturnCode.NOT_OK;
            string query;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                query = "DELETE ConfigUserShortcut";
                returnValue = infraRemoteDb.Delete(query);

                if (returnValue != ReturnCode.OK)
                    throw new ApplicationException(infraRemoteDb.QueryForDebug);

            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }

        /// <summary>
        /// Rebinds a default shortcut by clearing and re-inserting. It first deletes any row in
        /// this application holding the key code, then any row holding the shortcut, then inserts
        /// the new pair. Example: application X has (5, 65) and (7, 66); rebinding 5 to 66 deletes
        /// row 7, then row 5, and inserts (5, 66). A failed delete returns false without logging,
        /// while a failed insert is thrown and logged.
        /// </summary>
        public bool UpdateDefaultShortcutInDB(string _shortcutName, int _vk, string application, bool _isAzerty)
        {
            var returnValue = ReturnCode.NOT_OK;
            string query;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                if (_isAzerty)
                {
                    query = "DELETE ConfigShortcut WHERE Application = @1 AND VK = @2";
                }
                else
                {
                    query = "DELETE ConfigShortcut WHERE Application = @1 AND VKQwerty = @2";
                }
                returnValue = infraRemoteDb.Delete(query, application, _vk);
                if (returnValue != ReturnCode.OK)
                    return false;

                query = "DELETE ConfigShortcut WHERE Application = @1 AND Shortcut = @2";
                returnValue = infraRemoteDb.Delete(query, application, _shortcutName);
                if (returnValue != ReturnCode.OK)
                    return false;

                if (_isAzerty)
                {
                    // The new row gets only the layout column picked by _isAzerty; the other
                    // column is given no value.
                    query = "INSERT INTO ConfigShortcut(Shortcut, VK, Application) VALUES(@1, @2, @3)";
                }
                else
                {
                    query = "INSERT INTO ConfigShortcut(Shortcut, VKQwerty, Application) VALUES(@1, @2, @3)";
                }
                returnValue = infraRemoteDb.Insert(query, _shortcutName, _vk, application);

                if (returnValue != ReturnCode.OK)
                    throw new ApplicationException(infraRemoteDb.QueryForDebug);

                return true;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return false;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }

        public bool UpdateUserShortcutInDB(string _shortcutName, int _vk, string application, bool _shouldCareAboutKeyboardType, int _currentUser, bool _isAzerty)
        {
            SqlDataReader dataReader = null;
            ReturnCode returnValue = ReturnCode.NOT_OK;
            string query;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                query = "DELETE ConfigUserShortcut WHERE UserID = @1 AND Application = @2 AND Shortcut = @3";
                // Here @1 is the user, @2 the application and @3 the shortcut, an order different
                // from the ConfigShortcut deletes.
                returnValue = infraRemoteDb.Delete(query, _currentUser, application, _shortcutName);
                if (returnValue != ReturnCode.OK)
                    return false;

                if (_isAzerty)
                {
                    query = "DELETE ConfigUserShortcut WHERE UserID = @1 AND Application = @2 AND VK = @3";
                }
                else
                {
                    query = "DELETE ConfigUserShortcut WHERE UserID = @1 AND Application = @2 AND VKQwerty = @3";
                }
                returnValue = infraRemoteDb.Delete(query, _currentUser, application, _vk);
                if (returnValue != ReturnCode.OK)
                    return false;

                if (_shouldCareAboutKeyboardType)
                {
                    if (_isAzerty)
                    {
                        query = "INSERT INTO ConfigUserShortcut(UserID, Shortcut, VK, Application) VALUES(@1, @2, @3, @4)";
                    }
                    else
                    {
                        query = "INSERT INTO ConfigUserShortcut(UserID, Shortcut, VKQwerty, Application) VALUES(@1, @2, @3, @4)";
                    }
                }
                else
                {
                    query = "INSERT INTO ConfigUserShortcut(UserID, Shortcut, VK, VKQwerty, Application) VALUES(@1, @2, @3, @3, @4)";
                }

                // Arguments follow the @1..@4 order shared by all three INSERT variants: user,
                // shortcut name, key code, application.
                returnValue = infraRemoteDb.Insert(query, _currentUser, _shortcutName, _vk, application);
                if (returnValue != ReturnCode.OK)
                    return false;
                return true;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return false;
            }
            finally
            {
                try { if (dataReader != null) { dataReader.Close(); dataReader = null; } }
                catch { }
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }

        #endregion

        #region Getters
        /// <summary>
        /// Reverse lookup in the default table: returns the Shortcut bound to a key code in an
        /// application, taking the first row only, or int.MinValue when none is found or the query
        /// fails.
        /// </summary>
        public int GetDefaultShortcutFromDB(int key, string _application, bool _isAzerty)
        {
            SqlDataReader dataReader = null;
            ReturnCode returnValue;
            string query;
            int shortcut = int.MinValue;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                if (_isAzerty)
                {
                    query = "SELECT Shortcut FROM ConfigShortcut WHERE VK = @1 AND Application = @2";
                }
                else
                {
                    query = "SELECT Shortcut FROM ConfigShortcut WHERE VKQwerty = @1 AND Application = @2";
                }
                returnValue = infraRemoteDb.Select(ref dataReader, query, key, _application);
                if (returnValue != ReturnCode.OK)
                    throw new ApplicationException(infraRemoteDb.QueryForDebug);

                if (dataReader.Read())
                {
                    shortcut = dataReader.GetInt32(0);
                }
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try { if (dataReader != null) { dataReader.Close(); dataReader = null; } }
                catch { }
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
            return shortcut;
        }
        /// <summary>
        /// Check in Database if the record already exist
        /// </summary>
        public bool GetDefKeyAndAppliFromDB(int _shortcut, ref int _key, ref String _application, bool _isAzerty)
        {
            // Fills _key and _application from the first ConfigShortcut row for this Shortcut
            // whose chosen layout column is not NULL, reading Application as a string. There is no
            // Application filter, and with no usable row the ref values stay as passed in and
            // false is returned.
            SqlDataReader dataReader = null;
            ReturnCode returnValue;
            string query;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                if (_isAzerty)
                {
                    query = "SELECT VK, Application FROM ConfigShortcut WHERE Shortcut = @1";
                }
                else
                {
                    query = "SELECT VKQwerty, Application FROM ConfigShortcut WHERE Shortcut = @1";
                }
                returnValue = infraRemoteDb.Select(ref dataReader, query, _shortcut);
                if (returnValue != ReturnCode.OK)
                    throw new ApplicationException(infraRemoteDb.QueryForDebug);

                while (dataReader.Read())
                {
                    if (dataReader.IsDBNull(0) == false)
                    {
                        _key = dataReader.GetInt32(0);
                        _application = dataReader.GetString(1);
                        return true;
                    }
                }
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
                return false;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return false;
            }
            finally
            {
                try { if (dataReader != null) { dataReader.Close(); dataReader = null; } }
                catch { }
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }

        /// <summary>
        /// Delete users records in the DB that does not exist anymore in the DB
        /// </summary>
        public bool DeleteNonExistingUser(int _userId)
        {
            // Ids below 1 are refused before any database handle is created.
            if (_userId < 1)
                return false;

            var returnValue = ReturnCode.NOT_OK;
            string query;
            IInfraRemoteDb infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                // A user that still exists keeps its bindings and gets false, so false means
                // either kept, or a failed delete or check.
                if (DAStatic.Instance.UserSettingStatic.UserExists(_userId))
                    return false;

                // Removes every binding of the user in all applications; only an OK result gives
                // true.
                query = "DELETE ConfigUserShortcut WHERE UserID = @1";
                returnValue = infraRemoteDb.Delete(query, _userId);
                if (returnValue != ReturnCode.OK)
                    return false;

                return true;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return false;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            }
        }
        #endregion

    }
}
