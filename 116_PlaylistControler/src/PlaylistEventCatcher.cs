/*
 * Receives Windows Forms events from a playlist view (button and menu item clicks, context menu
 * openings, grid mouse, key and drag events, timecode goto events) and turns each into a call on
 * the one CPlaylistControler held in m_PlaylistControler. The controller comes in through the
 * constructor and is cleared by Destroy. Every handler that reaches it wraps the call in
 * try/catch, logs any exception through CLog.AddException with m_LogType and swallows it, so a
 * controller failure never travels back into the WinForms event dispatch. A few handlers choose
 * the argument themselves: fixed speed values, post-roll modes, restore actions, or a toggle
 * decided from the player's current end cue or post-roll value. The drag handlers share
 * DraggedObjects, which returns the dragged objects or null, and the wrappers that return a value
 * fall back to false or null when the controller throws.
 */
using System;
using Log;
using IpdDataObject;
using Log.CLog;
using RenlaNix;
using System.Threading;
using PlaylistControler;
using System.Windows.Forms;
using CLog = Log.CLog.Log;



namespace PlaylistControler
{
    /// <summary>
    /// Its only state is the controller reference and the log category, so one instance can be
    /// wired to many controls at once; among the handlers, only RecorderItem_Click reads sender.
    /// </summary>
    public class PlaylistEventCatcher
    {

       
        #region LogType
        /// <summary>
        /// Log category passed with each exception this class logs; every catch block reads this
        /// one field, so changing it moves all of the class's exception entries together.
        /// </summary>
        private int m_LogType = 38;
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Only stores the reference, with no check on it; a null controller is accepted here, and
        /// each later handler call then fails inside its own try block and is logged.
        /// </summary>
        public PlaylistEventCatcher(CPlaylistControler _PlaylistControler)
        {
            try
            {
                m_PlaylistControler = _PlaylistControler;

            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// After this runs, any handler that uses m_PlaylistControler throws NullReferenceException
        /// at its first access; the catch logs it, so an event that arrives after teardown leaves a
        /// log entry and is otherwise ignored.
        /// </summary>
        public void Destroy()
        {
            try
            {
                
                // Only the reference is dropped; nothing is called on the controller, so any
                // teardown of the controller itself is left to the caller.
                m_PlaylistControler = null;

            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }
        #endregion

        #region Actions
        public void NewPlaylist_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Forwards the lock button to Lock with no arguments; if Lock throws, the click is logged
        /// and has no other effect.
        /// </summary>
        public void lockButton_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.Lock();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Runs each time the channel menu is about to open, so the channel items are rebuilt
        /// before display; unlike ClipListMenuStrip_Opening it never sets e.Cancel, so the menu
        /// still opens if the rebuild throws.
        /// </summary>
        public void ChannelMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                m_PlaylistControler.BuildLsmChannel();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Calls channelMenuClick without sender or the clicked item, so which entry was chosen is
        /// not passed on from this handler.
        /// </summary>
        public void ChannelMenuStrip_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.channelMenuClick();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// The transport buttons here (play, live, next, skip, pause, loop) each map one to one to
        /// a parameterless controller call; the live call is the parameterless overload, while
        /// RecorderItem_Click uses the overload that takes a CChannelSummaryInfos.
        /// </summary>
        public void playButton_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.play();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void liveButton_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.live();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void nextButton_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.next();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void skipButton_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.skip();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void pauseButton_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.pause();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Always calls recue with 0; this button offers no other argument value.
        /// </summary>
        public void recueButton_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.recue(0);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void loopButton_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.loop();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Deletes through DeleteElem with false; no handler in this class passes true.
        /// </summary>
        public void Delete_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.DeleteElem(false);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void Cut_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.Cut();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Same call as Cut_Click but without event arguments, so code outside the event wiring can
        /// trigger it directly; Copy and Paste below follow the same pairing of a handler and a
        /// plain method.
        /// </summary>
        public void Cut()
        {
            try
            {
                m_PlaylistControler.Cut();
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        public void Copy_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.Copy();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void Copy()
        {
            try
            {
                m_PlaylistControler.Copy();
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        public void Paste_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.Paste();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void Paste()
        {
            try
            {
                m_PlaylistControler.Paste();
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        public void NewPl_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.LinkToNewPlaylist();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Opens playlist editing through EditPlaylist; no playlist identifier is passed from here.
        /// </summary>
        public void EditPlaylist_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.EditPlaylist();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void AudioVideoEffect_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetAudioVideoEffect();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Calls setStartMode without a value; the mode to apply is not chosen in this handler.
        /// </summary>
        public void StartMode_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.setStartMode();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Resets the transition through ResetTransition; the element it applies to is not passed
        /// from here.
        /// </summary>
        public void TmiResetTransition_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.ResetTransition();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// CustomSpeed takes no value, unlike the fixed-speed items below that each pass their own
        /// number to SetSpeed.
        /// </summary>
        public void CustomSpeed_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.CustomSpeed();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Each fixed-speed item passes its own constant to SetSpeed: 25, 33, 50, 75, 100, 200 or
        /// 300, one per handler, not ordered by value in this file.
        /// </summary>
        public void Tmivitesse33_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetSpeed(33);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void Tmivitesse50_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetSpeed(50);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void Tmivitesse75_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetSpeed(75);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void Tmivitesse100_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetSpeed(100);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void Tmivitesse200_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetSpeed(200);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void Tmivitesse300_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetSpeed(300);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void Tmivitesse25_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetSpeed(25);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Passes -1 to SetSpeed, outside the positive set the other speed items use.
        /// </summary>
        public void TmiUnknown_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetSpeed(-1);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Undo and Redo take no event arguments, so they are called directly rather than through
        /// an event signature; both forward to the controller method of the same name.
        /// </summary>
        public void Undo()
        {
            try
            {
                m_PlaylistControler.Undo();
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        public void Redo()
        {
            try
            {
                m_PlaylistControler.Redo();
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Inserts a tag element through InsertTag; position and content are not passed from here.
        /// </summary>
        public void InsertTag_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.InsertTag();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// A double-click on the aux clip box removes the aux clip through RemoveAuxClip; setting
        /// one goes through Auxclip_DragDrop further down.
        /// </summary>
        public void Auxclip_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.RemoveAuxClip();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }
        /// <summary>
        /// The clicked menu item's Tag carries an int identifier; items whose Tag is null are
        /// ignored, and a Tag holding any type other than a boxed int makes the cast throw
        /// InvalidCastException, which is logged.
        /// </summary>
        public void InsertLinkedClip(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Tag != null)
                {
                    m_PlaylistControler.InsertLinkedClip((int)e.ClickedItem.Tag);
                }
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }

        }
        /// <summary>
        /// Passes both the clicked item's Text and its int Tag, so the controller receives the
        /// displayed name along with the identifier; a null Tag skips the call.
        /// </summary>
        public void ReplacebyLinkedClip(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Tag != null)
                {
                    m_PlaylistControler.ReplacebyLinkedClip(e.ClickedItem.Text, (int)e.ClickedItem.Tag);
                }
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }
        /// <summary>
        /// Unlike the two handlers above, the Tag is unboxed without a null check, so a null Tag
        /// throws on the cast and the exception is only logged.
        /// </summary>
        public void PreviewLinkedClip(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                m_PlaylistControler.PreviewLinkedClip((int)e.ClickedItem.Tag);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }
        public void InsertLive_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.InsertLive();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Returns the controller's result directly; a thrown exception also yields false, so a
        /// false return covers both a refused load and an error.
        /// </summary>
        public bool LoadPlaylistBasedOnPlLsmID(int _plLsmID, int _numUser)
        {
            try
            {
                return m_PlaylistControler.LoadPlaylistBasedOnPlLsmID(_plLsmID, _numUser);
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Same fallback as above: false when the controller throws. The first argument is
        /// forwarded as the IPID value unchanged.
        /// </summary>
        public bool LoadPlaylistBasedOnPlIPID(int _plLsmID, bool _forceLoadPLForImportPl)
        {
            try
            {
                return m_PlaylistControler.LoadPlaylistBasedOnPlIPID(_plLsmID, _forceLoadPLForImportPl);
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Inserts a comment element through InsertComment; no text or position is passed from
        /// here.
        /// </summary>
        public void InsertComment_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.InsertComment();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Group and Ungroup pass no rows or elements from here; the ungroup call goes to the
        /// controller method spelled UnGroup.
        /// </summary>
        public void Group_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.Group();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void Ungroup_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.UnGroup();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// The name is forwarded unchanged, with no trimming or empty check; false comes back both
        /// when the controller returns it and when it throws.
        /// </summary>
        public bool LoadPlaylistBasedOnName(string _plName)
        {
            try
            {
                return m_PlaylistControler.LoadPlaylistBasedOnName(_plName);
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            return false;
        }
        #region clip list actions
        /// <summary>
        /// Decides whether the clip list's context menu may open at all, and only lets the
        /// controller prepare it when it will open.
        /// </summary>
        public void ClipListMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Example: linked to PGM with LockType PST_ACK gives cancel; linked to PGM with
                // another lock type but no playlist gives cancel; not linked to PGM gives open,
                // whatever the lock type or playlist link.
                if (m_PlaylistControler.PlayerControler.IsLinkedToPGM &&
                    (m_PlaylistControler.PlayerControler.LockType == PlayerControler.LockType.PST_ACK ||
                     m_PlaylistControler.PlayerControler.LockType == PlayerControler.LockType.PAU_ACK ||
                     !m_PlaylistControler.IsLinkedToPlaylist))
                {
                    // Cancelling here stops the menu from showing, and ContextuelMenuOpening is
                    // then not called at all.
                    e.Cancel = true;
                }
                else
                {
                    // Runs only on the allowed path, so the controller prepares the menu items
                    // just before display.
                    m_PlaylistControler.ContextuelMenuOpening();
                }
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Passes the mouse position as X and Y from MouseEventArgs, which are relative to the grid
        /// control, plus the button state, on every move.
        /// </summary>
        public void clipListDataGrid_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                m_PlaylistControler.MouseMove(e.X, e.Y, e.Button);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Same coordinates and button as MouseMove; the controller receives down and move events
        /// separately and in the order WinForms raises them.
        /// </summary>
        public void clipListDataGrid_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                m_PlaylistControler.MouseDown(e.X, e.Y, e.Button);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// A double-click with RowIndex -1 is on the column header row and is ignored; ColumnIndex
        /// is passed as is, so it can be -1 when the row header is double-clicked.
        /// </summary>
        public void clipListDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    m_PlaylistControler.CellDoubleClick(e.RowIndex, e.ColumnIndex);
                }
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// The cell coordinates in e are not forwarded; both tooltip texts are computed by the
        /// controller without them.
        /// </summary>
        public void clipListDataGrid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            try
            {
                string ToolTipText = m_PlaylistControler.CalculCumultativeDuration();
                // Only the exact empty string falls through to the loop GPI text; a null result is
                // not equal to "" and is assigned as the tooltip as is.
                if (ToolTipText != "")
                {
                    e.ToolTipText = ToolTipText;
                }
                else
                {
                    e.ToolTipText = m_PlaylistControler.GetLoopGPIInfo();
                }
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }
        #endregion

        /// <summary>
        /// Publish to other channels.
        /// </summary>
        public void Publish_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.Publish();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Sends to the default bin through SendToDefaultBin; the bin is not named here.
        /// </summary>
        public void SendToDefaultBin_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SendToDefaultBin();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Marks the current playlist as default through SetAsDefaultPL; no playlist identifier is
        /// passed from this handler.
        /// </summary>
        public void SetAsDefaultPL_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetAsDefaultPL();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Defines the audio output through DefineAudioOutput, with no output chosen here.
        /// </summary>
        public void DefAudioOutput_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.DefineAudioOutput();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Shows properties through ShowProperties; the object shown is not passed from here.
        /// </summary>
        public void Properties_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.ShowProperties();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Every key pressed on the label is sent to ShowDebug as its KeyCode;
        /// btnChannelName_KeyDown below does the same, so both controls share one key path.
        /// </summary>
        public void connectedChannelLabel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                m_PlaylistControler.ShowDebug(e.KeyCode);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Unlinks through UnLinkChannel; no channel is passed from here.
        /// </summary>
        public void UnLink()
        {
            try
            {
                m_PlaylistControler.UnLinkChannel();
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Returns null when the controller throws, so callers must handle null as well as whatever
        /// the controller itself returns.
        /// </summary>
        public InfoPlayer GetCurrentInfoPlay()
        {
            try
            {
                return m_PlaylistControler.GetCurrentInfoPlay();
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            return null;
        }

        /// <summary>
        /// DeleteCurrentPlaylist, DeleteUnusedPlaylist and DeletePlAndClips are separate controller
        /// calls; these handlers only choose which one, with no confirmation or argument at this
        /// level.
        /// </summary>
        public void DeleteCurrentPlaylist(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.DeleteCurrentPlaylist();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Sets the channel on air through SetChannelOnAir; the channel is not passed from here.
        /// </summary>
        public void SetChannelOnAir(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetChannelOnAir();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void DeleteUnused_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.DeleteUnusedPlaylist();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void DeletePlAndClips_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.DeletePlAndClips();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void btnChannelName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                m_PlaylistControler.ShowDebug(e.KeyCode);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// OfflineCopy and CopyMove take nothing from the event; only the choice of controller
        /// method differs.
        /// </summary>
        public void OfflineCopy(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.OfflineCopy();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void CopyMove(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.CopyMove();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// PauseOnField and PauseOnFrame are separate controller calls; the handler passes no value
        /// to choose between them.
        /// </summary>
        public void PauseOnField_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.PauseOnField();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void PauseOnFrame_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.PauseOnFrame();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Acts only while the left button is held; the flag test also passes when other buttons
        /// are pressed together with it, for example Left plus Right.
        /// </summary>
        public void lockPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if ((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
                {
                    m_PlaylistControler.lockPanel_MouseMove();
                }
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Starts a transition preview through PreviewTransition; UpdateSettingPrvTransition below
        /// supplies its setting separately.
        /// </summary>
        public void btnPreviewTransition_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.PreviewTransition();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// The string is forwarded unparsed; any conversion or validation of the value is left to
        /// the controller.
        /// </summary>
        public void UpdateSettingPrvTransition(string _sec)
        {
            try
            {
                m_PlaylistControler.UpdateSettingPrvTransition(_sec);
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Links to the given playlist and always passes true as the second argument of
        /// LinkToPlaylist.
        /// </summary>
        public void LinkPlaylist(int _playlistID)
        {
            try
            {
                m_PlaylistControler.LinkToPlaylist(_playlistID, true);
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Plain method with no event arguments, called directly to set the continuous timecode
        /// track.
        /// </summary>
        public void SetContinuousTCTrack()
        {
            try
            {
                m_PlaylistControler.SetContinuousTCTrack();
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Searches for clips not in the playlist through SearchClipsNotInPL; no search terms are
        /// passed from here.
        /// </summary>
        public void SearchClipsNotInPL(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SearchClipsNotInPL();                
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Toggles the end cue from the player's current value rather than from a stored flag.
        /// </summary>
        public void EndCue_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Example: EndCuePls null or 0 gives SetEndCue(true); a value such as 3 gives
                // SetEndCue(false). Any non-zero value counts as active.
                if (m_PlaylistControler.PlayerControler.InfoPlayer.EndCuePls.IsNull || m_PlaylistControler.PlayerControler.InfoPlayer.EndCuePls.Value == 0)
                {
                    m_PlaylistControler.SetEndCue(true);
                }
                else
                {
                    m_PlaylistControler.SetEndCue(false);
                }
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Goes to an element through GoToElement; no target is passed from this handler.
        /// </summary>
        public void btnGoto_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.GoToElement();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// The command number is forwarded without a range check.
        /// </summary>
        public void SendMacroCommand(int _cmdNum)
        {
            try
            {
                m_PlaylistControler.SendMacroCommand(_cmdNum);
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Inserts a black clip through InsertBlackClip, with no duration or position given here.
        /// </summary>
        public void tmiInsertBlackClip_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.InsertBlackClip();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Passes the parent control along with the unit identifier, so the controller can place
        /// any UI it shows relative to that control.
        /// </summary>
        public void SendToTarget(int _backUpUnitID, Control ControlParent)
        {
            try
            {
                m_PlaylistControler.SendToTarget(_backUpUnitID, ControlParent);
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Menu counterpart of the double-click toggle: always activates, whatever the current end
        /// cue value.
        /// </summary>
        public void tsmiActivate_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetEndCue(true);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Always deactivates, even when no end cue is currently set.
        /// </summary>
        public void tsmiDeactivate_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetEndCue(false);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Opens end cue configuration through ConfigureEndCue; the values come back through
        /// SetEndCueParameter.
        /// </summary>
        public void tsmiConfigure_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.ConfigureEndCue();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Only prepares the end cue menu; e.Cancel is never set, so the menu opens even if
        /// preparation throws.
        /// </summary>
        public void cmsEndCue_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                m_PlaylistControler.EndCueMenuOpening();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// The three values keep their byte, byte and ushort types and go to SetEndCueParam
        /// unchanged.
        /// </summary>
        public void SetEndCueParameter(byte _numGpi, byte _gpiType, ushort _duration)
        {
            try
            {
                m_PlaylistControler.SetEndCueParam(_numGpi, _gpiType, _duration);
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }



        /// <summary>
        /// Activate passes mode 2 with false; the next-transition item below passes the same mode
        /// with true.
        /// </summary>
        public void tsmiActivatePostRoll_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetPostRoll(2,false);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

     
        /// <summary>
        /// The only handler that passes true as the second SetPostRoll argument.
        /// </summary>
        public void tsmiActivatePostRollNextTrans_Click(object sender,EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetPostRoll(2, true);
            }
            catch (Exception exception) {
                CLog.AddException(m_LogType, exception);
            
            }
        
        
        }


        /// <summary>
        /// Deactivation uses mode 0 with false.
        /// </summary>
        public void tsmiDeactivatePostRoll_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetPostRoll(0,false);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// The Int16 duration is forwarded unchanged, with no range check here.
        /// </summary>
        public void SetPostRollDuration(Int16 value)
        {
            try
            {
                m_PlaylistControler.SetPostRollDuration(value);
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Customizes the post-roll duration through CustomizePostRollDuration; the value is not
        /// chosen here.
        /// </summary>
        public void tsmiCustmDuration_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.CustomizePostRollDuration();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Prepares the post-roll menu without ever cancelling it.
        /// </summary>
        public void cmsPostRoll_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                m_PlaylistControler.PostRollMenuOpening();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Toggles post-roll from the player's current value: null or 0 gives SetPostRoll(2,
        /// false), any other value gives SetPostRoll(0, false); the true variant is never chosen
        /// here.
        /// </summary>
        public void PostRoll_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (m_PlaylistControler.PlayerControler.InfoPlayer.PostRollPls.IsNull || m_PlaylistControler.PlayerControler.InfoPlayer.PostRollPls.Value == 0)
                {
                    m_PlaylistControler.SetPostRoll(2, false);
                }
                else
                {
                    m_PlaylistControler.SetPostRoll(0, false);
                }
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }
        /// <summary>
        /// Loop menu items use AddLoop, RemoveLoop and UpdateLoop, separate controller methods from
        /// the loop() called by loopButton_Click.
        /// </summary>
        public void tmiLoop_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.AddLoop();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void tmiUnLoop_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.RemoveLoop();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void tmiEditLoop_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.UpdateLoop();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Only the primary timecode from the event is used, with false as the second GotoTC
        /// argument.
        /// </summary>
        public void tcGoTo_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                m_PlaylistControler.GotoTC(e.TimeCodeGlobalInfo.PrimaryTc.Value, false);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// The same primary timecode is read, but it is treated as a remaining time and goes to
        /// GoToRemainingTime.
        /// </summary>
        public void tcUntilNextTransition_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                m_PlaylistControler.GoToRemainingTime(e.TimeCodeGlobalInfo.PrimaryTc.Value);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Marks as run log through SetAsRunLog, with no argument from this handler.
        /// </summary>
        public void SetAsRunLog(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.SetAsRunLog();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        #region Drag and drop
        /// <summary>The objects dragged, as the drag and drop manager holds them for the drag, or null when it holds none.</summary>
        private static CExchangeObjects DraggedObjects(DragEventArgs e, bool _fromDragDrop = false)
        {
            CExchangeObjects objects;
            // The && short-circuits, so Count is read only when GetData succeeded; null therefore
            // stands for both no data and an empty set, and callers can index [0] whenever the
            // result is not null.
            return DragDropManager.CDragDropManager.Instance.GetData(e, out objects, _fromDragDrop) && objects.Count > 0 ? objects : null;
        }

        /// <summary>
        /// Only drag-over calls reach here with _fromDragDrop left false; the drop path passes
        /// true.
        /// </summary>
        private void DragOver(DragEventArgs e, bool _fromPannelView)
        {
            try
            {
                CExchangeObjects objects = DraggedObjects(e);
                // The effect is decided from the first dragged object alone; with nothing dragged
                // the effect is None, which blocks the drop.
                e.Effect = objects != null ? m_PlaylistControler.AllowDragOver(objects[0], _fromPannelView) : DragDropEffects.None;
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// The whole set of objects goes to the controller along with e.X and e.Y, which
        /// DragEventArgs gives in screen coordinates.
        /// </summary>
        private void DragDrop(DragEventArgs e, bool _toAppendZone)
        {
            try
            {
                CExchangeObjects objects = DraggedObjects(e, true);
                // The fourth DragDrop argument is always false from this class; only the
                // append-zone flag varies by target.
                if (objects != null)
                    m_PlaylistControler.DragDrop(objects, e.X, e.Y, false, _toAppendZone);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>A drop on the grid inserts at the row under the mouse.</summary>
        public void clipListDataGrid_DragOver(object sender, DragEventArgs e) { DragOver(e, false); }
        public void clipListDataGrid_DragDrop(object sender, DragEventArgs e) { DragDrop(e, false); }
        /// <summary>A drop on the append zone or elsewhere on the panel appends to the playlist.</summary>
        public void AppendZone_DragOver(object sender, DragEventArgs e) { DragOver(e, true); }
        public void AppendZone_DragDrop(object sender, DragEventArgs e) { DragDrop(e, true); }
        public void panelView_DragOver(object sender, DragEventArgs e) { DragOver(e, true); }
        public void panelView_DragDrop(object sender, DragEventArgs e) { DragDrop(e, true); }

        /// <summary>A clip or an asset item dropped on the aux clip box becomes the playlist's aux clip.</summary>
        public void Auxclip_DragOver(object sender, DragEventArgs e)
        {
            // No try block here and no controller call; only the first object's type is checked,
            // and the drop is allowed with the Copy effect for Asset or AssetItem.
            CExchangeObjects objects = DraggedObjects(e);
            e.Effect = objects != null && (objects[0].Type == ExchangeObjectType.Asset || objects[0].Type == ExchangeObjectType.AssetItem) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// Only the first dragged object is used; any further objects in the same drag are ignored.
        /// </summary>
        public void Auxclip_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                CExchangeObjects objects = DraggedObjects(e, true);
                if (objects == null)
                    return;
                // AssetItem and Asset go to different controller methods with the object's
                // PrimaryKey; any other type is dropped without effect or log entry.
                if (objects[0].Type == ExchangeObjectType.AssetItem)
                    m_PlaylistControler.AuxClipDragDrop(objects[0].PrimaryKey);
                else if (objects[0].Type == ExchangeObjectType.Asset)
                    m_PlaylistControler.AuxClipDragDropAsset(objects[0].PrimaryKey);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }
        #endregion

        /// <summary>
        /// Reached from recorder menu items; the item's Tag must hold a CChannelSummaryInfos, which
        /// is passed to the live overload.
        /// </summary>
        public void RecorderItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A sender of another type, or a Tag that is null or of another type, makes the
                // click do nothing.
                if (sender != null && sender is ToolStripMenuItem 
                    && ((ToolStripMenuItem)sender).Tag != null
                    && ((ToolStripMenuItem)sender).Tag is CChannelSummaryInfos)
                {
                    m_PlaylistControler.live((CChannelSummaryInfos)((ToolStripMenuItem)sender).Tag);
                }
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }
        #endregion

        #region Members
        /// <summary>
        /// The only controller these handlers use: set by the constructor, cleared by Destroy, and
        /// read by every forwarding method.
        /// </summary>
        CPlaylistControler m_PlaylistControler;
        #endregion

        /// <summary>
        /// Inserts a virtual clip through InsertVirtualClip, with no arguments from here.
        /// </summary>
        public void tmiInsertVirtualClip_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.InsertVirtualClip();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void FullRestoreElem_Click(object sender, EventArgs e)
        {
            try
            {
                // Full and partial restore share RestoreElem and differ only in the
                // ActionRestoreForElemPlaylist value passed.
                m_PlaylistControler.RestoreElem(CIPRemoteConstants.ActionRestoreForElemPlaylist.ACTRESTELEMPLY_FULLSIZE);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void PartialRestoreElem_Click(object sender, EventArgs e)
        {
            try
            {
                // Partial variant: same call as the full restore with ACTRESTELEMPLY_PARTIAL.
                m_PlaylistControler.RestoreElem(CIPRemoteConstants.ActionRestoreForElemPlaylist.ACTRESTELEMPLY_PARTIAL);
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Converts to timeline through ConvertToTimeline; nothing from the event is used.
        /// </summary>
        public void ConvertToTimeline_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.ConvertToTimeline();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// InsertFreeze and InsertSwapAudio take no position or value from the event; both are
        /// plain forwards like the other insert handlers.
        /// </summary>
        public void InsertFreeze_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.InsertFreeze();
            }
            catch (Exception e1)
            {
                CLog.AddException(m_LogType, e1);
            }
        }

        public void InsertSwapAudio_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlaylistControler.InsertSwapAudio();
            }
            catch (Exception exception)
            {
                CLog.AddException(m_LogType, exception);
            }
        }
    }

}
