/*
 * Handles mouse and double-click input on the playlist clip grid and keeps the on-air timecode
 * displays up to date. MouseDown records the rows under the pointer for a later drag. When the
 * pointer is over a tag icon in the Tags column, it fills the tag popup with that tag and
 * positions it. The shared m_IsMouseOverTag flag links MouseDown to DoDesActiveTagWindow and
 * HideTagWindowIfNotOverTag, which close the popup after a delay unless a tag was shown again.
 * SetOnAirTimes polls player status under a lock, fills the break and transition boxes, and hands
 * off to SetOnAirTimeNew, which recalculates and repaints only when the tracked on-air state has
 * changed.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Threading;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CIpRemoteCom;
using MonitoringManager;
using IpdDataObject;
using RenlaNix;
using UserManager;
using CLog = Log.CLog;
using ScreenManager;
using EdlManager;
using TORVOLINMessageBox;
using QuickFilterManager;
using PlayerControler;
using MetadataII;
using Settings;
using System.Windows.Forms;
namespace PlaylistControler
{
    public partial class CPlaylistControler : IMonitorable, IChannelView
    {
        /// <summary>
        /// Delayed hide check for the tag popup. It blocks for 1.8 seconds before reading the
        /// pointer and then marshals the hide through BeginInvoke, so calling it on the view's UI
        /// thread would freeze that thread for the whole delay.
        /// </summary>
        private void DoDesActiveTagWindow()
        {
            try
            {
                if (m_taglistForm != null)
                {
                    // The pause gives the user time to move the pointer from the tag icon onto the
                    // popup before the check is made.
                    Thread.Sleep(1800);
                    Point p = m_View.GetMousePosition();
                    if (!m_IsMouseOverTag)
                    {
                        // The pointer counts as outside when it lies beyond any edge of the
                        // popup's Location/Width/Height box. Only then is the hide queued, and the
                        // queued method re-reads m_IsMouseOverTag on the UI thread, so a tag shown
                        // during the delay still cancels it.
                        if (p.X < m_taglistForm.Location.X || p.X > m_taglistForm.Location.X + m_taglistForm.Width || p.Y < m_taglistForm.Location.Y || p.Y > m_taglistForm.Location.Y + m_taglistForm.Height)
                        {
                          
                            ((UserControl)m_View).BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(HideTagWindowIfNotOverTag));

                        }
                        else
                        {
                            // The pointer is over the popup itself, so the flag is set again and
                            // keeps later checks from hiding it.
                            m_IsMouseOverTag = true;
                        }
                    }
                    else
                    {
                        m_IsMouseOverTag = true;
                    }
                    
                    

                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Hides the popup only when it exists and is visible; failures are logged rather than
        /// thrown.
        /// </summary>
        private void HideTagWindow()
        {
            try
            {
                if (m_taglistForm != null && m_taglistForm.Visible)
                {
                    m_taglistForm.Visible =false ;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Runs on the UI thread. Hides the popup only if no tag has been shown since the
        /// delayed hide was queued.
        /// </summary>
        private void HideTagWindowIfNotOverTag()
        {
            if (!m_IsMouseOverTag)
                HideTagWindow();
        }

        /// <summary>
        /// Records which grid rows a drag starting at (X, Y) would carry and the drag threshold
        /// rectangle. For a left click on a single selected row with the Tags column visible, it
        /// also shows or releases the tag popup, depending on whether the pointer is over a tag
        /// icon.
        /// </summary>
        public void MouseDown(int X, int Y, MouseButtons _mousebutton)
        {
            try
            {

                List<int> selectedRows = m_View.getClipListSelectedRows();
                int RowIndexToReturn;
                int Y2 = 0;
                // The list is rebuilt on every mouse-down, so it never keeps rows from an earlier
                // press.
                m_rowsIndexFromMouseDown.Clear();
                MyHiTestInfo tempHit = ConvertType(m_View.ClipListDataGrid.HitTest(X, Y));
                // A press on one of several selected rows drags all of them; otherwise only the
                // row under the pointer is recorded.
                if (selectedRows.Count > 1 && selectedRows.Contains(tempHit.RowIndex))
                {
                    for (int i = 0; i < selectedRows.Count; i++)
                    {
                        // Y2 is the vertical centre of the selected row in grid client
                        // coordinates. Example: header 20, first displayed row 3, selected row 5,
                        // visible rows 3 and 4 each 22 high, row 5 also 22 high: Y2 = 20 + 11 + 22
                        // + 22 = 75.
                        Y2 = m_View.ClipListDataGrid.ColumnHeadersHeight + m_View.ClipListDataGrid.Rows[selectedRows[i]].Height / 2;
                        // Only visible rows from the first displayed row up to the selected row
                        // add height, so collapsed group rows do not shift the computed centre.
                        for (int j = m_View.ClipListDataGrid.FirstDisplayedCell.RowIndex; j < (selectedRows[i]) && j < m_View.ClipListDataGrid.Rows.Count; j++)
                            if (m_View.ClipListDataGrid.Rows[j].Visible == true)
                                Y2 += m_View.ClipListDataGrid.Rows[j].Height;

                        // A centre outside the grid (HitTest gives -1) means the row is scrolled
                        // out of view. For a row above the first displayed one, the height loop
                        // never runs and Y2 would land on the first displayed row, so both cases
                        // store a hit that carries only the row index.
                        if (m_View.ClipListDataGrid.HitTest(X, Y2).RowIndex == -1 || m_View.ClipListDataGrid.FirstDisplayedCell.RowIndex > selectedRows[i])
                        {
                            MyHiTestInfo hit = new MyHiTestInfo();
                            hit.RowIndex = selectedRows[i];
                            m_rowsIndexFromMouseDown.Add(hit);
                        }
                        else
                        {
                            m_rowsIndexFromMouseDown.Add(ConvertType(m_View.ClipListDataGrid.HitTest(X, Y2)));
                        }
                    }
                }
                else
                {
                    // Single-row case: the hit at the actual pointer position is used as is.
                    m_rowsIndexFromMouseDown.Add(ConvertType(m_View.ClipListDataGrid.HitTest(X, Y)));
                }
                RowIndexToReturn = tempHit.RowIndex;

                // A drag can only start from a real row. The rectangle is
                // SystemInformation.DragSize centred on the press; for a 4x4 drag size and a press
                // at (100, 50) it spans (98, 48) to (102, 54). An empty rectangle marks a press
                // outside any row.
                if (RowIndexToReturn != -1)
                {
                    Size dragSize = SystemInformation.DragSize;
                    m_dragBoxFromMouseDown =
                         new Rectangle(new Point(X - (dragSize.Width / 2),
                             Y - (dragSize.Height / 2)), dragSize);

                }
                else
                {
                    m_dragBoxFromMouseDown = Rectangle.Empty;
                }

                // tag
                if (LicencedPlaylistActivated )
                {
                    // Tag popup handling needs exactly one selected row, a left button and a
                    // visible Tags column.
                    if (m_View.getClipListSelectedRows().Count == 1)
                    {
                        if (_mousebutton == System.Windows.Forms.MouseButtons.Left)
                        {
                            if (m_View.ClipListDataGrid.Columns["Tags"].Visible)
                            {
                                DataGridView.HitTestInfo hittest = m_View.ClipListDataGrid.HitTest(X, Y);
                                // m_LastPointForMouseMove holds the screen point where the popup
                                // was last placed. A press at exactly that point skips the tag
                                // logic entirely, so the popup is not rebuilt without pointer
                                // movement.
                                if (m_LastPointForMouseMove != m_View.GetMousePosition())
                                {
                                    // Grid row indexes are used directly as indexes into
                                    // PlaylistElems. Rows without tags, or a press off any row,
                                    // take the release branch further down.
                                    if (hittest.RowIndex >= 0 && this.PlaylistItem.PlaylistElems[hittest.RowIndex].Value.tags.Count > 0)
                                    {
                                        Point mousepos = m_View.ClipListDataGrid.PointToClient(m_View.GetMousePosition());
                                        // taglefstcelfpixel sums the widths of visible columns
                                        // displayed before Tags, giving the Tags column's left
                                        // edge before horizontal scrolling.
                                        int taglefstcelfpixel = 0;
                                        for (int i = 0; i < m_View.ClipListDataGrid.Columns.Count; i++)
                                        {
                                            if (m_View.ClipListDataGrid.Columns[i].Visible && m_View.ClipListDataGrid.Columns[i].DisplayIndex < m_View.ClipListDataGrid.Columns["Tags"].DisplayIndex)
                                            {
                                                taglefstcelfpixel += m_View.ClipListDataGrid.Columns[i].Width;
                                            }

                                        }
                                        // START, STOP and UNAVAILABLE tags get no icon in the
                                        // cell. They are counted so the visible icon strip can be
                                        // centred using only the drawn tags.
                                        int hiddenTagCount = 0;
                                        for (int i = 0; i < this.PlaylistItem.PlaylistElems[hittest.RowIndex].Value.tags.Count; i++)
                                        {
                                            if (
                                                this.PlaylistItem.PlaylistElems[hittest.RowIndex].Value.tags[i].Value.Command.Value == (Int16)CIPRemoteConstants.PlaylistTagCommand.PLTC_START ||
                                                this.PlaylistItem.PlaylistElems[hittest.RowIndex].Value.tags[i].Value.Command.Value == (Int16)CIPRemoteConstants.PlaylistTagCommand.PLTC_STOP ||
                                                this.PlaylistItem.PlaylistElems[hittest.RowIndex].Value.tags[i].Value.Command.Value == (Int16)CIPRemoteConstants.PlaylistTagCommand.PLTC_UNAVAILABLE)
                                                hiddenTagCount++;
                                        }
                                        CreateTagWindow();
                                        // Offset of the centred icon strip inside the Tags cell.
                                        // Example: cell width 100, three tags with one hidden, tag
                                        // size 16: 100/2 - (2*16)/2 = 34.
                                        int Centerpixel = m_View.ClipListDataGrid.Columns["Tags"].Width / 2 - ((this.PlaylistItem.PlaylistElems[hittest.RowIndex].Value.tags.Count - hiddenTagCount) * m_TagSizePixels) / 2;
                                        int rightpixelrange = 0;
                                        // The scroll offset moves the strip left in client
                                        // coordinates. With preceding columns totalling 200 and no
                                        // scroll, the first icon spans 234 to 250.
                                        if (m_View.ScrollValue == 0)
                                            rightpixelrange = Centerpixel + taglefstcelfpixel;
                                        else
                                        {
                                            rightpixelrange = Centerpixel + taglefstcelfpixel - m_View.ScrollValue;
                                        }

                                        // rightpixelrange holds the start edge and leftpixelrange
                                        // the end edge of the current icon. Both advance by one
                                        // tag size per drawn tag, so the second icon in the
                                        // example spans 250 to 266.
                                        int leftpixelrange = rightpixelrange + m_TagSizePixels;

                                        bool tagfind = false;
                                        for (int i = 0; i < this.PlaylistItem.PlaylistElems[hittest.RowIndex].Value.tags.Count; i++)
                                        {

                                            if (
                                                this.PlaylistItem.PlaylistElems[hittest.RowIndex].Value.tags[i].Value.Command.Value != (Int16)CIPRemoteConstants.PlaylistTagCommand.PLTC_START &&
                                                this.PlaylistItem.PlaylistElems[hittest.RowIndex].Value.tags[i].Value.Command.Value != (Int16)CIPRemoteConstants.PlaylistTagCommand.PLTC_STOP &&
                                                this.PlaylistItem.PlaylistElems[hittest.RowIndex].Value.tags[i].Value.Command.Value != (Int16)CIPRemoteConstants.PlaylistTagCommand.PLTC_UNAVAILABLE)
                                            {
                                                // Both bounds are inclusive, so a pointer exactly on
                                                // a shared edge matches the earlier icon, since the
                                                // loop breaks on the first match.
                                                if (mousepos.X >= rightpixelrange && mousepos.X <= leftpixelrange)
                                                {
                                                    m_IsMouseOverTag = true;
                                                    m_LastPointForMouseMove = m_View.GetMousePosition();
                                                    List<DataObject<PlaylistTag>> t = new List<DataObject<PlaylistTag>>();
                                                    t.Add(this.PlaylistItem.PlaylistElems[hittest.RowIndex].Value.tags[i]);
                                                    
                                                    // The popup is moved to 10 pixels below the pointer
                                                    // when its content changed or it is not at the
                                                    // pointer. The 10 is added to the stored point
                                                    // itself, so the next press at the same spot still
                                                    // differs from m_LastPointForMouseMove.
                                                    if (m_taglistForm.UpdateTagList(this.PlaylistItem.PlaylistElems[hittest.RowIndex].Value, t, m_PlayerControler,false) || m_taglistForm.Location != m_LastPointForMouseMove)
                                                    {
                                                        m_LastPointForMouseMove.Y += 10;
                                                        m_taglistForm.Location = m_LastPointForMouseMove;
                                                    }
                                                    else
                                                    {
                                                        // When the content and position are unchanged, the
                                                        // popup is still moved if the parent form has moved
                                                        // since the last placement, so the popup follows the
                                                        // window.
                                                        if (m_LastLocationOfView != m_View.ParentForm.Location)
                                                        {
                                                            m_LastLocationOfView = m_View.ParentForm.Location;
                                                            m_LastPointForMouseMove.Y += 10;
                                                            m_taglistForm.Location = m_LastPointForMouseMove;
                                                        }
                                                    }
                                                    // Keeps the popup inside the width returned by
                                                    // ScreenManager.ScreenManager.GetMatrixSize, with a
                                                    // 10-pixel margin. Example: X 1800, width 200,
                                                    // matrix width 1920: overflow 80, new X = 1800 - 10
                                                    // - 80 = 1710.
                                                    if (m_taglistForm.Location.X + m_taglistForm.Size.Width > ScreenManager.ScreenManager.GetMatrixSize().Width)
                                                    {
                                                        m_taglistForm.Location = new Point(m_taglistForm.Location.X - 10 - (m_taglistForm.Location.X + m_taglistForm.Size.Width - ScreenManager.ScreenManager.GetMatrixSize().Width), m_taglistForm.Location.Y);
                                                    }
                                                    ActiveTagWindow();
                                                    tagfind = true;
                                                    break;
                                                }
                                                rightpixelrange += m_TagSizePixels;
                                                leftpixelrange = rightpixelrange + m_TagSizePixels;
                                            }

                                        }
                                        // The pointer is on the Tags cell but between or beside
                                        // icons. A visible popup that was showing a tag has its
                                        // flag cleared and goes through the delayed hide; a hidden
                                        // popup only has its flag cleared.
                                        if (!tagfind)
                                        {
                                            if (m_taglistForm.Visible)
                                            {
                                                if (m_IsMouseOverTag)
                                                {
                                                    m_IsMouseOverTag = false;
                                                    DesActiveTagWindow();
                                                }
                                            }
                                            else
                                            {
                                                if (m_IsMouseOverTag)
                                                {
                                                    m_IsMouseOverTag = false;
                                                }
                                            }
                                        }

                                    }
                                    else if (m_taglistForm != null)
                                    {
                                        // Same release rule for a press off any row or on a row
                                        // without tags, applied only if the popup has been
                                        // created.
                                        if (m_taglistForm.Visible)
                                        {
                                            Point etrereer = m_View.GetMousePosition();
                                            if (m_IsMouseOverTag)
                                            {
                                                m_IsMouseOverTag = false;
                                                DesActiveTagWindow();
                                            }
                                        }
                                        else
                                        {
                                            if (m_IsMouseOverTag)
                                            {
                                                m_IsMouseOverTag = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #region Cell double clic

        /// <summary>
        /// Double-click actions run only when the user setting to show the metadata form on
        /// double-click is off. Loop cells of looped elements expand or collapse, END_PLL rows
        /// toggle their group's rows, and normal elements are recued when the player is linked to
        /// PGM and the playlist is not a timeline.
        /// </summary>
        internal void CellDoubleClick(int _RowIndex, int _columnIndex)
        {
            try
            {
                bool ShowMetadataForm = false;
                // The setting is read on each double-click, so a changed user setting applies
                // without a reload.
                UserManager.GetUserSetting(CSettingInfo.SettingsID.PRODUCTION_METADATA_SHOW_FORM_ON_DOUBLE_CLICK, ref ShowMetadataForm);
                if (!ShowMetadataForm)
                {
                    // The Loop column check comes first, so a double-click on the Loop cell of a
                    // looped element never reaches the group or recue branches.
                    if (m_View.ClipListDataGrid.Columns[_columnIndex].Name == "Loop" && ((PlaylistElem)PlaylistItem.PlaylistElems[_RowIndex].Value).IDLoop.Value > 0)
                    {
                        m_View.MaximiseMinimiseLoop(_RowIndex);
                    }
                    else if ((CIPRemoteConstants.ElemPlsType)((PlaylistElem)PlaylistItem.PlaylistElems[_RowIndex].Value).ElemType.Value == CIPRemoteConstants.ElemPlsType.END_PLL)
                    {
                        // Group toggling is ignored while several rows are selected.
                        if (m_View.getClipListSelectedRows().Count == 1)
                        {
                          
                            // Member rows carry the END_PLL element's ID in IsInGroupID and must
                            // follow it contiguously; both loops stop at the first row that does
                            // not belong.
                            int grpId = ((PlaylistElem)PlaylistItem.PlaylistElems[_RowIndex].Value).ID.Value;
                            // The visibility of the first row after the group header decides the
                            // direction: visible collapses the group, hidden expands it.
                            if (m_View.ClipListDataGrid.Rows[_RowIndex + 1].Visible)
                            {
                                for (int i = _RowIndex + 1; i < PlaylistItem.PlaylistElems.Count; i++)
                                {
                                    if (((PlaylistElem)PlaylistItem.PlaylistElems[i].Value).IsInGroupID.Value > 0 && ((PlaylistElem)PlaylistItem.PlaylistElems[i].Value).IsInGroupID.Value == grpId)
                                    {
                                        // The current cell is cleared before its row is hidden, so
                                        // the grid's current row is never a hidden one.
                                        if (m_View.ClipListDataGrid.CurrentRow == m_View.ClipListDataGrid.Rows[i])
                                            m_View.ClipListDataGrid.CurrentCell = null;
                                        m_View.ClipListDataGrid.Rows[i].Visible = false;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {

                                for (int i = _RowIndex + 1; i < PlaylistItem.PlaylistElems.Count; i++)
                                {
                                    if (((PlaylistElem)PlaylistItem.PlaylistElems[i].Value).IsInGroupID.Value > 0 && ((PlaylistElem)PlaylistItem.PlaylistElems[i].Value).IsInGroupID.Value == grpId)
                                    {
                                        m_View.ClipListDataGrid.Rows[i].Visible = true;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM && (bool)this.PlaylistItem.IsTimeLine == false &&
                        (CIPRemoteConstants.ElemPlsType)((PlaylistElem)PlaylistItem.PlaylistElems[_RowIndex].Value).ElemType.Value == CIPRemoteConstants.ElemPlsType.NORMAL)
                    {

                        // recue receives the grid row index, which matches the PlaylistElems index
                        // used in the checks above.
                        recue(_RowIndex);
                    }

                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
        #region Time update PlayerOnAir

        /// <summary>
        /// Refreshes the break, next-transition and current-transition timecode boxes from the
        /// player's status. It then passes the per-channel player info to SetOnAirTimeNew for the
        /// per-element on-air times.
        /// </summary>
        private void SetOnAirTimes()
        {
            try
            {

                // The shared lock keeps concurrent calls from interleaving their updates of the
                // boxes and of the cached on-air state.
                lock (s_LockSetOnAirTimes)
                {
                    TimeCode currtime = new TimeCode();
                    DateTime t = StatusPollingII.StatusPollingClient.GetSDTIDate().ToDateTime();

                    currtime.SetDateTime(t, 0, false);
                    IpdDataObject.InfoPlayers _infop = null;
                    IpdDataObject.InfoPlayer _info = null;
                    if (m_PlayerControler != null)
                    {

                        StatusPollingII.InfoPlayerCalculcated[] _infop2 = null;

                        // A low-resolution player takes its values from its own InfoPlayer and the
                        // playlist's OnAirDuration. Status polling is not queried, so _infop stays
                        // null and the block below is skipped.
                        if (m_PlayerControler.IsLoResPlayer)
                        {
                                TimeCode tcNextTransition = new TimeCode();
                                tcNextTransition.SetVideoFormat(m_PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value.VideoFormat);
                                tcNextTransition.SetIRQ(m_PlayerControler.InfoPlayer.TimeNextTransition.Value);
                                // UInt32.MaxValue is the no-transition marker; the box is also
                                // blanked while nothing is on air (element ID of zero or less).
                                if (m_elemOnAir.ID.Value > 0 && m_PlayerControler.InfoPlayer.TimeNextTransition.Value != UInt32.MaxValue)
                                {
                                    m_View.setTcNexttranstionBox(tcNextTransition);
                                }
                                else
                                    m_View.setTcNexttranstionBox(TimeCode.Empty);

                                TimeCode tcBreak = new TimeCode();
                                tcBreak.SetVideoFormat(m_PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value.VideoFormat);
                                // An OnAirDuration of -1 or less blanks the break box.
                                if (m_PlaylistItem.OnAirDuration > -1)
                                {
                                    tcBreak.SetIRQ((uint)m_PlaylistItem.OnAirDuration);
                                    m_View.setTcBreakBox(tcBreak);
                                }
                                else
                                    m_View.setTcBreakBox(TimeCode.Empty);
                        }
                        else
                        {
                            // Both the calculated and the raw status arrays are fetched for the
                            // machine; each is indexed by the current channel index.
                            _infop2 = StatusPollingII.StatusPollingClient.GetInfoPlayersCalculated(m_PlayerControler.MachineID);
                            _infop = StatusPollingII.StatusPollingClient.GetInfoPlayers(m_PlayerControler.MachineID);
                        }
                        // Either query returning null skips the whole update, so the boxes keep
                        // their previous values.
                        if (_infop != null && _infop2 != null)
                        {
                            _info = _infop.InfoPlayerList[m_PlayerControler.CurrentChannelInfo.ChannelIndex].Value;

                            TimeCode calculatedtod = _infop2[m_PlayerControler.CurrentChannelInfo.ChannelIndex].TC_Calculated.TOD.Value;

                            TimeCode tcCurtransition;
                          
                            TimeCode tcBreak = new TimeCode();
                            tcBreak.SetVideoFormat(_info.Tc.Value.PrimaryTc.Value.VideoFormat);
                            tcBreak.SetIRQ((uint)_info.TimeNextBreak.Value);

                            TimeCode tcNextTransition = new TimeCode();
                            tcNextTransition.SetVideoFormat(_info.Tc.Value.PrimaryTc.Value.VideoFormat);
                            tcNextTransition.SetIRQ(_info.TimeNextTransition.Value);

                           
                            // With nothing on air, on-air info is taken from the status unless
                            // NumPLst is 255.
                            if (m_elemOnAir.ID.Value <= 0 && _info.NumPLst.Value != 255)
                            {
                                SetOnairInfo(_info);
                            }
                            // As with the transition box, UInt32.MaxValue in TimeNextBreak blanks
                            // the break box.
                            if (m_elemOnAir.ID.Value > 0 && _info.TimeNextBreak.Value != UInt32.MaxValue)
                            {
                                m_View.setTcBreakBox(tcBreak);
                            }
                            else
                                m_View.setTcBreakBox(TimeCode.Empty);
                            if (m_elemOnAir.ID.Value > 0 && _info.TimeNextTransition.Value != UInt32.MaxValue )
                            {

                                m_View.setTcNexttranstionBox(tcNextTransition);
                            }
                            else
                                m_View.setTcNexttranstionBox(TimeCode.Empty);

                            tcCurtransition = new TimeCode();
                            tcCurtransition.SetVideoFormat(_info.Tc.Value.PrimaryTc.Value.VideoFormat);
                            // A MaxValue remaining count leaves tcCurtransition as a fresh
                            // TimeCode with only its video format set, and that is what the box
                            // shows.
                            if (_info.PLstRemainingIrqUntilNextUnavailableFxOnAir.Value != UInt32.MaxValue)
                                tcCurtransition.SetIRQ(_info.PLstRemainingIrqUntilNextUnavailableFxOnAir.Value);

                            m_View.setTcCurtransitionBox(tcCurtransition);


                            currtime.SetIRQ(_info.OnAirTimeRef.Value);
                            // Per-element on-air times are recalculated only when an element is
                            // set.
                            if (PlaylistElem != null)
                            {
                                SetOnAirTimeNew(_info);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Recalculates every element's on-air time and repaints the clip list, but only when the
        /// reported player state differs from the cached copy. This keeps repeated polls with an
        /// unchanged state from triggering a full recalculation.
        /// </summary>
        private void SetOnAirTimeNew(InfoPlayer infop)
        {
            try
            {
                bool isendofplaylist = false;
                // End of playlist means all of these hold together: the on-air element is the last
                // element, the channel is in STOP mode, speed numerator is 0 and no time is left
                // to the next transition.
                if (m_PlaylistItem.PlaylistElems.Count > 0 && infop.idElem.Value == ((PlaylistElem)m_PlaylistItem.PlaylistElems[m_PlaylistItem.PlaylistElems.Count - 1].Value).PlaylistElemNum.Value
                    && m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.STOP && infop.SpeedN.Value == 0 && infop.TimeNextTransition.Value == 0)
                    isendofplaylist = true;
                // InternalLoopidOnAir and InternalLoopNbRunOnAir count as changed only when
                // nonzero. A report of zero alone never triggers a recalculation, but it is copied
                // into the cache whenever another field does.
                if (m_LastCommandPlaylistOnAirTime != infop.LastPlayListCommandOnAirTime.Value || ((infop.InternalLoopidOnAir != 0 && infop.InternalLoopidOnAir != m_InternalLoopidOnAir) || (infop.InternalLoopNbRunOnAir != 0 && infop.InternalLoopNbRunOnAir != m_InternalLoopNbRunOnAir) || m_CurrentElemNumOnAir != infop.idElem.Value || m_NextElemNumOnAir != infop.idElemPrv.Value || m_OldIsPgmPrvMode != m_PlayerControler.CurrentChannelInfo.IsPgmPrvMode() || m_LastPlayListcurSpeedD != infop.LastPlayListcurSpeedD || m_LastPlayListcurSpeedN != infop.LastPlayListcurSpeedN || infop.LoopPlaylist.Value != m_LastLoop || m_OldIsEndOFPlaylist!=isendofplaylist))
                {
                    m_LastLoop = infop.LoopPlaylist.Value;
                    m_LastCommandPlaylistOnAirTime = infop.LastPlayListCommandOnAirTime.Value;
                    m_InternalLoopNbRunOnAir = (UInt16)infop.InternalLoopNbRunOnAir;
                    m_InternalLoopidOnAir = (UInt32)infop.InternalLoopidOnAir;
                    m_LastPlayListcurSpeedD = (UInt16)infop.LastPlayListcurSpeedD;
                    m_LastPlayListcurSpeedN = (Int16)infop.LastPlayListcurSpeedN;

                    m_CurrentElemNumOnAir = infop.idElem.Value;
                    m_NextElemNumOnAir = infop.idElemPrv.Value;
                    m_OldIsPgmPrvMode = m_PlayerControler.CurrentChannelInfo.IsPgmPrvMode();
                    m_OldIsEndOFPlaylist = isendofplaylist;
                    // The caches are updated before the recalculation, so the next poll compares
                    // against the state this calculation used.
                    PlaylistElemManager.PlaylistElemMgr.CalculateOnAirTime(PlaylistElemManager.CalculateOnAirTimeType.Interface, m_PlaylistItem, infop, m_PlayerControler.CurrentChannelInfo.IsPgmPrvMode());
                    m_View.repaintClipList(m_PlaylistItem);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }
        #endregion
    }
}
