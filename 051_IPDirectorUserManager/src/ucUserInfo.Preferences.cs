/*
 * Builds and fills the preferences tab of the user control: eight grids, one per setting category,
 * share one frame, and buttons acting as tabs bring one grid to the front. InitTabPreferences runs
 * the steps in order. It aligns the grids, tags each button with its grid, selects General, builds
 * one row per factory setting, loads the user's settings, writes values into those rows, hooks the
 * edit events and styles the grids for the current operation. m_SettingsRows maps each grid and
 * setting ID to a row index for later single-value writes. The fill step walks the setting enum
 * and relies on rows having been built in that same order. Two helpers check and normalise speed
 * strings in place.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using Configuration;
using Settings;
using JallaDex;
using RenlaNix;
using LorviDor;
using Log;
using Log.CLog;
using CLog = Log.CLog.Log;

namespace IP_Director_User_Manager
{
    public partial class ucUserInfo : UserControl
    {
        #region non-public methods

        /// <summary>
        /// Sets up the whole preferences tab for one user, optionally showing a settings profile's
        /// values instead of the user's own. The steps must run in this order: grids are aligned
        /// and tagged before the first tab click, rows exist before the fill writes into them, and
        /// events are hooked only after the fill. Any exception is logged and ends the setup at
        /// that point, so later steps, such as hooking events, are then skipped.
        /// </summary>
        private void InitTabPreferences(int settingProfileID,int _userID)
        {
            try
            {
              
              // A fresh list is created on each call, so running the setup again does not add the
              // same indices twice.
              indexOfColourButtons = new ArrayList();
              indexOfColourButtons.Add(3);
              indexOfColourButtons.Add(4);
              indexOfColourButtons.Add(5);
              indexOfColourButtons.Add(6);
              indexOfColourButtons.Add(7);
              indexOfColourButtons.Add(8);
              indexOfColourButtons.Add(22);
              indexOfColourButtons.Add(23);
             
              // Global rows get this grey style in the fill step. Matching the selection colour
              // keeps a selected global row grey instead of switching to the highlight text
              // colour.
              cellDisabled.ForeColor = Color.DarkGray;
              cellDisabled.SelectionForeColor = cellDisabled.ForeColor;
              // All grids take dgvGeneral's position and size first, so the tab switch below only
              // has to change which grid is in front.
              AdjustLocationForDataGridViews();
              AssociateDGVToButtons();
              // Passing btnGeneral as the sender selects the General tab. This reads the button's
              // Tag, so it must run after AssociateDGVToButtons.
              MakeTheseButtonsBehaveLikeTabs(btnGeneral,null);
              // Rows are created here, before any values are loaded, because the fill step only
              // writes into rows that already exist.
              BuildAllDgvs();
              //loading the settings data from database
              if (m_IpRemoteDb != null)
                  if (m_IpRemoteDb.Status == 1)
                  {
                      // A new settings object is created only when the remote database object
                      // exists and its Status is 1. Otherwise the existing m_UserSetting is used
                      // as it is.
                      m_UserSetting = new Configuration.UserSetting(m_IpRemoteDb, _userID);
                  }
              m_UserSetting.LoadUserSettingsIntoMemory();
              // With no profile given, values come from the in-memory user settings and not from
              // the database; a settings profile gives its own values.
              if (settingProfileID == -1)
                  FillDataGridViewsWithData(m_UserSetting);
              else
                  FillDataGridViewsWithData(m_UserSetting, settingProfileID);

              //associating the data changed events to all the data grid view
              dgvTransport.CellValueChanged           += AnyDataGridView_CellValueChanged;
              // Handlers are attached only after the fill, because CellValueChanged also fires on
              // values set in code, and the loaded values must not count as user edits.
              dgvClipCreation.CellValueChanged        += AnyDataGridView_CellValueChanged;
              dgvTake.CellValueChanged                += AnyDataGridView_CellValueChanged;
              dgvPlaylist.CellValueChanged            += AnyDataGridView_CellValueChanged;
              dgvIngest.CellValueChanged              += AnyDataGridView_CellValueChanged;
              dgvLogger.CellValueChanged              += AnyDataGridView_CellValueChanged;
              dgvTimeline.CellValueChanged            += AnyDataGridView_CellValueChanged;
              dgvGeneral.CellValueChanged             += AnyDataGridView_CellValueChanged;
              // Only the General grid also gets a CellEndEdit handler.
              dgvGeneral.CellEndEdit                  += dgvGeneral_CellEndEdit;
             //associating the dirty state events so that edits get committed
              dgvTransport.CurrentCellDirtyStateChanged           += AnyDataGridView_CurrentCellDirtyStateChanged;
              // These handlers commit non-text edits at once, so CellValueChanged fires as soon as
              // a combo or similar cell changes.
              dgvClipCreation.CurrentCellDirtyStateChanged        += AnyDataGridView_CurrentCellDirtyStateChanged;
              dgvTake.CurrentCellDirtyStateChanged                += AnyDataGridView_CurrentCellDirtyStateChanged;
              dgvPlaylist.CurrentCellDirtyStateChanged            += AnyDataGridView_CurrentCellDirtyStateChanged;
              dgvIngest.CurrentCellDirtyStateChanged              += AnyDataGridView_CurrentCellDirtyStateChanged;
              dgvLogger.CurrentCellDirtyStateChanged              += AnyDataGridView_CurrentCellDirtyStateChanged;
              dgvTimeline.CurrentCellDirtyStateChanged            += AnyDataGridView_CurrentCellDirtyStateChanged;
              dgvGeneral.CurrentCellDirtyStateChanged             += AnyDataGridView_CurrentCellDirtyStateChanged;
              // The shared grid frame and the General button position are captured after the
              // alignment above, so they hold the frame all eight grids now share.
              m_Dgvlocation = dgvGeneral.Location;
              m_DgvSize = dgvGeneral.Size;
              m_BtnGeneralLocation = btnGeneral.Location;      
              // the grids, now filled, are the ones SaveChanges writes, styled for the operation
              RefreshSettingsInterface(m_Action);
            }
            catch (Exception e)
            {
                // The failure is logged and not rethrown, so the control still shows whatever
                // setup finished before it.
                CLog.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Gives every category grid exactly the location and size of dgvGeneral, so the grids
        /// overlap and only z-order decides which one is visible.
        /// </summary>
        private void AdjustLocationForDataGridViews()
        {
            try
            {
                dgvPlaylist.Location              = new Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);
                dgvTransport.Location             = new Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);
                dgvTake.Location                  = new Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);
                dgvClipCreation.Location          = new Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);
                dgvIngest.Location                = new Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);
                dgvLogger.Location                = new Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);
                dgvTimeline.Location              = new Point(dgvGeneral.Location.X, dgvGeneral.Location.Y); 

                dgvPlaylist.Size                  = new Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
                dgvTransport.Size                 = new Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
                dgvTake.Size                      = new Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
                dgvClipCreation.Size              = new Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
                dgvIngest.Size                    = new Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
                dgvLogger.Size                    = new Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
                dgvTimeline.Size                  = new Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height); 

            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        

        }
        /// <summary>
        /// Stores in each tab button's Tag the grid it shows. MakeTheseButtonsBehaveLikeTabs reads
        /// this Tag to bring that grid to the front.
        /// </summary>
        private void AssociateDGVToButtons()
        {
            try
            {
                btnClipCreation.Tag = dgvClipCreation;
                btnGeneral.Tag      = dgvGeneral;
                btnPlaylist.Tag     = dgvPlaylist;
                btnTAKE.Tag         = dgvTake;
                btnTransport.Tag    = dgvTransport;
                btnIngest.Tag       = dgvIngest;
                btnLogger.Tag       = dgvLogger;
                btnTimeline.Tag     = dgvTimeline;
            }
            catch (Exception e)
            {

                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Fill each dgv with settings from their respective IpUserSetting instance
        /// that holds a list of Setting (and description) objects.
        /// </summary>
        /// <param name="userSetting"></param>
        /// <param name="settingProfileID"></param>
        private void FillDataGridViewsWithData(Configuration.UserSetting userSetting, int settingProfileID)
        {
            // A profile fill always reads from the database. Passing -1 as the profile reads the
            // default settings instead of a profile's settings.
            FillDataGridViewsWithData(userSetting, settingProfileID, true);
        }
        /// <summary>
        /// Fills from the user settings already loaded into memory, with no database reads. The -1
        /// profile ID is ignored on this path.
        /// </summary>
        private void FillDataGridViewsWithData(Configuration.UserSetting userSetting)
        {
            FillDataGridViewsWithData(userSetting, -1, false);
        }
        /// <summary>
        /// Fill each dgv with settings from their respective IpUserSetting instance
        /// that holds a list of Setting (and description) objects.
        /// </summary>
        /// <param name="userSetting"></param>
        private void FillDataGridViewsWithData(Configuration.UserSetting userSetting,int settingProfileID, bool fromProfile)
        {
            // Fills the grid rows built by BuildAllDgvs, matching settings to rows by walking the
            // setting enum with one row counter per category. For each setting it writes the value
            // into the value cell, sets the Global/User scope cell, and greys the row when the
            // setting is global.
            try
            {
                // A null settings object throws here and is caught by the outer catch, so nothing
                // is filled and the grids keep their built values.
                if (userSetting == null)
                {
                    throw new ApplicationException("userSetting is null where it should not be...");
                }//end if
                //loads default settings into each.                       
                Int32 generalRow = 0, transportRow = 0, clipCreationRow = 0, takeRow = 0,
                      playlistRow = 0, ingestRow = 0, loggerRow = 0, timelineRow = 0;
                Setting
                    currentSetting;
                // Enum.GetValues returns the IDs ordered by their numeric values, so each category
                // counter advances in that order. The rows must have been added in the same order
                // for the tag check below to match.
                foreach (CSettingInfo.SettingsID settingID in Enum.GetValues(typeof(CSettingInfo.SettingsID)))
                {
                    // the rows are the factory settings': the IDs that only other programs read have none
                    if (settingID != CSettingInfo.SettingsID._SYS_NO_ID && CSettingList.FactorySettings.ContainsKey(settingID))
                    {
                        // The value source is chosen as follows: a profile with -1 gives the
                        // database defaults, a profile ID gives the database profile values, and a
                        // fill that is not from a profile gives the in-memory user values.
                        if (fromProfile)
                        {
                            if (settingProfileID == -1)
                            {
                                currentSetting = userSetting.GetDefaultSettingFromDB(settingID);
                            }
                            else
                            {
                                currentSetting = userSetting.GetProfileSettingFromDB(settingID, settingProfileID);
                            }
                        }
                        else
                        {
                            currentSetting = userSetting.GetUserSettingNoDB(settingID);
                        }
                        // An unknown category reaches the default branch below and throws outside
                        // the inner try. The outer catch then logs it and ends the whole fill,
                        // leaving any later settings unfilled.
                        SettingCategory cat = GetSettingCategory(settingID);
                        DataGridView dgv = null;
                        Int32 dgvRow;
                        // Takes the next free row of the setting's category grid and moves that
                        // category's counter on by one.
                        switch (cat)
                        {
                            case SettingCategory.General:
                                dgv = dgvGeneral;
                                dgvRow = generalRow;
                                generalRow++;
                                break;
                            case SettingCategory.Transport:
                                dgv = dgvTransport;
                                dgvRow = transportRow;
                                transportRow++;
                                break;
                            case SettingCategory.ClipCreation:
                                dgv = dgvClipCreation;
                                dgvRow = clipCreationRow;
                                clipCreationRow++;
                                break;
                            case SettingCategory.TAKE:
                                dgv = dgvTake;
                                dgvRow = takeRow;
                                takeRow++;
                                break;
                            case SettingCategory.Playlist:
                                dgv = dgvPlaylist;
                                dgvRow = playlistRow;
                                playlistRow++;
                                break;
                            case SettingCategory.Ingest:
                                dgv = dgvIngest;
                                dgvRow = ingestRow;
                                ingestRow++;
                                break;
                            case SettingCategory.Logger:
                                dgv = dgvLogger;
                                dgvRow = loggerRow;
                                loggerRow++;
                                break;                            
                            case SettingCategory.Timeline:
                                dgv = dgvTimeline;
                                dgvRow = timelineRow;
                                timelineRow++;
                                break;
                            default:
                                throw new ApplicationException("No setting category for setting " + settingID.ToString());
                        }
                        try
                        {
                            // The row's first cell carries the setting ID as its Tag, set by
                            // BuildAllDgvs. A value is written only when that Tag matches the ID
                            // being filled. A row index past the end of the grid throws and is
                            // logged by the inner catch, and the loop goes on.
                            if (settingID == (CSettingInfo.SettingsID)dgv[0, dgvRow].Tag)
                            {
                                ((ISettingsBindableCell)dgv.Rows[dgvRow].Cells[3]).setSettingValue(currentSetting);
                                // The scope combo shows m_Global or m_User, the same two items
                                // BuildAllDgvs put in its list.
                                dgv.Rows[dgvRow].Cells[2].Value = currentSetting.IsGlobal ? m_Global : m_User;
                                dgv.Rows[dgvRow].DefaultCellStyle = currentSetting.IsGlobal ? cellDisabled : cellEnabled;
                            }                            
                            else
                            {//this conditional block should never happen if the row/settings mapping is correct.
                                // On a mismatch the counter goes back, so the row is not used up
                                // and the next setting of that category tries it. For example,
                                // General counter 1 becomes 2 and then 1 again, so the next
                                // General ID is checked against row 1.
                                switch (cat)
                                {
                                    case SettingCategory.General:
                                        generalRow--;
                                        break;
                                    case SettingCategory.Transport:
                                        transportRow--;
                                        break;
                                    case SettingCategory.ClipCreation:
                                        clipCreationRow--;
                                        break;
                                    case SettingCategory.TAKE:
                                        takeRow--;
                                        break;
                                    case SettingCategory.Playlist:
                                        playlistRow--;
                                        break;
                                    case SettingCategory.Ingest:
                                        ingestRow--;
                                        break;
                                    case SettingCategory.Logger:
                                        loggerRow--;
                                        break;                                    
                                    case SettingCategory.Timeline:
                                        timelineRow--;
                                        break;
                                }//end switch (cat)
                            }//end if..else
                        }
                        catch (Exception e)
                        {
                            // This only logs a failure for one setting, so the remaining settings
                            // are still filled.
                            CLog.AddException(m_LogType,e);
                        }
                    }//end if
                }//end foreach (CSettingInfo.SettingsID settingID in Enum.GetValues(typeof(CSettingInfo.SettingsID)))                
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType,e);
            }
        }//end method FillDataGridViewsWithData

        /// <summary>
        /// Get the SettingCategory for a given Setting
        /// </summary>
        /// <param name="settingID"></param>
        /// <returns></returns>
        private SettingCategory GetSettingCategory(CSettingInfo.SettingsID settingID) 
        {
            // Picks the category from the first three characters of the enum member's name. For
            // example, a name starting "PL_" gives Playlist, "AUT" is filed with "ING" under
            // Ingest, and "IPE" is filed with "TIM" under Timeline. The match is case-sensitive.
            // Any other prefix gives Gasp_Unknown.
            try
            {
                // A name shorter than three characters makes Substring throw, and an undefined
                // value makes GetName return null. Both cases are caught below and give
                // Gasp_Unknown.
                string settingStr = Enum.GetName(typeof(CSettingInfo.SettingsID), settingID).Substring(0, 3);

                switch (settingStr)
                {
                    case "GEN":
                        return SettingCategory.General;
                    case "TRA":
                        return SettingCategory.Transport;
                    case "TAK":
                        return SettingCategory.TAKE;
                    case "PL_":
                        return SettingCategory.Playlist;
                    case "CLI":
                        return SettingCategory.ClipCreation;
                    case "ING":
                    case "AUT":
                        return SettingCategory.Ingest;
                    case "LOG":
                        return SettingCategory.Logger;
                    case "TIM":
                    case "IPE":
                        return SettingCategory.Timeline;
                }//end switch (settingStr)
                return SettingCategory.Gasp_Unknown;
            }//end try
            catch (Exception e)
            {
                CLog.AddException(m_LogType,e);
            }
            return SettingCategory.Gasp_Unknown;
        }
               
        /// <summary>
        /// Returns the setting's own ToString text. settingID is not used. On any exception, for
        /// example a null setting, it logs and returns null.
        /// </summary>
        protected string GetValue(Setting currentSetting, CSettingInfo.SettingsID settingID)
        {
            try
            {
                return currentSetting.ToString();
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType,e);
                return null;
            }
        }

        /// <summary>
        /// Does everything related to building the dgvs
        /// </summary>
        private void BuildAllDgvs()
        {
            // Creates the columns of the eight grids, adds one row per factory setting to its
            // category grid, and records each row's index in m_SettingsRows, then applies the same
            // layout to every grid.
            try
            {
                DataGridView[] dgvs = new DataGridView[]{dgvGeneral, dgvPlaylist, dgvClipCreation, dgvTake, dgvTransport, dgvIngest, dgvLogger, dgvTimeline };

                // The map is rebuilt from scratch here, so setSettingValue only finds rows created
                // by the latest build.
                m_SettingsRows = new Dictionary<DataGridView, Dictionary<CSettingInfo.SettingsID, Int32>>();
                //init / name the datagridview
                foreach (DataGridView dgv in dgvs)
                {
                    m_SettingsRows.Add(dgv, new Dictionary<CSettingInfo.SettingsID, Int32>());
                    //add the column
                    for (Columns i = Columns.Name; i < Columns.Count; i++)
                    {                     
                           // Adds one column for each Columns value from Name up to, but not
                           // including, Count.
                           dgv.Columns.Add(new DataGridViewColumn()); 
                    }
                    //name columns
                    dgv.Columns[(int)Columns.Name].Name = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_NAME");
                    // Column headers come from the resource strings under these keys.
                    dgv.Columns[(int)Columns.Description].Name = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_DESCRIPTION");
                    dgv.Columns[(int)Columns.Type].Name = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_TYPE");  
                    dgv.Columns[(int)Columns.CurrentValue].Name = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_DEFVAL");

                    // The minimum widths stop Fill mode from shrinking a column below these
                    // constants, and the fill weights below share out the remaining width.
                    dgv.Columns[(int)Columns.Name].MinimumWidth = NAME_LENGTH;                    
                    dgv.Columns[(int)Columns.Description].MinimumWidth = DESC_LENGTH;                    
                    dgv.Columns[(int)Columns.Type].MinimumWidth = TYPE_LENGTH;
                    dgv.Columns[(int)Columns.CurrentValue].MinimumWidth = DEF_VALUE_LENGTH;

                    dgv.Columns[(int)Columns.Description].FillWeight = COL_DESC_FILL_W;
                    dgv.Columns[(int)Columns.Type].FillWeight = COL_TYPE_FILL_W;
                    dgv.Columns[(int)Columns.CurrentValue].FillWeight = COL_DEFV_FILL_W;
                }

                //Add Rows in dgv
                foreach (Setting setting in CSettingList.FactorySettings.Values)
                {
                    DataGridView dgv = null;
                    // Unlike the fill step, a setting with an unknown category is put in the
                    // General grid here instead of causing an error.
                    switch (GetSettingCategory(setting.ID))
                    {
                        case SettingCategory.General:
                            dgv = dgvGeneral;
                            break;
                        case SettingCategory.ClipCreation:
                            dgv = dgvClipCreation;
                            break;
                        case SettingCategory.Playlist:
                            dgv = dgvPlaylist;
                            break;
                        case SettingCategory.TAKE:
                            dgv = dgvTake;
                            break;
                        case SettingCategory.Transport:
                            dgv = dgvTransport;
                            break;
                        case SettingCategory.Ingest:
                            dgv = dgvIngest;
                            break;
                        case SettingCategory.Logger:
                            dgv = dgvLogger;
                            break;
                        case SettingCategory.Timeline:
                            dgv = dgvTimeline;
                            break;                        
                        default:
                            dgv = dgvGeneral;
                            break;
                    }
                    // The cells are added in a fixed order, and the fill step depends on it: 0
                    // read-only name, 1 read-only description, 2 Global/User combo, 3 value cell.
                    DataGridViewRow newSettingRow = new DataGridViewRow();

                    newSettingRow.Cells.Add(new DataGridViewTextBoxCell());
                    newSettingRow.Cells[0].ReadOnly = true;
                    newSettingRow.Cells[0].Value = CSettingInfo.Name(setting.ID);
                    // This Tag is what FillDataGridViewsWithData compares against to check that a
                    // row belongs to the setting being filled.
                    newSettingRow.Cells[0].Tag = setting.ID;
                    
                    newSettingRow.Cells.Add(new DataGridViewTextBoxCell());
                    newSettingRow.Cells[1].ReadOnly = true;
                    newSettingRow.Cells[1].Value = CSettingInfo.Description(setting.ID);                    
                    
                    newSettingRow.Cells.Add(new DataGridViewComboBoxCell());
                    ((DataGridViewComboBoxCell)newSettingRow.Cells[2]).Items.Add(m_Global);
                    ((DataGridViewComboBoxCell)newSettingRow.Cells[2]).Items.Add(m_User);
                    // A new row starts with User scope until the fill sets the real scope.
                    newSettingRow.Cells[2].Value = m_User;

                    // The value cell type comes from CellFactory. It gets a clone of the factory
                    // setting, not the entry held in FactorySettings itself.
                    newSettingRow.Cells.Add(CellFactory.getCell((Setting)setting.Clone(), LSM_Video, m_ListOfLSM));
                                        
                    // DummyLoad is the starting save flag. setSettingValue adds DefaultValue to it
                    // with a bitwise OR.
                    newSettingRow.Tag = ToBeSaved.DummyLoad;
                    
                    dgv.Rows.Add(newSettingRow);
                    // Index is read after the row is added to the grid, so it is the row's real
                    // position. A second row with the same ID in one grid makes Dictionary.Add
                    // throw, and the outer catch then stops the build.
                    m_SettingsRows[dgv].Add(setting.ID, newSettingRow.Index);                    
                }//end foreach (Setting setting in CSettingList.FactorySettings.Values)

                //styling of Every dgv
                foreach (DataGridView dgv in dgvs)
                {
                    // Wrapping combined with AllCells row sizing lets long descriptions grow the
                    // row height instead of being cut off.
                    dgv.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                    // Anchoring all four sides makes the stacked grids resize together with the
                    // control, so they keep sharing one frame.
                    dgv.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
                    dgv.RowHeadersVisible = false;
                    dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    dgv.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
                }
                
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType,e);
            }
        }//end method BuildAllDgvs

        /// <summary>
        /// Writes a value into one setting's value cell and marks the row. The row is found through
        /// m_SettingsRows. An unknown grid or ID throws KeyNotFoundException, which is logged, and
        /// nothing changes.
        /// </summary>
        private void setSettingValue(DataGridView _grid, CSettingInfo.SettingsID _ID, object _value)
        {
            try
            {
                int row = m_SettingsRows[_grid][_ID];
                ISettingsBindableCell cell = (ISettingsBindableCell)_grid[(int)Columns.CurrentValue, row];
                Setting setting = cell.getSettingValue();
                // The value is set on the setting object taken from the cell and then handed back
                // through setSettingValue, so the cell updates its own display.
                setting.Value = _value;
                cell.setSettingValue(setting);

                // OR-ing keeps the flags the row already had. For example, DummyLoad becomes
                // DummyLoad | DefaultValue.
                _grid.Rows[row].Tag = (ToBeSaved)_grid.Rows[row].Tag | ToBeSaved.DefaultValue;
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType,e);
            }

        }//end method setSettingValue


      
        /// <summary>
        /// Hides the scope column and colours every cell according to the operation. For
        /// CreateProfile and EditUser, global rows are grey with a read-only value, and user rows
        /// are normal and editable. Any other operation makes every value editable.
        /// </summary>
        private void ApplySettingsToEveryDataGridView(ref List<DataGridView> everyDataGridView, Operation action)
        {
            try
            {
                if (everyDataGridView == null)
                {//this is the default - should not happen
                    // RefreshSettingsInterface passes the EveryDataGridView field itself by ref,
                    // so the list assigned to the field here is also seen through
                    // everyDataGridView in the loop below.
                    EveryDataGridView = new List<DataGridView>();
                    EveryDataGridView.Add(dgvGeneral);
                    EveryDataGridView.Add(dgvClipCreation);
                    EveryDataGridView.Add(dgvPlaylist);
                    EveryDataGridView.Add(dgvTake);
                    EveryDataGridView.Add(dgvTransport);
                    EveryDataGridView.Add(dgvLogger);
                    EveryDataGridView.Add(dgvIngest);
                    EveryDataGridView.Add(dgvTimeline);                  
                }//end if
                
                foreach (DataGridView dgv in everyDataGridView)
                {
                    #region styling dgv for USM                     
                        // The scope cell stays in the row and is still read below, even though its
                        // column is hidden.
                        dgv.Columns[(int)Columns.Settings].Visible = false;                                            
                        foreach (DataGridViewRow row in dgv.Rows)
                        {                            
                            foreach(DataGridViewCell cell in row.Cells)
                            {//modify the current cell style        
                                if (action == Operation.CreateProfile || action == Operation.EditUser)
                                {
                                    // The scope column is hidden, but its value still decides
                                    // whether the row's value can be edited.
                                    if((string)row.Cells[(int)Columns.Settings].Value == m_Global)
                                    {
                                        cell.Style.SelectionForeColor = TorvoLinSystemColors.ControlDark;
                                        cell.Style.ForeColor = TorvoLinSystemColors.ControlDark;
                                        cell.OwningRow.Cells[(int)Columns.CurrentValue].ReadOnly = true;

                                    }
                                    else
                                    {
                                        cell.Style.SelectionForeColor = TorvoLinSystemColors.ControlText;
                                        cell.Style.ForeColor = TorvoLinSystemColors.ControlText;
                                        cell.OwningRow.Cells[(int)Columns.CurrentValue].ReadOnly = false;
                                    }
                                }
                                else
                                {
                                    // Operations other than CreateProfile and EditUser ignore the
                                    // scope, so every value cell is editable.
                                    cell.Style.SelectionForeColor = TorvoLinSystemColors.ControlText;
                                    cell.Style.ForeColor = TorvoLinSystemColors.ControlText;
                                    cell.OwningRow.Cells[(int)Columns.CurrentValue].ReadOnly = false;
                                }
                               // End if..else               
                            }//end foreach                        
                        }//end foreach
                        #endregion styling dgv for USM
                }//end foreach (DataGridView dgv in EveryDataGridView)
                         
            }//end try
            catch (Exception e)
            {
                CLog.AddException(m_LogType,e);
            }


        }//end method ApplySettingsToEveryDataGridView(ref List<DataGridView> everyDataGridView)

        /// <summary>
        /// Blanks the value cell of every row in the given grids. When called with ref to the
        /// EveryDataGridView field, a null field is first filled with all eight grids, the same way
        /// ApplySettingsToEveryDataGridView does.
        /// </summary>
        private void ClearEveryDataGridView(ref List<DataGridView> everyDataGridView)
        {
            try
            {
              if (everyDataGridView == null)
                {//this is the default - should not happen
                    EveryDataGridView = new System.Collections.Generic.List<DataGridView>();
                    EveryDataGridView.Add(dgvGeneral);
                    EveryDataGridView.Add(dgvClipCreation);
                    EveryDataGridView.Add(dgvPlaylist);
                    EveryDataGridView.Add(dgvTake);
                    EveryDataGridView.Add(dgvTransport);
                    EveryDataGridView.Add(dgvIngest);
                    EveryDataGridView.Add(dgvLogger);
                    EveryDataGridView.Add(dgvTimeline);                    
                }//end if

                foreach (DataGridView dgv in everyDataGridView)
                {
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        // Only the value cell is blanked. Name, description, scope and the row's
                        // save flag are left as they are.
                        row.Cells[3].Value = "";
                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType,e);
            }
        }//end method ClearEveryDataGridView(ref List<DataGridView> everyDataGridView)
        /// <summary>
        /// Restyles all grids for an operation through the shared EveryDataGridView list, which is
        /// passed by ref so a null list gets filled in.
        /// </summary>
        private void RefreshSettingsInterface(Operation action)
        {
            try
            {
                ApplySettingsToEveryDataGridView(ref EveryDataGridView, action);  
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType,e);
            }

        }
        /// <summary>
        /// Makes a group of buttons act like tabs: the clicked button gets a highlight and its
        /// tagged grid is brought to the front, while the previous button and grid are reset.
        /// </summary>
        private void MakeTheseButtonsBehaveLikeTabs(Object sender, EventArgs e)
        {
            try
            {
                IpdButton clickedbutton = (IpdButton)sender;

                #region handling of the last clicked button by setting the color back and setting the selected button property to false

                // On the first call no button has been selected yet. btnGeneral's colours are then
                // saved as the unselected colours that every previous button is given back.
                if (m_LastClickedButton == null)
                {
                    m_LastClickedButton = this.btnGeneral;
                    m_ColorFrom = this.btnGeneral.ButtonColorFrom;
                    m_ColorTo = this.btnGeneral.ButtonColorTo;

                }
                // The previous button is reset before the clicked one is highlighted. When the
                // same button is clicked again, it is reset and then highlighted once more.
                m_LastClickedButton.Checked = false;
                m_LastClickedButton.ButtonColorFrom = m_ColorFrom;
                m_LastClickedButton.ButtonColorTo = m_ColorTo;
                clickedbutton.Checked = true;
                // These fixed ARGB values are the highlight colours of the selected tab.
                clickedbutton.ButtonColorFrom = Color.FromArgb(225, 86, 192, 217);
                clickedbutton.ButtonColorTo = Color.FromArgb(225, 90, 194, 218);
                m_LastClickedButton = clickedbutton;
                #endregion handling of the last clicked button by setting the color back and setting the selected button property to false

                #region handling of the datagridviews for the menu

                if (m_VisibleDataGridView == null)
                {

                    m_VisibleDataGridView = this.dgvGeneral;

                }
                // The grids overlap exactly, so sending the old grid back and bringing the tagged
                // one forward is the whole tab switch.
                m_VisibleDataGridView.SendToBack();
                // The button's Tag must hold a grid, as AssociateDGVToButtons sets it. Otherwise
                // the cast fails and is logged, after the old grid has already been sent back.
                m_VisibleDataGridView = (DataGridView)clickedbutton.Tag;
                m_VisibleDataGridView.BringToFront();

                #endregion handling of the datagridviews for the menu
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType,ex);
            }

        }
        /// <summary>
        /// Checks a variable-speed percentage and normalises it in place. For example, "+50%" or
        /// "50" becomes "+050%" and returns true. Unparsable or out-of-range input resets speed to
        /// LegalValueForSpeed and returns false.
        /// </summary>
        private bool ValidateVarSpeedString(ref string speed)
        {
            try
            {
                // A null input is replaced by the legal value, which is then checked like any
                // other input.
                if (speed == null)
                {
                    speed = this.LegalValueForSpeed;
                }

                #region get rid of '+' and '%'
                // TrimStart removes every leading plus and TrimEnd every trailing percent sign, so
                // "++20%%" becomes "20".
                speed = speed.TrimStart('+');
                speed = speed.TrimEnd('%');
                #endregion get rid of '+' and '%'

                #region convert to int32 and range check
                int sp = TYPE_LENGTH;
                try
                {
                    // Any text that is not an integer, including an empty string, lands in the
                    // catch, which resets the value and returns false.
                    sp = Convert.ToInt32(speed);
                }
                catch
                {
                    speed = this.LegalValueForSpeed;
                    return false;
                }

                // Accepts 1 to 300. For example, 0, 301 and "-5" are all rejected.
                if ((sp < 1) || (sp > 300))
                {
                    speed = this.LegalValueForSpeed;
                    return false;
                }
                //here if good range
                speed = string.Format("+{0:000}%", sp);
                // At this point speed holds a plus sign, three zero-padded digits and a percent
                // sign. For example, 7 becomes "+007%".
                return true;
                #endregion convert to int32 and range check
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType,e);
                return false;
            }
        }//end method ValidateVarSpeedString( string& x)
        /// <summary>
        /// Checks a fast-forward speed of a sign and up to two digits, and normalises it in place
        /// to a sign plus two digits, within -35 to +35. For example, "5" becomes "+05" and "-7"
        /// becomes "-07". Unlike the variable-speed check, failing input is not reset to a legal
        /// value.
        /// </summary>
        private bool ValidateFFSpeedString(ref string speed)
        {
            try
            {
                // A null input is replaced by LevalValueForFFspeed, which then goes through the
                // same checks.
                if (speed == null)
                {
                    speed = this.LevalValueForFFspeed;
                }

                #region range check the length
                // One to three characters are allowed: a sign plus at most two digits.
                if (speed.Length > 3)
                {
                    return false;
                }

                if (speed.Length < 1)
                {
                    return false;
                }
                #endregion range check the length

                //also change to lower case
                char[] speedChars = new char[3];
                // The char array sized 3 is replaced by the array ToCharArray returns, which has
                // the string's own length.
                speedChars = speed.ToLower().ToCharArray();
                //the sign is always gonna be in the string, we are just not sure where it is
                //find out where it is and/or where it should be
                if ((speedChars[0] != '-') && (speedChars[0] != '+'))
                {
                    // With no sign and room left, a plus is added and the check runs again on the
                    // new string. "12" becomes "+12" and passes. "123" has no room and fails. The
                    // caller keeps the added plus even when the second check fails, for example
                    // "ab" is left as "+ab".
                    if (speed.Length < 3)
                    {
                        speed = "+" + speed;
                        return ValidateFFSpeedString(ref speed);
                    }
                    else
                    {
                        return false;
                    }
                }

                #region range check the number of characters in the string
                // A lone "+" or "-" fails here, because it has no digit after the sign.
                if (speed.Length < 2)
                {
                    return false;
                }
                #endregion range check the number of characters in the string

                #region range check the numers
                // The characters after the sign must be numeric, so "+a" and "-1x" fail before any
                // conversion.
                if (!char.IsNumber(speed, 1))
                {
                    return false;
                }
                if (speed.Length > 2)
                {
                    if (!char.IsNumber(speed, 2))
                    {
                        return false;
                    }
                }
                #endregion range check the numers

                #region range check the value
                // Convert.ToInt32 accepts the leading sign, so "+12" gives 12 and "-07" gives -7.
                Int32 data = Convert.ToInt32(speed);
                // Values beyond ±35 fail. For example, "+36" and "-36" are rejected and "-35"
                // passes.
                if (data > 35)
                {
                    return false;
                }
                if (data < -35)
                {
                    return false;
                }
                #endregion range check the value

                // Zero counts as positive, so "-0" is normalised to "+00".
                if (data > -1)
                {
                    speed = string.Format("+{0:00}", data);
                }
                else
                {
                    speed = string.Format("-{0:00}", (-data));
                }

                // speed now holds a sign followed by exactly two digits.
                return true;
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType,e);
                return false;
            }


        }//end method ValidateFFSpeedString(ref string speed)

        /// <summary>
        /// Commit edits once the value of a cell changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AnyDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a pending edit at once unless the current row's value cell is a text box.
            // Combo and similar cells then raise CellValueChanged as soon as they change, while
            // text boxes commit only when editing ends.
            try
            {
                DataGridView dgv = (DataGridView)sender;
                
                // Hidden grids are skipped, which leaves only the grid on the front tab acting.
                if (!((DataGridView)(sender)).Visible)
                {
                    return;
                }

                if (dgv.ReadOnly)
                {
                    return;
                }

                // The check looks at the current row's value cell, not at the cell that became
                // dirty. An edit of the scope combo is therefore committed at once only when that
                // row's value cell is not a text box.
                bool isTextBox = dgv.Rows[dgv.CurrentRow.Index].Cells[3] is DataGridViewTextBoxCell;
                if (!isTextBox)
                {
                    dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ue)
            {
                CLog.AddException(m_LogType,ue);
            }
        }//end method AnyDataGridView_CurrentCellDirtyStateChanged
        #endregion non-public methods
    }//end class ucUserInfo
}//end namespace
