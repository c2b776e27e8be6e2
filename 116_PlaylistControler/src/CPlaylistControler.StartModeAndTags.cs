/*
 * Lets the user or an API caller change how selected clips in the playlist start and how they
 * hold, and drives the tag, transition-reset, context-menu and clip-preview actions of the
 * playlist grid. setStartMode reads the selected clip rows and, when the player is linked to
 * program, GPI trigger data. It then shows the StartMode dialog and writes a modified clone of
 * each clip through m_PlaylistsXT.UpdateElem under one shared operation Guid. The two API methods
 * do the same for one element found by Guid, inside a pending ticket on UInt32.MaxValue that
 * TreatOperationSucceed closes. ResetTransition and InsertTag hand the selected clips to
 * PlaylistElemManager, ContextuelMenuOpening sets the grid selection from the recorded mouse-down
 * hit, and PreviewLinkedClip reads an AssetItem row and loads it into a linked control panel.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlClient;
using System.Linq;

using TorvoLinReturnCode.TorvoLinReturnDefinition;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;
using TORVOLINMessageBox;
using IpdDataObject;
using MonitoringManager;
using CLog = Log.CLog;
using PlayerControler;
using RenlaNix;
using JallaDex;
using Settings;
using static RenlaNix.CCShowDelegate;
using ComponentManager;
using ControlPanel;
using UndoManager;
using ScreenManager;
using UserManager;
using ControlPanelUtils;

namespace PlaylistControler
{
	/// <summary>
	/// Summary description for CPlaylistControler.
	/// This class controls the GUI. It feeds its dataset(Binning) with all playlist elements.
	/// It will treat events from the GUI by using CPlaylistsXT.
	/// It also implements IMonitorable.
	/// </summary>
	public partial class CPlaylistControler : IMonitorable, IChannelView
	{	
        #region Start Mode

        /// <summary>
        /// Applies the chosen mode, still mode, transition timer and start time to each selected
        /// clip that may still be modified. Exceptions are logged, and the finally block disposes
        /// the dialog and reactivates the view on every exit path, early returns included.
        /// </summary>
        internal void setStartMode()
        {
            StartMode dlgStartMode = null;
            try
            {
                // One Guid is made per dialog run and passed to every UpdateElem call below, so
                // all updates from this run share one operation id; the API methods pass
                // Guid.Empty instead.
                Guid operationGuid = Guid.NewGuid();
                // keep rows selected be user
                List<int> selectedRows = m_View.getClipListSelectedRows();
                List<PlaylistCtrlPlaylistElem> playlistElemSelected = new List<PlaylistCtrlPlaylistElem>();
                if (selectedRows != null)
                {
                    foreach (int i in selectedRows)
                    {
                        // Only rows whose element type is Clip are kept, and other row types are
                        // skipped without a message; the selected row indices index straight into
                        // PlaylistElem.
                        if (PlaylistElem[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Clip)
                        {
                            playlistElemSelected.Add(PlaylistElem[i].Value);
                        }
                    }
                }

                // With no clip selected, the method returns before any dialog is built; the
                // finally block still runs and reactivates the view.
                if (playlistElemSelected.Count == 0)
                    return;

                // These defaults reach the dialog when the player is not linked to program or no
                // GPI entry matches: not linked, empty channel name, and zero for both entry
                // number and trigger.
                bool bIsLinkedToPGM = false;
                string sChannelName = "";
                int nSelectedElem = 0;
                int nRoutageMachineTrigger = 0;

                if ((m_PlayerControler != null) && (m_PlayerControler.IsLinkedToPGM))
                {
                    bIsLinkedToPGM = true;
                    sChannelName = m_PlayerControler.CurrentChannelInfo.ChannelName;
                    InfoGPIIns infoGPIIns = new InfoGPIIns();
                    if (m_PlayerControler.CurrentChannelInfo.RoutageMachineNum > 0)
                    {
                        // GPI input information is fetched only when the channel has a routage
                        // machine number above zero.
                        infoGPIIns = StatusPollingII.StatusPollingClient.GetInfoGpiIns(m_PlayerControler.CurrentChannelInfo.RoutageMachineNum);

                        for (int nInsert = 0; nInsert < infoGPIIns.InfoGPIInList.Length; nInsert++)
                        {
                            // An entry matches when its Channel equals the channel number minus
                            // one and its Action equals 1, so for ChannelNum 3 the scan looks for
                            // Channel 2; it stops at the first match.
                            if ((infoGPIIns.InfoGPIInList[nInsert].Value.Channel.Value == m_PlayerControler.CurrentChannelInfo.ChannelNum - 1) &&
                                (infoGPIIns.InfoGPIInList[nInsert].Value.Action.Value == 1))
                            {
                                // The stored entry number is one-based so that zero still means no
                                // match: a match at index 2 gives 3.
                                nSelectedElem = nInsert + 1;
                                nRoutageMachineTrigger = infoGPIIns.InfoGPIInList[nInsert].Value.Trigger.Value;
                                break;
                            }
                        }
                    }
                }

                // Only the first selected clip seeds the dialog's initial values, although the
                // result is applied to every selected clip that passes the checks.
                dlgStartMode = new StartMode(playlistElemSelected[0], bIsLinkedToPGM, sChannelName, nSelectedElem, nRoutageMachineTrigger, null)
                {
                    StartPosition = FormStartPosition.Manual
                };
                // StartPosition must be Manual for the location set by SetFormLocation to be kept
                // when the dialog opens.
                ScreenManager.ScreenManager.SetFormLocation(dlgStartMode, m_View.ParentForm);


                DialogResult dialogResult = dlgStartMode.ShowDialog(m_View.ParentForm);
                // Any result other than OK leaves every element unchanged.
                if (dialogResult == DialogResult.OK)
                {
                    //Re-check all selected clip as the user can has change the lock state.
                    //Remove elem or add error message
                    for (int i = 0; i < playlistElemSelected.Count;i++)
                    {
                        // The lock state is checked again after the dialog closes. Removing at i
                        // and stepping i back keeps the next clip from being skipped: with three
                        // clips where the second is refused, the list shrinks to two and index 1
                        // is examined again. One error is added per refused clip.
                        if (!isModificationAllowed(playlistElemSelected[i]))
                        {
                            playlistElemSelected.RemoveAt(i);
                            i--;
                            ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TENSECBEFLIVE");
                        }
                    }

                    for (int i = 0; i < playlistElemSelected.Count; i++)
                    {
                        // The clone starts with all change flags cleared and only ID flagged
                        // before the new values are set. The original in playlistElemSelected
                        // stays as it was and is handed to UpdateElem together with the clone.
                        PlaylistCtrlPlaylistElem playlistElem = (PlaylistCtrlPlaylistElem)playlistElemSelected[i].Clone();
                        playlistElem.ResetAllWasChanged();
                        playlistElem.ID.WasChanged = true;

                        // Verify if an element with the same execution time is defined
                        if (dlgStartMode.StartModeValue == CIPRemoteConstants.ElemPlsStartMode.Execute || dlgStartMode.StartModeValue == CIPRemoteConstants.ElemPlsStartMode.ExecuteODiffered)
                        {
                            // For Execute and ExecuteODiffered, a clip holding exactly the same
                            // start time makes the method report it and return. That return ends
                            // the whole loop: clips updated in earlier iterations keep their new
                            // settings and later ones are not touched.
                            string sElemExecute = GetElemWithSameStartTime(dlgStartMode.StartOnTime, playlistElem, m_PlaylistItem).Trim();
                            if (sElemExecute != "")
                            {
                                ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_BADJUMPONTIME", sElemExecute);
                                return;
                            }

                            uint ulUniqueAccessDelay = 0;
                            TimeCode uniqueAccessDelay = TimeCode.Empty;
                            // A user-configured GPI access delay, converted to IRQ units, takes
                            // precedence over the delay derived from the element.
                            this.UserManager.GetUserSetting(CSettingInfo.SettingsID.SETTING_DEFAULT_GPI_ACCESS_DELAY, ref uniqueAccessDelay);
                            // When the setting is empty, the delay is the span from ProtectIn to
                            // VideoBorneIn scaled by SpeedD over SpeedN. For example, VideoBorneIn
                            // 1000, ProtectIn 900, SpeedD 2 and SpeedN 1 give 200.
                            if (uniqueAccessDelay != TimeCode.Empty)
                            {
                                ulUniqueAccessDelay = uniqueAccessDelay.ToIRQ();
                            }
                            else
                            {
                                // In IRQ - Amount of extra time after the end of the element to add for mnx waitforxxx detection.
                                ulUniqueAccessDelay = (uint)((long)(ulong)(playlistElem.VideoBorneIn.Value - playlistElem.ProtectIn.Value) * (short)playlistElem.SpeedD / (short)playlistElem.SpeedN);
                            }

                            // Verify if an element with close execution time is defined
                            PlaylistCtrlPlaylistElem playlistempoElemWithCloseStartTime = GetElemWithCloseStartTime(dlgStartMode.StartOnTime, playlistElem.ID.Value, m_PlaylistItem, ulUniqueAccessDelay);

                            // A close start time is only a warning: the user sees the other clip's
                            // name and start time and may go on with OK. Cancel returns as above
                            // and ends the loop.
                            if (playlistempoElemWithCloseStartTime != null)
                            {
                                // In the resource string, %1 and %2 are replaced by the other
                                // clip's trimmed name and its start time.
                                string sConfirmMessage = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_STARTMODE_ALREADY_DEFINED").Replace("%1", playlistempoElemWithCloseStartTime.ClipName.Value.Trim()).Replace("%2", playlistempoElemWithCloseStartTime.StartModeTime.Value.ToString());
                                // The date sentence is appended only when the other clip's start
                                // time carries a date different from the date of TimeCode.Empty,
                                // and it is formatted as day, abbreviated month and year.
                                if (playlistempoElemWithCloseStartTime.StartModeTime.Value.ToDateTime().Date != TimeCode.Empty.ToDateTime().Date)
                                    sConfirmMessage += " " + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_STARTMODE_ALREADY_DEFINED_EXTRA_DATE").Replace("%1", playlistempoElemWithCloseStartTime.StartModeTime.Value.ToDateTime().ToString("dd-MMM-yyyy"));

                                if (ZensaRo.MessageBox.Show(m_View.ParentForm, sConfirmMessage, JallaDex.JallaDex.RsxMgr.GetString("WARNING"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                    return;
                            }
                        }

                        //don't apply the transition if Play or Pause is selected
                        if(dlgStartMode.StartModeValue != CIPRemoteConstants.ElemPlsStartMode.Hold && dlgStartMode.StartModeValue != CIPRemoteConstants.ElemPlsStartMode.ExecuteODiffered)
                        {
                            // Outside Hold and ExecuteODiffered, the video and audio effects are
                            // both forced to Cut with zero duration; for those two modes the clip
                            // keeps its existing transition.
                            playlistElem.VideoEffectType.Value = Convert.ToByte(CIPRemoteConstants.VideoFX.Cut);
                            playlistElem.AudioEffectType.Value = Convert.ToByte(CIPRemoteConstants.AudioFX.Cut);
                            playlistElem.VideoEffectDuration.Value = 0;
                            playlistElem.AudioEffectDuration.Value = 0;  
                        }

                        // These four values are copied from the dialog for every clip, whatever
                        // start mode was chosen.
                        playlistElem.StillMode.Value = dlgStartMode.StillMode;
                        playlistElem.TransitionTimer.Value = (short)dlgStartMode.TransitionTimer;
                        playlistElem.StartMode.Value = dlgStartMode.StartModeValue;
                        playlistElem.StartModeTime.Value = dlgStartMode.StartOnTime;

                        //set Start Mode for each selected playlist element
                        m_PlaylistsXT.UpdateElem(playlistElem, playlistElemSelected[i], operationGuid);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception stops processing of the remaining clips and is only logged.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // ShowDialog hides the form on close without disposing it, so it is disposed
                    // here, which covers every return path.
                    if (dlgStartMode != null)
                    {
                        dlgStartMode.Dispose();
                        dlgStartMode = null;
                    }
                    // The view is reactivated on every exit, through the asynchronous ActivateView
                    // below.
                    ActivateView();
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        #endregion

        #region API from A2R
        /// <summary>
        /// For API from A2R
        /// </summary>
        /// <param name="_PlaylistElem"></param>
        /// <param name="_StartMode"></param>
        /// <param name="_StartOnTime"></param>
        /// <returns></returns>
        public bool SetStartModeForAPI(Guid _PlaylistElem, CIPRemoteConstants.ElemPlsStartMode _StartMode, TimeCode _StartOnTime)
        {
            // Returns true only when an element with the given Guid is found and UpdateElem
            // reports success; an empty Guid, a missing playlist, no match or an exception all
            // give false.
            bool bResult = false;
            PlaylistCtrlPlaylistElem playlistElem = null;

            try
            {
                // A pending ticket is registered under UInt32.MaxValue before the change. The
                // finally block closes it with TreatOperationSucceed under the same value, whether
                // or not an element was updated.
                m_PlaylistsXT.AddTicketOpPending(UInt32.MaxValue, "SetStartModeForAPI");

                // retrieve the playlist element
                if (_PlaylistElem != System.Guid.Empty && m_PlaylistItem != null && m_PlaylistItem.PlaylistElems != null)
                {
                    // Because playlistElem is set inside the loop, the loop condition stops at the
                    // first element whose Guid matches.
                    for (int i = 0; i < m_PlaylistItem.PlaylistElems.Count && playlistElem == null; i++)
                    {
                        if (m_PlaylistItem.PlaylistElems[i].Value.Guid.Value == _PlaylistElem)
			            {
                            // As in setStartMode, the change goes through a clone with only ID
                            // flagged. Only start mode and start time are set here, without the
                            // lock, same-time or transition steps of the dialog path.
                            playlistElem = (PlaylistCtrlPlaylistElem)m_PlaylistItem.PlaylistElems[i].Value.Clone();
                            playlistElem.ResetAllWasChanged();
                            playlistElem.ID.WasChanged = true;
                            playlistElem.StartMode.Value = _StartMode;
                            playlistElem.StartModeTime.Value = _StartOnTime;
                            // The API updates carry Guid.Empty as operation id rather than a
                            // generated one.
                            bResult = m_PlaylistsXT.UpdateElem(playlistElem, m_PlaylistItem.PlaylistElems[i].Value, Guid.Empty);
			            }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // The ticket is closed only when m_PlaylistsXT and its MainPlaylist exist; if
                    // AddTicketOpPending threw on a null m_PlaylistsXT, this check skips the
                    // close.
                    if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(UInt32.MaxValue);
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            // return the result of the operation
            return bResult;
        }

        /// <summary>
        /// For API from A2R
        /// </summary>
        /// <param name="_PlaylistElem"></param>
        /// <param name="_StillMode"></param>
        /// <param name="_TransitionTimer"></param>
        /// <returns></returns>
        public bool SetStillModeForAPI(Guid _PlaylistElem, CIPRemoteConstants.ElemPlsStillMode _StillMode, Int16 _TransitionTimer)
        {
            // Follows the same lookup, ticket handling and result rules as SetStartModeForAPI, but
            // writes only the still mode and transition timer.
            bool bResult = false;
            PlaylistCtrlPlaylistElem playlistElem = null;

            try
            {
                m_PlaylistsXT.AddTicketOpPending(UInt32.MaxValue, "SetStillModeForAPI");

                // retrieve the playlist element
                if (_PlaylistElem != System.Guid.Empty && m_PlaylistItem != null && m_PlaylistItem.PlaylistElems != null)
                {
                    for (int i = 0; i < m_PlaylistItem.PlaylistElems.Count && playlistElem == null; i++)
                    {
                        if (m_PlaylistItem.PlaylistElems[i].Value.Guid.Value == _PlaylistElem)
                        {
                            playlistElem = (PlaylistCtrlPlaylistElem)m_PlaylistItem.PlaylistElems[i].Value.Clone();
                            playlistElem.ResetAllWasChanged();
                            playlistElem.ID.WasChanged = true;
                            playlistElem.StillMode.Value = _StillMode;
                            playlistElem.TransitionTimer.Value = _TransitionTimer;
                            bResult = m_PlaylistsXT.UpdateElem(playlistElem, m_PlaylistItem.PlaylistElems[i].Value, Guid.Empty);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(UInt32.MaxValue);
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            // return the result of the operation
            return bResult;
        }
        #endregion

        /// <summary>
        /// Function to activate the playlist view
        /// </summary>
        public void ActivateView()
        {
            try
            {
                // The thread gets a 10240-byte maximum stack size, and ActivateView returns at
                // once without waiting for it.
                Thread activate = new Thread(DoActivateView, 10240);
                activate.Start();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Runs on the worker thread and only posts ParentForm.Activate to the view's UI thread
        /// through BeginInvoke. If m_View is not a UserControl, the cast throws and the exception
        /// is logged.
        /// </summary>
        private void DoActivateView()
        {
            try
            {
                // Bring control panel window to front
                ((UserControl)m_View).BeginInvoke(new DelegateDo(((UserControl)m_View).ParentForm.Activate));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }   
        }

        /// <summary>
        /// Applies PlaylistElemManager's transition reset to the selected clip rows that may still
        /// be modified. This method shows no dialog itself and does not reactivate the view
        /// afterwards.
        /// </summary>
        internal void ResetTransition()
        {
            try
            {
                // keep rows selected be user
                List<int> selectedRows = m_View.getClipListSelectedRows();
                List<PlaylistCtrlPlaylistElem> playlistElemSelected = new List<PlaylistCtrlPlaylistElem>();
                if (selectedRows != null)
                {
                    foreach (int i in selectedRows)
                    {
                        if (PlaylistElem[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Clip)
                        {
                            playlistElemSelected.Add(PlaylistElem[i]);
                        }
                    }
                }

                //Re-check all selected clip as the user can has change the lock state.
                //Remove elem or add error message
                for (int i = 0; i < playlistElemSelected.Count; i++)
                {
                    // Uses the same backward-stepping removal as setStartMode, with one error per
                    // refused clip.
                    if (!isModificationAllowed(playlistElemSelected[i]))
                    {
                        playlistElemSelected.RemoveAt(i);
                        i--;
                        ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TENSECBEFLIVE");
                    }
                }

                // The manager is called only when at least one clip survives the checks.
                if (playlistElemSelected.Count > 0)
                {
                    PlaylistElemManager.PlaylistElemMgr.ResetTransition(playlistElemSelected, m_View.ParentForm, m_PlayerControler);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        
        /// <summary>
        /// Passes the selected clips and the first selected row index to
        /// PlaylistElemManager.InsertTag, then reactivates the view in the finally block.
        /// </summary>
        internal void InsertTag()
        {
            try
            {
                // keep rows selected be user
                List<int> selectedRows = m_View.getClipListSelectedRows();
                List<PlaylistCtrlPlaylistElem> playlistElemSelected = new List<PlaylistCtrlPlaylistElem>();
                if (selectedRows != null)
                {
                    foreach (int i in selectedRows)
                    {
                        if (PlaylistElem[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Clip)
                        {
                            playlistElemSelected.Add(PlaylistElem[i]);
                        }
                    }                    

                    // This runs whenever selectedRows is not null, even if none of the rows is a
                    // clip. selectedRows[0] is the first selected row, which may be a non-clip
                    // row; an empty selection makes the index throw, and the exception is logged.
                    PlaylistElemManager.PlaylistElemMgr.InsertTag(playlistElemSelected, selectedRows[0], m_View.ParentForm, m_PlayerControler);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    ActivateView();
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
  
        /// <summary>
        /// Before the context menu opens, adjusts the grid selection and menu contents from the
        /// first hit-test entry recorded at mouse-down in m_rowsIndexFromMouseDown.
        /// </summary>
        internal void ContextuelMenuOpening()
        {
            try
            {
                List<int> selectedRows;

                selectedRows = m_View.getClipListSelectedRows();

                // A click on a row outside the current selection clears the selection so the menu
                // acts on the clicked row; a click on an already selected row keeps a multi-row
                // selection.
                if (m_rowsIndexFromMouseDown[0].Type != DataGridViewHitTestType.ColumnHeader && !selectedRows.Contains(m_rowsIndexFromMouseDown[0].RowIndex))
                {
                    m_View.ClipListDataGrid.ClearSelection();
                }

                // On a column header, the menu is reset for that column with false as second
                // argument.
                if (m_rowsIndexFromMouseDown[0].Type == DataGridViewHitTestType.ColumnHeader)
                {
                    m_View.resetMenu(m_rowsIndexFromMouseDown[0].ColumnIndex, false);
                }
                else if (m_rowsIndexFromMouseDown[0].RowIndex != -1)
                {
                    // Deselecting and then selecting the clicked row leaves it selected whatever
                    // its prior state.
                    m_View.ClipListDataGrid.Rows[m_rowsIndexFromMouseDown[0].RowIndex].Selected = false;
                    m_View.ClipListDataGrid.Rows[m_rowsIndexFromMouseDown[0].RowIndex].Selected = true;

                    // The current cell moves to the clicked row, in the first displayed column,
                    // only when a single hit was recorded.
                    if (m_rowsIndexFromMouseDown.Count == 1)
                    {
                        m_View.ClipListDataGrid.CurrentCell = m_View.ClipListDataGrid.Rows[m_rowsIndexFromMouseDown[0].RowIndex].Cells[m_View.ClipListDataGrid.FirstDisplayedCell.ColumnIndex];
                    }

                    // The loop menu and linked-clip lookup are prepared only when the view is not
                    // a ControlPanelUtils.PlaylistView.
                    if (!(m_View is ControlPanelUtils.PlaylistView))
                    {
                        m_View.SetLoopMenu();
                        GetLinkedClip();
                    }
                }
                else
                {
                    // A hit that is neither a header nor a row resets the menu with the
                    // licensed-playlist flag.
                    m_View.resetMenu(m_rowsIndexFromMouseDown[0].ColumnIndex, PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        // For right click options menu : preview clip.
        internal void PreviewLinkedClip(int _ClipID)
        {
            // The database wrapper and reader are declared outside try so that the finally block
            // can close and release them on every path.
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            SqlDataReader sqlDataReader = null;

            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("PreviewLinkedClip", m_LogType);
                TorvoLinCode eCode;
                string szCmd = "";

                // A zero or negative clip id does nothing, though the wrapper is still created and
                // destroyed.
                if (_ClipID > 0)
                {
                    // The query keeps only online rows with the given ID. Column order matters:
                    // indices 0, 1, 2, 4 and 5 are read below, and Online at index 3 is not read.
                    szCmd = "select distinct AssetItem.BorneIn,AssetItem.BorneOut,AssetItem.LsmSerialNum,AssetItem.Online,AssetItem.LsmID,AssetItem.Camera";
                    szCmd += " from AssetItem ";
                    szCmd += " where AssetItem.Online=" + 1.ToString();
                    szCmd += " and (AssetItem.ID=" + _ClipID.ToString() + ")";
                    
                    // The select runs only when the wrapper's Status equals 1; any other status
                    // ends without a message.
                    if (ipRemoteDb.Status == 1)
                    {
                        eCode = ipRemoteDb.Select(ref sqlDataReader, szCmd);

                        if (eCode == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            short nLsmId = 0;
                            // Only the first returned row is used.
                            if (sqlDataReader.Read())
                            {
                                IDLSMEx idLSM = new IDLSMEx();

                                uint nBorneIn = (uint)sqlDataReader.GetInt32(0); //Get BorneIn from Database
                                uint nBorneOut = (uint)sqlDataReader.GetInt32(1); //Get BorneOut from Database
                                int nLsmSerialNum = sqlDataReader.GetInt32(2);   //Get LsmSerialNum from Database
                                nLsmId = sqlDataReader.GetInt16(4);              //Get LsmId from Database

                                // The first character of the trimmed Camera value is used; an
                                // empty value makes the indexing throw, and the exception is
                                // logged.
                                char cCameraAngle = sqlDataReader.GetString(5).Trim()[0];  //Get Camera Angle from Database

                                //Convert BorneIn to uint.
                                uint BorneIn = Convert.ToUInt32(nBorneIn);
                                //Convert BorneInType to CIPRemoteConstants.BorneType to update document
                                byte BorneInType = Convert.ToByte(CIPRemoteConstants.BorneType.Clip);
                                //Convert BorneOut to uint.
                                uint BorneOut = nBorneIn;
                                uint RefreshNumber = nBorneOut;

                                //Check User Rights
                                if (UserManager.CanI(ASSET_ITEM.PLAY, nLsmSerialNum, (short)nLsmId, cCameraAngle))
                                {
                                    //Fill IDLSM fields to load the clip
                                    idLSM.LsmSerialNum.Value = nLsmSerialNum;
                                    idLSM.Camera.Value = cCameraAngle;
                                    idLSM.LsmID.Value = nLsmId;

                                    // The clip is loaded into the first control panel whose player
                                    // is linked to a playlist. With none, nothing is loaded and no
                                    // error is shown.
                                    ControlPanel.ControlPanel[] controlPanelForm = ComponentManager.CComponentManager.componentManager.GetAllIChildFormFromType<ControlPanel.ControlPanel>();
                                    if(controlPanelForm.Length>0)
                                    {
                                        foreach (ControlPanel.ControlPanel controlPanel in controlPanelForm)
                                        {
                                            if (controlPanel.PlayerControler.IsLinkedToPlaylist)
                                            {
                                                controlPanel.PlayerControler.DoClipLoad(idLSM, BorneIn, (byte)BorneInType, BorneOut, RefreshNumber);
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Without play rights, the user only gets an error and no load
                                    // is attempted.
                                    ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "GENERAL_ERROR_LOADCLIPDENIED");
                                }
                            }
                            else
                            {
                                // With no online row for this ID, the user gets an error and the
                                // failure is also logged.
                                ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_CANTLOADCLIPINVALIDLSMID", nLsmId.ToString());
                                CLog.Log.AddError(m_LogType, "CPlayerControler :LoadClipInfoBasedOnLsmID = Cannot load the Clip :No clip found with LsmID=" + nLsmId.ToString());
                            }


                            // The reader is closed as soon as it is no longer needed; the finally
                            // block repeats the null check, which does nothing once it is cleared.
                            if (sqlDataReader != null)
                            {
                                sqlDataReader.Close();
                                sqlDataReader = null;
                            }
                        }
                        else
                        {
                            // A failed select is logged with the command text and return code,
                            // without a user error.
                            CLog.Log.AddError(m_LogType, "CPlayerControler : LoadClipInfoBasedOnLsmID : Error in m_ipdconnection.pIpRemoteDb " + ipRemoteDb.ToString() + ".FreeSelect(" + szCmd + ") , Error : " + eCode.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }

                    if (ipRemoteDb != null)
                    {
                        // The wrapper is destroyed in the finally block, so it is released even
                        // when the query throws.
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
    }
}
