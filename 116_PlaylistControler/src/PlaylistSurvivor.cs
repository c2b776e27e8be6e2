/*
 * Keeps one playlist controller linked to the current user's default playlist, with no visible
 * interface behind it. Init, run once, creates the controller with a view that does nothing,
 * subscribes to three user-manager events and performs the first link. Each of those events then
 * reruns the same relinking routine. That routine reads the user manager afresh each time: it
 * unlinks and relinks when a valid default playlist exists, and otherwise drops any existing link.
 * Exceptions are logged under one fixed log type and never rethrown.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using IpdDataObject;
using LorviDor;
using RenlaNix;
using System.Drawing;
using System.Windows.Forms;
using MacroCommandes;
using PlayerControler;

namespace PlaylistControler
{
    public class PlaylistSurvivor
    {
        #region CLogInfo
        /// <summary>
        /// Log category passed with every exception this class records.
        /// </summary>
        private int m_LogType = 38;
        #endregion

        #region private members
        /// <summary>
        /// Created during type initialization, so the instance exists before any caller touches
        /// Instance, but its controller stays null until Init runs.
        /// </summary>
        private static PlaylistSurvivor s_Instance = new PlaylistSurvivor();

        public static PlaylistSurvivor Instance
        {
            get
            {
                return PlaylistSurvivor.s_Instance;
            }
        }

        /// <summary>
        /// Assigned in Init before the event handlers are attached, so every path that reaches
        /// LinkToDefault finds it set.
        /// </summary>
        private CPlaylistControler m_PlaylistControler;
        #endregion

        #region private methods
        /// <summary>
        /// Brings the controller's link in line with the user manager's current state; it reads
        /// everything from the user manager rather than from event arguments, so every caller gets
        /// the same result for the same state.
        /// </summary>
        private void LinkToDefault()
        {
            try
            {
                // While the user manager is not initialized, nothing changes and any existing link
                // is kept as it is.
                if (UserManager.CUserManager.UserManager.IsInitializated)
                {
                    // All three tests must pass to link; a default playlist whose ID is 0 or
                    // negative counts as no playlist and leads to the unlink branch below.
                    if (UserManager.CUserManager.UserManager.IsUserAuthentified &&
                        UserManager.CUserManager.UserManager.DefaultPlayList != null &&
                        UserManager.CUserManager.UserManager.DefaultPlayList.ID.Value > 0)
                    {
                        // Any current link is dropped first, even when it already points at the
                        // same playlist, so a repeated call always unlinks and relinks.
                        if (m_PlaylistControler.IsLinkedToPlaylist)
                        {
                            m_PlaylistControler.Unlink();
                        }

                        m_PlaylistControler.LinkToPlaylist(UserManager.CUserManager.UserManager.DefaultPlayList.ID.Value);
                    }
                    else if (m_PlaylistControler.IsLinkedToPlaylist)
                    {
                        // Reached when no user is authenticated or the default is missing or has
                        // an ID of 0 or below; a controller that is not linked is left alone.
                        m_PlaylistControler.Unlink();
                    }
                }
            }
            catch (System.Exception _e)
            {
                // The exception is swallowed, so a failure after Unlink but inside LinkToPlaylist
                // leaves the controller unlinked until the next event.
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }
        #endregion

        #region private events
        /// <summary>
        /// Ignores the playlist passed in and rereads the default from the user manager through
        /// LinkToDefault.
        /// </summary>
        private void UserManager_DefaultPlaylistChanged(PlaylistItem _Playlist)
        {
            try
            {
                this.LinkToDefault();
            }
            catch (System.Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Ignores the new user ID; LinkToDefault rereads authentication and the default playlist
        /// itself.
        /// </summary>
        private void UserManager_UserHasChanged(int _NewUserID)
        {
            try
            {
                this.LinkToDefault();
            }
            catch (System.Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Handled the same way as the other user events, with the ID argument unused.
        /// </summary>
        private void UserManager_UserChanged(int _UserID)
        {
            try
            {
                this.LinkToDefault();
            }
            catch (System.Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }
        #endregion

        #region public method
        /// <summary>
        /// One-time setup; the m_IsInit guard stops repeated calls from creating a second
        /// controller or subscribing the handlers twice.
        /// </summary>
        public void Init()
        {
            try
            {
                if (!m_IsInit)
                {
                    // The flag is set before the work below, so if anything after it throws, later
                    // calls to Init do nothing and the setup stays as far as it got.
                    m_IsInit = true;

                    // The controller is given a view that swallows every display call, so it can
                    // run without any window.
                    this.m_PlaylistControler = new CPlaylistControler(new NullPlaylistView());

                    // The handlers are attached to the shared user manager and never detached in
                    // this class, so the singleton keeps reacting for as long as that manager
                    // raises events.
                    UserManager.CUserManager.UserManager.UserHasChanged +=
                        new UserManager.CUserManager.UserHasChangedHandler(this.UserManager_UserHasChanged);
                    UserManager.CUserManager.UserManager.DefaultPlaylistChanged +=
                        new UserManager.CUserManager.DefaultPlaylistChangedHandler(this.UserManager_DefaultPlaylistChanged);
                    UserManager.CUserManager.UserManager.UserChanged +=
                        new UserManager.CUserManager.UserChangedHandler(this.UserManager_UserChanged);

                    // The initial call covers a user who was already logged in before Init, since
                    // the events only report later changes.
                    this.LinkToDefault();
                }
            }
            catch (System.Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }
        #endregion

        /// <summary>
        /// Set once by Init and never cleared.
        /// </summary>
        private bool m_IsInit = false;

        /// <summary>
        /// Satisfies IPlaylistView with members that have no side effects: commands are empty, and
        /// queries return neutral values such as null for grids and forms, 0 for IDs and indexes,
        /// false for flags, empty lists and Cancel for dialogs.
        /// </summary>
        private class NullPlaylistView : IPlaylistView
        {
            public void LockClipListPanel(bool _LockState)
            {
            }

            public void EnableOnAirClipList()
            {
            }

            public void setClipListItemsColor(int _Index, int _ItemPosition)
            {
            }

            public void ChangeStatePlayButton(bool _PlayState)
            {
            }

            public void ChangeStatePauseButton(bool _PauseState, RenlaNix.CIPRemoteConstants.LsmChannelImgMode _ImgMode)
            {
            }

            public void setTcCurtransitionBox(TimeCode _Value)
            {
            }

            public void setTcNexttranstionBox(TimeCode _Value)
            {
            }

            public void setTcBreakBox(TimeCode _value)
            {
            }

            public void doCalculateGroupsTime()
            {
            }

            public LorviDor.IpdDataGridView ClipListDataGrid
            {
                // No grid backs this view, so the getter returns null.
                get { return null; }
            }

            public void RefreshClipStatus(List<PlaylistCtrlPlaylistElem> _Items)
            {
            }

            public void resetOnAirTimes()
            {
            }

            public void changeWindowName(string _Text)
            {
            }

            public void ClearClipBoard()
            {
            }

            /// <summary>
            /// Returns an empty list whatever rows are passed in, so no selected rows are reported
            /// back.
            /// </summary>
            public List<int> ReorderSelectedItems(List<int> _Selectedrows)
            {
                return new List<int>();
            }

            public void ChangePasteState(bool _PasteState)
            {
            }

            public void updateValueModeEdit(bool _EditMode)
            {
            }

            public void CancelEditDatagrid()
            {
            }

            public void clipListNameChanged(string _ClipListName, string _LsmID)
            {
            }

            public void setConnectedChannel(string _Channel)
            {
            }

            public void PlayerInfoChanged(CChannelInfos _ChannelInfo)
            {
            }

            public void ChangeLoopButtonState(byte _LoopMode)
            {
            }

            public void ClearLinkedClips()
            {
            }

            public void AddItemToLinkedClipMenu(int _IpClipID, string _LinkedClip, int nbChildItem)
            {
            }

            public void setOnAIRItemsColor(uint _IdElem, int _ItemPosition)
            {
            }

            public DataGridView OnAirDataGrid
            {
                get { return null; }
            }

            public void ClearAllPopupChannel()
            {
            }

            public void AddItemToPopupChannel(List<ToolStripItem> _Items)
            {
            }

            public int VerifyChannel(int _ChannelNum, int _ChannelType, int _LsmSerialNumber)
            {
                // Returns 0 for every channel, serial number and type combination.
                return 0;
            }

            public Form ParentForm
            {
                // No form hosts this view, so the parent form is null.
                get { return null; }
            }

            public bool UnlinkchannelForSpecificTab(int _TabIndex, Control _parent)
            {
                // Reports that no channel was unlinked for any tab.
                return false;
            }

            public void DisableEffectButton()
            {
            }

            public void EnableEffectButton()
            {
            }

            public LorviDor.HightLightTracker m_HightLightTracker
            {
                get { return null; }
            }

            public void ChangeStatePreviewTransitionButton(bool _PreviewState)
            {
            }

            public void ChangeStateSkipButton(bool _SkipSate)
            {
            }

            public void ChangeStateGotoButtons(bool _GotoSate)
            {
            }

            public void ChangeEffectMenuStrip(bool _PGMPRV)
            {
            }

            public void RemoveOldOnAirRow(uint _ElemId)
            {
            }

            public void resetAllClipListItemsColors()
            {
            }

            public void setProgressBarVisible(bool _State)
            {
            }

            public void setOnlineProgressBar(int _percentage)
            {
            }

            public void ChangeDuration(int _DurationValue, byte _VideoFormat)
            {
            }

            public void CheckLockState()
            {
            }

            public void LockChanged(LockType _LockType)
            {
            }

            public void ForceRedrawLockForm()
            {
            }

            public void OnAirChanged(bool _OnAirState)
            {
            }

            public void EffectIsEnable(bool _EffectSate)
            {
            }

            public void ChangeCreationDate(DateTime _DateTime)
            {
            }

            public void refreshAuxClip(string _clipinfo)
            {
            }

            public void repaintClipList(PlaylistItem _playlistItem)
            {
            }

            public void PlaylistUpdated(PlaylistItem _playlistItem)
            {
            }

            public void NewPlaylistLinked(PlaylistItem _playlistItem)
            {
            }

            public void ChangeStartTime(TimeCode _TC, byte _videoFormat)
            {
            }

            public void ChangeEndTime(TimeCode _TC, byte _videoFormat)
            {
            }

            public void PlaylistDeleted()
            {
            }

            public void ChangeImgMode(RenlaNix.CIPRemoteConstants.LsmChannelImgMode _ImgMode)
            {
            }

            public System.Drawing.Point GetMousePosition()
            {
                // Returns a default Point, which is (0, 0), instead of reading the mouse.
                return new Point();
            }

            public DialogResult MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton)
            {
                // No message box is shown; every question is answered as Cancel.
                return DialogResult.Cancel;
            }

            public DialogResult MessageBoxYesNo(string _texte, string _caption, MessageBoxButtons _button)
            {
                // Also answered as Cancel, even though the name suggests a yes/no choice.
                return DialogResult.Cancel;
            }

            public void resetMenu(int indexColumn, bool DisplayInsertLive) 
            {
            }

            public bool IsActiveControl()
            {
                // The view never claims to be the active control.
                return false;
            }

            public void Reinit(bool _AlsoChannelName)
            {
            }

            public List<int> getClipListSelectedRows()
            {
                // A new empty list, so callers get no selected rows but never null.
                return new List<int>(0);
            }

            public int getClipListSelectedRow()
            {
                // Returns 0 as the selected row without any grid to read it from.
                return 0;
            }

            public bool IsLinkedToShuttle
            {
                // Always reports that no shuttle is linked.
                get { return false; }
                // The assigned value is discarded, so the getter above keeps returning false.
                set { }
            }

            public int MachineID
            {
                // Always 0; no machine is associated with this view.
                get { return 0; }
            }

            public int getSelectedChannelID()
            {
                return 0;
            }

            public ChannelInfos getSelectedChannel()
            {
                // Returns a new default ChannelInfos instance rather than null.
                return new ChannelInfos();
            }

            public int PlayerIndex
            {
                // Always 0, the same value MachineID and the selected channel ID report.
                get { return 0; }
            }

            public bool GetLicencePlActivate()
            {
                // Always reports the licence as inactive.
                return false;
            }

            public void SetAsActivePlaylistTitleBar()
            {
            }

            public void SetAsInActivePlaylistTitleBar()
            {
            }

            public void ResetPlaylistTransition()
            {
            }

            public void LockClipListDataGrid(bool _status)
            {
            }

            public void ChangeStateEndCueZone(byte _status, string _duration)
            {
            }

            public void ChangeStateMenuEndCue(bool _activated)
            {
            }

            public void ChangeStatePostRollZone(byte _status, string _duration)
            {
            }

            public void ChangeStateMenuPostRoll(bool _activated, string _duration)
            {
            }

            public void DisableEndCueMenu()
            {
            }

            public void DisablePostRollMenu()
            {
            }

            public void SetLoopMenu()
            {
            }

            public void MaximiseMinimiseLoop(int _rowIndex)
            {
            }

            public void FocusOnPlaylistPanel()
            {
            }

            public void setAsRunLog(bool _stateAsRunLog)
            {
            }

            public void playingPostRoll(bool _isPlaying)
            {
            }

            public void WaitingIconeSatusChanged(bool _Running)
            {
            }

            public void EnterEditModeTimeUntilTransition()
            {
            }

            public void EnterEditModeGoToTC()
            {
            }

            public void CheckPlaylistAtThisPosition(int _playlistItemID, int _ipdposition)
            {
            }

            public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
            {
            }

            public void LinkedChannelChanged()
            {
            }

            public int ScrollValue
            {
                // Always 0, since there is no scrollable list behind this view.
                get { return 0; }
            }
        }
    }
}
