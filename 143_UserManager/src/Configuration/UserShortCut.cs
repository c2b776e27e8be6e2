/*
 * Keeps one user's keyboard shortcuts for each application as a map from key combinations to
 * action identifiers. The maps are built from three sources: defaults compiled in here, default
 * rows in ConfigShortcut, and the user's own rows in ConfigUserShortcut. A reload clears the maps
 * and rebuilds the compiled defaults. It writes those defaults to ConfigShortcut for any
 * application with fewer rows than compiled entries, then overlays the table defaults and the
 * user's rows, so database values win. The layout, chosen from the input language at construction,
 * picks the column: VK for Azerty and VKQwerty otherwise; only the playlist editor gets different
 * keys per layout. The in-memory lookups use a cached map for the last application asked for, and
 * the database read, write and reset methods do not refresh those maps.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using CLog = Log.CLog;
using Shortcut;
using System.Windows.Forms;
using System.Data.SqlTypes;
using CIpRemoteDb;
using TorvoLinReturnCode.General;
using TorvoLinReturnCode.TorvoLinReturnDefinition;

namespace Configuration
{
    /// <summary>
    /// m_IPRemoteDB, m_CurrentUser, m_LogType and UserExists are not declared in this class, so
    /// they come from UserCommon or one of its bases; every database access here goes through
    /// m_IPRemoteDB.
    /// </summary>
    public class UserShortCut : UserCommon
    {
        // Key : application
        // Value : List of Keyboard key/Shortcut
        private Dictionary<CLog.APPLICATIONS, Dictionary<Keys, CShortcutList.CONST>> m_UserShortcuts;

        /// <summary>
        /// Has two roles. While InitDefaultShortcutsIntoAndFromDB runs, it is the map being filled
        /// for one application. Afterwards, GetUserShortcutNoDB uses it as a cache of the inner map
        /// for m_CurrentApplication, so the two fields must change together. SetTLAzertyShortcuts
        /// and SetTLQwertyShortcuts also reassign it.
        /// </summary>
        private Dictionary<Keys, CShortcutList.CONST> m_Shortcuts;
        /// <summary>
        /// Names the application whose map m_Shortcuts holds. Not_Defined marks the cache as empty,
        /// so the next GetUserShortcutNoDB call for a real application fetches its map from
        /// m_UserShortcuts first.
        /// </summary>
        private CLog.APPLICATIONS m_CurrentApplication;

        /// <summary>
        /// Chooses the column for every layout-aware query: Azerty reads and writes VK, and any
        /// other value reads and writes VKQwerty. The constructor then sets it from the input
        /// language before the first reload.
        /// </summary>
        private KeyboardType m_KeyboardType = KeyboardType.Qwerty;
        /// <summary>
        /// A new layout applies to the next database call at once, but the in-memory maps keep the
        /// old layout's keys until ReloadDBShortcutsFromDBIntoMemory runs again.
        /// </summary>
        public KeyboardType KeyboardType
        {
            get { return m_KeyboardType; }
            set { m_KeyboardType = value; }
        }

        /// <summary>
        /// Filled during every seeding pass and cleared at the start of each reload, so it holds
        /// each action once per reload.
        /// </summary>
        private List<CShortcutList.CONST> m_ShortCutOrder = new List<CShortcutList.CONST>();
        /// <summary>
        /// Returns the live list, not a copy, so a caller sees it emptied and refilled by each
        /// reload and could also change it.
        /// </summary>
        public List<CShortcutList.CONST> ShortCutOrder
        {
            get { return m_ShortCutOrder; }
        }

        /// <summary>
        /// Get the user's shortcut's informations
        /// </summary>
        /// <param name="ipRemoteDB">link to the database</param>
        /// <param name="userID">user's ID</param>
        public UserShortCut(CIpRemoteDb.CIpRemoteDb ipRemoteDB, int userID)
            : base(ipRemoteDB, userID)
        {
            // Any exception during layout detection or the first reload is logged and swallowed,
            // so the object is still created, possibly with empty or partly filled maps.
            try
            {
                InputLanguage _language = InputLanguage.CurrentInputLanguage;
                // Contains matches every culture whose English name holds the word French, such as
                // French (France) or French (Canada), and each of them gets Azerty. Every other
                // input language gets Qwerty. The nested inequality checks only avoid writing an
                // equal value.
                if (_language.Culture.EnglishName.Contains("French"))
                {
                    if (m_KeyboardType != KeyboardType.Azerty)
                    {
                        m_KeyboardType = KeyboardType.Azerty;
                    }
                }
                else
                {
                    if (m_KeyboardType != KeyboardType.Qwerty)
                    {
                        m_KeyboardType = KeyboardType.Qwerty;
                    }
                }

                // Both maps must exist before the reload below, because it calls Clear on
                // m_UserShortcuts and then adds one entry per application.
                m_UserShortcuts = new Dictionary<CLog.APPLICATIONS, Dictionary<Keys, CShortcutList.CONST>>();
                m_Shortcuts = new Dictionary<Keys, CShortcutList.CONST>();

                // Runs the full seed-and-merge pass for m_CurrentUser; the in-memory lookups
                // return bindings only after it has filled the maps.
                ReloadDBShortcutsFromDBIntoMemory();
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
            }
        }

        private bool InsertDefaultShortcutInDB(CShortcutList.CONST Shortcut, Keys vk, Keys vkQWERTY, CLog.APPLICATIONS application)
        {
            TorvoLinCode eOut = Default.NOT_OK;
            string sQuery;
            int nbLraw_OUT = -1;

            try
            {
                if (m_IPRemoteDB.Status != (int)Default.OK)
                {
                    throw new ApplicationException("Problem with French connection to the database...");
                }
                sQuery = @"INSERT INTO ConfigShortcut (Shortcut, VK, VKQwerty, Application) Values(@1,@2, @3, @4)";
                eOut = m_IPRemoteDB.Insert(out nbLraw_OUT, sQuery, Shortcut, vk, vkQWERTY, application);
                if (eOut != (int)Default.OK)
                {
                    return false;
                }
                return true;
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
                return false;
            }
        }

        /// <summary>
        /// Insert shortcut into the database
        /// </summary>
        /// <param name="Shortcut">Shortcut's ID</param>
        /// <param name="vk">Keys</param>
        /// <param name="application">Application's ID</param>
        /// <returns>Operation result</returns>
        public bool UpdateUserShortcutInDB2(CShortcutList.CONST Shortcut, Keys vk, CLog.APPLICATIONS application)
        {
            // Adds or changes the current user's binding for one action. It tests for an existing
            // user row, chooses INSERT or UPDATE, and for the playlist editor writes only the
            // current layout's column. It returns true only when the chosen statement reports OK,
            // and nothing in memory changes.
            TorvoLinCode eOut = Default.NOT_OK;
            string sQuery;
            int nbLraw_OUT = -1;

            try
            {
                // These thirteen save actions are the ones seeded under CIpDigitalVideoEditorDLL,
                // so their rows go to that application whatever the caller passes. The same list
                // is repeated in UpdateKeyAndAppliShortcutInDB,
                // UpdateDefaultShortcutInDBIfNotExists, UpdateDefaultShortcutInDB and
                // UpdateUserShortcutInDB. An action added to one copy must be added to all of
                // them.
                if ((Shortcut == CShortcutList.CONST.PL_SaveLogSheetSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveDesignSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveSubclipsSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataPageSegment) ||

                    (Shortcut == CShortcutList.CONST.PL_SaveDesignMergeSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataMergeSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveDesignSplitSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataSplitSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveDesignEditorSegment) ||

                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataEditorSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveLogSheetEditor) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveTimeCodeEditorSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveSummarySegment))
                {
                    application = CLog.APPLICATIONS.CIpDigitalVideoEditorDLL;
                }

                // The check comes after the remap and inside the try, so a connection that is not
                // OK is logged and returns false instead of reaching the caller.
                if (m_IPRemoteDB.Status != (int)Default.OK)
                {
                    throw new ApplicationException("Problem with French connection to the database...");
                }

                // The action overload of GetUserShortcutFromDB returns the action itself when the
                // user already has a row for it in this application, and NOT_DEFINED otherwise, so
                // the result is only an existence test. A logged query failure also yields
                // NOT_DEFINED, which leads to the INSERT branch.
                CShortcutList.CONST _shortcut = GetUserShortcutFromDB(Shortcut, application);

                if (_shortcut == CShortcutList.CONST.NOT_DEFINED)       // No shortcut
                {
                    // A new playlist row fills only the current layout's column and leaves the
                    // other NULL. GetUserShortcutsForAnAppli skips rows whose column for its
                    // layout is NULL, so the binding is seen only under this layout.
                    if (application == CLog.APPLICATIONS.CIpPlayLists)
                    {
                        if (m_KeyboardType == KeyboardType.Azerty)
                        {
                            sQuery = @"INSERT INTO ConfigUserShortcut(UserID, Shortcut, VK, Application) VALUES(@1, @2, @3, @4)";
                        }
                        else
                        {
                            sQuery = @"INSERT INTO ConfigUserShortcut(UserID, Shortcut, VKQwerty, Application) VALUES(@1, @2, @3, @4)";
                        }
                    }
                    else
                    {
                        // Every other application shares one key across layouts, so the
                        // placeholder @3 appears twice and the key fills both VK and VKQwerty.
                        sQuery = @"INSERT INTO ConfigUserShortcut(UserID, Shortcut, VK, VKQwerty, Application) VALUES(@1, @2, @3, @3, @4)";
                    }
                    // Arguments follow the placeholder numbers: @1 user, @2 action, @3 key, @4
                    // application.
                    eOut = m_IPRemoteDB.Insert(out nbLraw_OUT, sQuery, m_CurrentUser, Shortcut, vk, application);
                }
                else
                {
                    // An existing row is changed in place. For the playlist editor only the
                    // current layout's column moves, so the key stored for the other layout
                    // survives.
                    if (application == CLog.APPLICATIONS.CIpPlayLists)
                    {
                        if (m_KeyboardType == KeyboardType.Azerty)
                        {
                            sQuery = @"UPDATE ConfigUserShortcut SET VK = @2 WHERE Shortcut = @1 and UserID = @3 AND Application = @4";
                        }
                        else
                        {
                            sQuery = @"UPDATE ConfigUserShortcut SET VKQwerty = @2 WHERE Shortcut = @1 and UserID = @3 AND Application = @4";
                        }
                    }
                    else
                    {
                        sQuery = @"UPDATE ConfigUserShortcut SET VK=@2, VKQwerty = @2 WHERE Shortcut = @1 and UserID = @3 AND Application = @4";
                    }
                    // The argument order differs from the insert because the placeholders do: @1
                    // action, @2 key, @3 user, @4 application.
                    eOut = m_IPRemoteDB.Update(out nbLraw_OUT, sQuery, Shortcut, vk, m_CurrentUser, application);
                }

                if (eOut != (int)Default.OK)
                {
                    return false;
                }
                return true;
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
                return false;
            }
        }

        /// <summary>
        /// Update shortcut to database
        /// </summary>
        /// <param name="Shortcut">Shortcut's ID</param>
        /// <param name="vk">Keys</param>
        /// <param name="application">Application's ID</param>
        /// <returns>Operation result</returns>
        public bool UpdateKeyAndAppliShortcutInDB(CShortcutList.CONST Shortcut, Keys vk, Keys vkQWERTY, CLog.APPLICATIONS application)
        {
            // Overwrites an action's shared default rows with both layout keys and an application.
            // InsertDefaultShortcutInDBIfNotExists calls it when the stored default differs from
            // the compiled one, and any failure is logged or reported as false.
            TorvoLinCode eOut = Default.NOT_OK;
            string sQuery;
            int nbLraw_OUT = -1;

            try
            {
                if (m_IPRemoteDB.Status != (int)Default.OK)
                {
                    throw new ApplicationException("Problem with French connection to the database...");
                }
                // Same thirteen-action remap as in UpdateUserShortcutInDB2, so these save actions
                // always end up under CIpDigitalVideoEditorDLL.
                if ((Shortcut == CShortcutList.CONST.PL_SaveLogSheetSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveDesignSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveSubclipsSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataPageSegment) ||

                    (Shortcut == CShortcutList.CONST.PL_SaveDesignMergeSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataMergeSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveDesignSplitSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataSplitSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveDesignEditorSegment) ||

                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataEditorSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveLogSheetEditor) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveTimeCodeEditorSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveSummarySegment))
                {
                    application = CLog.APPLICATIONS.CIpDigitalVideoEditorDLL;
                }
                // The WHERE clause filters only on Shortcut, so every ConfigShortcut row for the
                // action is rewritten whatever its application, and the Application column itself
                // is moved to the given value. An action with no row stays absent.
                sQuery = @"UPDATE ConfigShortcut SET VK = @2, VKQwerty = @3, Application = @4 WHERE Shortcut = @1";
                // Arguments follow the placeholders: @1 action, @2 Azerty key, @3 Qwerty key, @4
                // application.
                eOut = m_IPRemoteDB.Update(out nbLraw_OUT, sQuery, Shortcut, vk, vkQWERTY, application);


                if (eOut != (int)Default.OK)
                {
                    return false;
                }
                return true;
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
                return false;
            }
        }

        /// <summary>
        /// Insert Shortcut into the database
        /// </summary>
        /// <param name="Shortcut">Shortcut's ID</param>
        /// <param name="vk">Key</param>
        /// <param name="application">Application's ID</param>
        /// <returns>Operation result</returns>
        private bool InsertDefaultShortcutInDBIfNotExists(CShortcutList.CONST Shortcut, Keys vk, Keys vkQWERTY, CLog.APPLICATIONS application)
        {
            // Makes an action's ConfigShortcut default match the compiled one. It reads the stored
            // row, inserts one when there is none, and updates when the Azerty key, Qwerty key or
            // application differ. It returns false when any step fails.
            TorvoLinCode eOut = Default.NOT_OK;
            string sQuery;

            Keys _vk = Keys.None;
            Keys _vkQWERTY = Keys.None;
            CLog.APPLICATIONS _application = 0;
            bool _alreadyExists = false;

            SqlDataReader dataReader = null;

            try
            {
                if (m_IPRemoteDB.Status != (int)Default.OK)
                {
                    throw new ApplicationException("Problem with French connection to the database...");
                }

                // The lookup filters only on Shortcut, so a row for the action stored under
                // another application still counts as existing and is then moved by the update.
                sQuery = @"SELECT VK, VKQwerty, Application FROM ConfigShortcut WHERE Shortcut = @1";

                eOut = m_IPRemoteDB.Select(ref dataReader, sQuery, Shortcut);

                // A failed Select throws with QueryForDebug as the message; the catch logs it and
                // returns false before any write.
                if (eOut != (int)Default.OK) throw new ApplicationException(m_IPRemoteDB.QueryForDebug);

                // When several rows match, each pass overwrites the locals, so the last row read
                // is the one compared below.
                while (dataReader.Read())
                {
                    if (!dataReader.IsDBNull(0))
                    {
                        _vk = (Keys)dataReader.GetInt32(0);
                    }
                    else
                    {
                        // A NULL key column is logged and leaves Keys.None in the local. That
                        // differs from any real compiled key, so the row is updated and the column
                        // gets filled.
                        CLog.Log.AddError(m_LogType, "InsertDefaultShortcutInDBIfNotExists: _vk = ((Keys)dataReader.GetInt32(0)); returned NULL");
                    }

                    if (!dataReader.IsDBNull(1))
                    {
                        _vkQWERTY = (Keys)dataReader.GetInt32(1);
                    }
                    else
                    {
                        CLog.Log.AddError(m_LogType, "InsertDefaultShortcutInDBIfNotExists: _vkQWERTY = ((Keys)dataReader.GetInt32(1)); returned NULL");
                    }

                    // The Application column is read without a NULL check. A NULL there makes
                    // GetInt32 throw, which the catch logs and turns into false before any write.
                    _application = (CLog.APPLICATIONS)dataReader.GetInt32(2);
                    _alreadyExists = true;
                }

                // The reader is closed before the insert or update, so it is no longer open while
                // the write runs. Setting it to null keeps the finally block from closing it a
                // second time.
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }

                if (!_alreadyExists)
                {
                    if (!InsertDefaultShortcutInDB(Shortcut, vk, vkQWERTY, application)) return false;
                }
                else // Update the table with the default keyboard combinaison
                {
                    // Worked example: a playlist action compiled as A for Azerty and Q for Qwerty,
                    // but stored as A and W, differs in the Qwerty key, so its row is rewritten
                    // with A, Q and the given application. A row that already matches is left
                    // alone and counts as success.
                    if ((vk != _vk) || (vkQWERTY != _vkQWERTY) || (application != _application))
                    {
                        if (!UpdateKeyAndAppliShortcutInDB(Shortcut, vk, vkQWERTY, application)) return false;
                    }
                }

                return true;

            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
                return false;
            }
            finally
            {
                // Errors while closing in the finally block are swallowed, so they cannot escape
                // after the return value has been chosen.
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Insert Shortcut into the database
        /// </summary>
        /// <param name="Shortcut">Shortcut's ID</param>
        /// <param name="vk">Key</param>
        /// <param name="application">Application's ID</param>
        /// <returns>Operation result</returns>
        private bool UpdateDefaultShortcutInDBIfNotExists(CShortcutList.CONST Shortcut, Keys vk, CLog.APPLICATIONS application)
        {
            // Moves an action's existing ConfigShortcut default to a new key for the current
            // layout and sets its application. Nothing happens when a row with that action, key
            // and application already exists. It never inserts, so an action with no default row
            // stays without one.
            TorvoLinCode eOut = Default.NOT_OK;
            string sQuery;
            int nbLraw_OUT = -1;

            try
            {
                // Same thirteen-action remap as in UpdateUserShortcutInDB2.
                if ((Shortcut == CShortcutList.CONST.PL_SaveLogSheetSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveDesignSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveSubclipsSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataPageSegment) ||

                    (Shortcut == CShortcutList.CONST.PL_SaveDesignMergeSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataMergeSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveDesignSplitSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataSplitSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveDesignEditorSegment) ||

                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataEditorSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveLogSheetEditor) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveTimeCodeEditorSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveSummarySegment))
                {
                    application = CLog.APPLICATIONS.CIpDigitalVideoEditorDLL;
                }

                if (m_IPRemoteDB.Status != (int)Default.OK)
                {
                    throw new ApplicationException("Problem with French connection to the database...");
                }

                // Worked example on Azerty: for action S, key F5 and application P, if no row has
                // Shortcut S, VK F5 and Application P, every row for S gets VK F5 and Application
                // P. If such a row exists, nothing runs. Otherwise the same test and update use
                // VKQwerty and leave VK unchanged.
                if (m_KeyboardType == KeyboardType.Azerty)
                {
                    sQuery = @"IF NOT EXISTS (SELECT * FROM ConfigShortcut WHERE Shortcut = @1 AND VK = @2 AND Application = @3) UPDATE ConfigShortcut SET VK = @2,Application = @3 WHERE Shortcut = @1";
                }
                else
                {
                    sQuery = @"IF NOT EXISTS (SELECT * FROM ConfigShortcut WHERE Shortcut = @1 AND VKQWERTY = @2 AND Application = @3) UPDATE ConfigShortcut SET VKQwerty = @2,Application = @3 WHERE Shortcut = @1";
                }

                // The conditional statement is sent through Insert, with arguments in placeholder
                // order: @1 action, @2 key, @3 application. The result only says whether that call
                // reported OK.
                eOut = m_IPRemoteDB.Insert(out nbLraw_OUT, sQuery, Shortcut, vk, application);

                if (eOut != (int)Default.OK)
                {
                    return false;
                }
                return true;
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
                return false;
            }
        }

        /// <summary>
        /// Builds each application's compiled default map into m_UserShortcuts and records every
        /// action in m_ShortCutOrder. It writes those defaults to ConfigShortcut for each
        /// application with fewer rows than its compiled count. m_UserShortcuts must start empty,
        /// because each application is added with Add, which throws on an existing key. An
        /// exception is logged, leaving only the applications built before it.
        /// </summary>
        private void InitDefaultShortcutsIntoAndFromDB()
        {
            // Failed seeding writes are counted rather than stopping the loop, so one bad row does
            // not prevent the others from being written. The count is thrown once at the end.
            int failCount = 0;
            bool up = false;
            // The starting layout is saved so it can be put back after the playlist block below.
            KeyboardType save = m_KeyboardType;

            try
            {
                //
                // Control Panel
                //

                m_CurrentApplication = CLog.APPLICATIONS.CControlPanel;
                // Each application gets a new inner map, so a stored map is not changed by later
                // additions. Add throws ArgumentException on a repeated key, which would abort the
                // whole build, so each key combination may appear only once per application.
                m_Shortcuts = new Dictionary<Keys, CShortcutList.CONST>();
     
                m_Shortcuts.Add(Keys.F1 | Keys.Shift, CShortcutList.CONST.START_CHANNEL);
                m_Shortcuts.Add(Keys.F1 | Keys.Control, CShortcutList.CONST.ID);
                m_Shortcuts.Add(Keys.F2 | Keys.Control, CShortcutList.CONST.PROTECT);
                m_Shortcuts.Add(Keys.F3 | Keys.Control, CShortcutList.CONST.ADD_TO_SHOT_LIST);
                m_Shortcuts.Add(Keys.F4 | Keys.Control, CShortcutList.CONST.CALL);
                m_Shortcuts.Add(Keys.F5 | Keys.Control, CShortcutList.CONST.ENG);
                m_Shortcuts.Add(Keys.F6 | Keys.Control, CShortcutList.CONST.ERASE);
                m_Shortcuts.Add(Keys.F7 | Keys.Control, CShortcutList.CONST.EXPAND);
                m_Shortcuts.Add(Keys.F8 | Keys.Control, CShortcutList.CONST.FORWARD);
                m_Shortcuts.Add(Keys.F9 | Keys.Control, CShortcutList.CONST.NORMAL_SPEED);
                m_Shortcuts.Add(Keys.F10 | Keys.Control, CShortcutList.CONST.PLAY_FROM);
                m_Shortcuts.Add(Keys.F12 | Keys.Control, CShortcutList.CONST.SHOW_LIVE_MIXER);
                m_Shortcuts.Add(Keys.F12 | Keys.Shift | Keys.Control, CShortcutList.CONST.STOP_ALL);
                m_Shortcuts.Add(Keys.F2 | Keys.Shift | Keys.Control, CShortcutList.CONST.SHOW_PROTECTIONS);
                // Keys.LButton | Keys.Back is 1 | 8 = 9, the value of Keys.Tab, so this entry is
                // Ctrl+Tab and the next one is Ctrl+Shift+Tab. Several keys below are written as
                // such bit sums.
                m_Shortcuts.Add(Keys.LButton | Keys.Back | Keys.Control, CShortcutList.CONST.EXCHANGE_CAM);
                m_Shortcuts.Add(Keys.LButton | Keys.Back | Keys.Shift | Keys.Control, CShortcutList.CONST.ROLL_CAM_ALL);
                m_Shortcuts.Add(Keys.F4 | Keys.Shift, CShortcutList.CONST.SHOW_DATATIME);
                m_Shortcuts.Add(Keys.F1, CShortcutList.CONST.PLAY_SLOW_PLUS);
                m_Shortcuts.Add(Keys.F2, CShortcutList.CONST.PLAY_SLOW_MINUS);
                m_Shortcuts.Add(Keys.F3, CShortcutList.CONST.REWIND_REW);
                m_Shortcuts.Add(Keys.F4, CShortcutList.CONST.REWIND_STOP);
                m_Shortcuts.Add(Keys.F5, CShortcutList.CONST.REWIND_PLAY);
                m_Shortcuts.Add(Keys.F6, CShortcutList.CONST.NORMALSPEED_STOP);
                m_Shortcuts.Add(Keys.F7, CShortcutList.CONST.FORWARD_PLAY);
                m_Shortcuts.Add(Keys.F8, CShortcutList.CONST.FORWARD_STOP);
                m_Shortcuts.Add(Keys.F9, CShortcutList.CONST.FORWARD_FF);
                m_Shortcuts.Add(Keys.F10, CShortcutList.CONST.PLAY_GOOD);
                // Keys.ShiftKey | Keys.Space is 16 | 32 = 48, the value of Keys.D0, so adding
                // mouse-button bits gives digit keys. LButton makes 49 (D1), RButton 50 (D2), both
                // 51 (D3), MButton 52 (D4), Back 56 (D8) and LButton | Back 57 (D9). This entry
                // and the nine after it are Ctrl with the digits 1 to 9, then 0.
                m_Shortcuts.Add(Keys.Control | Keys.ShiftKey | Keys.Space | Keys.LButton, CShortcutList.CONST.L2_MIX);
                m_Shortcuts.Add(Keys.Control | Keys.ShiftKey | Keys.Space | Keys.RButton, CShortcutList.CONST.R2_MIX);
                m_Shortcuts.Add(Keys.Control | Keys.ShiftKey | Keys.Space | Keys.LButton | Keys.RButton, CShortcutList.CONST.BOTH_MIX);
                m_Shortcuts.Add(Keys.Control | Keys.ShiftKey | Keys.Space | Keys.MButton, CShortcutList.CONST.MLBF);
                m_Shortcuts.Add(Keys.Control | Keys.ShiftKey | Keys.Space | Keys.LButton | Keys.MButton, CShortcutList.CONST.L2MLBF);
                m_Shortcuts.Add(Keys.Control | Keys.ShiftKey | Keys.Space | Keys.RButton | Keys.MButton, CShortcutList.CONST.R2MLBF);
                m_Shortcuts.Add(Keys.Control | Keys.ShiftKey | Keys.Space | Keys.LButton | Keys.RButton | Keys.MButton, CShortcutList.CONST.BOTHMLBF);
                m_Shortcuts.Add(Keys.Control | Keys.ShiftKey | Keys.Space | Keys.Back, CShortcutList.CONST.MLBF_LOCK_UNLOCK);
                m_Shortcuts.Add(Keys.Control | Keys.LButton | Keys.Back | Keys.ShiftKey | Keys.Space, CShortcutList.CONST.SOFT_REC_STOP_INDIVIDUAL);
                m_Shortcuts.Add(Keys.Control | Keys.Space | Keys.ShiftKey, CShortcutList.CONST.EXPAND_CTRL_RIGHT_SPACE);

                // The finished map is stored under its application, and m_Shortcuts is pointed at
                // a fresh map for the next one.
                m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);

                //
                // Channel Management
                //

                m_CurrentApplication = CLog.APPLICATIONS.CChannelManagement;
                m_Shortcuts = new Dictionary<Keys, CShortcutList.CONST>();

                m_Shortcuts.Add(Keys.L | Keys.Shift, CShortcutList.CONST.CM_LOCK);
                m_Shortcuts.Add(Keys.U, CShortcutList.CONST.CM_UPDATE);
                m_Shortcuts.Add(Keys.N | Keys.Control, CShortcutList.CONST.CM_NEW_CHANNEL);
                m_Shortcuts.Add(Keys.J | Keys.Control, CShortcutList.CONST.CM_USE_JOYSTICK);
                m_Shortcuts.Add(Keys.K | Keys.Control, CShortcutList.CONST.CM_USE_PANEL);
                m_Shortcuts.Add(Keys.D0, CShortcutList.CONST.CM_KEYBOARD_0);
                m_Shortcuts.Add(Keys.D1, CShortcutList.CONST.CM_KEYBOARD_1);
                m_Shortcuts.Add(Keys.D2, CShortcutList.CONST.CM_KEYBOARD_2);
                m_Shortcuts.Add(Keys.D3, CShortcutList.CONST.CM_KEYBOARD_3);
                m_Shortcuts.Add(Keys.N | Keys.Shift, CShortcutList.CONST.CM_SELECT_7);
                m_Shortcuts.Add(Keys.M | Keys.Shift, CShortcutList.CONST.CM_SELECT_8);
                m_Shortcuts.Add(Keys.I | Keys.Shift, CShortcutList.CONST.CM_SELECT_9);
                m_Shortcuts.Add(Keys.O | Keys.Shift, CShortcutList.CONST.CM_SELECT_0);
                // By the same bit sums, this entry and the four after it are Shift with the digits
                // 1 to 5.
                m_Shortcuts.Add(Keys.LButton | Keys.ShiftKey | Keys.Space | Keys.Shift, CShortcutList.CONST.CM_SELECT_EXPAND_SPACE_LEFT);
                m_Shortcuts.Add(Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Shift, CShortcutList.CONST.CM_SELECT_EXPAND_SPACE_RIGHT);
                m_Shortcuts.Add(Keys.LButton | Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Shift, CShortcutList.CONST.CM_SELECT_EXPAND_SPACE_LEFT_RIGHT);
                m_Shortcuts.Add(Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Shift, CShortcutList.CONST.CM_SELECT_EXPAND_SPACE_BREAK);
                m_Shortcuts.Add(Keys.LButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Shift, CShortcutList.CONST.CM_SELECT_EXPAND_SPACE_LEFT_BREAK);
                m_Shortcuts.Add(Keys.J, CShortcutList.CONST.CM_JL);
                m_Shortcuts.Add(Keys.K, CShortcutList.CONST.CM_KR);
                m_Shortcuts.Add(Keys.N, CShortcutList.CONST.CM_N);

                m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);

                //
                // Ingest
                //

                m_CurrentApplication = CLog.APPLICATIONS.CIpTranscode;
                m_Shortcuts = new Dictionary<Keys, CShortcutList.CONST>();

                m_Shortcuts.Add(Keys.R | Keys.Shift, CShortcutList.CONST.ING_RETRY_TRANSFERT);
                m_Shortcuts.Add(Keys.R | Keys.Control, CShortcutList.CONST.ING_RETRY_DELETE);

                m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);

                //
                // IPDirector
                //

                m_CurrentApplication = CLog.APPLICATIONS.CIpDirector;
                m_Shortcuts = new Dictionary<Keys, CShortcutList.CONST>();

                m_Shortcuts.Add(Keys.G | Keys.Control, CShortcutList.CONST.IPD_GO);
                m_Shortcuts.Add(Keys.Y | Keys.Control, CShortcutList.CONST.IPD_YES);
                m_Shortcuts.Add(Keys.M | Keys.Control, CShortcutList.CONST.IPD_MORE);
                m_Shortcuts.Add(Keys.L | Keys.Control, CShortcutList.CONST.IPD_LESS);

                m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);

                //
                // Ipseg
                //

                m_CurrentApplication = CLog.APPLICATIONS.CIpSeg;
                m_Shortcuts = new Dictionary<Keys, CShortcutList.CONST>();

                m_Shortcuts.Add(Keys.E | Keys.Shift, CShortcutList.CONST.IS_SWITCH_IN_OUT);
                m_Shortcuts.Add(Keys.F | Keys.Control, CShortcutList.CONST.IS_SWAP_EXTENT);
                m_Shortcuts.Add(Keys.Q | Keys.Control, CShortcutList.CONST.IS_FAST_EXTRACTION);
                m_Shortcuts.Add(Keys.F | Keys.Shift | Keys.Control, CShortcutList.CONST.IS_FAST_EFFECTS);
                m_Shortcuts.Add(Keys.T | Keys.Shift | Keys.Control, CShortcutList.CONST.IS_FAST_PRODUCTION);

                m_Shortcuts.Add(Keys.H | Keys.Control, CShortcutList.CONST.IS_H);
                m_Shortcuts.Add(Keys.J | Keys.Control, CShortcutList.CONST.IS_J);
                m_Shortcuts.Add(Keys.Y | Keys.Control, CShortcutList.CONST.IS_Y);
                m_Shortcuts.Add(Keys.E | Keys.Control, CShortcutList.CONST.IS_E);
                // Keys.LButton | Keys.MButton | Keys.Back is 1 | 4 | 8 = 13, the value of
                // Keys.Enter, so this entry is Ctrl+Enter. The same sum appears in the clip,
                // metadata and playlist maps.
                m_Shortcuts.Add(Keys.LButton | Keys.MButton | Keys.Back | Keys.Control, CShortcutList.CONST.IS_LBMB_BACK);

                m_Shortcuts.Add(Keys.W | Keys.Control, CShortcutList.CONST.IS_W);
                m_Shortcuts.Add(Keys.W | Keys.Shift, CShortcutList.CONST.IS_WS);
                m_Shortcuts.Add(Keys.W | Keys.Shift | Keys.Control, CShortcutList.CONST.IS_WSC);
                m_Shortcuts.Add(Keys.P | Keys.Shift, CShortcutList.CONST.IS_P);

                m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);

                //
                // Clip Editor
                //

                m_CurrentApplication = CLog.APPLICATIONS.CClipEditor;
                m_Shortcuts = new Dictionary<Keys, CShortcutList.CONST>();

                // Space alone and Ctrl+Space are different map keys, because the Control modifier
                // bit is part of the value.
                m_Shortcuts.Add(Keys.Space | Keys.Control, CShortcutList.CONST.CLIP_SPACE_RIGHT);
                m_Shortcuts.Add(Keys.Space, CShortcutList.CONST.CLIP_SPACE_LEFT);
                m_Shortcuts.Add(Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift, CShortcutList.CONST.CLIP_LB_MB_BACK_SHIFT);
                m_Shortcuts.Add(Keys.LButton | Keys.MButton | Keys.Back | Keys.Control, CShortcutList.CONST.CLIP_LB_MB_BACK_CONTROL);
                m_Shortcuts.Add(Keys.P | Keys.Shift, CShortcutList.CONST.CLIP_P_SHIFT);

                m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);

                //
                // IP Logger
                //

                m_CurrentApplication = CLog.APPLICATIONS.CIpLogger;
                m_Shortcuts = new Dictionary<Keys, CShortcutList.CONST>();

                m_Shortcuts.Add(Keys.J, CShortcutList.CONST.LOG_J);
                m_Shortcuts.Add(Keys.T, CShortcutList.CONST.LOG_T);
                m_Shortcuts.Add(Keys.K, CShortcutList.CONST.LOG_K);
                m_Shortcuts.Add(Keys.N, CShortcutList.CONST.LOG_N);
                m_Shortcuts.Add(Keys.V, CShortcutList.CONST.LOG_V);
                m_Shortcuts.Add(Keys.V | Keys.Shift, CShortcutList.CONST.LOG_SHIFT_V);
                m_Shortcuts.Add(Keys.Add | Keys.Control, CShortcutList.CONST.LOG_CTRL_ADD);
                m_Shortcuts.Add(Keys.Subtract | Keys.Control, CShortcutList.CONST.LOG_CTRL_SUBTRACT);
                m_Shortcuts.Add(Keys.C | Keys.Control, CShortcutList.CONST.LOG_COPY);
                m_Shortcuts.Add(Keys.X | Keys.Control, CShortcutList.CONST.LOG_CUT);
                m_Shortcuts.Add(Keys.V | Keys.Control, CShortcutList.CONST.LOG_PASTE);
                m_Shortcuts.Add(Keys.Z | Keys.Control, CShortcutList.CONST.LOG_UNDO);
                m_Shortcuts.Add(Keys.Y | Keys.Control, CShortcutList.CONST.LOG_REDO);
                m_Shortcuts.Add(Keys.Y, CShortcutList.CONST.LOG_Y);

                m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);

                //
                // Client DB
                //

                m_CurrentApplication = CLog.APPLICATIONS.CClientDb;
                m_Shortcuts = new Dictionary<Keys, CShortcutList.CONST>();

                m_Shortcuts.Add(Keys.F | Keys.Control, CShortcutList.CONST.CLDB_FIND);

                m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);

                //
                // Channel Explorer
                //

                m_Shortcuts = new Dictionary<Keys, CShortcutList.CONST>();
                // Here the map is created before the application is set; nothing reads
                // m_CurrentApplication before the map is stored, so the order has no effect.
                m_CurrentApplication = CLog.APPLICATIONS.CChannelExplorer;

                m_Shortcuts.Add(Keys.S | Keys.Control, CShortcutList.CONST.CHEXPL_CTRL_S);
                m_Shortcuts.Add(Keys.G | Keys.Control, CShortcutList.CONST.CHEXPL_CTRL_G);
                m_Shortcuts.Add(Keys.G | Keys.Shift, CShortcutList.CONST.CHEXPL_SHIFT_G);
                m_Shortcuts.Add(Keys.G, CShortcutList.CONST.CHEXPL_G);
                m_Shortcuts.Add(Keys.R, CShortcutList.CONST.CHEXPL_R);
                m_Shortcuts.Add(Keys.P | Keys.Shift, CShortcutList.CONST.CHEXPL_SHIFT_P);
                m_Shortcuts.Add(Keys.C, CShortcutList.CONST.CHEXPL_C);
                m_Shortcuts.Add(Keys.C | Keys.Shift, CShortcutList.CONST.CHEXPL_SHIFT_C);

                m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);

                //
                // Recorder Panel
                //

                m_CurrentApplication = CLog.APPLICATIONS.CRecorderPanel;
                m_Shortcuts = new Dictionary<Keys, CShortcutList.CONST>();

                // Keys.LButton | Keys.RButton | Keys.Back | Keys.ShiftKey is 1 + 2 + 8 + 16 = 27,
                // the value of Keys.Escape, so this entry is Shift+Escape.
                m_Shortcuts.Add(Keys.LButton | Keys.RButton | Keys.Back | Keys.ShiftKey | Keys.Shift, CShortcutList.CONST.REC_SHIFT_ESCAPE);
                m_Shortcuts.Add(Keys.A | Keys.Shift | Keys.Control, CShortcutList.CONST.REC_CTRL_SHIFT_A);
                m_Shortcuts.Add(Keys.A | Keys.Shift, CShortcutList.CONST.REC_SHIFT_A);
                m_Shortcuts.Add(Keys.E | Keys.Shift, CShortcutList.CONST.REC_SHIFT_E);
                m_Shortcuts.Add(Keys.B | Keys.Shift, CShortcutList.CONST.REC_SHIFT_B);
                m_Shortcuts.Add(Keys.O | Keys.Shift | Keys.Control, CShortcutList.CONST.REC_CTRL_SHIFT_O);
                m_Shortcuts.Add(Keys.C | Keys.Shift | Keys.Control, CShortcutList.CONST.REC_CTRL_SHIFT_C);
                m_Shortcuts.Add(Keys.N | Keys.Control, CShortcutList.CONST.REC_CTRL_N);
                m_Shortcuts.Add(Keys.M | Keys.Control, CShortcutList.CONST.REC_CTRL_M);
                m_Shortcuts.Add(Keys.D | Keys.Control, CShortcutList.CONST.REC_CTRL_D);
                m_Shortcuts.Add(Keys.I | Keys.Shift | Keys.Control, CShortcutList.CONST.REC_CTRL_SHIFT_I);
                m_Shortcuts.Add(Keys.E | Keys.Shift | Keys.Control, CShortcutList.CONST.REC_CTRL_SHIFT_E);
                m_Shortcuts.Add(Keys.C | Keys.Shift, CShortcutList.CONST.REC_SHIFT_C);
                m_Shortcuts.Add(Keys.T | Keys.Shift, CShortcutList.CONST.REC_SHIFT_T);
                m_Shortcuts.Add(Keys.I | Keys.Shift, CShortcutList.CONST.REC_SHIFT_I);
                m_Shortcuts.Add(Keys.O | Keys.Shift, CShortcutList.CONST.REC_SHIFT_O);
                m_Shortcuts.Add(Keys.R, CShortcutList.CONST.REC_R);

                m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);

                //
                // VTR Panel
                //

                m_CurrentApplication = CLog.APPLICATIONS.CVtrPanel;
                m_Shortcuts = new Dictionary<Keys, CShortcutList.CONST>();

                m_Shortcuts.Add(Keys.P, CShortcutList.CONST.VTR_P);
                m_Shortcuts.Add(Keys.P | Keys.Control, CShortcutList.CONST.VTR_CTRL_P);
                m_Shortcuts.Add(Keys.Oemcomma, CShortcutList.CONST.VTR_COMMA);
                m_Shortcuts.Add(Keys.F, CShortcutList.CONST.VTR_F);
                m_Shortcuts.Add(Keys.W, CShortcutList.CONST.VTR_W);
                m_Shortcuts.Add(Keys.L, CShortcutList.CONST.VTR_L);
                m_Shortcuts.Add(Keys.X, CShortcutList.CONST.VTR_X);
                m_Shortcuts.Add(Keys.Q, CShortcutList.CONST.VTR_Q);
                m_Shortcuts.Add(Keys.T | Keys.Control, CShortcutList.CONST.VTR_CTRL_T);
                m_Shortcuts.Add(Keys.I, CShortcutList.CONST.VTR_I);
                m_Shortcuts.Add(Keys.O, CShortcutList.CONST.VTR_O);
                m_Shortcuts.Add(Keys.I | Keys.Control, CShortcutList.CONST.VTR_CTRL_I);
                m_Shortcuts.Add(Keys.O | Keys.Control, CShortcutList.CONST.VTR_CTRL_O);
                m_Shortcuts.Add(Keys.A, CShortcutList.CONST.VTR_A);
                m_Shortcuts.Add(Keys.E, CShortcutList.CONST.VTR_E);
                m_Shortcuts.Add(Keys.L | Keys.Control, CShortcutList.CONST.VTR_CTRL_L);
                m_Shortcuts.Add(Keys.D, CShortcutList.CONST.VTR_D);
                m_Shortcuts.Add(Keys.Space, CShortcutList.CONST.VTR_SPACE);
                m_Shortcuts.Add(Keys.B, CShortcutList.CONST.VTR_B);
                m_Shortcuts.Add(Keys.B | Keys.Shift, CShortcutList.CONST.VTR_SHIFT_B);
                m_Shortcuts.Add(Keys.A | Keys.Shift, CShortcutList.CONST.VTR_SHIFT_A);
                m_Shortcuts.Add(Keys.X | Keys.Shift, CShortcutList.CONST.VTR_SHIFT_X);
                m_Shortcuts.Add(Keys.S, CShortcutList.CONST.VTR_S);
                m_Shortcuts.Add(Keys.F5 | Keys.Shift, CShortcutList.CONST.VTR_SHIFT_F5);

                m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);

                //
                // Metadata Editor
                //

                m_CurrentApplication = CLog.APPLICATIONS.CMetadataEditor;
                m_Shortcuts = new Dictionary<Keys, CShortcutList.CONST>();

                m_Shortcuts.Add(Keys.G | Keys.Shift, CShortcutList.CONST.MDE_SHIFT_G);
                m_Shortcuts.Add(Keys.G | Keys.Control, CShortcutList.CONST.MDE_CTRL_G);
                m_Shortcuts.Add(Keys.N | Keys.Control, CShortcutList.CONST.MDE_CTRL_N);
                m_Shortcuts.Add(Keys.R | Keys.Shift, CShortcutList.CONST.MDE_SHIFT_R);
                m_Shortcuts.Add(Keys.R | Keys.Control, CShortcutList.CONST.MDE_CTRL_R);
                m_Shortcuts.Add(Keys.C | Keys.Control, CShortcutList.CONST.MDE_COPY);
                m_Shortcuts.Add(Keys.V | Keys.Control, CShortcutList.CONST.MDE_PASTE);
                m_Shortcuts.Add(Keys.X | Keys.Control, CShortcutList.CONST.MDE_CUT);
                // The bit sum is Enter again, here with Shift and Control, giving
                // Ctrl+Shift+Enter.
                m_Shortcuts.Add(Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift | Keys.Control, CShortcutList.CONST.MDE_CTRL_SHIFT_ENTER);
                m_Shortcuts.Add(Keys.F11, CShortcutList.CONST.MDE_F11);
                m_Shortcuts.Add(Keys.F12, CShortcutList.CONST.MDE_F12);
                m_Shortcuts.Add(Keys.Insert, CShortcutList.CONST.MDE_INSERT);
                m_Shortcuts.Add(Keys.Delete, CShortcutList.CONST.MDE_DELETE);
                m_Shortcuts.Add(Keys.Tab, CShortcutList.CONST.MDE_TAB);

                m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);

                //
                // Digital Video Editor
                //

                m_CurrentApplication = CLog.APPLICATIONS.CIpDigitalVideoEditorDLL;
                m_Shortcuts = new Dictionary<Keys, CShortcutList.CONST>();

                // These are exactly the thirteen save actions that the write methods remap to
                // CIpDigitalVideoEditorDLL, so their default and user rows stay under this
                // application. Their keys may repeat playlist keys such as N, S and X, because
                // each application has its own map.
                m_Shortcuts.Add(Keys.I | Keys.Shift, CShortcutList.CONST.PL_SaveDesignEditorSegment);
                m_Shortcuts.Add(Keys.J | Keys.Control, CShortcutList.CONST.PL_SaveLogSheetEditor);
                m_Shortcuts.Add(Keys.K | Keys.Control, CShortcutList.CONST.PL_SaveTimeCodeEditorSegment);
                m_Shortcuts.Add(Keys.N, CShortcutList.CONST.PL_SaveSummarySegment);
                m_Shortcuts.Add(Keys.M | Keys.Shift, CShortcutList.CONST.PL_SaveDesignSplitSegment);
                m_Shortcuts.Add(Keys.N | Keys.Shift, CShortcutList.CONST.PL_SaveMetadataSplitSegment);
                m_Shortcuts.Add(Keys.O | Keys.Shift, CShortcutList.CONST.PL_SaveMetadataEditorSegment);
                m_Shortcuts.Add(Keys.S, CShortcutList.CONST.PL_SaveDesignMergeSegment);
                m_Shortcuts.Add(Keys.X, CShortcutList.CONST.PL_SaveMetadataMergeSegment);
                m_Shortcuts.Add(Keys.NumPad0, CShortcutList.CONST.PL_SaveLogSheetSegment);
                m_Shortcuts.Add(Keys.NumPad1, CShortcutList.CONST.PL_SaveDesignSegment);
                m_Shortcuts.Add(Keys.NumPad2, CShortcutList.CONST.PL_SaveSubclipsSegment);
                m_Shortcuts.Add(Keys.NumPad3, CShortcutList.CONST.PL_SaveMetadataPageSegment);

                m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);

                //
                // PlayList Editor
                //

                m_CurrentApplication = CLog.APPLICATIONS.CIpPlayLists;
                // Both playlist maps are built on every run. The one for the current layout
                // becomes the playlist editor's map. The other, kept in otherKeyboardTLShortcuts,
                // only supplies the paired key when the seeding loop fills the second column.
                m_Shortcuts = PopulateTLAzertyShortcuts();
                Dictionary<Keys, CShortcutList.CONST> tlQwertyShortcuts = PopulateTLQwertyShortcuts();
                Dictionary<Keys, CShortcutList.CONST> otherKeyboardTLShortcuts;
                if (m_KeyboardType == KeyboardType.Azerty)
                {
                    m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
                    otherKeyboardTLShortcuts = tlQwertyShortcuts;
                    m_KeyboardType = KeyboardType.Qwerty;
                }
                else
                {
                    m_UserShortcuts.Add(m_CurrentApplication, tlQwertyShortcuts);
                    otherKeyboardTLShortcuts = m_Shortcuts;
                    m_KeyboardType = KeyboardType.Azerty;
                }

                // Replaces the value set in either branch above, so the seeding loop and the later
                // merge use the layout the method started with.
                m_KeyboardType = save;

                //
                // Check the existing shortcuts in the database against the list of shortcuts defined directly in this dll
                //

                foreach (var _appliShortcuts in m_UserShortcuts)
                {
                    // CompareNbRowsWithDB returns false only when the table holds fewer rows for
                    // this application than the compiled map has entries, and only then are rows
                    // written. Example: 13 compiled entries against 12 rows sends all 13 through
                    // insert-or-update. Thirteen or more rows skip the writes even if their
                    // contents differ.
                    if (!CompareNbRowsWithDB(_appliShortcuts)) // true if db and m_Shortcuts match of everything is fine
                    {
                        // The playlist editor is the one application whose rows carry different
                        // Azerty and Qwerty keys, so its second column comes from the other
                        // layout's map.
                        if (_appliShortcuts.Key == CLog.APPLICATIONS.CIpPlayLists)
                        {
                            if (m_KeyboardType == KeyboardType.Azerty)
                            {
                                foreach (var _appliShortcut in _appliShortcuts.Value)
                                {
                                    m_ShortCutOrder.Add(_appliShortcut.Value);
                                    // On Azerty the stored map gives VK, and GetKey on the Qwerty
                                    // map gives VKQwerty. Example: PL_AdvanceACLN_1 is A here and
                                    // Q in the Qwerty map, so its row gets VK A and VKQwerty Q. An
                                    // action missing from the other map gets Keys.None in that
                                    // column.
                                    up = InsertDefaultShortcutInDBIfNotExists(_appliShortcut.Value, _appliShortcut.Key, GetKey(otherKeyboardTLShortcuts, _appliShortcut.Value), _appliShortcuts.Key);
                                    if (!up) failCount++;
                                }
                            }
                            else if (m_KeyboardType == KeyboardType.Qwerty) //  Special case for PlayLists Editor store Vk and VkQwerty values
                            {
                                foreach (var _appliShortcut in _appliShortcuts.Value)
                                {
                                    m_ShortCutOrder.Add(_appliShortcut.Value);
                                    // On Qwerty the arguments swap so the row comes out the same.
                                    // GetKey on the Azerty map gives VK and the stored Qwerty key
                                    // gives VKQwerty, so PL_AdvanceACLN_1 again gets A and Q.
                                    up = InsertDefaultShortcutInDBIfNotExists(_appliShortcut.Value, GetKey(otherKeyboardTLShortcuts, _appliShortcut.Value), _appliShortcut.Key, _appliShortcuts.Key);
                                    if (!up) failCount++;
                                }
                            }
                        }
                        else
                        {
                            foreach (var _appliShortcut in _appliShortcuts.Value)
                            {
                                m_ShortCutOrder.Add(_appliShortcut.Value);
                                // Other applications pass the same key for both columns.
                                up = InsertDefaultShortcutInDBIfNotExists(_appliShortcut.Value, _appliShortcut.Key, _appliShortcut.Key, _appliShortcuts.Key);
                                if (!up) failCount++;
                            }
                        }
                    }
                    else
                    {
                        // The table already has enough rows, so nothing is written and only the
                        // order list is filled.
                        foreach (var _shortCut in _appliShortcuts.Value)
                        {
                            m_ShortCutOrder.Add(_shortCut.Value);
                        }
                    }
                }

                // Thrown only to reach the catch below, which logs the count. The maps built above
                // stay in place, and the reload still goes on to the merge.
                if (failCount > 0)
                {
                    throw new ApplicationException("InitDefaultShortcutsInDB failed " + Convert.ToString(failCount) + " times.");
                }

            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
            }
        }

        /// <summary>
        /// Reverse lookup by linear scan: returns the first key, in the map's enumeration order,
        /// whose action equals _value, or Keys.None when no key has it. Example: the Qwerty
        /// playlist map and PL_Advance_One_Frame give Keys.W. A null map throws inside the try, is
        /// logged, and also gives Keys.None.
        /// </summary>
        private Keys GetKey(Dictionary<Keys, CShortcutList.CONST> _tlShortcuts, CShortcutList.CONST _value)
        {
            try
            {
                foreach (var _entry in _tlShortcuts)
                {
                    if (_entry.Value.Equals(_value))
                    {
                        return _entry.Key;
                    }
                }
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
            }
            return Keys.None;
        }

        /// <summary>
        /// Compares one application's ConfigShortcut row count with the size of its compiled map.
        /// It returns false only when the count comes back as an int lower than the compiled count.
        /// A failed query, DBNull, another type or any exception leaves it true, so seeding is
        /// skipped for that application.
        /// </summary>
        private bool CompareNbRowsWithDB(KeyValuePair<CLog.APPLICATIONS, Dictionary<Keys, CShortcutList.CONST>> _application)
        {
            object _count = null;
            bool _isInconsistent = true;

            try
            {
                string sQuery = "Select count(*) from ConfigShortcut where Application = @1";

                // The application is passed as its int value for @1.
                if (m_IPRemoteDB.Scalar(ref _count, sQuery, (int)_application.Key) == (int)Default.OK)
                {
                    if (_count != DBNull.Value)
                    {
                        if (_count is int)
                        {
                            // Example: the Client DB map has one entry. After
                            // ResetDefaultShortcutToFactory its count is 0, 1 > 0 gives false, and
                            // its default is written again; with one or more rows the result stays
                            // true.
                            if (_application.Value.Count > (int)_count)
                            {
                                _isInconsistent = false;
                            }
                        }
                    }
                }

            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
            }

            return _isInconsistent;
        }

        /// <summary>
        /// Builds a new Azerty playlist map on every call, so callers can store or change the
        /// result without affecting another map. Add throws on a repeated key, so each key
        /// combination may appear only once.
        /// </summary>
        private Dictionary<Keys, CShortcutList.CONST> PopulateTLAzertyShortcuts()
        {
            Dictionary<Keys, CShortcutList.CONST> tlAzertyShortcuts = new Dictionary<Keys, CShortcutList.CONST>();

            // Several actions sit on different keys in the two layouts: PL_AdvanceACLN_1 is A here
            // and Q in the Qwerty map, and PL_Advance_One_Frame is Z here and W there.
            tlAzertyShortcuts.Add(Keys.A, CShortcutList.CONST.PL_AdvanceACLN_1);
            tlAzertyShortcuts.Add(Keys.B, CShortcutList.CONST.PL_Source_IN);
            tlAzertyShortcuts.Add(Keys.D, CShortcutList.CONST.PL_AddSourceClipAsSubclip);
            tlAzertyShortcuts.Add(Keys.E, CShortcutList.CONST.PL_ErrorClip);
            tlAzertyShortcuts.Add(Keys.F, CShortcutList.CONST.PL_Start_Frame_Plus);
            tlAzertyShortcuts.Add(Keys.G, CShortcutList.CONST.PL_OpenTimecodesDlg);
            tlAzertyShortcuts.Add(Keys.H, CShortcutList.CONST.PL_Start_Frame_Minus);
            tlAzertyShortcuts.Add(Keys.J, CShortcutList.CONST.PL_Go_To_Previous_Segment);
            tlAzertyShortcuts.Add(Keys.K, CShortcutList.CONST.PL_Go_To_Next_Segment);
            tlAzertyShortcuts.Add(Keys.L, CShortcutList.CONST.PL_Open_Loop_Dlg);
            tlAzertyShortcuts.Add(Keys.D7, CShortcutList.CONST.PL_Timeline);
            tlAzertyShortcuts.Add(Keys.O, CShortcutList.CONST.PL_Source_OUT);
            tlAzertyShortcuts.Add(Keys.Z, CShortcutList.CONST.PL_Advance_One_Frame);
            tlAzertyShortcuts.Add(Keys.P, CShortcutList.CONST.PL_Play);
            tlAzertyShortcuts.Add(Keys.D1, CShortcutList.CONST.PL_F_ClipName);
            tlAzertyShortcuts.Add(Keys.Control | Keys.R, CShortcutList.CONST.PL_RefreshClips);
            tlAzertyShortcuts.Add(Keys.D2, CShortcutList.CONST.PL_SaveIn);
            tlAzertyShortcuts.Add(Keys.T, CShortcutList.CONST.PL_SaveOut);
            tlAzertyShortcuts.Add(Keys.U, CShortcutList.CONST.PL_F_ClipId);
            tlAzertyShortcuts.Add(Keys.V, CShortcutList.CONST.PL_Backup_One_Frame);
            tlAzertyShortcuts.Add(Keys.W, CShortcutList.CONST.PL_F_Status);
            tlAzertyShortcuts.Add(Keys.X, CShortcutList.CONST.PL_AdvanceACLN_Moins1);
            tlAzertyShortcuts.Add(Keys.Y, CShortcutList.CONST.PL_F_TapeId);
            tlAzertyShortcuts.Add(Keys.Control | Keys.V, CShortcutList.CONST.PL_PasteNext);
            tlAzertyShortcuts.Add(Keys.Control | Keys.Y, CShortcutList.CONST.PL_F_Format);
            tlAzertyShortcuts.Add(Keys.Control | Keys.Z, CShortcutList.CONST.PL_BackupACLN_1);
            tlAzertyShortcuts.Add(Keys.OemQuotes, CShortcutList.CONST.PL_StartFrame);
            tlAzertyShortcuts.Add(Keys.D8, CShortcutList.CONST.PL_Mettre_A_Jour_Les_Segments);
            tlAzertyShortcuts.Add(Keys.D9, CShortcutList.CONST.PL_F_SAVED_IN);
            tlAzertyShortcuts.Add(Keys.D0, CShortcutList.CONST.PL_F_SAVED_OUT);
            tlAzertyShortcuts.Add(Keys.OemCloseBrackets, CShortcutList.CONST.PL_F_Archive_State);
            tlAzertyShortcuts.Add(Keys.OemSemicolon, CShortcutList.CONST.PL_F_Clip_Type);
            tlAzertyShortcuts.Add(Keys.OemPipe, CShortcutList.CONST.PL_Save_File);
            tlAzertyShortcuts.Add(Keys.D3, CShortcutList.CONST.PL_F_TapeIn);
            tlAzertyShortcuts.Add(Keys.D4, CShortcutList.CONST.PL_F_TapeOut);
            tlAzertyShortcuts.Add(Keys.Oemcomma, CShortcutList.CONST.PL_Backup_1);
            tlAzertyShortcuts.Add(Keys.Oemplus, CShortcutList.CONST.PL_Backup_10);
            tlAzertyShortcuts.Add(Keys.OemPeriod, CShortcutList.CONST.PL_Advance_1);
            tlAzertyShortcuts.Add(Keys.OemQuestion, CShortcutList.CONST.PL_Advance_10);
            tlAzertyShortcuts.Add(Keys.Delete, CShortcutList.CONST.PL_Delete);
            tlAzertyShortcuts.Add(Keys.Home, CShortcutList.CONST.PL_GoToFirstSegment);
            tlAzertyShortcuts.Add(Keys.End, CShortcutList.CONST.PL_GoToLastSegment);
            // Keys.LButton | Keys.Space is 1 | 32 = 33, the value of Keys.PageUp, so this is
            // Ctrl+PageUp. With RButton the sum is 34, Keys.PageDown, as two entries below.
            tlAzertyShortcuts.Add(Keys.LButton | Keys.Space | Keys.Control, CShortcutList.CONST.PL_SPACE_LEFT);
            tlAzertyShortcuts.Add(Keys.D6, CShortcutList.CONST.PL_F_Create_Date);
            tlAzertyShortcuts.Add(Keys.RButton | Keys.Space | Keys.Control, CShortcutList.CONST.PL_SPACE_RIGHT);
            tlAzertyShortcuts.Add(Keys.Q, CShortcutList.CONST.PL_AdvanceACLN_10);
            tlAzertyShortcuts.Add(Keys.S, CShortcutList.CONST.PL_AdvanceACLN_Moins10);
            tlAzertyShortcuts.Add(Keys.D5, CShortcutList.CONST.PL_F_Archive_Key);
            tlAzertyShortcuts.Add(Keys.Space | Keys.Control, CShortcutList.CONST.PL_SaveFileAtOut);
            tlAzertyShortcuts.Add(Keys.OemOpenBrackets, CShortcutList.CONST.PL_F_Owner);
            tlAzertyShortcuts.Add(Keys.OemMinus, CShortcutList.CONST.PL_EndFrame);
            // The ShiftKey and Space bits again sum to digit keys. This entry and the seven after
            // it are Ctrl+Alt with the digits 1 to 8, the last using the Back sum 56 for D8.
            tlAzertyShortcuts.Add(Keys.LButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, CShortcutList.CONST.PL_CONTROLSPACE_PLUS);
            tlAzertyShortcuts.Add(Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, CShortcutList.CONST.PL_CONTROLSPACE_MINUS);
            tlAzertyShortcuts.Add(Keys.LButton | Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, CShortcutList.CONST.PL_CONTROLSPACE_BOTH);
            tlAzertyShortcuts.Add(Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, CShortcutList.CONST.PL_CONTROLSPACE_BREAK);
            tlAzertyShortcuts.Add(Keys.LButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, CShortcutList.CONST.PL_CONTROLSPACE_MINUS_BREAK);
            tlAzertyShortcuts.Add(Keys.RButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, CShortcutList.CONST.PL_CONTROLSPACE_PLUS_BREAK);
            tlAzertyShortcuts.Add(Keys.LButton | Keys.RButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, CShortcutList.CONST.PL_CONTROLSPACE_BOTH_BREAK);
            tlAzertyShortcuts.Add(Keys.Back | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, CShortcutList.CONST.PL_CONTROLSPACE_CLEAR);
            tlAzertyShortcuts.Add(Keys.I, CShortcutList.CONST.PL_S_KEYID);
            tlAzertyShortcuts.Add(Keys.R | Keys.Shift, CShortcutList.CONST.PL_MAX_RECALL_USER);
            tlAzertyShortcuts.Add(Keys.Control | Keys.OemPipe, CShortcutList.CONST.PL_SAVE_AT_ALL_SEGMENTS);
            tlAzertyShortcuts.Add(Keys.R, CShortcutList.CONST.PL_DEPOTE_RECALLED_KEYID);
            // Keys.LButton | Keys.MButton | Keys.Space is 1 + 4 + 32 = 37, the value of Keys.Left,
            // so this is Ctrl+Left, distinct from the plain Left entry below. Likewise RButton |
            // MButton | Space is 38, Keys.Up.
            tlAzertyShortcuts.Add(Keys.LButton | Keys.MButton | Keys.Space | Keys.Control, CShortcutList.CONST.PL_CONTROLSPACE_MINUS_MINUS);
            tlAzertyShortcuts.Add(Keys.Left, CShortcutList.CONST.PL_OVERWRITE_AT_NEXT_SEGMENT);
            tlAzertyShortcuts.Add(Keys.Right, CShortcutList.CONST.PL_OVERWRITE_AT_PREVIOUS_SEGMENT);
            tlAzertyShortcuts.Add(Keys.Space, CShortcutList.CONST.PL_SourcePlay);
            tlAzertyShortcuts.Add(Keys.Back, CShortcutList.CONST.PL_RETARD_SEGMENT);
            tlAzertyShortcuts.Add(Keys.Add, CShortcutList.CONST.PL_ADD_SEGMENT_SHIFT);
            tlAzertyShortcuts.Add(Keys.Subtract, CShortcutList.CONST.PL_DELETE_SEGMENT_SHIFT);
            tlAzertyShortcuts.Add(Keys.RButton | Keys.MButton | Keys.Space | Keys.Control, CShortcutList.CONST.PL_CONTROLSPACE_PLUS_PLUS);
            tlAzertyShortcuts.Add(Keys.N, CShortcutList.CONST.PL_SAVE_DURATION_KEYID);
            tlAzertyShortcuts.Add(Keys.N | Keys.Control, CShortcutList.CONST.PL_F_Key_Id);
            // The bit sum here is 55, Keys.D7, so this is Shift+7 and does not clash with the
            // plain D7 entry.
            tlAzertyShortcuts.Add(Keys.LButton | Keys.RButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Shift, CShortcutList.CONST.PL_CONTROLSPACE_CLEAR_FROM);
            tlAzertyShortcuts.Add(Keys.A | Keys.Control, CShortcutList.CONST.PL_F_Clip_Fill_Type);
            tlAzertyShortcuts.Add(Keys.A | Keys.Shift | Keys.Control, CShortcutList.CONST.PL_F_Subclip_Fill_Type);
            tlAzertyShortcuts.Add(Keys.Up, CShortcutList.CONST.PL_ADVANCE_SOURCE_1);
            tlAzertyShortcuts.Add(Keys.Down, CShortcutList.CONST.PL_BACKUP_SOURCE_1);
            // Keys.LButton | Keys.RButton | Keys.Space is 35, Keys.End, and MButton | Space on the
            // next line is 36, Keys.Home, both with Ctrl. All three buttons plus Space make 39,
            // Keys.Right.
            tlAzertyShortcuts.Add(Keys.LButton | Keys.RButton | Keys.Space | Keys.Control, CShortcutList.CONST.PL_SOURCE_SPACE_BOTH);
            tlAzertyShortcuts.Add(Keys.MButton | Keys.Space | Keys.Control, CShortcutList.CONST.PL_SOURCE_SPACE_BREAK);
            tlAzertyShortcuts.Add(Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Control, CShortcutList.CONST.PL_SOURCE_SPACE_BOTH_BREAK);
            tlAzertyShortcuts.Add(Keys.M, CShortcutList.CONST.PL_FILL_PROXY_TRANSFER_STATE);
            tlAzertyShortcuts.Add(Keys.LButton | Keys.MButton | Keys.Back | Keys.Control, CShortcutList.CONST.PL_SOURCE_SPACE_CLEAR);
            tlAzertyShortcuts.Add(Keys.L | Keys.Control, CShortcutList.CONST.PL_TOGGLE_LOOP);
            tlAzertyShortcuts.Add(Keys.Q | Keys.Shift, CShortcutList.CONST.PL_ADVANCE_10_SOURCE);
            tlAzertyShortcuts.Add(Keys.S | Keys.Shift, CShortcutList.CONST.PL_BACKUP_10_SOURCE);
            tlAzertyShortcuts.Add(Keys.Add | Keys.Control, CShortcutList.CONST.PL_F_Clip_Fill_Add_Type);
            tlAzertyShortcuts.Add(Keys.Subtract | Keys.Control, CShortcutList.CONST.PL_F_Clip_Fill_Del_Type);
            tlAzertyShortcuts.Add(Keys.F13, CShortcutList.CONST.PL_F_SuggestedArchive);
            tlAzertyShortcuts.Add(Keys.F14, CShortcutList.CONST.PL_F_Library_Id);
            tlAzertyShortcuts.Add(Keys.F15, CShortcutList.CONST.PL_F_Library_Name);
            tlAzertyShortcuts.Add(Keys.F16, CShortcutList.CONST.PL_F_Actual_Bin_Path);
            tlAzertyShortcuts.Add(Keys.F17, CShortcutList.CONST.PL_F_Segment_Proxy_Path);
            tlAzertyShortcuts.Add(Keys.F18, CShortcutList.CONST.PL_F_Segment_Proxy_Size);
            tlAzertyShortcuts.Add(Keys.F19, CShortcutList.CONST.PL_F_Title);
            tlAzertyShortcuts.Add(Keys.F13 | Keys.Control, CShortcutList.CONST.PL_F_Act_Start_Time);
            tlAzertyShortcuts.Add(Keys.F14 | Keys.Control, CShortcutList.CONST.PL_F_Act_End_Time);
            tlAzertyShortcuts.Add(Keys.F15 | Keys.Control, CShortcutList.CONST.PL_F_Group);
            tlAzertyShortcuts.Add(Keys.F16 | Keys.Control, CShortcutList.CONST.PL_F_Env);
            tlAzertyShortcuts.Add(Keys.F17 | Keys.Control, CShortcutList.CONST.PL_F_Media);
            // Keys.F17 is 128, so LButton | F17 is 129, the value of Keys.F18, and RButton | F17
            // on the next line is 130, Keys.F19. With Control these are Ctrl+F18 and Ctrl+F19,
            // distinct from the plain F18 and F19 entries.
            tlAzertyShortcuts.Add(Keys.LButton | Keys.F17 | Keys.Control, CShortcutList.CONST.PL_F_Lp_Proxy_Path);
            tlAzertyShortcuts.Add(Keys.RButton | Keys.F17 | Keys.Control, CShortcutList.CONST.PL_F_Hp_Proxy_Path);
            tlAzertyShortcuts.Add(Keys.F22, CShortcutList.CONST.PL_F_Shoot_Time);
            tlAzertyShortcuts.Add(Keys.F23, CShortcutList.CONST.PL_F_Clip_Creation_Time);
            tlAzertyShortcuts.Add(Keys.F24, CShortcutList.CONST.PL_F_Clip_Modification_Time);

            return tlAzertyShortcuts;
        }

        /// <summary>
        /// Replaces the playlist editor's in-memory map with the compiled Azerty defaults and makes
        /// it the cached map. Table defaults and user rows are not merged in, and m_KeyboardType
        /// does not change, so database calls keep the current column until a reload restores the
        /// merged map. The indexer throws KeyNotFoundException when there is no playlist entry, and
        /// nothing here catches it.
        /// </summary>
        public void SetTLAzertyShortcuts()
        {
            m_CurrentApplication = CLog.APPLICATIONS.CIpPlayLists;
            m_Shortcuts = PopulateTLAzertyShortcuts();
            // The old inner map is emptied before it is replaced, so any other holder of that same
            // object sees it empty afterwards.
            if (m_UserShortcuts[m_CurrentApplication].Count > 0)
            {
                this.m_UserShortcuts[m_CurrentApplication].Clear();
            }
            m_UserShortcuts[m_CurrentApplication] = m_Shortcuts;
        }

        /// <summary>
        /// Qwerty counterpart of PopulateTLAzertyShortcuts: a new map on each call, with each key
        /// combination allowed only once.
        /// </summary>
        private Dictionary<Keys, CShortcutList.CONST> PopulateTLQwertyShortcuts()
        {
            Dictionary<Keys, CShortcutList.CONST> tlQwertyShortcuts = new Dictionary<Keys, CShortcutList.CONST>();

            tlQwertyShortcuts = new Dictionary<Keys, CShortcutList.CONST>();
            tlQwertyShortcuts.Add(Keys.Q, CShortcutList.CONST.PL_AdvanceACLN_1);
            tlQwertyShortcuts.Add(Keys.B, CShortcutList.CONST.PL_Source_IN);
            tlQwertyShortcuts.Add(Keys.D, CShortcutList.CONST.PL_AddSourceClipAsSubclip);
            tlQwertyShortcuts.Add(Keys.E, CShortcutList.CONST.PL_ErrorClip);
            tlQwertyShortcuts.Add(Keys.F, CShortcutList.CONST.PL_Start_Frame_Plus);
            tlQwertyShortcuts.Add(Keys.G, CShortcutList.CONST.PL_OpenTimecodesDlg);
            tlQwertyShortcuts.Add(Keys.H, CShortcutList.CONST.PL_Start_Frame_Minus);
            tlQwertyShortcuts.Add(Keys.I, CShortcutList.CONST.PL_S_KEYID);
            tlQwertyShortcuts.Add(Keys.J, CShortcutList.CONST.PL_Go_To_Previous_Segment);
            tlQwertyShortcuts.Add(Keys.K, CShortcutList.CONST.PL_Go_To_Next_Segment);
            tlQwertyShortcuts.Add(Keys.L, CShortcutList.CONST.PL_Open_Loop_Dlg);
            tlQwertyShortcuts.Add(Keys.OemPipe, CShortcutList.CONST.PL_Save_File);
            tlQwertyShortcuts.Add(Keys.Control | Keys.OemPipe, CShortcutList.CONST.PL_SAVE_AT_ALL_SEGMENTS);
            tlQwertyShortcuts.Add(Keys.D7, CShortcutList.CONST.PL_Timeline);
            tlQwertyShortcuts.Add(Keys.O, CShortcutList.CONST.PL_Source_OUT);
            tlQwertyShortcuts.Add(Keys.P, CShortcutList.CONST.PL_Play);
            tlQwertyShortcuts.Add(Keys.OemOpenBrackets, CShortcutList.CONST.PL_F_Archive_State);
            tlQwertyShortcuts.Add(Keys.OemCloseBrackets, CShortcutList.CONST.PL_F_Clip_Type);
            tlQwertyShortcuts.Add(Keys.A, CShortcutList.CONST.PL_AdvanceACLN_10);
            tlQwertyShortcuts.Add(Keys.R, CShortcutList.CONST.PL_DEPOTE_RECALLED_KEYID);
            tlQwertyShortcuts.Add(Keys.Control | Keys.R, CShortcutList.CONST.PL_RefreshClips);
            tlQwertyShortcuts.Add(Keys.Shift | Keys.R, CShortcutList.CONST.PL_MAX_RECALL_USER);
            tlQwertyShortcuts.Add(Keys.S, CShortcutList.CONST.PL_AdvanceACLN_Moins10);
            tlQwertyShortcuts.Add(Keys.T, CShortcutList.CONST.PL_SaveOut);
            tlQwertyShortcuts.Add(Keys.U, CShortcutList.CONST.PL_F_ClipId);
            tlQwertyShortcuts.Add(Keys.V, CShortcutList.CONST.PL_Backup_One_Frame);
            tlQwertyShortcuts.Add(Keys.Control | Keys.V, CShortcutList.CONST.PL_PasteNext);
            tlQwertyShortcuts.Add(Keys.Z, CShortcutList.CONST.PL_F_Status);
            tlQwertyShortcuts.Add(Keys.Control | Keys.Z, CShortcutList.CONST.PL_BackupACLN_1);
            tlQwertyShortcuts.Add(Keys.X, CShortcutList.CONST.PL_AdvanceACLN_Moins1);
            tlQwertyShortcuts.Add(Keys.Y, CShortcutList.CONST.PL_F_TapeId);
            tlQwertyShortcuts.Add(Keys.Control | Keys.Y, CShortcutList.CONST.PL_F_Format);
            tlQwertyShortcuts.Add(Keys.W, CShortcutList.CONST.PL_Advance_One_Frame);
            tlQwertyShortcuts.Add(Keys.Oemtilde, CShortcutList.CONST.PL_StartFrame);
            tlQwertyShortcuts.Add(Keys.D1, CShortcutList.CONST.PL_F_ClipName);
            tlQwertyShortcuts.Add(Keys.D2, CShortcutList.CONST.PL_SaveIn);
            tlQwertyShortcuts.Add(Keys.D3, CShortcutList.CONST.PL_F_TapeIn);
            tlQwertyShortcuts.Add(Keys.D4, CShortcutList.CONST.PL_F_TapeOut);
            tlQwertyShortcuts.Add(Keys.Right, CShortcutList.CONST.PL_OVERWRITE_AT_PREVIOUS_SEGMENT);
            tlQwertyShortcuts.Add(Keys.D5, CShortcutList.CONST.PL_F_Archive_Key);
            tlQwertyShortcuts.Add(Keys.D8, CShortcutList.CONST.PL_Mettre_A_Jour_Les_Segments);
            tlQwertyShortcuts.Add(Keys.D9, CShortcutList.CONST.PL_F_SAVED_IN);
            tlQwertyShortcuts.Add(Keys.D0, CShortcutList.CONST.PL_F_SAVED_OUT);
            tlQwertyShortcuts.Add(Keys.OemMinus, CShortcutList.CONST.PL_F_Owner);
            tlQwertyShortcuts.Add(Keys.Oemplus, CShortcutList.CONST.PL_EndFrame);
            tlQwertyShortcuts.Add(Keys.Delete, CShortcutList.CONST.PL_Delete);
            tlQwertyShortcuts.Add(Keys.Home, CShortcutList.CONST.PL_GoToFirstSegment);
            tlQwertyShortcuts.Add(Keys.End, CShortcutList.CONST.PL_GoToLastSegment);
            tlQwertyShortcuts.Add(Keys.LButton | Keys.Space | Keys.Control, CShortcutList.CONST.PL_SPACE_LEFT);
            tlQwertyShortcuts.Add(Keys.RButton | Keys.Space | Keys.Control, CShortcutList.CONST.PL_SPACE_RIGHT);
            tlQwertyShortcuts.Add(Keys.D6, CShortcutList.CONST.PL_F_Create_Date);
            tlQwertyShortcuts.Add(Keys.Back, CShortcutList.CONST.PL_RETARD_SEGMENT);
            tlQwertyShortcuts.Add(Keys.Space, CShortcutList.CONST.PL_SourcePlay);
            tlQwertyShortcuts.Add(Keys.Left, CShortcutList.CONST.PL_OVERWRITE_AT_NEXT_SEGMENT);
            tlQwertyShortcuts.Add(Keys.LButton | Keys.MButton | Keys.Space | Keys.Control, CShortcutList.CONST.PL_CONTROLSPACE_MINUS_MINUS);
            tlQwertyShortcuts.Add(Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Control, CShortcutList.CONST.PL_SOURCE_SPACE_BOTH_BREAK);
            // Example of a layout shift: PL_Backup_1 is M here but the comma key in the Azerty
            // map, and PL_Advance_1 is the comma key here but the period key there. Pairs must
            // therefore be matched by action, which is what GetKey does.
            tlQwertyShortcuts.Add(Keys.M, CShortcutList.CONST.PL_Backup_1);
            tlQwertyShortcuts.Add(Keys.Oemcomma, CShortcutList.CONST.PL_Advance_1);
            tlQwertyShortcuts.Add(Keys.OemPeriod, CShortcutList.CONST.PL_Advance_10);
            tlQwertyShortcuts.Add(Keys.OemQuestion, CShortcutList.CONST.PL_Backup_10);
            tlQwertyShortcuts.Add(Keys.Space | Keys.Control, CShortcutList.CONST.PL_SaveFileAtOut);
            tlQwertyShortcuts.Add(Keys.LButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, CShortcutList.CONST.PL_CONTROLSPACE_PLUS);
            tlQwertyShortcuts.Add(Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, CShortcutList.CONST.PL_CONTROLSPACE_MINUS);
            tlQwertyShortcuts.Add(Keys.LButton | Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, CShortcutList.CONST.PL_CONTROLSPACE_BOTH);
            tlQwertyShortcuts.Add(Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, CShortcutList.CONST.PL_CONTROLSPACE_BREAK);
            tlQwertyShortcuts.Add(Keys.LButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, CShortcutList.CONST.PL_CONTROLSPACE_MINUS_BREAK);
            tlQwertyShortcuts.Add(Keys.RButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, CShortcutList.CONST.PL_CONTROLSPACE_PLUS_BREAK);
            tlQwertyShortcuts.Add(Keys.LButton | Keys.RButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, CShortcutList.CONST.PL_CONTROLSPACE_BOTH_BREAK);
            tlQwertyShortcuts.Add(Keys.Back | Keys.ShiftKey | Keys.Space | Keys.Control | Keys.Alt, CShortcutList.CONST.PL_CONTROLSPACE_CLEAR);
            tlQwertyShortcuts.Add(Keys.Add, CShortcutList.CONST.PL_ADD_SEGMENT_SHIFT);
            tlQwertyShortcuts.Add(Keys.Subtract, CShortcutList.CONST.PL_DELETE_SEGMENT_SHIFT);
            tlQwertyShortcuts.Add(Keys.RButton | Keys.MButton | Keys.Space | Keys.Control, CShortcutList.CONST.PL_CONTROLSPACE_PLUS_PLUS);
            tlQwertyShortcuts.Add(Keys.N, CShortcutList.CONST.PL_SAVE_DURATION_KEYID);
            tlQwertyShortcuts.Add(Keys.N | Keys.Control, CShortcutList.CONST.PL_F_Key_Id);
            tlQwertyShortcuts.Add(Keys.LButton | Keys.RButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Shift, CShortcutList.CONST.PL_CONTROLSPACE_CLEAR_FROM);
            tlQwertyShortcuts.Add(Keys.A | Keys.Control, CShortcutList.CONST.PL_F_Clip_Fill_Type);
            tlQwertyShortcuts.Add(Keys.A | Keys.Shift | Keys.Control, CShortcutList.CONST.PL_F_Subclip_Fill_Type);
            tlQwertyShortcuts.Add(Keys.Up, CShortcutList.CONST.PL_ADVANCE_SOURCE_1);
            tlQwertyShortcuts.Add(Keys.Down, CShortcutList.CONST.PL_BACKUP_SOURCE_1);
            tlQwertyShortcuts.Add(Keys.LButton | Keys.RButton | Keys.Space | Keys.Control, CShortcutList.CONST.PL_SOURCE_SPACE_BOTH);
            tlQwertyShortcuts.Add(Keys.MButton | Keys.Space | Keys.Control, CShortcutList.CONST.PL_SOURCE_SPACE_BREAK);
            tlQwertyShortcuts.Add(Keys.OemSemicolon, CShortcutList.CONST.PL_FILL_PROXY_TRANSFER_STATE);
            tlQwertyShortcuts.Add(Keys.LButton | Keys.MButton | Keys.Back | Keys.Control, CShortcutList.CONST.PL_SOURCE_SPACE_CLEAR);
            tlQwertyShortcuts.Add(Keys.L | Keys.Control, CShortcutList.CONST.PL_TOGGLE_LOOP);
            tlQwertyShortcuts.Add(Keys.A | Keys.Shift, CShortcutList.CONST.PL_ADVANCE_10_SOURCE);
            tlQwertyShortcuts.Add(Keys.S | Keys.Shift, CShortcutList.CONST.PL_BACKUP_10_SOURCE);
            tlQwertyShortcuts.Add(Keys.Add | Keys.Control, CShortcutList.CONST.PL_F_Clip_Fill_Add_Type);
            tlQwertyShortcuts.Add(Keys.Subtract | Keys.Control, CShortcutList.CONST.PL_F_Clip_Fill_Del_Type);
            tlQwertyShortcuts.Add(Keys.F13, CShortcutList.CONST.PL_F_SuggestedArchive);
            tlQwertyShortcuts.Add(Keys.F14, CShortcutList.CONST.PL_F_Library_Id);
            tlQwertyShortcuts.Add(Keys.F15, CShortcutList.CONST.PL_F_Library_Name);
            tlQwertyShortcuts.Add(Keys.F16, CShortcutList.CONST.PL_F_Actual_Bin_Path);
            tlQwertyShortcuts.Add(Keys.F17, CShortcutList.CONST.PL_F_Segment_Proxy_Path);
            tlQwertyShortcuts.Add(Keys.F18, CShortcutList.CONST.PL_F_Segment_Proxy_Size);
            tlQwertyShortcuts.Add(Keys.F19, CShortcutList.CONST.PL_F_Title);
            tlQwertyShortcuts.Add(Keys.F13 | Keys.Control, CShortcutList.CONST.PL_F_Act_Start_Time);
            tlQwertyShortcuts.Add(Keys.F14 | Keys.Control, CShortcutList.CONST.PL_F_Act_End_Time);
            tlQwertyShortcuts.Add(Keys.F15 | Keys.Control, CShortcutList.CONST.PL_F_Group);
            tlQwertyShortcuts.Add(Keys.F16 | Keys.Control, CShortcutList.CONST.PL_F_Env);
            tlQwertyShortcuts.Add(Keys.F17 | Keys.Control, CShortcutList.CONST.PL_F_Media);
            tlQwertyShortcuts.Add(Keys.LButton | Keys.F17 | Keys.Control, CShortcutList.CONST.PL_F_Lp_Proxy_Path);
            tlQwertyShortcuts.Add(Keys.RButton | Keys.F17 | Keys.Control, CShortcutList.CONST.PL_F_Hp_Proxy_Path);
            tlQwertyShortcuts.Add(Keys.F22, CShortcutList.CONST.PL_F_Shoot_Time);
            tlQwertyShortcuts.Add(Keys.F23, CShortcutList.CONST.PL_F_Clip_Creation_Time);
            tlQwertyShortcuts.Add(Keys.F24, CShortcutList.CONST.PL_F_Clip_Modification_Time);

            return tlQwertyShortcuts;
        }

        /// <summary>
        /// Qwerty counterpart of SetTLAzertyShortcuts, with the same limits: compiled keys only, no
        /// change of layout, and KeyNotFoundException when there is no playlist entry.
        /// </summary>
        public void SetTLQwertyShortcuts()
        {
            m_CurrentApplication = CLog.APPLICATIONS.CIpPlayLists;
            m_Shortcuts = PopulateTLQwertyShortcuts();
            if (m_UserShortcuts[m_CurrentApplication].Count > 0)
            {
                this.m_UserShortcuts[m_CurrentApplication].Clear();
            }
            m_UserShortcuts[m_CurrentApplication] = m_Shortcuts;
        }

        /// <summary>
        /// Turns each compiled map into the effective one for userID by overlaying ConfigShortcut
        /// defaults and then the user's ConfigUserShortcut rows. A user row beats a table default,
        /// and a table default beats a compiled key. The inner maps change in place; only the outer
        /// map is rebuilt and swapped in.
        /// </summary>
        private void GetCurrentUserShortcuts(int userID)
        {

            try
            {
                // A new outer map is filled, so nothing writes into m_UserShortcuts while the
                // foreach enumerates it.
                Dictionary<CLog.APPLICATIONS, Dictionary<Keys, CShortcutList.CONST>> completeListOfShortcuts = new Dictionary<CLog.APPLICATIONS, Dictionary<Keys, CShortcutList.CONST>>();
                Dictionary<Keys, CShortcutList.CONST> userDefinedAppliShortcuts;

                foreach (KeyValuePair<CLog.APPLICATIONS, Dictionary<Keys, CShortcutList.CONST>> appliShortcuts in m_UserShortcuts)
                {
                    userDefinedAppliShortcuts = appliShortcuts.Value;

                    // Defaults go first and user rows second; in the other order, a default could
                    // undo a user binding.
                    GetDefaultShortcutsForAnAppli(appliShortcuts.Key, ref userDefinedAppliShortcuts);
                    GetUserShortcutsForAnAppli(userID, appliShortcuts.Key, ref userDefinedAppliShortcuts);

                    completeListOfShortcuts.Add(appliShortcuts.Key, userDefinedAppliShortcuts);

                }

                // If either helper throws, for example from its connection check outside its own
                // try, the catch skips this swap. Applications already processed keep their merged
                // inner maps, because those were changed in place.
                m_UserShortcuts = completeListOfShortcuts;
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
            }
        }

        /// <summary>
        /// Overlays one application's ConfigShortcut defaults on Shortcuts, reading the current
        /// layout's column. A null map returns at once. A connection that is not OK throws before
        /// the try and reaches the caller. A failed query or bad row is logged and ends the merge
        /// with the rows applied so far.
        /// </summary>
        private void GetDefaultShortcutsForAnAppli(CLog.APPLICATIONS application, ref Dictionary<Keys, CShortcutList.CONST> Shortcuts)
        {
            SqlDataReader dataReader = null;

            if (Shortcuts == null) return;

            if (m_IPRemoteDB.Status != (int)Default.OK)
            {
                throw new ApplicationException("Problem with French connection to the database...");
            }
            try
            {

                TorvoLinCode eOut;
                string sQuery;
                if (m_KeyboardType == KeyboardType.Azerty)
                {
                    sQuery = @"SELECT VK, Shortcut FROM ConfigShortcut WHERE Application = @1";

                }
                else
                {
                    sQuery = @"SELECT VKQwerty, Shortcut FROM ConfigShortcut WHERE Application = @1";

                }
                eOut = m_IPRemoteDB.Select(ref dataReader, sQuery, application);

                if (eOut != (int)Default.OK) throw new ApplicationException(m_IPRemoteDB.QueryForDebug);

                Keys _keyboardKeyFromDB;
                CShortcutList.CONST _shortcutFromDB;
                Keys _foundKeyboardKey = Keys.None;
                while (dataReader.Read())
                {
                    // Rows with a NULL key for this layout are skipped, so such an action keeps
                    // the key the map already gives it.
                    if (!dataReader.IsDBNull(0))
                    {
                        _keyboardKeyFromDB = (Keys)(int)(SqlInt32)dataReader.GetSqlValue(0);

                        // The Shortcut column has no NULL check. A NULL or non-integer value there
                        // makes the cast throw, which ends the merge in the catch.
                        _shortcutFromDB = (CShortcutList.CONST)(int)(SqlInt32)dataReader.GetSqlValue(1);

                        // If the database key is already bound in memory, its action is replaced
                        // and the action's old key, if any, is dropped. Otherwise the action's old
                        // key is dropped and the database key is added, so the database default
                        // wins over the value compiled in here.
                        if (Shortcuts.ContainsKey(_keyboardKeyFromDB))
                        {

                            CShortcutList.CONST _shortcutFound;

                            // Worked example: the map holds F1 for A and F2 for B, and the row
                            // says F2 for A. F2 is bound to B, so A's old key F1 is removed and F2
                            // is removed and re-added for A, leaving B without a key. A row that
                            // already matches the map changes nothing.
                            if (Shortcuts.TryGetValue(_keyboardKeyFromDB, out _shortcutFound))
                            {
                                if (_shortcutFound != _shortcutFromDB)
                                {
                                    if (Shortcuts.ContainsValue(_shortcutFromDB))
                                    {
                                        Shortcuts.Remove(GetKey(Shortcuts, _shortcutFromDB));
                                    }
                                    Shortcuts.Remove(_keyboardKeyFromDB);
                                    Shortcuts.Add(_keyboardKeyFromDB, _shortcutFromDB);
                                }
                            }
                        }
                        else
                        {
                            if (Shortcuts.ContainsValue(_shortcutFromDB))
                            {
                                // The scan breaks before anything is removed, because removing
                                // from a Dictionary while enumerating its Keys can make the
                                // enumeration throw.
                                foreach (var _shortcut in Shortcuts.Keys)
                                {
                                    CShortcutList.CONST _scFound;
                                    if (Shortcuts.TryGetValue(_shortcut, out _scFound))
                                    {
                                        if (_scFound == _shortcutFromDB)
                                        {
                                            _foundKeyboardKey = _shortcut;
                                            break;
                                        }
                                    }
                                }
                                if (Shortcuts.ContainsKey(_foundKeyboardKey))
                                {
                                    Shortcuts.Remove(_foundKeyboardKey);
                                }
                            }

                            // Worked example: the map holds F1 for A and the row says F3 for A. F3
                            // is unbound, so A's old key F1 is removed and F3 is added for A.
                            Shortcuts.Add(_keyboardKeyFromDB, _shortcutFromDB);

                        }
                    }
                }
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
                return;
            }
            catch (Exception _err2)
            {
                CLog.Log.AddException(m_LogType, _err2);
                return;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Overlays one user's ConfigUserShortcut rows for one application on Shortcuts, reading
        /// the current layout's column. The null map, connection check and error handling work as
        /// in GetDefaultShortcutsForAnAppli, except that m_CurrentUser is also restored in the
        /// catch.
        /// </summary>
        private void GetUserShortcutsForAnAppli(int userID, CLog.APPLICATIONS application, ref Dictionary<Keys, CShortcutList.CONST> Shortcuts)
        {
            SqlDataReader dataReader = null;

            if (Shortcuts == null) return;

            if (m_IPRemoteDB.Status != (int)Default.OK)
            {
                throw new ApplicationException("Problem with French connection to the database...");
            }
            try
            {

                TorvoLinCode eOut;
                string sQuery;
                if (m_KeyboardType == KeyboardType.Azerty)
                {
                    sQuery = @"SELECT VK, Shortcut FROM ConfigUserShortcut WHERE UserID = @1 AND Application = @2";
                }
                else
                {
                    sQuery = @"SELECT VKQwerty, Shortcut FROM ConfigUserShortcut WHERE UserID = @1 AND Application = @2";
                }
                eOut = m_IPRemoteDB.Select(ref dataReader, sQuery, userID, application);

                if (eOut != (int)Default.OK) throw new ApplicationException(m_IPRemoteDB.QueryForDebug);

                CShortcutList.CONST _shortcutFromDB;
                CShortcutList.CONST _existingShortcut;
                Keys _userDefinedKeyboardKey;
                Keys _keyFoundInDict = Keys.None;
                // m_CurrentUser stays -1 while the rows are read. It is set back to userID after
                // the reader closes normally, or when an exception is caught.
                m_CurrentUser = -1;
                while (dataReader.Read())
                {
                    // A row whose key for this layout is NULL, such as a playlist binding made
                    // under the other layout, is skipped and leaves the action on its default.
                    if (!dataReader.IsDBNull(0))
                    {
                        _userDefinedKeyboardKey = (Keys)(int)(SqlInt32)dataReader.GetSqlValue(0);

                        _shortcutFromDB = (CShortcutList.CONST)(int)(SqlInt32)dataReader.GetSqlValue(1);

                        _existingShortcut = CShortcutList.CONST.NOT_DEFINED;
                        _keyFoundInDict = _userDefinedKeyboardKey;

                        // Finds the key currently bound to the row's action, breaking out before
                        // any removal for the same reason as in the defaults merge.
                        foreach (var _keyboardKey in Shortcuts.Keys)
                        {

                            if (Shortcuts.TryGetValue(_keyboardKey, out _existingShortcut))
                            {
                                if (_existingShortcut == _shortcutFromDB)
                                {
                                    _keyFoundInDict = _keyboardKey;
                                    break;
                                }
                            }
                        }

                        // Worked example: the map holds F1 for A and F2 for B, and the user row
                        // says F2 for A. The scan finds F1, F2 is removed so B loses its key, F1
                        // is removed, and F2 is added for A.
                        if (Shortcuts.ContainsKey(_userDefinedKeyboardKey))
                        {
                            Shortcuts.Remove(_userDefinedKeyboardKey);
                        }
                        // If no entry matched, _keyFoundInDict holds the user's key, which was
                        // already removed above, so this ContainsKey check skips the Remove.
                        if (Shortcuts.ContainsKey(_keyFoundInDict))
                        {
                            Shortcuts.Remove(_keyFoundInDict);
                        }

                        // Add cannot collide here, because the user's key was removed above if it
                        // was present.
                        Shortcuts.Add(_userDefinedKeyboardKey, _shortcutFromDB);
                    }
                }
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
                m_CurrentUser = userID;
                return;
            }
            catch (Exception _err2)
            {
                CLog.Log.AddException(m_LogType, _err2);
                m_CurrentUser = userID;
                return;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns the action the current user bound to a key in an application, from the current
        /// layout's column, or NOT_DEFINED when there is no row or the query fails. Only the first
        /// row read is used. A connection that is not OK throws before the try and reaches the
        /// caller.
        /// </summary>
        private CShortcutList.CONST GetUserShortcutFromDB(Keys key, CLog.APPLICATIONS application)
        {
            SqlDataReader dataReader = null;
            TorvoLinCode eOut;
            string sQuery;

            CShortcutList.CONST _shortcut = CShortcutList.CONST.NOT_DEFINED;

            if (m_IPRemoteDB.Status != (int)Default.OK)
            {
                throw new ApplicationException("Problem with French connection to the database...");
            }
            try
            {
                if (m_KeyboardType == KeyboardType.Azerty)
                {
                    sQuery = @"SELECT Shortcut FROM ConfigUserShortcut WHERE VK = @1 AND Application = @2 AND UserID = @3";
                }
                else
                {
                    sQuery = @"SELECT Shortcut FROM ConfigUserShortcut WHERE VKQwerty = @1 AND Application = @2 AND UserID = @3";
                }
                // Arguments follow the placeholders: @1 key, @2 application, @3 m_CurrentUser.
                eOut = m_IPRemoteDB.Select(ref dataReader, sQuery, key, application, m_CurrentUser);

                if (eOut != (int)Default.OK) throw new ApplicationException(m_IPRemoteDB.QueryForDebug);

                if (dataReader.Read())
                {
                    // A NULL Shortcut value makes the SqlInt32 cast throw; the catch logs it and
                    // NOT_DEFINED is returned.
                    _shortcut = (CShortcutList.CONST)(int)(SqlInt32)dataReader.GetSqlValue(0);
                }
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch { }
            }
            return _shortcut;

        }

        /// <summary>
        /// Action overload: the query selects the same Shortcut column it filters on, so the result
        /// is either the action passed in or NOT_DEFINED. It therefore tests whether the current
        /// user has a row for the action in that application. Which overload is called depends on
        /// whether the argument is a Keys value or a CShortcutList.CONST value.
        /// </summary>
        private CShortcutList.CONST GetUserShortcutFromDB(CShortcutList.CONST shortcut, CLog.APPLICATIONS application)
        {
            SqlDataReader dataReader = null;
            TorvoLinCode eOut;
            string sQuery;

            CShortcutList.CONST _shortcut = CShortcutList.CONST.NOT_DEFINED;

            if (m_IPRemoteDB.Status != (int)Default.OK)
            {
                throw new ApplicationException("Problem with French connection to the database...");
            }
            try
            {
                // Filters on action, application and current user, and only the first row read
                // matters.
                sQuery = @"SELECT Shortcut FROM ConfigUserShortcut WHERE Shortcut = @1 AND Application = @2 AND UserID = @3";

                eOut = m_IPRemoteDB.Select(ref dataReader, sQuery, shortcut, application, m_CurrentUser);

                if (eOut != (int)Default.OK) throw new ApplicationException(m_IPRemoteDB.QueryForDebug);

                if (dataReader.Read())
                {
                    _shortcut = (CShortcutList.CONST)(int)(SqlInt32)dataReader.GetSqlValue(0);
                }
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch { }
            }
            return _shortcut;

        }

        /// <summary>
        /// Finds the current user's key and application for an action, across all applications,
        /// from the current layout's column. It returns true and sets both ref values from the
        /// first row whose key is not NULL, and otherwise returns false without changing them. A
        /// connection that is not OK throws before the try.
        /// </summary>
        private bool GetUserKeyAndAppliFromDB(CShortcutList.CONST shortcutID, ref Keys key, ref CLog.APPLICATIONS application)
        {
            SqlDataReader dataReader = null;

            if (m_IPRemoteDB.Status != (int)Default.OK)
            {
                throw new ApplicationException("Problem with French connection to the database...");
            }
            try
            {

                TorvoLinCode eOut;
                string sQuery;
                if (m_KeyboardType == KeyboardType.Azerty)
                {
                    sQuery = @"SELECT VK, Application FROM ConfigUserShortcut WHERE Shortcut = @1 AND UserID = @2";
                }
                else
                {
                    sQuery = @"SELECT VKQwerty, Application FROM ConfigUserShortcut WHERE Shortcut = @1 AND UserID = @2";

                }
                eOut = m_IPRemoteDB.Select(ref dataReader, sQuery, shortcutID, m_CurrentUser);

                if (eOut != (int)Default.OK) throw new ApplicationException(m_IPRemoteDB.QueryForDebug);

                // Rows are read until one has a key for this layout; when the user has the action
                // in several applications, that first row decides both values.
                while (dataReader.Read())
                {
                    if (!dataReader.IsDBNull(0))
                    {
                        key = (Keys)dataReader.GetInt32(0);
                        // The Application column has no NULL check. A NULL there throws and gives
                        // false, and key may already have been set by the line above.
                        application = (CLog.APPLICATIONS)dataReader.GetInt32(1);

                        if (dataReader != null)
                        {
                            dataReader.Close();
                            dataReader = null;
                        }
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
            catch (Exception _err2)
            {
                CLog.Log.AddException(m_LogType, _err2);
                return false;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns true only when ConfigShortcut holds exactly nbOfEntries rows across all
        /// applications. If no row is read, the count stays -1. A failed query is logged and gives
        /// false; a connection that is not OK throws before the try.
        /// </summary>
        private bool CheckConfigShortcut(int nbOfEntries)
        {
            SqlDataReader dataReader = null;
            TorvoLinCode eOut;
            string sQuery;
            int nbEntries = -1;

            if (m_IPRemoteDB.Status != (int)Default.OK)
            {
                throw new ApplicationException("Problem with French connection to the database...");
            }
            try
            {
                sQuery = @"SELECT COUNT (*) FROM ConfigShortcut";
                eOut = m_IPRemoteDB.Select(ref dataReader, sQuery);

                if (eOut != (int)Default.OK) throw new ApplicationException(m_IPRemoteDB.QueryForDebug);

                while (dataReader.Read())
                {
                    nbEntries = dataReader.GetInt32(0);
                }
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
                if (nbEntries == nbOfEntries)
                {
                    return true;
                }
                return false;
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
                return false;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Looks up the action bound to a key in an application's in-memory map, without touching
        /// the database, and returns NOT_DEFINED when nothing is bound. The maps reflect the
        /// database only as of the last reload.
        /// </summary>
        public CShortcutList.CONST GetUserShortcutNoDB(Keys key, CLog.APPLICATIONS application)
        {

            try
            {
                // When the application is not in the map, no action is bound to the key.
                if (!m_UserShortcuts.ContainsKey(application))
                {
                    return CShortcutList.CONST.NOT_DEFINED;
                }
                // The inner map is cached in m_Shortcuts with m_CurrentApplication, so repeated
                // lookups for one application skip the outer lookup. After a reload m_Shortcuts
                // may still be the Azerty playlist map from seeding, which is not stored on
                // Qwerty. The Not_Defined set by the reload forces a refetch before that map is
                // used.
                if ((m_CurrentApplication != application) && (m_UserShortcuts.ContainsKey(application)))
                {
                    m_Shortcuts = m_UserShortcuts[application];
                    m_CurrentApplication = application;
                }
                // A key missing from the map gives the same NOT_DEFINED as an unknown application
                // or a caught exception, so the result does not tell these cases apart.
                if (m_Shortcuts.ContainsKey(key))
                {
                    return m_Shortcuts[key];

                }
                return CShortcutList.CONST.NOT_DEFINED;
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
                return CShortcutList.CONST.NOT_DEFINED;
            }
        }

        /// <summary>
        /// Reverse in-memory lookup: returns the first key bound to the action in the application's
        /// map, or Keys.None when the application or action is absent. It shares the m_Shortcuts
        /// cache with the overload above, so a call to either can switch the cached application.
        /// </summary>
        public Keys GetUserShortcutNoDB(CShortcutList.CONST shortcut, CLog.APPLICATIONS application)
        {
            int i;
            Keys _keys;

            try
            {
                // When the application is not in the map, the action has no key.
                if (!m_UserShortcuts.ContainsKey(application))
                {
                    return Keys.None;
                }
                if ((m_CurrentApplication != application) && (m_UserShortcuts.ContainsKey(application)))
                {
                    m_Shortcuts = m_UserShortcuts[application];
                    m_CurrentApplication = application;
                }
                // ContainsValue ensures the inner foreach meets the action on the first pass of
                // the for loop, so the result is the first key the map enumerates for it. The scan
                // visits keys one by one, so its cost grows with the size of the map.
                if (m_Shortcuts.ContainsValue(shortcut))
                {
                    for (i = 0; i < m_Shortcuts.Count; i++)
                    {
                        foreach (Keys _key in m_Shortcuts.Keys)
                        {
                            if (m_Shortcuts[_key] == shortcut)
                            {
                                _keys = _key;
                                return _keys;
                            }
                        }
                    }
                }
                _keys = Keys.None;
                return _keys;
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
                return Keys.None;
            }
        }

        /// <summary>
        /// Rebuilds every map for m_CurrentUser: it clears the maps and the order list, rebuilds
        /// and seeds the compiled defaults, then merges table defaults and user rows. Run it after
        /// changing KeyboardType or the tables, because the write and reset methods here leave the
        /// maps as they are.
        /// </summary>
        public void ReloadDBShortcutsFromDBIntoMemory()
        {
            try
            {
                // Both clears are needed: InitDefaultShortcutsIntoAndFromDB adds each application
                // with Add, which throws on an existing key, and it appends every action to
                // m_ShortCutOrder.
                m_UserShortcuts.Clear();
                m_ShortCutOrder.Clear();
                m_CurrentApplication = CLog.APPLICATIONS.Not_Defined;
                InitDefaultShortcutsIntoAndFromDB();
                // This merge still runs when seeding logged an error, so whatever compiled maps
                // were built are merged with the database.
                GetCurrentUserShortcuts(m_CurrentUser);
                // Seeding leaves the playlist editor selected, so Not_Defined is set again here.
                m_CurrentApplication = CLog.APPLICATIONS.Not_Defined;
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
            }

        }

        /// <summary>
        /// Deletes every ConfigShortcut row for all applications, leaving user rows and the
        /// in-memory maps alone. At the next reload each application then has zero rows, below its
        /// compiled count, so the compiled defaults are written back. A connection that is not OK
        /// throws before the try; a failed delete is only logged.
        /// </summary>
        public void ResetDefaultShortcutToFactory()
        {
            TorvoLinCode eOut = Default.NOT_OK;
            string sQuery;
            int nbLraw_OUT = -1;

            if (m_IPRemoteDB.Status != (int)Default.OK)
            {
                throw new ApplicationException("Problem with French connection to the database...");
            }
            try
            {
                sQuery = @"DELETE ConfigShortcut";

                eOut = m_IPRemoteDB.Delete(out nbLraw_OUT, sQuery);
                if (eOut != (int)Default.OK)
                {
                    throw new ApplicationException(m_IPRemoteDB.QueryForDebug);
                }
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
            }
        }

        /// <summary>
        /// Reset one of the current user's keyboard shortcuts to default
        /// </summary>
        /// <param name="Shortcut">Shortcut's ID</param>
        /// <param name="application">Application's ID</param>
        public void ResetOneUserShortcut(CShortcutList.CONST Shortcut, CLog.APPLICATIONS application)
        {
            TorvoLinCode eOut = Default.NOT_OK;
            string sQuery;
            int nbLraw_OUT = -1;

            // The check sits before the try, so a connection that is not OK throws to the caller,
            // while a failed delete is only logged. The method returns nothing either way.
            if (m_IPRemoteDB.Status != (int)Default.OK)
            {
                throw new ApplicationException("Problem with French connection to the database...");
            }
            try
            {
                // With the user row gone, the next reload has no user binding to apply for this
                // action, so the default key shows through.
                sQuery = @"DELETE ConfigUserShortcut WHERE Application = @1 AND Shortcut = @2 AND UserID = @3";

                eOut = m_IPRemoteDB.Delete(out nbLraw_OUT, sQuery, application, Shortcut, m_CurrentUser);
                if (eOut != (int)Default.OK)
                {
                    throw new ApplicationException(m_IPRemoteDB.QueryForDebug);
                }
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
            }
        }

        /// <summary>
        /// Reset the current user's keyboard shortcuts of an application to default
        /// </summary>
        /// <param name="application">Application's ID</param>
        public void ResetEveryUserShortcut(CLog.APPLICATIONS application)
        {
            TorvoLinCode eOut = Default.NOT_OK;
            string sQuery;
            int nbLraw_OUT = -1;

            if (m_IPRemoteDB.Status != (int)Default.OK)
            {
                throw new ApplicationException("Problem with French connection to the database...");
            }
            try
            {
                // Deletes all of the current user's rows for one application; as with the single
                // reset, memory changes only at the next reload.
                sQuery = @"DELETE ConfigUserShortcut WHERE Application = @1 AND UserID = @2";

                eOut = m_IPRemoteDB.Delete(out nbLraw_OUT, sQuery, application, m_CurrentUser);
                if (eOut != (int)Default.OK)
                {
                    throw new ApplicationException(m_IPRemoteDB.QueryForDebug);
                }
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
            }
        }

        /// <summary>
        /// Reset all the current user's keyboard shortcuts to default
        /// </summary>
        public void ResetEveryUserShortcut()
        {
            TorvoLinCode eOut = Default.NOT_OK;
            string sQuery;
            int nbLraw_OUT = -1;

            if (m_IPRemoteDB.Status != (int)Default.OK)
            {
                throw new ApplicationException("Problem with French connection to the database...");
            }
            try
            {
                // Deletes the current user's rows for every application, while other users' rows
                // stay.
                sQuery = @"DELETE ConfigUserShortcut WHERE UserID = @1";

                eOut = m_IPRemoteDB.Delete(out nbLraw_OUT, sQuery, m_CurrentUser);
                if (eOut != (int)Default.OK)
                {
                    throw new ApplicationException(m_IPRemoteDB.QueryForDebug);
                }
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
            }
        }

        /// <summary>
        /// Deletes every ConfigUserShortcut row for all users and applications. The connection
        /// check throws to the caller, other failures are only logged, and memory changes only at a
        /// reload.
        /// </summary>
        public void ResetEveryUserShortcutForAllUsers()
        {
            TorvoLinCode eOut = Default.NOT_OK;
            string sQuery;
            int nbLraw_OUT = -1;

            if (m_IPRemoteDB.Status != (int)Default.OK)
            {
                throw new ApplicationException("Problem with French connection to the database...");
            }
            try
            {
                sQuery = @"DELETE ConfigUserShortcut";

                eOut = m_IPRemoteDB.Delete(out nbLraw_OUT, sQuery);
                if (eOut != (int)Default.OK)
                {
                    throw new ApplicationException(m_IPRemoteDB.QueryForDebug);
                }
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
            }
        }

        /// <summary>
        /// Update the config shortcut table with the default key combinaison in case the user has overwritten the key combinaison
        /// If key combinaison overwritten then puts back the default one and deletes the overwritten one
        /// </summary>
        public bool UpdateDefaultShortcutInDB(CShortcutList.CONST Shortcut, Keys vk, CLog.APPLICATIONS application)
        {

            // Same thirteen-action remap as in UpdateUserShortcutInDB2. It runs before the
            // connection check, so both deletes and the insert use CIpDigitalVideoEditorDLL for
            // those actions.
            if ((Shortcut == CShortcutList.CONST.PL_SaveLogSheetSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveDesignSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveSubclipsSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataPageSegment) ||

                    (Shortcut == CShortcutList.CONST.PL_SaveDesignMergeSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataMergeSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveDesignSplitSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataSplitSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveDesignEditorSegment) ||

                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataEditorSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveLogSheetEditor) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveTimeCodeEditorSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveSummarySegment))
            {
                application = CLog.APPLICATIONS.CIpDigitalVideoEditorDLL;
            }

            TorvoLinCode eOut = Default.NOT_OK;
            string sQuery;
            int nbLraw_OUT = -1;

            // This check is outside the try, so a connection that is not OK throws to the caller
            // instead of returning false.
            if (m_IPRemoteDB.Status != (int)Default.OK)
            {
                throw new ApplicationException("Problem with French connection to the database...");
            }
            try
            {

                //delete if (VK, application) already exist
                if (m_KeyboardType == KeyboardType.Azerty)
                {
                    sQuery = @"DELETE ConfigShortcut WHERE Application = @1 AND VK = @2";
                }
                else
                {
                    sQuery = @"DELETE ConfigShortcut WHERE Application = @1 AND VKQwerty = @2";

                }
                // Whatever action held this key in the application loses its whole row, including
                // the key stored for the other layout. Example on Azerty: binding F5 to A while B
                // has VK F5 removes B's row, so B has no table default until one is written again.
                eOut = m_IPRemoteDB.Delete(out nbLraw_OUT, sQuery, application, vk);
                if (eOut != (int)Default.OK)
                {
                    return false;
                }

                //delete if (Shortcut, application) already exist
                sQuery = @"DELETE ConfigShortcut WHERE Application = @1 AND Shortcut = @2";
                // Removes the action's old row in this application, so the insert below does not
                // leave two rows for it. Each delete that fails returns false at once and skips
                // the later steps.
                eOut = m_IPRemoteDB.Delete(out nbLraw_OUT, sQuery, application, Shortcut);
                if (eOut != (int)Default.OK)
                {
                    return false;
                }

                if (application != CLog.APPLICATIONS.CIpPlayLists)
                {
                    // Applications other than the playlist editor have one layout, so the key
                    // fills both columns through the repeated @2.
                    sQuery = @"INSERT INTO ConfigShortcut(Shortcut, VK, VKQwerty, Application) VALUES(@1, @2, @2, @3)";
                }
                else if (m_KeyboardType == KeyboardType.Azerty)
                {
                    // For the playlist editor only the current layout's column is written, so the
                    // other column of the new row is NULL. Rows with a NULL in a layout's column
                    // are skipped when that layout loads the defaults.
                    sQuery = @"INSERT INTO ConfigShortcut(Shortcut, VK, Application) VALUES(@1, @2, @3)";
                }
                else
                {
                    sQuery = @"INSERT INTO ConfigShortcut(Shortcut, VKQwerty, Application) VALUES(@1, @2, @3)";
                }
                // Arguments follow the placeholders: @1 action, @2 key, @3 application. If the
                // insert fails, the two deletes above have already run; the failure is thrown into
                // the catch, logged, and returned as false.
                eOut = m_IPRemoteDB.Insert(out nbLraw_OUT, sQuery, Shortcut, vk, application);
                if (eOut != (int)Default.OK)
                {
                    throw new ApplicationException(m_IPRemoteDB.QueryForDebug);
                }
                return true;
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
                return false;
            }
        }

        /// <summary>
        /// Sets the current user's key for an action in three steps: delete the user's row for the
        /// action, delete the user's row holding the key in the current layout, then insert a fresh
        /// row. Unlike UpdateUserShortcutInDB2, it also frees the key from any other action of the
        /// same user and application. It returns true only when all three statements report OK.
        /// </summary>
        public bool UpdateUserShortcutInDB(CShortcutList.CONST Shortcut, Keys vk, CLog.APPLICATIONS application)
        {
            SqlDataReader dataReader = null;
            TorvoLinCode eOut = Default.NOT_OK;
            string sQuery;
            int nbLraw_OUT = -1;

            try
            {


                // Same thirteen-action remap as the other writes; it runs before the deletes so
                // that all three statements target CIpDigitalVideoEditorDLL for those actions.
                if ((Shortcut == CShortcutList.CONST.PL_SaveLogSheetSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveDesignSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveSubclipsSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataPageSegment) ||

                    (Shortcut == CShortcutList.CONST.PL_SaveDesignMergeSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataMergeSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveDesignSplitSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataSplitSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveDesignEditorSegment) ||

                    (Shortcut == CShortcutList.CONST.PL_SaveMetadataEditorSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveLogSheetEditor) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveTimeCodeEditorSegment) ||
                    (Shortcut == CShortcutList.CONST.PL_SaveSummarySegment))
                {
                    application = CLog.APPLICATIONS.CIpDigitalVideoEditorDLL;
                }

                // The check sits inside the try, so a connection that is not OK is logged and
                // returns false rather than throwing.
                if (m_IPRemoteDB.Status != (int)Default.OK)
                {
                    throw new ApplicationException("Problem with French connection to the database...");
                }

                //delete if (UserId, shortcut, application) already exist, delete it
                sQuery = @"DELETE ConfigUserShortcut WHERE UserID = @1 AND Application = @2 AND Shortcut = @3";

                // Arguments follow the placeholders: @1 user, @2 application, @3 action.
                eOut = m_IPRemoteDB.Delete(out nbLraw_OUT, sQuery, m_CurrentUser, application, Shortcut);
                if (eOut != (int)Default.OK)
                {
                    return false;
                }

                //delete if (UserId, vk_key, application) already exist                
                if (m_KeyboardType == KeyboardType.Azerty)
                {
                    sQuery = @"DELETE ConfigUserShortcut WHERE UserID = @1 AND Application = @2 AND VK = @3";

                }
                else
                {
                    sQuery = @"DELETE ConfigUserShortcut WHERE UserID = @1 AND Application = @2 AND VKQwerty = @3";
                }

                // Example on Qwerty: binding F5 to A while the user has F5 on B removes B's row,
                // so at the next reload B falls back to its default key.
                eOut = m_IPRemoteDB.Delete(out nbLraw_OUT, sQuery, m_CurrentUser, application, vk);
                if (eOut != (int)Default.OK)
                {
                    return false;
                }

                // For the playlist editor only the current layout's column is filled, so a binding
                // made on Azerty is not read when the layout is Qwerty. Other applications fill
                // both columns through the repeated @3.
                if (application == CLog.APPLICATIONS.CIpPlayLists)
                {
                    if (m_KeyboardType == KeyboardType.Azerty)
                    {
                        sQuery = @"INSERT INTO ConfigUserShortcut(UserID, Shortcut, VK, Application) VALUES(@1, @2, @3, @4)";

                    }
                    else
                    {
                        sQuery = @"INSERT INTO ConfigUserShortcut(UserID, Shortcut, VKQwerty, Application) VALUES(@1, @2, @3, @4)";
                    }
                }
                else
                {
                    sQuery = @"INSERT INTO ConfigUserShortcut(UserID, Shortcut, VK, VKQwerty, Application) VALUES(@1, @2, @3, @3, @4)";
                }
                // Arguments follow the placeholders: @1 user, @2 action, @3 key, @4 application.
                eOut = m_IPRemoteDB.Insert(out nbLraw_OUT, sQuery, m_CurrentUser, Shortcut, vk, application);
                if (eOut != (int)Default.OK)
                {
                    return false;
                }
                return true;
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
                return false;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Looks up a key in the database, not in memory: first the current user's row, then the
        /// table default. Example: if the user has no row for F5 in the application, the default
        /// bound to F5 is returned, or NOT_DEFINED when neither exists. Exceptions thrown by either
        /// lookup's connection check are caught here and also give NOT_DEFINED.
        /// </summary>
        public CShortcutList.CONST GetUserShortcutFromDBOtherwiseDefault(Keys key, CLog.APPLICATIONS application)
        {
            try
            {
                CShortcutList.CONST _shortcut = GetUserShortcutFromDB(key, application);
                if (_shortcut == CShortcutList.CONST.NOT_DEFINED)
                {
                    return GetDefaultShortcutFromDB(key, application);
                }
                return _shortcut;
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
                return CShortcutList.CONST.NOT_DEFINED;
            }
        }

        /// <summary>
        /// Returns the default action bound to a key in an application from ConfigShortcut, using
        /// the current layout's column and the first row read. It gives NOT_DEFINED when nothing is
        /// found or the query fails. A connection that is not OK throws before the try and reaches
        /// the caller.
        /// </summary>
        public CShortcutList.CONST GetDefaultShortcutFromDB(Keys key, CLog.APPLICATIONS application)
        {
            SqlDataReader dataReader = null;
            TorvoLinCode eOut;
            string sQuery;

            CShortcutList.CONST _shortcut = CShortcutList.CONST.NOT_DEFINED;

            if (m_IPRemoteDB.Status != (int)Default.OK)
            {
                throw new ApplicationException("Problem with French connection to the database...");
            }
            try
            {
                if (m_KeyboardType == KeyboardType.Azerty)
                {
                    sQuery = @"SELECT Shortcut FROM ConfigShortcut WHERE VK = @1 AND Application = @2";
                }
                else
                {
                    sQuery = @"SELECT Shortcut FROM ConfigShortcut WHERE VKQwerty = @1 AND Application = @2";
                }
                eOut = m_IPRemoteDB.Select(ref dataReader, sQuery, key, application);

                if (eOut != (int)Default.OK) throw new ApplicationException(m_IPRemoteDB.QueryForDebug);

                if (dataReader.Read())
                {
                    // A NULL Shortcut value makes the cast throw; the catch logs it and
                    // NOT_DEFINED is returned.
                    _shortcut = (CShortcutList.CONST)(int)(SqlInt32)dataReader.GetSqlValue(0);
                }
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch { }
            }
            return _shortcut;

        }

        /// <summary>
        /// Default counterpart of GetUserKeyAndAppliFromDB: finds an action's default key and
        /// application in ConfigShortcut across all applications, from the current layout's column.
        /// It returns true with both ref values set from the first row whose key is not NULL.
        /// Otherwise it returns false and leaves them unchanged.
        /// </summary>
        public bool GetDefKeyAndAppliFromDB(CShortcutList.CONST shortcutID, ref Keys key, ref CLog.APPLICATIONS application)
        {
            SqlDataReader dataReader = null;

            if (m_IPRemoteDB.Status != (int)Default.OK)
            {
                throw new ApplicationException("Problem with French connection to the database...");
            }
            try
            {

                TorvoLinCode eOut;
                string sQuery;

                if (m_KeyboardType == KeyboardType.Azerty)
                {
                    sQuery = @"SELECT VK, Application FROM ConfigShortcut WHERE Shortcut = @1";
                }
                else
                {
                    sQuery = @"SELECT VKQwerty, Application FROM ConfigShortcut WHERE Shortcut = @1";

                }
                eOut = m_IPRemoteDB.Select(ref dataReader, sQuery, shortcutID);

                if (eOut != (int)Default.OK) throw new ApplicationException(m_IPRemoteDB.QueryForDebug);

                while (dataReader.Read())
                {
                    // A row whose key for this layout is NULL, such as a playlist default written
                    // for the other layout only, is skipped and the next row is tried.
                    if (!dataReader.IsDBNull(0))
                    {
                        key = (Keys)dataReader.GetInt32(0);
                        application = (CLog.APPLICATIONS)dataReader.GetInt32(1);

                        if (dataReader != null)
                        {
                            dataReader.Close();
                            dataReader = null;
                        }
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
            catch (Exception _err2)
            {
                CLog.Log.AddException(m_LogType, _err2);
                return false;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Tries the user's row and falls back to the default only when that returns false. When
        /// both fail, key and application keep the values the caller passed in. If the user lookup
        /// throws from its connection check, the catch returns false without trying the default.
        /// </summary>
        public bool GetUserKeyAndAppliFromDBOtherwiseDef(CShortcutList.CONST shortcutID, ref Keys key, ref CLog.APPLICATIONS application)
        {
            try
            {
                if (!GetUserKeyAndAppliFromDB(shortcutID, ref key, ref application))
                {
                    return GetDefKeyAndAppliFromDB(shortcutID, ref key, ref application);
                }
                return true;
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
                return false;
            }
        }

        /// <summary>
        /// Delete the shortcut definitions of a user that does no longer exist
        /// </summary>
        /// <param name="userId">User Id to check</param>
        public bool DeleteNonExistingUser(int userId)
        {
            // IDs below 1 are rejected before any database access and return false.
            if (userId < 1) return false;

            TorvoLinCode eOut = Default.NOT_OK;
            string sQuery;
            int nbLraw_OUT = -1;

            // The connection check sits outside the try, so a connection that is not OK throws to
            // the caller.
            if (m_IPRemoteDB.Status != (int)Default.OK)
            {
                throw new ApplicationException("Problem with French connection to the database...");
            }
            try
            {
                // When UserExists reports the user as existing, nothing is deleted and false is
                // returned. True therefore means the delete for a missing user reported OK.
                if (UserExists(userId)) return false;

                // If user no longer exists, delete the shortcut definitions
                sQuery = @"DELETE ConfigUserShortcut WHERE UserID = @1";

                // Deletes the rows of userId, not of m_CurrentUser, across all applications.
                eOut = m_IPRemoteDB.Delete(out nbLraw_OUT, sQuery, userId);
                if (eOut != (int)Default.OK)
                {
                    return false;
                }
                return true;
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
                return false;
            }
        }

        /// <summary>
        /// Maps an action to a display category by the prefix of its upper-cased enum name, testing
        /// prefixes in the order written and returning the first match. Example: PL_Play becomes
        /// PL_PLAY, which starts with PL_, giving PlayList Editor. A name with none of these
        /// prefixes, such as MDE_F11, gives Unknown category.
        /// </summary>
        public static string GetCategory(CShortcutList.CONST shortcut)
        {
            try
            {
                // Order matters when one prefix begins another: a longer prefix such as RECX
                // placed after REC would never be reached.
                if (shortcut.ToString().ToUpper().StartsWith("IPDIR"))
                {
                    return "IPDirector";
                }
                if (shortcut.ToString().ToUpper().StartsWith("VDR"))
                {
                    return "Control Panel";
                }
                // REC also matches any longer name that begins with it; the recorder actions such
                // as REC_SHIFT_A land here.
                if (shortcut.ToString().ToUpper().StartsWith("REC"))
                {
                    return "Recorder Panel";
                }
                // Channel Explorer actions, named with CHEXPL_, are reported as Control Panel,
                // like the VDR prefix.
                if (shortcut.ToString().ToUpper().StartsWith("CHEXPL"))
                {
                    return "Control Panel";
                }
                if (shortcut.ToString().ToUpper().StartsWith("CLDB"))
                {
                    return "Client DB";
                }
                if (shortcut.ToString().ToUpper().StartsWith("MINIDB"))
                {
                    return "Mini DB Explorer";
                }
                if (shortcut.ToString().ToUpper().StartsWith("CLIPED"))
                {
                    return "Clip Editor";
                }
                if (shortcut.ToString().ToUpper().StartsWith("PL_"))
                {
                    return "PlayList Editor";
                }
                if (shortcut.ToString().ToUpper().StartsWith("VTR"))
                {
                    return "VTR Panel";
                }
                if (shortcut.ToString().ToUpper().StartsWith("CM_"))
                {
                    return "Channel Mgmt";
                }
                if (shortcut.ToString().ToUpper().StartsWith("LOG"))
                {
                    return "IP Logger";
                }
                if (shortcut.ToString().ToUpper().StartsWith("ING"))
                {
                    return "Ingest";
                }
                // NEW_ING is tested after ING but is not caught by it, because a name beginning
                // with NEW_ING does not begin with ING.
                if (shortcut.ToString().ToUpper().StartsWith("NEW_ING"))
                {
                    return "New Ingest";
                }
                return "Unknown category";
            }
            catch (Exception _err)
            {
                CLog.Log.AddException(m_LogType, _err);
                return "Unknown category";
            }

        }
    }
}
