/*
 * Answers permission questions for the current user about logs, console areas, keywords, keyword
 * grids, dictionaries, targets, AB roll, layouts, toolbars, XT operations and assets. It also
 * reads user settings, sends GPI and on-screen display settings to a machine, and sets up the
 * data-access user manager. Most checks follow one path. An administrator is granted at once. A
 * few actions are checked directly against Rights at a fixed level. Otherwise, while the remote
 * database is connected, DAUserManager.GetAccessType turns the given IDs into a right level, which
 * Rights.CanDo then tests for the action. Exceptions are logged and the answer becomes false or
 * NOT_OK. InitForAPI must run before the data-access events and the clip counts it fills are
 * available.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicAction;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal partial class UserManager : MngtActionBase, ILogicUserManagerPrivate
    {
        #region Public

        #region Methods
        #region CanI
        /// <summary>
        /// Check the right for an action on log entries
        /// </summary>
        /// <param name="_Action"></param>
        /// <param name="_LOGIDs"></param>
        /// <returns></returns>
        public bool CanI(TORBETOR.IPDirector.DataAccess.DAUserManager.DALOG _Action, params int[] _LOGIDs)
        {
            // Every check is wrapped the same way: any exception is logged and control falls
            // through to the final false, so a failure always denies.
            try
            {
                // Administrators are granted before any database status or rights lookup, so none
                // of the later rules apply to them.
                if (IsAdmin) return true;

                TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel accessType;

                // Only the Connected status has a case; with any other status the switch is left
                // and the method returns false.
                switch (TORBETOR.IPDirector.DataAccess.DAStatic.Instance.RemoteDB.Status)
                {
                    case TORBETOR.IPDirector.DataAccess.DADataObject.DAConnectionStatus.Connected:

                        // Viewing is tested against the event publish element at the ALLOWED
                        // level, whatever log IDs were passed.
                        if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DALOG.PD_LOG_VIEW) // You need the EVENT PUBLISH right to View a log entry
                            return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_EVENT_PUBLISH, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED);

                        // Permanent deletion maps the log IDs to their event IDs and hands the
                        // decision to the DAEVENT overload of CanI, so the event rules decide it.
                        if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DALOG.PD_LOG_DELETE_PERMANENT) // You need EVENT PERMANENT_DELETE to Delete Permanently a log entry
                            return CanI(TORBETOR.IPDirector.DataAccess.DAUserManager.DAEVENT.PERMANENT_DELETE, DAUserManager.GetEventIDsFromLogs(_LOGIDs));
                                                
                        // For other actions the log IDs give the right level for the event publish
                        // element. CanDo then tells whether this action is permitted at that
                        // level.
                        accessType = DAUserManager.GetAccessType(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_EVENT_PUBLISH, _LOGIDs);

                        return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_EVENT_PUBLISH, (byte)_Action, accessType);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return false;
        }

        /// <summary>
        /// Console areas need no database connection; each area maps to one Rights flag, and any
        /// value without a case returns false.
        /// </summary>
        public bool CanI(TORBETOR.IPDirector.DataAccess.DAUserManager.DACONSOLE _Action)
        {
            try
            {
                if (IsAdmin) return true;

                switch (_Action)
                {
                    case TORBETOR.IPDirector.DataAccess.DAUserManager.DACONSOLE.CONFIG:
                        return Rights.CanUseConsoleConfig;

                    case TORBETOR.IPDirector.DataAccess.DAUserManager.DACONSOLE.DATABASE:
                        return Rights.CanUseConsoleDatabase;

                    case TORBETOR.IPDirector.DataAccess.DAUserManager.DACONSOLE.VERSION:
                        return Rights.CanUseConsoleVersion;

                    // The administrator case has already returned, so for everyone reaching this
                    // line IsAdmin is false and the tray entry is denied.
                    case TORBETOR.IPDirector.DataAccess.DAUserManager.DACONSOLE.SYSTRAY:
                        return IsAdmin;

                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return false;
        }

        /// <summary>
        /// The keyword IDs are not used. The answer depends only on the action at the ALLOWED
        /// level, with no connection check.
        /// </summary>
        public bool CanI(TORBETOR.IPDirector.DataAccess.DAUserManager.DAKEYWORD _Action, params int[] _KeywordIDs)
        {
            try
            {
                if (IsAdmin) return true;

                return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_KEYWORD, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return false;
        }

        /// <summary>
        /// Keyword grid rights combine fixed-level checks for general actions with a per-grid level
        /// worked out from the given IDs while connected.
        /// </summary>
        public bool CanI(TORBETOR.IPDirector.DataAccess.DAUserManager.DAKEYWORDGRID _Action, params int[] _KeywordGridIDs)
        {
            try
            {
                if (IsAdmin) return true;

                // Reading grids and the add-later action are general rights, so only the ALLOWED
                // level is tested and no IDs are looked at.
                if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DAKEYWORDGRID.RD_KEYWORDGRID ||
                    _Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DAKEYWORDGRID.WR_ADD_LATER)
                    return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_KEYWORDGRID, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED);

                if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DAKEYWORDGRID.PU_ASSIGN_TO_ANY_CATEGORY)
                {
                    // With no IDs, or a first ID of -1, the question is whether the user holds the
                    // right at all. The three levels are tried in turn and any match grants. Only
                    // the first element is tested, so {-1, 5} also takes this branch, while {5}
                    // goes on to the per-grid lookup.
                    if (_KeywordGridIDs.Length == 0 || _KeywordGridIDs[0] == -1)
                    {
                        return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_KEYWORDGRID, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED) ||
                            Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_KEYWORDGRID, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_DISPLAYED) ||
                            Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_KEYWORDGRID, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_FORBIDDEN);

                    }
                }

                if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DAKEYWORDGRID.WR_MODIFY_ALL)
                {
                    // Same "any level" test for modify-all when no specific grid is named.
                    if (_KeywordGridIDs.Length == 0 || _KeywordGridIDs[0] == -1)
                    {
                        return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_KEYWORDGRID, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED) ||
                            Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_KEYWORDGRID, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_DISPLAYED) ||
                            Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_KEYWORDGRID, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_FORBIDDEN);

                    }
                }

                TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel accessType;

                switch (TORBETOR.IPDirector.DataAccess.DAStatic.Instance.RemoteDB.Status)
                {
                    case TORBETOR.IPDirector.DataAccess.DADataObject.DAConnectionStatus.Connected:
                        bool bCheckTag;
                        // Modify-all asks GetAccessType not to check tags; every other action does
                        // check them.
                        if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DAKEYWORDGRID.WR_MODIFY_ALL)
                            bCheckTag = false;
                        else
                            bCheckTag = true;
                        accessType = DAUserManager.GetAccessType(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_KEYWORDGRID, bCheckTag, _KeywordGridIDs);
                        // The level derived from the grid IDs decides whether this action is
                        // allowed.
                        return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_KEYWORDGRID, (byte)_Action, accessType);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return false;
        }

        /// <summary>
        /// Dictionaries follow the same rules as keyword grids, under the replace-word dictionary
        /// element.
        /// </summary>
        public bool CanI(TORBETOR.IPDirector.DataAccess.DAUserManager.DADICTIONARY _Action, params int[] _DictionaryIDs)
        {
            try
            {
                if (IsAdmin) return true;

                // Reading and add-later are general rights tested at ALLOWED only.
                if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DADICTIONARY.RD_DICTIONARY ||
                    _Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DADICTIONARY.WR_ADD_LATER)
                    return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_REPLACEWORD_DICTIONARY, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED);

                if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DADICTIONARY.PU_SELECT_ANY_GRID)
                {
                    // No IDs, or a first ID of -1, means "any dictionary": granting the action at
                    // ALLOWED, DISPLAYED or FORBIDDEN is enough.
                    if (_DictionaryIDs.Length == 0 || _DictionaryIDs[0] == -1)
                    {
                        return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_REPLACEWORD_DICTIONARY, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED) ||
                            Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_REPLACEWORD_DICTIONARY, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_DISPLAYED) ||
                            Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_REPLACEWORD_DICTIONARY, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_FORBIDDEN);

                    }
                }

                if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DADICTIONARY.WR_MODIFY_ALL)
                {
                    // Same any-level test for modify-all with no specific dictionary.
                    if (_DictionaryIDs.Length == 0 || _DictionaryIDs[0] == -1)
                    {
                        return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_REPLACEWORD_DICTIONARY, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED) ||
                            Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_REPLACEWORD_DICTIONARY, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_DISPLAYED) ||
                            Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_REPLACEWORD_DICTIONARY, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_FORBIDDEN);

                    }
                }

                TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel accessType;

                switch (TORBETOR.IPDirector.DataAccess.DAStatic.Instance.RemoteDB.Status)
                {
                    case TORBETOR.IPDirector.DataAccess.DADataObject.DAConnectionStatus.Connected:
                        bool bCheckTag;
                        // Tag checking is turned off only for modify-all.
                        if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DADICTIONARY.WR_MODIFY_ALL)
                            bCheckTag = false;
                        else
                            bCheckTag = true;
                        accessType = DAUserManager.GetAccessType(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_REPLACEWORD_DICTIONARY, bCheckTag, _DictionaryIDs);
                        return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_REPLACEWORD_DICTIONARY, (byte)_Action, accessType);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return false;
        }

        /// <summary>
        /// Target rights: a fixed-level check for two general actions, otherwise a level worked out
        /// from the target IDs while connected.
        /// </summary>
        public bool CanI(TORBETOR.IPDirector.DataAccess.DAUserManager.DATARGET _Action, params int[] _TargetIDs)
        {
            try
            {
                if (IsAdmin) return true;

                // Using a target without an access right is a general right tested at ALLOWED,
                // regardless of IDs.
                if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DATARGET.PU_USE_TARGET_WITHOUT_ACCESS_RIGHT)
                {
                    return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_TARGET, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED);
                }

                if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DATARGET.PU_USE_ANY_TARGET)
                {
                    // Stricter than the grid and dictionary checks: only an empty list or exactly
                    // {-1} counts as "any target". {-1, 5} goes to the per-target lookup.
                    if (_TargetIDs.Length == 0 || (_TargetIDs.Length == 1 && _TargetIDs[0] == -1))
                    {
                        return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_TARGET, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED);
                    }
                }

                TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel accessType;

                switch (TORBETOR.IPDirector.DataAccess.DAStatic.Instance.RemoteDB.Status)
                {
                    case TORBETOR.IPDirector.DataAccess.DADataObject.DAConnectionStatus.Connected:
                        bool bCheckTag;
                        // Targets never ask for tag checking.
                        bCheckTag = false;
                        accessType = DAUserManager.GetAccessType(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_TARGET, bCheckTag, _TargetIDs);
                        return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_TARGET, (byte)_Action, accessType);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return false;
        }

        /// <summary>
        /// AB roll actions are tested at ALLOWED, but only while the remote database is connected;
        /// otherwise the result is false.
        /// </summary>
        public bool CanI(LogicABROLL _Action)
        {
            try
            {
                if (IsAdmin)
                    return true;
                switch (TORBETOR.IPDirector.DataAccess.DAStatic.Instance.RemoteDB.Status)
                {
                    case TORBETOR.IPDirector.DataAccess.DADataObject.DAConnectionStatus.Connected:
                        return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_ABROLL, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return false;
        }




        /// <summary>
        /// Check the right for an action on workspace layouts
        /// </summary>
        /// <param name="_Action"></param>
        /// <param name="_LayoutIDs"></param>
        /// <returns></returns>
        public bool CanI(TORBETOR.IPDirector.DataAccess.DAUserManager.DALAYOUT _Action, params int[] _LayoutIDs)
        {
            // Layout creation needs no connection. The other layout actions are resolved from the
            // layout IDs while connected.
            try
            {
                if (IsAdmin) return true;

                if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DALAYOUT.WR_NEW)
                {
                    return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_WORKSPACE_LAYOUT, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED);
                }

                TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel accessType;

                switch (TORBETOR.IPDirector.DataAccess.DAStatic.Instance.RemoteDB.Status)
                {
                    case TORBETOR.IPDirector.DataAccess.DADataObject.DAConnectionStatus.Connected:
                        if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DALAYOUT.WR_MODIFY_ALL)
                        {
                            // Unlike the grid checks, this any-level test for modify-all sits
                            // inside the Connected case, so it also needs a connection. The levels
                            // are tried from FORBIDDEN up.
                            if (_LayoutIDs.Length == 0 || _LayoutIDs[0] == -1)
                            {
                                return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_WORKSPACE_LAYOUT, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_FORBIDDEN) ||
                                    Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_WORKSPACE_LAYOUT, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_DISPLAYED) ||
                                    Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_WORKSPACE_LAYOUT, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED);
                            }
                        }

                        bool bCheckTag = false;

                        // Using any layout skips tag checking; every other layout action checks
                        // tags.
                        if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DALAYOUT.PD_USE_ANY_LAYOUT)
                            bCheckTag = false;
                        else 
                            bCheckTag = true;

                        accessType = DAUserManager.GetAccessType(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_WORKSPACE_LAYOUT, bCheckTag, _LayoutIDs);
                        return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_WORKSPACE_LAYOUT, (byte)_Action, accessType);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return false;
        }

        /// <summary>
        /// Gives the same answer as CanI(DALAYOUT.WR_NEW): the new-layout right at ALLOWED, with no
        /// connection check.
        /// </summary>
        public bool CanSaveLayout()
        {
            try
            {
                if (IsAdmin) return true;

                TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel accessType = TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED;
                return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_WORKSPACE_LAYOUT, (byte)TORBETOR.IPDirector.DataAccess.DAUserManager.DALAYOUT.WR_NEW, accessType);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return false;
        }
        /// <summary>
        /// Toolbar rights: add-later at ALLOWED without a connection, otherwise a level derived
        /// from the toolbar IDs.
        /// </summary>
        public bool CanI(TORBETOR.IPDirector.DataAccess.DAUserManager.DATOOLBAR _Action, params int[] _ToolBarIDs)
        {
            try
            {
                if (IsAdmin) return true;

                if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DATOOLBAR.WR_ADD_LATER)
                {
                    return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_TOOLBAR_MODE, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED);
                }

                TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel accessType;

                switch (TORBETOR.IPDirector.DataAccess.DAStatic.Instance.RemoteDB.Status)
                {
                    case TORBETOR.IPDirector.DataAccess.DADataObject.DAConnectionStatus.Connected:
                        bool bCheckTag = false;
                        // Using any toolbar skips tag checking; other toolbar actions check tags.
                        if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DATOOLBAR.PU_USE_ANY_TOOLBAR)
                            bCheckTag = false;
                        else
                            bCheckTag = true;
                        accessType = DAUserManager.GetAccessType(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_TOOLBAR_MODE, bCheckTag, _ToolBarIDs);
                        return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_TOOLBAR_MODE, (byte)_Action, accessType);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return false;
        }

        /// <summary>
        /// The asset item IDs are not used. The action is tested at the FORBIDDEN level, with no
        /// connection check.
        /// </summary>
        public bool CanI(TORBETOR.IPDirector.DataAccess.DAUserManager.DAXTOPERATION _Action, params int[] _AssetItemIDs)
        {
            try
            {
                if (IsAdmin) return true;

                return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_XTO_OPERATION, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_FORBIDDEN);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,_e);
            }
            return false;
        }

        /// <summary>
        /// Unlike the CanI overloads there is no administrator shortcut here, and the level comes
        /// from a user ID rather than from item IDs.
        /// </summary>
        public bool CanIFromUser(TORBETOR.IPDirector.DataAccess.DAUserManager.DAASSET_ITEM _Action, Int32 _UserID)
        {
            try
            {
                // Adding an asset is a general right tested at ALLOWED.
                if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DAASSET_ITEM.ADD)
                {
                    return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_ASSET, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED);
                }

                if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DAASSET_ITEM.PU_SEARCH_WO_RESULT_RESTRICTIONS)
                {
                    return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_ASSET, (byte)_Action, TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.DARIGHT_ALLOWED);
                }

                TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel accessType;

                switch (TORBETOR.IPDirector.DataAccess.DAStatic.Instance.RemoteDB.Status)
                {
                    case TORBETOR.IPDirector.DataAccess.DADataObject.DAConnectionStatus.Connected:
                        bool bCheckTag = false;
                        // A search with the right filter asks GetAccessTypeFromUser not to check
                        // tags; the other actions that reach here check them.
                        if (_Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DAASSET_ITEM.PU_SEARCH_WO_RESULT_RESTRICTIONS || _Action == TORBETOR.IPDirector.DataAccess.DAUserManager.DAASSET_ITEM.PU_SEARCH_W_RIGHTFILTER)
                            bCheckTag = false;
                        else
                            bCheckTag = true;
                        // The right level comes from the given user ID, so this answers for that
                        // user's items rather than for a list of items.
                        accessType = DAUserManager.GetAccessTypeFromUser(_UserID, bCheckTag);
                        return Rights.CanDo(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.PD_ASSET, (byte)_Action, accessType);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return false;
        }

        /// <summary>
        /// No try/catch here, so an exception from Rights reaches the caller.
        /// </summary>
        public bool CanDoGrabToFile
        {
            get
            {
                
                if ( IsAdmin ) return true;
                return Rights.CanGrabToFile;
            }
        }

        public bool CanIForceDeleteClipEvenInPlaylist_Timeline
        {
            get
            {
                if (IsAdmin) return true;
                return Rights.ForceDeleteClipEvenInPlaylist_Timeline;
            }
        }

        /// <summary>
        /// Inherits the XT operation rules: administrator grant, FORBIDDEN-level test, and false on
        /// exception.
        /// </summary>
        public bool CanIRestoreToXT
        {
            get
            {
                return CanI(TORBETOR.IPDirector.DataAccess.DAUserManager.DAXTOPERATION.XTO_RESTORE);
            }
        }

        #endregion
        public void ForceAdminConnection()
        {
            DAUserManager.ForceAdminConnection();
        }

        /// <summary>
        /// Replaces the current settings object with a fresh one holding defaults, then tells
        /// subscribers. If creation or loading throws, the error is logged and the event is not
        /// raised.
        /// </summary>
        public void ForceDefaultSettings()
        {
            try
            {
                m_UserSetting = FactoryPrivate.Instance.CreateILogicUserSetting();
                m_UserSetting.LoadDefaultSettings(); // short term solution to make sure client won't crash (null reference) if settings not initialized and connection to server works
                m_SettingsChanged.RaiseEvent(this, new EventArgs());
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            
        }

        /// <summary>
        /// SetTTLGpi remove Send_GetTtlGpi inside Logic
        /// </summary>
        /// <param name="_machineId"></param>
        /// <param name="_gpiTTL"></param>
        /// <returns></returns>
        public InfraLibrary.ReturnCode SetTTLGpi(uint _machineId, LogicGpiTTL _gpiTTL)
        {
            uint rtValue;
            return LogicStaticInternal.Instance.IpdpStatic.MulticamGPICommand.SetTtlGpi(_machineId, LogicIpdp.LogicSocketStaticType.BEPS, (byte)(_gpiTTL == LogicGpiTTL.GPITTL_ON ? 0x1 : 0x0), out rtValue);
        }

        /// <summary>
        /// Sends the GPI input settings to the machine; only the return code is passed back.
        /// </summary>
        public InfraLibrary.ReturnCode SetInfoGPIIns(uint _machineId, LogicData.ILogicInfoGPIIns _infoGPIIns)
        {
            uint rtValue;
            // The public interface is cast to its internal form, so an object that does not
            // implement ILogicInfoGPIInsInternal throws InvalidCastException, which is not caught
            // here.
            return LogicStaticInternal.Instance.IpdpStatic.MulticamGPICommand.SetGpiInfoIn(_machineId, LogicIpdp.LogicSocketStaticType.BEPS, ((LogicData.ILogicInfoGPIInsInternal)_infoGPIIns).To(), out rtValue);
        }

        /// <summary>
        /// Sends the GPI output settings to the machine; only the return code is passed back.
        /// </summary>
        public InfraLibrary.ReturnCode SetInfoGPIOuts(uint _machineId, LogicData.ILogicInfoGPIOuts _infoGPIOuts)
        {
            uint rtValue;
            // Same cast rule as the GPI inputs, using ILogicInfoGPIOutsInternal.
            return LogicStaticInternal.Instance.IpdpStatic.MulticamGPICommand.SetGpiInfoOut(_machineId, LogicIpdp.LogicSocketStaticType.BEPS, ((LogicData.ILogicInfoGPIOutsInternal)_infoGPIOuts).To(), out rtValue);
        }

        /// <summary>
        /// Sends the playlist on-screen display settings to the machine; only the return code is
        /// passed back.
        /// </summary>
        public InfraLibrary.ReturnCode SetPLOSDConfig(uint _machineId, LogicData.ILogicPLOSDConfig _config)
        {
            uint rtValue;
            // Same cast rule, using ILogicPLOSDConfigInternal, sent through the system command set
            // instead of the GPI one.
            return LogicStaticInternal.Instance.IpdpStatic.MulticamSystemCommand.SetPLOSD(_machineId, LogicIpdp.LogicSocketStaticType.BEPS, ((LogicData.ILogicPLOSDConfigInternal)_config).To(), out rtValue);
        }

        /// <summary>
        /// Default profiles are applied only after a successful login by a user who cannot change
        /// profiles. The bin history is cleared in every case.
        /// </summary>
        public void BuildProfileDefaultValues(bool _userAuthSucess)
        {
            //If current user has no CL metaprofile or no LL metaprofile -> we try to load the default ones
            if (_userAuthSucess && !CanIChangeProfile())
            {
                // -1 is kept when a lookup fails or returns null, and is passed on as is to the
                // save action below.
                Int32 CLId = -1;
                Int32 LLId = -1;

                InfraLibrary.ReturnCodeGeneric<int?> rt = DAUserManager.GetDefaultProfileId();
                if (rt == InfraLibrary.ReturnCode.OK)
                {
                    if (rt.ReturnValue != null)
                    {
                        CLId = (Int32)rt.ReturnValue;
                    }
                }

                rt = DAUserManager.GetDefaultLogsheetMetaProfileId();
                if (rt == InfraLibrary.ReturnCode.OK)
                {
                    if (rt.ReturnValue != null)
                    {
                        LLId = (Int32)rt.ReturnValue;
                    }
                }
                // Builds one action for the current user that carries both profile IDs. For
                // example, a found default profile 12 and no logsheet default give (user, 12, -1).
                InfraLibrary.ReturnCodeGeneric< TORBETOR.IPDirector.Logic.LogicMetaData.ILogicSaveProfileAsCurrentProfilesCheck> rtCheck = LogicStatic.Instance.MetaDataStatic.CreateSaveProfileAsCurrentProfilesAction(DAUserManager.UserID, CLId, LLId);

                if (rtCheck == InfraLibrary.ReturnCode.OK)
                {
                    // The action is executed only if it was created successfully; otherwise
                    // nothing is saved and no error is raised.
                    LogicStaticInternal.Instance.MetaDataStatic.Execute(rtCheck.ReturnValue);
                }
            }

            // Runs whether or not the profile defaults were applied.
            ClearBinHistory();
        }

        #region Settings

        /// <summary>
        /// workaround when value type setting is not an instance of the expected type
        /// value is failed to return
        /// </summary>
        /// <param name="_settingId"></param>
        /// <returns></returns>
        public InfraLibrary.ReturnCodeGeneric<T> GetSettingValue<T>(LogicSettings _settingId)
        {
            // The enum value is turned into its name, and the lookup is done by the string-keyed
            // overload.
            return GetSettingValue<T>(Enum.GetName(typeof(LogicSettings), _settingId));
        }

        #endregion
        #endregion

        #endregion


        /// <summary>
        /// Initialize the object (pure API or not)
        /// </summary>
        /// <returns>InfraLibrary.ReturnCode</returns>
        public InfraLibrary.ReturnCode InitForAPI()
        {
            // Stays NOT_OK unless every step below finishes.
            InfraLibrary.ReturnCode rtCode = InfraLibrary.ReturnCode.NOT_OK;

            try
            {
                // Set before anything else and left true even if the setup below throws.
                m_IsAPI = true;

                // Called before m_DAUserManager is replaced by the new instance created next.
                UnregisterDaUserManager();

                // The string passed to the factory is the caller name "InitForAPI".
                m_DAUserManager = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDAUserManager("InitForAPI"); // ILogicUser
                InitDAUserManager(true);

                rtCode = InfraLibrary.ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return rtCode;
        }

        /// <summary>
        /// Initializes the data-access user manager in API or normal mode. It then subscribes to
        /// its default bin, playlist and player change events, to its user change event and to
        /// asset notifications, and caches the clip count list. An exception partway leaves only
        /// the earlier steps done, and it is logged, not rethrown.
        /// </summary>
        private void InitDAUserManager(bool _forAPI)
        {
            try
            {
                if (_forAPI)
                    m_DAUserManager.InitForApi();
                else
                    m_DAUserManager.Init();

                 m_DAUserManager.DefaultBinChanged += new InfraLibrary.IPEvent<TORBETOR.IPDirector.DataAccess.DAUserManager.IDAUserManager, TORBETOR.IPDirector.DataAccess.DADataObject.IDABin>.IPEventEventHandler(DAUserManager_DefaultBinChanged);
                 m_DAUserManager.DefaultPlaylistChanged += new InfraLibrary.IPEvent<TORBETOR.IPDirector.DataAccess.DAUserManager.IDAUserManager, TORBETOR.IPDirector.DataAccess.DADataObject.IDAIpdBasedPlaylistItem>.IPEventEventHandler(DAUserManager_DefaultPlaylistChanged);
                 m_DAUserManager.DefaultPlayerChanged += new InfraLibrary.IPEvent<TORBETOR.IPDirector.DataAccess.DAUserManager.IDAUserManager, TORBETOR.IPDirector.DataAccess.DADataObject.IDAPlayerItem>.IPEventEventHandler(DAUserManager_DefaultPlayerChanged);
                 m_DAUserManager.UserHasChanged += new InfraLibrary.IPEvent<TORBETOR.IPDirector.DataAccess.DAUserManager.IDAUserManager, int>.IPEventEventHandler(DAUserManager_UserHasChanged);

                 // Asset notifications come from the shared IPDP client, not from m_DAUserManager.
                 LogicStaticInternal.Instance.IpClientAssetItemNotifyStatic.Event_DataReceived += new InfraLibrary.IPEvent<LogicIpdp.ILogicIpClientAssetItemNotify, LogicIpdp.ILogicEventData>.IPEventEventHandler(IpClientAssetItemNotifyStatic_Event_DataReceived);

                 // The return code is not checked. The list is kept, and m_AssetCountOwner holds
                 // the number of entries in it.
                 m_AssetCountOwnerList = DAUserManager.GetListNbClips().ReturnValue;
                 m_AssetCountOwner = m_AssetCountOwnerList.Count;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        #region UserSettings


        /// <summary>
        /// T is used only to check the stored value's type; the setting object comes back untyped
        /// as ILogicSettingBase. The lookup is by enum name and skips the database.
        /// </summary>
        public InfraLibrary.ReturnCodeGeneric<TORBETOR.IPDirector.Logic.LogicUserManager.ILogicSettingBase> GetSetting<T>(LogicSettings _settingId)
        {
            try
            {
                // With no settings loaded, NOT_OK is returned without logging.
                if (m_UserSetting == null)
                {
                    return new InfraLibrary.ReturnCodeGeneric<ILogicSettingBase>(InfraLibrary.ReturnCode.NOT_OK, null);
                }

                ILogicSettingBasePrivate ILogicSettingBase = m_UserSetting.GetUserSettingNoDB(Enum.GetName(typeof(LogicSettings), _settingId));

                if (ILogicSettingBase != null)
                {
                    // A null Value never matches 'is T', so a setting with a null value is logged
                    // as a wrong type with "<null_value>".
                    if (ILogicSettingBase.Value is T)
                    {
                        return new InfraLibrary.ReturnCodeGeneric<ILogicSettingBase>(InfraLibrary.ReturnCode.OK, ILogicSettingBase);
                    }
                    else
                    {
                        string s = "Wrong setting type for setting: " + Enum.GetName(typeof(LogicSettings), _settingId) +
                            " expected: " + typeof(T).FullName + " obtained: " + ((ILogicSettingBase.Value == null) ? "<null_value>" : ILogicSettingBase.Value.GetType().FullName);
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, s);

                        return new InfraLibrary.ReturnCodeGeneric<ILogicSettingBase>(InfraLibrary.ReturnCode.NOT_OK, null);
                    }
                }
                else
                {
                    // A setting name with no entry is logged and returns NOT_OK with a null value.
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Missing setting: " + Enum.GetName(typeof(LogicSettings), _settingId));
                    return new InfraLibrary.ReturnCodeGeneric<ILogicSettingBase>(InfraLibrary.ReturnCode.NOT_OK, null);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return new InfraLibrary.ReturnCodeGeneric<ILogicSettingBase>(InfraLibrary.ReturnCode.NOT_OK, null);
            }
        }

        #endregion

        /// <summary>
        /// return true if the user can use HiLo plugin
        /// </summary>
        /// <returns></returns>
        public bool IsHiLoBrowser()
        {
            // Defaults to false, so an exception while reading the flag means "not a HiLo
            // browser".
            bool bit = false;

            try
            {
                bit = DAUserManager.IsHiLoBrowser;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return bit;

        }

        /// <summary>
        /// get AuxClipOutput from dataAccess and convert to LogicEnum
        /// </summary>
        public InfraLibrary.ReturnCodeGeneric<LogicConfigAuxClipOutput> GetConfigAuxClipOutput(uint _machineId)
        {
            // Starts as NOT_OK with value 0, which is what the caller gets when no config exists
            // for the machine.
            InfraLibrary.ReturnCodeGeneric<LogicConfigAuxClipOutput> rt = new InfraLibrary.ReturnCodeGeneric<LogicConfigAuxClipOutput>(InfraLibrary.ReturnCode.NOT_OK, 0);
            try
            {
                TORBETOR.IPDirector.DataAccess.DADataObject.IDAConfig daConfig = LogicStaticInternal.Instance.StatusPollingClient.GetConfig(_machineId);
                // A null config is not logged; the NOT_OK default is returned as is.
                if (daConfig != null)
                {
                    TORBETOR.IPDirector.DataAccess.DADataObject.IDAConfigTag<TORBETOR.IPDirector.DataAccess.DADataObject.DACONFIG_AUXCLIP_OUTPUT> auxClipOutputTag = daConfig.AuxClipOutput;
                                    
                    rt.ReturnCode = InfraLibrary.ReturnCode.OK;
                    // The data-access enum is converted to the logic enum by the shared converter,
                    // and OK is set just before it.
                    rt.ReturnValue = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAConfigAuxClipOutput(auxClipOutputTag.Value);                
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Any partial result is thrown away and replaced by NOT_OK with 0.
                rt = new InfraLibrary.ReturnCodeGeneric<LogicConfigAuxClipOutput>(InfraLibrary.ReturnCode.NOT_OK, 0);
            }
            return rt;
        }




    }
}
