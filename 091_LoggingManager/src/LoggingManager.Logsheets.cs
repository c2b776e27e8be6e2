/*
 * Deletes, renames, looks up, deactivates, reactivates, moves, saves and fills logsheets kept in
 * the remote database and in the in-memory hierarchy held by m_LogHierarchy. Most methods load a
 * Logsheet by setting only its ID and calling LoadFromDB. They then change rows through a
 * CIpRemoteDb connection or SaveIntoDB, update the hierarchy, and broadcast the change through
 * m_IPDConnection's IpClientLoggingNotify. Exceptions are logged with m_LogType and turned into a
 * false, null or empty result instead of being rethrown. Every method that creates a CIpRemoteDb
 * destroys it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using JallaDex;
using RenlaNix;
using CIpRemoteDb;
using ErrorManager;
using IpdDataObject;
using CLog = Log.CLog;
using ScreenManager;

namespace LoggingManager
{
    /// <summary>
    /// this class provide the logging functions
    /// </summary>
    public partial class LoggingManager : IDisposable
    {
        #region protected method
        /// <summary>
        /// This method asks for a confirmation and deletes the shared logsheet or log tree
        /// </summary>
        /// <param name="_LogsheetID">logsheet id</param>
        /// <param name="_parentControl">parent ParentContro</param>        
        /// <returns>delete status</returns>
        public bool DoDeleteLogSheet(int _LogsheetID, Control _parentControl)
        {
            // Stays false unless the user confirms and the deletion succeeds; a logsheet whose
            // type is neither SharedLogsheet nor Tree never sets MbEmptyBooKTree, so this method
            // deletes nothing for it and returns false.
            bool MbDeleted = false;
            try
            {
                // Only the ID is set here; LoadFromDB fills the rest, and if it returns false the
                // method returns false without showing any dialog.
                Logsheet MItem = new Logsheet();
                MItem.ID.Value = _LogsheetID;
                bool MbEmptyBooKTree = false;

                //Removing a shared Logsheet or a Logtree should display a warning message and ask for a confirmation
                if (MItem.LoadFromDB(false) == true)
                {
                    if (MItem.Type.Value == RenlaNix.CIPRemoteConstants.EventType.SharedLogsheet ||
                        MItem.Type.Value == RenlaNix.CIPRemoteConstants.EventType.Tree)
                    {
                        string warningMsg = string.Empty;
                        string warningTitle = string.Empty;
                        MessageBoxIcon warnigIcon = MessageBoxIcon.None;
                        if (MItem.Type.Value == RenlaNix.CIPRemoteConstants.EventType.SharedLogsheet)
                        {
                            // The resource text's %1 placeholder is replaced with the trimmed
                            // logsheet name, so the shared-logsheet warning names the item being
                            // removed.
                            warningMsg = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETESHAREDLOGSHEET").Replace("%1", MItem.Name.Value.Trim());
                            warningTitle = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_WARNING");
                            warnigIcon = MessageBoxIcon.Warning;
                        }
                        else
                        {
                            // Trees get a question icon and their own title, while shared
                            // logsheets get a warning icon; both use Yes/No with the first button
                            // as default.
                            warningMsg = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETE_LOGTREE");
                            warningTitle = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETE_LOGTREE_TITLE");
                            warnigIcon = MessageBoxIcon.Question;
                        }
                        MessageBoxButtons warningButtons = MessageBoxButtons.YesNo;
                        MessageBoxDefaultButton warningButton = MessageBoxDefaultButton.Button1;

                        // Because && binds tighter than ||, the two clauses are alternatives: with
                        // a null parent the ownerless box is shown, otherwise the box owned by
                        // _parentControl; the null checks short-circuit, so exactly one dialog
                        // appears.
                        if (_parentControl == null && TORVOLINMessageBox.ZensaRo.MessageBox.Show(warningMsg, warningTitle, warningButtons, warnigIcon, warningButton) == DialogResult.Yes ||
                            _parentControl != null && TORVOLINMessageBox.ZensaRo.MessageBox.Show(_parentControl, warningMsg, warningTitle, warningButtons, warnigIcon, warningButton) == DialogResult.Yes)
                        {
                            MbEmptyBooKTree = true;
                        } //end if yes
                    }

                    if (MbEmptyBooKTree == true)
                    {
                        // The confirmed item goes to the private overload with EXPORT mode, so a
                        // logsheet flagged for automatic export is exported as part of its
                        // removal.
                        MbDeleted = DeleteLogsheet(MItem, RenlaNix.CIPRemoteConstants.AutoExportMode.EXPORT);

                    } //end if MbEmptyBooKTree =true
                }
            } //end try
            catch (Exception e)
            {
                // Any exception, including from the dialogs, is only logged and the method returns
                // false.
                CLog.Log.AddException(m_LogType, e);
            }

            return MbDeleted;
        }

        /// <summary>
        /// This method deletes a logsheet including all its media.
        /// </summary>
        /// <param name="_logsheetID">The logsheet ID</param>
        /// <returns>True if the method succeed. False otherwise.</returns>
        public bool DeleteLogsheet(int _logsheetID)
        {
            // Public entry point that always uses EXPORT mode; callers needing another export mode
            // use the internal overload.
            return DeleteLogsheet(_logsheetID, RenlaNix.CIPRemoteConstants.AutoExportMode.EXPORT);
        }

        /// <summary>
        /// This method deletes a logsheet including all its media.
        /// </summary>
        /// <param name="_logsheetID">The logsheet ID</param>
        /// <param name="_autoExportMode">Indicate whether automatic export must be made if logsheet to delete has automatic export flag as true. (NO_EXPORT -> no export, EXPORT ->export, EVERYTIME_EXPORT -> export if deletion is ok)</param>
        /// <returns>True if the method succeed. False otherwise.</returns>
        internal bool DeleteLogsheet(int _logsheetID, RenlaNix.CIPRemoteConstants.AutoExportMode _autoExportMode)
        {
            bool success = false;
            //Remove the item from the SQL database
            try
            {
                // A new Logsheet is filled from the database by ID; when no row loads, the method
                // returns false without registering an error.
                Logsheet item = new Logsheet();
                item.ID.Value = _logsheetID;

                if (item.LoadFromDB(false))
                {
                    success = DeleteLogsheet(item, _autoExportMode);
                }
            } //end try
            catch (Exception oException)
            {
                CLog.Log.AddException(m_LogType, oException);
            }

            return success;
        } // end of DeleteLogsheet


        /// <summary>
        /// This method deletes a logsheet including all its media.
        /// </summary>
        /// <param name="_logsheet">The logsheet to delete</param>
        /// <param name="_autoExportMode">Indicate whether automatic export must be made if logsheet to delete has automatic export flag as true. (NO_EXPORT -> no export, EXPORT ->export, EVERYTIME_EXPORT -> export if deletion is ok) </param>
        /// <returns>True if the method succeed. False otherwise.</returns>
        bool DeleteLogsheet(Logsheet _logsheet, RenlaNix.CIPRemoteConstants.AutoExportMode _autoExportMode)
        {
            // mbOK starts true and is cleared by the first step that fails; every later step
            // checks it first, so the steps after a failure are skipped.
            bool mbOK = true;
            CIpRemoteDb.CIpRemoteDb MobjIpRemoteDB = null;
            SqlDataReader MDataReader = null;
            int MnRowAffected = 0;
            object Mo = null;
            string MstrQuery = "";
            Guid Mguid = Guid.Empty;
            string MstrThirPartyID = string.Empty;
            string MstrParentPath = string.Empty;

            try
            {
                //first of all, we should ensure the logsheet is not a node (with at least one son)
                MobjIpRemoteDB = new CIpRemoteDb.CIpRemoteDb("DeleteLogsheet", m_LogType);
                // Deletion is refused when any logsheet names this one as its NParentID; a node
                // with children must be emptied first.
                MstrQuery = "Select count(*) from Logsheet where NParentID = @1";
                

                MobjIpRemoteDB.Scalar(ref Mo, MstrQuery, _logsheet.ID.Value);

                // The count only blocks deletion when it comes back as a boxed int above zero: a
                // count of 3 registers CANTDELNONEMPTYBINTREE and skips everything below, while 0
                // lets the deletion proceed.
                if (Mo != null && Mo is int && ((int)Mo) > 0)
                {
                    CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTDELNONEMPTYBINTREE");
                    mbOK = false;
                }


                // Dependent rows are removed in a fixed order, each keyed by LogsheetID: logs,
                // automatic keyword values, access rights, keywords, assets, asset materiel IDs
                // and relevant media, before children are re-parented and the logsheet itself is
                // removed.
                if (mbOK == true)
                {
                    // Complete Logsheet
                    Logsheet.CompleteLogsheetForAPISmall(ref _logsheet);

                    //Remove the logs from the SQL database
                    MstrQuery = "DELETE FROM Log WHERE LogsheetID = @1";
                    // Success is judged only by the return code matching General.Default.OK;
                    // MnRowAffected is ignored, so a table with no rows for this logsheet still
                    // counts as success.
                    if (MobjIpRemoteDB.Delete(out MnRowAffected, MstrQuery, _logsheet.ID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTDELETEITEMS");
                        CLog.Log.AddError(m_LogType, " Cannot delete logs");
                        mbOK = false;
                    }

                    // Remove the automatic keywords
                    if (mbOK == true)
                    {
                        if (MobjIpRemoteDB.Delete(out MnRowAffected, "DELETE FROM CurrentUFValues WHERE LogsheetID = @1", _logsheet.ID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTDELETEITEMS");
                            CLog.Log.AddError(m_LogType, " Cannot delete automatic keywords for logsheetID : " + _logsheet.ID.Value);
                            mbOK = false;
                        }
                    }

                    // Remove the LogsheetAccess
                    if (mbOK == true)
                    {
                        if (MobjIpRemoteDB.Delete(out MnRowAffected, "DELETE LogsheetAccess WHERE LogsheetAccess.LogsheetID = @1", _logsheet.ID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTDELETEITEMS");
                            CLog.Log.AddError(m_LogType, " Cannot delete LogsheetAccess for logsheetID : " + _logsheet.ID.Value);
                            mbOK = false;
                        }

                    }

                    // Remove the LogsheetKeyword
                    if (mbOK == true)
                    {
                        if (MobjIpRemoteDB.Delete(out MnRowAffected, "DELETE LogsheetKeyword WHERE LogsheetID = @1", _logsheet.ID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTDELETEITEMS");
                            CLog.Log.AddError(m_LogType, " Cannot delete LogsheetKeyword for logsheetID : " + _logsheet.ID.Value);
                            mbOK = false;
                        }

                    }

                    // Remove the LogsheetAssets
                    if (mbOK == true)
                    {
                        if (MobjIpRemoteDB.Delete(out MnRowAffected, "DELETE LogsheetAsset WHERE LogsheetID = @1", _logsheet.ID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTDELETEITEMS");
                            CLog.Log.AddError(m_LogType, " Cannot delete LogsheetAsset for logsheetID : " + _logsheet.ID.Value);
                            mbOK = false;
                        }

                    }

                    // Remove the LogsheetAssetMaterielID
                    if (mbOK == true)
                    {
                        if (MobjIpRemoteDB.Delete(out MnRowAffected, "DELETE LogsheetAssetMaterielID WHERE LogsheetID = @1", _logsheet.ID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTDELETEITEMS");
                            CLog.Log.AddError(m_LogType, " Cannot delete LogsheetAssetMaterielID for logsheetID : " + _logsheet.ID.Value);
                            mbOK = false;
                        }

                    }

                    // Remove the LogsheetRelevantMedia
                    if (mbOK == true)
                    {
                        if (MobjIpRemoteDB.Delete(out MnRowAffected, "DELETE LogsheetRelevantMedia WHERE LogsheetID = @1", _logsheet.ID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTDELETEITEMS");
                            CLog.Log.AddError(m_LogType, " Cannot delete LogsheetRelevantMedia for logsheetID : " + _logsheet.ID.Value);
                            mbOK = false;
                        }

                    }

                    // Update child parent ID to 0 for the deleted logsheet.
                    if (mbOK == true
                        && MobjIpRemoteDB.Delete(out MnRowAffected, "UPDATE  LogSheet SET NParentID=0 WHERE NParentID = @1", _logsheet.ID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        // This UPDATE is sent through the Delete helper and sets NParentID to 0
                        // for any row still pointing at this logsheet; unlike the earlier steps,
                        // its failure clears mbOK without registering an error message.
                        mbOK = false;
                    }


                    //Remove the item from the SQL database
                    if (mbOK == true)
                    {
                        // A fresh copy is loaded on the same connection before the hierarchy
                        // removal; it is the copy whose AutomaticExport flag is checked and which
                        // is handed to the export.
                        Logsheet oLogsheet = new Logsheet();
                        oLogsheet.ID.Value = _logsheet.ID.Value;
                        oLogsheet.LoadFromDB(MobjIpRemoteDB, false);
                        oLogsheet.ID.WasChanged = true;

                        if (mbOK == true)
                        {
                            // The hierarchy removal runs on the same connection, and its result is
                            // not checked, so mbOK stays true whatever it returns.
                            m_LogHierarchy.Remove(_logsheet.ID.Value, MobjIpRemoteDB);
                            if (oLogsheet.AutomaticExport.Value == true)
                            {
                                // mbOK is always true at this point, so both EXPORT and
                                // EVERYTIME_EXPORT lead to the export; any other mode skips it.
                                if (_autoExportMode == RenlaNix.CIPRemoteConstants.AutoExportMode.EXPORT ||
                                    (_autoExportMode == RenlaNix.CIPRemoteConstants.AutoExportMode.EVERYTIME_EXPORT &&
                                     mbOK != false))
                                {
                                    AutoExportDeletedLogsheet(oLogsheet);
                                }
                            }

                            // The hierarchy is refreshed after the removal and before the
                            // broadcast, so listeners reacting to the event see the updated tree.
                            RefreshHierarchy();
                            // Null optional fields fall back to the initial values: an empty
                            // third-party ID, Guid.Empty for the directory and an empty parent
                            // path.
                            if (!_logsheet.ThirdParty_ID.IsNull)
                            {
                                MstrThirPartyID = _logsheet.ThirdParty_ID.Value;
                            }

                            if (!_logsheet.DirectoryID.IsNull)
                            {
                                Mguid = _logsheet.DirectoryID.Value;
                            }

                            if (!_logsheet.Path.IsNull)
                            {
                                MstrParentPath = _logsheet.Path.Value;
                            }

                            // The deletion event carries the fields of _logsheet as completed by
                            // CompleteLogsheetForAPISmall, not the reloaded copy.
                            m_IPDConnection.pAVSP.IpClientLoggingNotify.BroadCasteventDeleted(_logsheet.ID.Value, _logsheet.Guid.Value, _logsheet.Name.Value, Mguid, _logsheet.Date.Value, MstrParentPath, MstrThirPartyID);
                        }
                    }
                } //end if mbOK == true
            } //end try
            catch (Exception e)
            {
                // Any exception registers CANTDELETEITEMS, is logged, and makes the method return
                // false.
                CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTDELETEITEMS");
                CLog.Log.AddException(m_LogType, e);
                mbOK = false;
            }
            finally
            {
                // Cleanup has its own try so that a failing Close or Destroy is logged instead of
                // replacing the result; the connection is destroyed on every path.
                try
                {
                    //Close all the recordsets and the connetion.
                    if (MDataReader != null)
                    {
                        MDataReader.Close();
                        MDataReader = null;
                    }

                    if (MobjIpRemoteDB != null)
                    {
                        MobjIpRemoteDB.Destroy();
                        MobjIpRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return mbOK;
        } //end DeleteLogsheet


        /// <summary>
        /// Loads the logsheet, shows an input dialog prefilled with its current name and renames it
        /// through RenameLogTree when the user confirms; it returns the trimmed new name, or null
        /// on cancel, when the load fails, when the rename fails or on an exception.
        /// </summary>
        public string DoRenameLogsheet(int _LogsheetID, Control _parent)
        {
            string MstrNewName = null;
            //rename the item
            try
            {
                Logsheet MItem = new Logsheet();
                MItem.ID.Value = _LogsheetID;

                if (MItem.LoadFromDB(false) == true)
                {
                    frmInputData MForm = new frmInputData(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_LOGTREENAME"), JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_LOGTREENAME_TITLE"), MItem.Name.Value, true, 24);
                    // The input form is positioned relative to _parent before being shown modally
                    // over it.
                    ScreenManager.ScreenManager.SetFormLocation(MForm, _parent);
                    DialogResult MResult = MForm.ShowDialog(_parent);


                    if (MResult == DialogResult.OK)
                    {
                        // The name is trimmed both for the result and for the rename; it is stored
                        // first so it can be reset to null when RenameLogTree fails.
                        MstrNewName = MForm.Output.Trim();
                        if (RenameLogTree(MItem, MForm.Output.Trim()) != true)
                        {
                            CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTRENAMELOGTREE");
                            MstrNewName = null;
                        }
                    } //endif MResult == DialogResult.OK
                } //endif 
            } //end try
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return MstrNewName;

        } //end DoRenameLogsheet


        /// <summary>
        /// Get the logsheetID from the logsheetName
        /// </summary>
        /// <param name="_name">logsheetName</param>
        /// <returns>list of the matching logsheet IDs</returns>
        public List<int> GetLogsheetID(string _name)
        {
            // The result starts empty and stays empty when nothing matches or an exception occurs,
            // so callers never receive null.
            List<int> MLListLogsheetID = new List<int>();
            try
            {
                // A Logsheet with only Name set serves as the template for SelectFromDB, and the
                // ID of every row returned is collected; several logsheets may share a name, hence
                // the list.
                Logsheet _logsheet = new Logsheet();
                _logsheet.Name.Value = _name;
                List<Logsheet> _listLogsheetID = _logsheet.SelectFromDB<Logsheet>(false);
                foreach (Logsheet _foundLogsheet in _listLogsheetID)
                {
                    MLListLogsheetID.Add(_foundLogsheet.ID.Value);
                }
            } //end try
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return MLListLogsheetID;
        } //end GetLogsheetID

        /// <summary>
        /// deactivate Logsheeet
        /// </summary>
        /// <param name="_parent">parent</param>
        /// <param name="_logsheetID">logsheetID</param>
        /// <returns>true if OK false otherwise</returns>
        public bool DoDeactivateLogsheet(IWin32Window _parent, int _logsheetID)
        {
            // Delegates with _closingLogSheet false, which takes the path governed by the user's
            // no-warning setting.
            return DoDeactivateLogsheet(_parent, _logsheetID, false);
        } //end DoDeactivateLogsheet

        /// <summary>
        /// deactivate Logsheeet
        /// </summary>
        /// <param name="_parent">parent</param>
        /// <param name="_logsheetID">logsheetID</param>
        /// <param name="_closingLogSheet">indicates for logsheet closing</param>
        /// <returns>true if OK false otherwise</returns>
        public bool DoDeactivateLogsheet(IWin32Window _parent, int _logsheetID, bool _closingLogSheet)
        {
            // MbOk starts true, so the method reports success unless a confirmation is refused or
            // the activation update fails on the non-closing path.
            bool MbOk = true;
            try
            {
                // The closing path always asks, using a plain Yes/No box owned by
                // StaticMatrixFunction.FormMatrix instead of _parent; it returns true whether the
                // user answers Yes or No and whatever SetLogsheetActivated returns.
                if (_closingLogSheet)
                {
                    if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(StaticMatrixFunction.FormMatrix,
                        JallaDex.JallaDex.RsxMgr.GetString("LOGGING_INFOMSG_CONFIRM_DEACTIVATION"),
                        JallaDex.JallaDex.RsxMgr.GetString("WARNING"), MessageBoxButtons.YesNo) ==
                        DialogResult.Yes)
                    {
                        SetLogsheetActivated(false, _logsheetID);
                    }
                }
                else
                {
                    // When the user has turned the warning off, no dialog is shown and MbOk stays
                    // true, so deactivation goes straight ahead.
                    if (UserManager.MUserSetting.Logger_NoWarningOnDeactivation == false)
                    {
                        TORVOLINMessageBox.MessageBoxWithCheckBox mb = new TORVOLINMessageBox.MessageBoxWithCheckBox();
                        MbOk = mb.ShowDialog(_parent, JallaDex.JallaDex.RsxMgr.GetString("WARNING"),
                                JallaDex.JallaDex.RsxMgr.GetString("LOGGING_INFOMSG_CONFIRM_DEACTIVATION")) == DialogResult.Yes;
                        // Ticking the checkbox saves LOGGER_NO_DS_WARNING_CLOSELOGSHEET as true
                        // for the user, whether the answer was Yes or No.
                        if (mb.DoNotDisplayAgain)
                        {
                            Settings.Setting deactivatingLogValueMb = UserManager.MUserSetting.GetUserSettingNoDB(Settings.CSettingInfo.SettingsID.LOGGER_NO_DS_WARNING_CLOSELOGSHEET);
                            deactivatingLogValueMb.Value = true;
                            UserManager.MUserSetting.UpdateUserSettingInDB(deactivatingLogValueMb);
                        }
                    }

                    // An answer of No leaves the logsheet untouched and makes the method return
                    // false.
                    if (MbOk)
                    {
                        MbOk = SetLogsheetActivated(false, _logsheetID);
                    }
                }

            }//end try
            catch (Exception e)
            {
                // After an exception, MbOk keeps whatever value it held, which may still be true.
                CLog.Log.AddException(m_LogType, e);
            }

            return MbOk;
        } //end DoDeactivateLogsheet


        /// <summary>
        /// set the activation state of a Logsheeet
        /// </summary>
        /// <param name="_Activated">true to activate, false to deactivate</param>
        /// <param name="_logsheetID">logsheetID</param>
        /// <returns>true if OK false otherwise</returns>
        public bool SetLogsheetActivated(bool _Activated, int _logsheetID)
        {
            // Returns false when the logsheet cannot be loaded, the save fails or an exception
            // occurs.
            bool MbOk = false;
            try
            {
                Logsheet MItem = new Logsheet();
                MItem.ID.Value = _logsheetID;
                if (MItem.LoadFromDB(false) == true)
                {
                    // The stored flag is the inverse of the parameter: passing true clears
                    // Deactivated and passing false sets it.
                    MItem.Deactivated.Value = !_Activated;
                    MbOk = MItem.SaveIntoDB(true);
                    // The in-memory hierarchy and the broadcast are updated only after a
                    // successful save, so memory never shows a state the database did not accept.
                    if (MbOk)
                    {
                        LogHierarchy.UpdateInMemory(MItem);
                        m_IPDConnection.pAVSP.IpClientLoggingNotify.BroadCasteventUpdated(MItem.ID.Value, MItem);
                    }
                } //endif
            }//end try
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return MbOk;
        } //end SetLogsheetActivated

        /// <summary>
        /// reactivate Logsheeet
        /// </summary>
        /// <param name="_logsheetID">logsheetID</param>
        /// <returns>true if OK false otherwise</returns>
        public bool DoReactivateLogsheet(int _logsheetID)
        {
            bool MbOk = false;
            try
            {
                // The result returned is that of the activation update; the logsheet is then
                // loaded again and, if found, its association is created even when reactivation
                // failed.
                MbOk = SetLogsheetActivated(true, _logsheetID);
                Logsheet MItem = new Logsheet();
                MItem.ID.Value = _logsheetID;
                if (MItem.LoadFromDB(false) == true)
                {
                    CreateAssociation(AssociationType.LOGSHEET, _logsheetID);
                } //endif                

            }//end try
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return MbOk;
        } //end DoReactivateLogsheet



        /// <summary>
        /// Move a logsheet
        /// </summary>
        /// <param name="_IDLogsheet">Logsheet to move</param>
        /// <param name="_IDDestination">destination logsheet</param>            
        /// <returns>true if OK false otherwise</returns>
        public bool DoMoveLogsheet(int _IDLogsheet, int _IDDestination)
        {
            bool MbOk = false;
            CIpRemoteDb.CIpRemoteDb MobjIpRemoteDB = null;
            try
            {
                // Opens a dedicated connection for a single move and destroys it in the finally
                // block; callers that already hold a connection use the three-argument overload.
                MobjIpRemoteDB = new CIpRemoteDb.CIpRemoteDb("DoMoveLogsheet", m_LogType);
                MbOk = DoMoveLogsheet(_IDLogsheet, _IDDestination, MobjIpRemoteDB);
            } //end
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    //Close all the recordsets and the connetion.
                    if (MobjIpRemoteDB != null)
                    {
                        MobjIpRemoteDB.Destroy();
                        MobjIpRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return MbOk;
        } //end DoMoveLogsheet

        /// <summary>
        /// Move a logsheet
        /// </summary>
        /// <param name="_IDLogsheet">Logsheet to move</param>
        /// <param name="_IDDestination">destination logsheet</param>            
        /// <param name="_ipRemoteDb">database connection in use</param>            
        /// <returns>true if OK false otherwise</returns>
        public bool DoMoveLogsheet(int _IDLogsheet, int _IDDestination, CIpRemoteDb.CIpRemoteDb _ipRemoteDb)
        {
            bool MbOk = false;
            try
            {
                // The hierarchy performs the move on the caller's connection, and the moved event
                // is broadcast only when it reports success.
                MbOk = m_LogHierarchy.Move(_IDLogsheet, _IDDestination, _ipRemoteDb);
                if (MbOk)
                {
                    m_IPDConnection.pAVSP.IpClientLoggingNotify.BroadCasteventMoved(_IDLogsheet, _IDDestination);
                } //end id MbOk == true
            } //end
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return MbOk;
        } //end DoMoveLogsheet


        /// <summary>
        /// Test is the element is one of the children of the specified parent
        /// </summary>
        /// <param name="_ChildLogsheetID"> id of the logsheet that we want to know it if is the child of the parent</param>
        /// <param name="_ChildLeft"> Child left</param>
        /// <param name="_ChildRight">child right</param>
        /// <param name="_ParentLogsheetID">id of the parent logsheet</param>
        /// <returns>true if the element is a child of the parent</returns>
        public bool IsChildLoghseet(int _ChildLogsheetID, int _ChildLeft, int _ChildRight, int _ParentLogsheetID)
        {
            bool MbIsChild = false;
            Logsheet MParentLogsheet = null;
            try
            {
                // A parent ID of -1 stands for the root, so every logsheet counts as its child
                // without any lookup.
                if (_ParentLogsheetID == -1) //it is a root
                {
                    MbIsChild = true;
                }
                else
                {
                    MParentLogsheet = GetLogsheetInHierarchy(_ParentLogsheetID);
                    // The test uses the left and right bounds kept in the hierarchy: a child lies
                    // under a parent whose Left is 2 and Right is 9 when its bounds are, for
                    // example, 3 and 4, but not when they are 10 and 11. The comparisons are
                    // inclusive, so equal bounds also count, and a parent missing from the
                    // hierarchy gives false.
                    if (MParentLogsheet != null && _ChildLeft >= MParentLogsheet.Left.Value && _ChildRight <= MParentLogsheet.Right.Value)
                    {
                        MbIsChild = true;
                    }

                }
                // The normal result is returned inside the try; the return after the catch is
                // reached only after an exception, and then gives whatever MbIsChild held.
                return MbIsChild;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return MbIsChild;

        }


        /// <summary>
        /// Save a Logsheet
        /// </summary>
        /// <param name="_logsheet">logsheet to save</param>
        /// <param name="_profile">profile</param>               
        public void DoUpdateLogSheet(Logsheet _logsheet, Profile _profile, List<LogsheetRelevantMedia> _RelevantMedias, bool _doAvoidExport)
        {
            // Counts insertion retries; with the limit below, Insert is attempted at most three
            // times.
            int MCounter = 0;
            try
            {
                // A null ID marks a logsheet that has not yet been inserted; this choice decides
                // between insertion and a move for the rest of the method.
                bool bIsNew = _logsheet.ID.IsNull;

                // The version is bumped and NbRelevantMedia is set from the list before any write,
                // for new and existing logsheets alike; a null list counts as 0.
                _logsheet.Version.Value = _logsheet.Version.Value + 1;
                _logsheet.NbRelevantMedia.Value = (_RelevantMedias == null ? 0 : _RelevantMedias.Count);

                if (bIsNew)
                {
                    //Keep trying to get a reservation from the server three times
                    //After the first tentative, a half of second must be waited before another tentative.

                    bool MbInserted = false;
                    // Each failed attempt increments MCounter and sleeps 500 ms: failures at
                    // counter 0 and 1 retry, and a third failure at counter 2 ends the loop,
                    // giving three attempts and two pauses.
                    while ((MbInserted = m_LogHierarchy.Insert(_logsheet, _logsheet.NParentID.Value)) == false && MCounter < 2)
                    {
                        MCounter++;
                        System.Threading.Thread.Sleep(500);
                    }

                    // After three failures an error is registered and the method returns before
                    // any save, media update or broadcast.
                    if (MbInserted == false)
                    {
                        CErrorManager.ErrorManager.AddError(m_LogType, null, "LOGGING_ERROR_COULDNOTSAVELOGSHEET");
                        return;
                    }

                    // set the onwer of the logsheet
                    CIpRemoteDb.CIpRemoteDb MobjIpRemoteDB = null;

                    try
                    {
                        // The owner row uses _logsheet.ID.Value, read after Insert, and marks the
                        // current user as IsProprio; a failure here is only logged and the save
                        // goes on.
                        MobjIpRemoteDB = new CIpRemoteDb.CIpRemoteDb("Set Owner", m_LogType);

                        int MnRowAffected = -1;
                        MobjIpRemoteDB.Insert(out MnRowAffected, "INSERT INTO LogsheetAccess(LogsheetID,UserID,IsProprio) VALUES(@1,@2,@3)",
                                                  _logsheet.ID.Value, UserManager.UserID, true);

                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
                    finally
                    {
                        try
                        {
                            //Close all the recordsets and the connetion.
                            if (MobjIpRemoteDB != null)
                            {
                                MobjIpRemoteDB.Destroy();
                                MobjIpRemoteDB = null;
                            }
                        }
                        catch (Exception e)
                        {
                            CLog.Log.AddException(m_LogType, e);
                        }
                    }

                } // end if bIsNew == true

                else
                {
                    // Existing logsheets are moved to their NParentID on every save, even when the
                    // parent is unchanged; the move result is not checked.
                    DoMoveLogsheet(_logsheet.ID.Value, _logsheet.NParentID.Value);
                }

                //Save item into the DB.
                if (_logsheet.SaveIntoDBEx(true, UserManager.UserID))
                {
                    // Relevant media are reconciled against the stored rows: rows for an existing
                    // logsheet are loaded, each incoming item is saved and removes its MediaID
                    // match from that list, and whatever remains is deleted. With A and B stored
                    // and B and C passed, B and C are saved and A is deleted.
                    List<LogsheetRelevantMedia> MLListTempRelevantMedia = new List<LogsheetRelevantMedia>();
                    if (!bIsNew)
                    {
                        LogsheetRelevantMedia MLogSheetRelevantMedia = new LogsheetRelevantMedia();
                        MLogSheetRelevantMedia.LogsheetID.Value = _logsheet.ID.Value;
                        MLListTempRelevantMedia = MLogSheetRelevantMedia.SelectFromDB<LogsheetRelevantMedia>(false);
                    }

                    // A null list is treated as empty, which leaves every stored relevant media of
                    // an existing logsheet in the deletion list.
                    foreach (LogsheetRelevantMedia _newMedia in _RelevantMedias ?? new List<LogsheetRelevantMedia>())
                    {
                        _newMedia.LogsheetID.Value = _logsheet.ID.Value;

                        LogsheetRelevantMedia existingMedia = MLListTempRelevantMedia.Find(media => media.MediaID.Value == _newMedia.MediaID.Value);
                        if (existingMedia != null)
                        {
                            MLListTempRelevantMedia.Remove(existingMedia);
                        }
                        _newMedia.SaveIntoDB(true);
                    }
                    foreach (LogsheetRelevantMedia _existingMedia in MLListTempRelevantMedia)
                    {
                        DoDeleteLogsheetRelevantMedia(_existingMedia);
                    }

                    // Automatic export runs only after the logsheet row has been saved
                    // successfully.
                    if (_logsheet.AutomaticExport.Value == true)
                    {
                        AutoExportLogsheet(_logsheet);
                    }

                    if (bIsNew == true)
                    {
                        // A new logsheet is reloaded from the database before the created event,
                        // so the broadcast carries the stored row; an existing one is broadcast as
                        // passed in.
                        _logsheet.ID.WasChanged = true;
                        _logsheet.LoadFromDB(false);
                        m_IPDConnection.pAVSP.IpClientLoggingNotify.BroadCasteventCreated(_logsheet.ID.Value, _logsheet.NParentID.Value, _logsheet);
                    }
                    else
                    {
                        m_IPDConnection.pAVSP.IpClientLoggingNotify.BroadCasteventUpdated(_logsheet.ID.Value, _logsheet);
                    }

                    // The association is created for new and updated logsheets alike, and only on
                    // the successful-save path.
                    CreateAssociation(AssociationType.LOGSHEET, _logsheet.ID.Value);

                } //end SaveIntoDB
                else
                {
                    // A failed save registers an error and skips the media update, export,
                    // broadcast and association.
                    CErrorManager.ErrorManager.AddError(m_LogType, null, "LOGGING_ERROR_COULDNOTSAVELOGSHEET");
                }
            } //try
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            } //end catch

        } //end DoUpdateLogSheet

        /// <summary>
        /// Add a list of media in logsheet
        /// </summary>
        /// <param name="_logsheet">logsheet receiving the media</param>
        /// <param name="_listProtectMedia"> list of media to add</param>
        /// <param name="_APIMode">true when called through the API</param>
        public bool DoAddProtectMedia(Logsheet _logsheet, List<Guid> _listProtectMedia, bool _APIMode)
        {
            // Returns false for a null or empty list or on an exception; otherwise true once the
            // loop ends, even if some GUIDs matched no asset item.
            bool MbOk = false;
            try
            {
                if (_listProtectMedia != null && _listProtectMedia.Count > 0)
                {
                    Asset MAssetInfo = null;
                    Media MMediaInfo = null;

                    bool bAssetOnLogsheet = true;
                    // bAssetOnLogsheet is only ever set to true, so the loop visits every GUID in
                    // the list.
                    for (int i = 0; i < _listProtectMedia.Count && bAssetOnLogsheet != false; i++)
                    {
                        // The asset item is looked up by GUID through an object-initializer
                        // template, and only the first match is used.
                        List<AssetItem> oListAssetItem = new AssetItem() { Guid = { Value = _listProtectMedia[i] } }.SelectFromDB<AssetItem>(false);

                        if (oListAssetItem.Count > 0 && oListAssetItem[0].IsTrain.Value)
                        {
                            // Items flagged IsTrain are dropped onto the logsheet as a recorder,
                            // with their serial number, a camera value derived by the expression
                            // shown, their name and primary timecode source.
                            DoDropRecorderInLogsheet(oListAssetItem[0].LsmSerialNum.Value, (oListAssetItem[0].Camera.Value - 65) + 1, oListAssetItem[0].Name.Value, oListAssetItem[0].PrimaryTypeTCSource.Value, _logsheet);
                            bAssetOnLogsheet = true;
                        }
                        else if (oListAssetItem.Count > 0)
                        {
                            // Other items have their media and asset data loaded, the logsheet's
                            // relevant-media count updated, and are then associated with the
                            // logsheet.
                            MAssetInfo = new Asset();
                            MMediaInfo = new Media();
                            LoadAssetData(oListAssetItem[0].AssetID.Value, out MMediaInfo, out MAssetInfo);

                            UpdateLogsheetNbRelevantMedia(_logsheet);

                            AssociateAssetToLogsheet(oListAssetItem[0].AssetID.Value, true, MMediaInfo, MAssetInfo,
                                                        null, _logsheet, false, _APIMode);

                        }
                    } //end for

                    // The logsheet association is created once, after all media have been
                    // processed.
                    CreateAssociation(AssociationType.LOGSHEET, _logsheet.ID.Value);
                    MbOk = true;
                }

            } //end try
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                MbOk = false;
            } //end catch

            return MbOk;
        }

        /// <summary>
        /// Determines whether a given logsheet is deactivated
        /// </summary>
        /// <param name="_logsheetID">The logsheet's ID</param>
        /// <returns>True if the logsheet is deactivated</returns>
        public bool IsLogsheetDeactivated(int _logsheetID)
        {
            CIpRemoteDb.CIpRemoteDb cIpRemoteDB = null;
            bool ret = false;
            try
            {
                // A dedicated connection reads the single Deactivated column; the method returns
                // false when the query fails, returns null or throws.
                cIpRemoteDB = new CIpRemoteDb.CIpRemoteDb("IsLogsheetDeactivated", m_LogType);
                object deactivatedValue = null;
                if (cIpRemoteDB.Scalar(ref deactivatedValue, // out putted object
                       "SELECT Deactivated FROM Logsheet WHERE ID = @1",
                     _logsheetID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && deactivatedValue != null)
                {
                    // The scalar is cast straight to bool; a value of another type throws, the
                    // exception is caught and logged, and false is returned.
                    ret = (bool)deactivatedValue;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Destroy is wrapped in its own try so that a cleanup failure is logged and does
                // not change the result.
                try
                {
                    //Close all the recordsets and the connection.
                    if (cIpRemoteDB != null)
                    {
                        cIpRemoteDB.Destroy();
                        cIpRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return ret;
        }
        #endregion
    }// class LoggingManager
} // namespace LoggingManager
