/*
 * Sits between the scheduler view and its model. Public methods take ingest data and settings from
 * outside, push them into Model, and then ask IngestScheduler to redraw, render or scroll.
 * Internal Raise methods let the view report user actions outward as events, with this controller
 * as sender. Queries read track state from the model's timeline, selection from the view, and
 * zoom, coordinates and filtering from the TleZoom, TleGraphics and TleMouseManager singletons.
 * Every method body except the LockNowLine getter catches and logs exceptions instead of throwing,
 * returning a default such as false, null or an empty time code.
 */
using System;
using System.Collections.Generic;

using IngestController;
using IpdDataObject;
using IngestObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestEngine
{
    public class Controller
    {
        /// <summary>
        /// View and model are set only by the constructor and cleared by Dispose; almost every
        /// method below dereferences one of them.
        /// </summary>
        private IngestScheduler m_view = null;
        private Model m_model = null;
        #region Events

        /// <summary>
        /// Raised only from RaiseLimitsChanged, and only when the visible range or visible track
        /// set looks different from the last raise.
        /// </summary>
        public event EventHandler<LimitsChangedEventArgs> eLimitsChanged;
        public event EventHandler eCheckedChanged;
        /// <summary>
        /// Raised with null event data, so handlers must not read the EventArgs argument.
        /// </summary>
        public event EventHandler eDisableLockNowline;
        public event EventHandler<ZoomLevelChangedEventArgs> eZoomLevelChanged;
        public event EventHandler<ClickEventArgs> eClick;
        public event EventHandler<DoubleClickEventArgs> eDoubleClick;
        public event EventHandler<ControlButtonEventArgs> eControlButtonClicked;
        public event EventHandler<NewBlockEventArgs> eNewBlock;
        public event EventHandler<MoveBlockEventArgs> eMoveBlock;
        /// <summary>
        /// Shares MoveBlockEventArgs with eMoveBlock; subscribers tell a copy from a move only by
        /// which event fired.
        /// </summary>
        public event EventHandler<MoveBlockEventArgs> eCopyBlock;
        public event EventHandler<ResizeBlockEventArgs> eResizeBlock;
        #endregion

        /// <summary>
        /// Last xIn/xOut passed on by RaiseLimitsChanged; starting at 0 does not suppress the first
        /// raise, because m_oldVisibleTracks starts null.
        /// </summary>
        ulong m_oldxIn = 0;
        ulong m_oldxOut = 0;
        private List<TleTrackInstance> m_oldVisibleTracks = null;
        /// <summary>
        /// Sum of track plus subTrack over the visible tracks at the last raise, used as a cheap
        /// fingerprint of which tracks were visible.
        /// </summary>
        private int m_oldSum = 0;

        /// <summary>
        /// Passed as the first argument to every AddException call in this class.
        /// </summary>
        int m_LogType = 17;

        internal Controller(IngestScheduler _view, Model _model)
        {
            try
            {
                m_view = _view;
                m_model = _model;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// After this, methods that reach the view or model throw NullReferenceException, which
        /// their catch blocks log. The LockNowLine getter has no catch and passes the exception to
        /// its caller.
        /// </summary>
        public void Dispose()
        {
            try 
            { 
                m_view = null;
                m_model = null;
            }
            catch(Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #region Raise Event
        /// <summary>
        /// Suppresses duplicate notifications by comparing with the cached values. It raises when
        /// the limits differ, when nothing was cached yet, when the visible track count changed, or
        /// when the track+subTrack sum changed. Example: visible tracks (0,0),(0,1),(2,0) give sum
        /// 0+0+0+1+2+0 = 3, and the cache stores 3.
        /// </summary>
        internal void RaiseLimitsChanged(ulong _xIn, ulong _xOut)
        {
            bool retval = false;
            int sum = 0;
            try 
            { 
                if (m_oldxIn != _xIn || m_oldxOut != _xOut)
                {
                    retval = true;
                }
                if (m_oldVisibleTracks == null)
                {
                    retval = true;
                }
                else
                {
                    if (m_oldVisibleTracks.Count != m_model.Timeline.VisibleTracks.Count)
                    {
                        retval = true;
                    }
                    else
                    {
                        // The sum is only computed when the counts match; otherwise it stays 0,
                        // but retval is already true.
                        foreach (TleTrackInstance track in m_model.Timeline.VisibleTracks)
                        {
                            sum += track.track + track.subTrack;
                        }
                    }
                    if (sum != m_oldSum)
                    {
                        retval = true;
                    }
                }
                if (retval)
                {
                    m_oldxIn = _xIn;
                    m_oldxOut = _xOut;
                    m_oldVisibleTracks = m_model.Timeline.VisibleTracks;
                    // Recomputed from scratch because the count-mismatch path above left the sum
                    // at 0.
                    sum = 0;
                    foreach (TleTrackInstance track in m_model.Timeline.VisibleTracks)
                    {
                        sum += track.track + track.subTrack;
                    }
                    m_oldSum = sum;
                    // The cache is updated before handlers run, so a handler that calls back with
                    // the same values does not trigger a second raise.
                    if (eLimitsChanged != null)
                    {
                        eLimitsChanged(this, new LimitsChangedEventArgs(_xIn, _xOut, m_model.Timeline.VisibleTracks));
                    }
                }
            }
            catch (Exception e)
            {
                // An exception thrown by one subscriber ends the multicast invocation, so later
                // subscribers to the same event are skipped, and the error is only logged.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void RaiseDisableLockNowLine()
        {
            try
            {
                if (eDisableLockNowline != null)
                {
                    eDisableLockNowline(this, null);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        internal void RaiseCheckedChanged()
        {
            try
            {
                if (eCheckedChanged != null)
                {
                    eCheckedChanged(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        internal void RaiseZoomChanged(ZoomLevel _level)
        {
            try
            {
                if (eZoomLevelChanged != null)
                {
                    eZoomLevelChanged(this, new ZoomLevelChangedEventArgs(_level));
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Forwards the clicked blocks, the point, the track under it, the modifier keys and the
        /// mouse button unchanged to eClick subscribers.
        /// </summary>
        internal void RaiseClick(List<CBlock> _list,
                                    System.Drawing.Point _p,
                                    TleTrackInstance _track,
                                    bool _shift,
                                    bool _control, 
                                    System.Windows.Forms.MouseButtons _btn)
        {
            try
            {
                if (eClick != null)
                {
                    eClick(this, new ClickEventArgs(_list, _p, _track, _shift, _control, _btn));
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        internal void RaiseControlButtonClicked(TleTrackInstance _track,
                                                    RecControlType _button,
                                                    bool _ctrlPressed)
        {
            try
            {
                if (eControlButtonClicked != null)
                {
                    eControlButtonClicked(this, new ControlButtonEventArgs(_track, _button, _ctrlPressed));
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// _allSubTracks and _snap are passed through untouched; this class applies no snapping or
        /// track expansion itself.
        /// </summary>
        internal void RaiseNewBlock(List<TleTrackInstance> _track, TimeCode _tcin, TimeCode _tcout, bool _snap, bool _allSubTracks)
        {
            try
            {
                if (eNewBlock != null)
                {
                    eNewBlock(this, new NewBlockEventArgs(_track, _tcin, _tcout, _snap, _allSubTracks));
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        internal void RaiseMoveBlock(CBlock _block, TleTrackInstance _oldTrack, TleTrackInstance _newTrack, TimeCode _newTC, 
                                        bool _snap, List<SourceCtrlSourceItem> _DestinationSourceItems)
        {
            try
            {
                if (eMoveBlock != null)
                {
                    eMoveBlock(this, new MoveBlockEventArgs(_block, _oldTrack, _newTrack, _newTC, _snap, _DestinationSourceItems));
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        internal void RaiseCopyBlock(CBlock _block, TleTrackInstance _oldTrack, TleTrackInstance _newTrack, TimeCode _newTC, 
            bool _snap, List<SourceCtrlSourceItem> _DestinationSourceItems)
        {
            try
            {
                if (eCopyBlock != null)
                {
                    eCopyBlock(this, new MoveBlockEventArgs(_block, _oldTrack, _newTrack, _newTC, _snap, _DestinationSourceItems));
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        internal void RaiseResizeBlock(CBlock _block, TleTrackInstance _track, TimeCode _tcin, TimeCode _tcout, bool _snap)
        {
            try
            {
                if (eResizeBlock != null)
                {
                    eResizeBlock(this, new ResizeBlockEventArgs(_block, _track, _tcin, _tcout, _snap));
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        internal void RaiseDoubleClick(CBlock _block)
        {
            try
            {
                if (eDoubleClick != null)
                {
                    eDoubleClick(this, new DoubleClickEventArgs(_block));
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region InterfaceMethods

        /// <summary>
        /// Order matters: the model receives the clips before the view clears selected blocks
        /// against the same array, and only then is the display redrawn and rendered.
        /// </summary>
        public void RefreshClips(CIngest[] _clips)
        {
            try
            {
                m_model.SetClips(_clips);
                m_view.ClearSelectedBlocks(_clips);
                m_view.RedrawTimeLineAndTracks(false, false);
                m_view.Render();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void RefreshCapacities(CIngest[] _capa)
        {
            try
            {
                m_model.SetCapacities(_capa);
                // Uses the three-argument redraw overload, unlike the other refresh methods.
                m_view.RedrawTimeLineAndTracks(false, true, false);
                m_view.Render();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void RefreshStatus(CIngest[] _stat, bool _OneTrackHasWarning)
        {
            try
            {
                m_model.SetStatus(_stat, _OneTrackHasWarning);
                    // Redraws but does not call Render, unlike RefreshClips and RefreshCapacities.
                    m_view.RedrawTimeLineAndTracks(true,false);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void RefreshTracks(CIngest[] _tracks, bool _OneTrackHasWarning)
        {
            try
            {
                m_model.SetTracks(_tracks, _OneTrackHasWarning);
                // Visible tracks are rebuilt from the new track set before redrawing, and the
                // scrollbar is updated last so it reflects the rebuilt layout.
                m_model.Timeline.RefreshVisibleTracks();
                m_view.RedrawTimeLineAndTracks(true,true);
                m_view.Render();
                m_view.UpdateScroll();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void RefreshAll(CIngest[] _list, bool _OneTrackHasWarning)
        {
            try
            {
                // Always redraws; the overload below lets callers skip the redraw.
                RefreshAll(_list, true, _OneTrackHasWarning);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public FrmIngestScheduler.CDisplayOption GetDisplayOption()
        {
            // Returns a freshly constructed CDisplayOption each call; nothing from the view or
            // model is read into it.
            FrmIngestScheduler.CDisplayOption retval = new FrmIngestScheduler.CDisplayOption();
            try { }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return retval;
        }

        /// <summary>
        /// Items whose source controller is not linked to a source are dropped before anything
        /// reaches the model. An empty result still clears the tracks, clips, capacities and status. Tracks
        /// are set first so the later setters find them.
        /// </summary>
        public void RefreshAll(CIngest[] _list, bool _WithRedraw, bool _OneTrackHasWarning)
        {
            List<CIngest> IngestList = new List<CIngest>();
            try
            {
                #region Remove linked properties objects
                {
                    // A null _list or an item with a null SourceController throws here, before any
                    // setter runs, so the model keeps its previous data and the error is logged.
                    for (int i = 0; i < _list.Length; i++)
                    {
                        if (_list[i].SourceController.IsLinkedToSource)
                        {
                            IngestList.Add(_list[i]);
                        }
                    }
                }
                #endregion
                CIngest[] List = IngestList.ToArray();
                m_model.SetTracks(List, _OneTrackHasWarning);
                m_model.SetClips(List);
                m_model.SetCapacities(List);
                m_model.SetStatus(List, _OneTrackHasWarning);

                // With _WithRedraw false the model is updated but nothing is drawn until some
                // later redraw.
                if (_WithRedraw)
                {
                    m_view.RedrawTimeLineAndTracks(true,true);
                    m_view.Render();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void SetTrack(CIngest[] _tracks, bool _OneTrackHasWarning)
        {
            try
            {
                m_model.SetTracks(_tracks, _OneTrackHasWarning);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public ZoomLevel GetZoom()
        {
            ZoomLevel retval = ZoomLevel.ZOOM_1h;
            try
            {
                retval = m_view.GetZoom();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return retval;
        }

        public void SetZoom(ZoomLevel _zoomLevel)
        {
            try
            {
                m_view.SetZoom(_zoomLevel);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void SetLockNowLine(bool _lock)
        {
            try
            {
                // The value is recorded as the remembered one before the current state is set. The
                // internal variant below changes only the current state, so the remembered value
                // survives temporary changes made inside the assembly.
                m_view.LockNowLineOldValue = _lock;
                InternalSetLockNowLine(_lock);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        internal void InternalSetLockNowLine(bool _lock)
        {
            try
            {
                m_view.LockNowLine = _lock;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public bool LockNowLine
        {
            get { return m_view.LockNowLine; }
        }

        public void GotoNow()
        {
            try
            {
                // Jumps the view to the timeline's current now-line time code, passing true as the
                // view's second GotoTC argument.
                m_view.GotoTC(m_model.Timeline.NowLineTC, true);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void GotoDate(DateTime _date)
        {
            try
            {
                m_view.GotoDate(_date);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public bool FilterTrack(int _track, bool _filtered)
        {
            try
            {
                // Filtering only changes TleGraphics state; no redraw happens here, and
                // RedrawAfterFilter repeats the redraw, render and scroll-update sequence. False
                // comes either from the graphics call or from a logged exception.
                return TleGraphics.instance.FilterAndCheckTrack(_track, _filtered);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return false;
        }

        public void RedrawAfterFilter()
        {
          try
          {
            // Same sequence as RefreshTracks minus the model update and visible-track refresh.
            m_view.RedrawTimeLineAndTracks(true,true);
            m_view.Render();
            m_view.UpdateScroll();
          }
          catch (Exception e)
          {
            Log.CLog.Log.AddException(m_LogType, e);
          }
        }

        /// <summary>
        /// Tracks are filtered or not.
        /// </summary>
        /// <param name="_tracks">List of Source Item IDs. What is not identified is not changed.</param>
        /// <param name="_filtered">If true, the parameter tracks will be added to the filtered tracks.</param>
        /// <returns>True of the operation finished successfully.</returns>
        public bool FilterTrack(List<int> _tracks, bool _filtered)
        {
            try
            {
                return TleGraphics.instance.FilterAndCheckTrack(_tracks, _filtered);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return false;
        }

        public bool FilterSubtrack(int _track, int _subtrack, bool _filtered)
        {
            try
            {
                return TleGraphics.instance.FilterAndCheckSubtrack(_track, _subtrack, _filtered);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            
            return false;
        }

        public bool FilterSubtrack(List<TleTrackInstance> _subtracks, bool _filtered)
        {
            try
            {
                // Works on specific track/subtrack instances rather than a single track index.
                return TleGraphics.instance.FilterAndCheckSubtrack(_subtracks, _filtered);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return false;
        }

        public List<int> GetCheckedTracks()
        {
            List<int> retval = new List<int>();
            try
            {
                // Each checked track contributes the SourceID of its first source item. No checked
                // tracks gives an empty list. If reading or casting the first item fails, the
                // partial list is discarded and null is returned.
                foreach (TleTrack track in m_model.Timeline.TrackList)
                {
                    if (track.Checked)
                    {
                        retval.Add((int)((SourceItem)track.ListSourceItem[0]).SourceID);
                    }
                }
                return retval;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }

        public void SetCheckedTracks(List<int> _tracks)
        {
            try
            {
                // Marking tracks as checked is delegated to the model; no event is raised and no
                // redraw is requested here.
                m_model.SetCheckedTrack(_tracks);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public List<TleTrackInstance> GetSelectedTracks()
        {
            try
            {
                return m_model.Timeline.GetSelectedTracks();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }

        public List<TleTrackInstance> GetTracks()
        {
            try
            {
                return m_model.Timeline.GetTracks();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }

        public List<int> GetExpandedTracks()
        {
            List<int> retval = new List<int>();
            try
            {
                // Same pattern as GetCheckedTracks but keyed on Expanded; callers must handle both
                // an empty list and null.
                foreach (TleTrack track in m_model.Timeline.TrackList)
                {
                    if (track.Expanded)
                    {
                        retval.Add((int)((SourceItem)track.ListSourceItem[0]).SourceID);
                    }
                }
                return retval;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }

        public void SetExpandedTracks(List<int> _Tracks)
        {
            try
            {
                m_model.SetExpandedTracks(_Tracks);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public bool IsVisibleTrack(int SourceItem)
        {
            try
            {
                // Compares against sourceItemReference.ID, not the SourceID used by
                // GetCheckedTracks, and returns on the first match.
                List<TleTrackInstance> TrackList = m_model.Timeline.VisibleTracks;
                for (int i = 0; i < TrackList.Count; i++)
                {
                    if (((IpdDataObject.SourceItem)TrackList[i].sourceItemReference).ID.Value == SourceItem) return true;

                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Every subtrack in the timeline is visited and is either selected or unselected, so
        /// tracks absent from _tracks lose their selection. Example: _tracks = [(1,0)] with track 1
        /// having two subtracks gives Select(0), Unselect(1) on track 1 and Unselect on every other
        /// subtrack.
        /// </summary>
        public void SetSelectedTracks(List<TleTrackInstance> _tracks)
        {
            try
            {
                bool selected;
                for (int i = 0; i < m_model.Timeline.TrackList.Count; i++)
                {
                    for (int j = 0; j < m_model.Timeline.TrackList[i].SubTracks; j++)
                    {
                        selected = false;
                        foreach (TleTrackInstance track in _tracks)
                        {
                            // Matching uses the position i in TrackList, so instances must carry
                            // TrackList indices. Entries whose indices are out of range match
                            // nothing and are ignored.
                            if (track.track == i && track.subTrack == j)
                            {
                                m_model.Timeline.TrackList[i].Select(j);
                                selected = true;
                                break;
                            }
                        }
                        if (!selected)
                        {
                            m_model.Timeline.TrackList[i].Unselect(j);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public List<CBlock> GetSelectedBlocks()
        {
            try
            {
                List<CBlock> retval = new List<CBlock>();
                // Maps each clip currently selected in the view to its block, in the view's
                // selection order; null is returned only on exception.
                foreach (TleClip clip in m_view.SelectedClips)
                {
                    retval.Add(clip.Block);
                }
                return retval;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }

        public void SelectNextBlock()
        {
            try
            {
                m_view.SelectNextBlock();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void GetZoomPoints(out ulong _xIn, out ulong _xOut)
        {
            // Pre-set to 0 so every path assigns the out parameters. Callers get zeros unless the
            // zoom object wrote them before failing.
            _xIn = 0;
            _xOut = 0;
            try 
            { 
                TleZoom.instance.GetZoomPoints(out _xIn, out _xOut);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        /// <summary>
        /// Copies two user settings into static TleGraphics defaults, casting each value to int. If
        /// the second read fails after the first succeeded, only the main height changes. No redraw
        /// is requested.
        /// </summary>
        public void ReinitTrackHeight()
        {
            try
            {
                TleGraphics.DEFAULTMAINTRACKHEIGHT = (int)(UserManager.CUserManager.UserSetting.GetUserSettingNoDB(Settings.CSettingInfo.SettingsID.MainTrackHeight)).Value;
                TleGraphics.DEFAULTSUBTRACKHEIGHT = (int)(UserManager.CUserManager.UserSetting.GetUserSettingNoDB(Settings.CSettingInfo.SettingsID.SubTrackHeight)).Value;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public TimeCode GetTimeCodeForPosition(System.Drawing.Point _position)
        {
            TimeCode tc = TimeCode.Empty;
            try
            {
                MouseMoveEventArgs eventArg = new MouseMoveEventArgs();
                // Converts the screen point into track-area coordinates. The track found is not
                // used for the result.
                TleMouseManager.GetCoords(_position, out eventArg.mousePtInTracks, out eventArg.track); 
                eventArg.mousePt = _position;
                // A time code in the current zoom format is built even when the point lies off the
                // tracks; it then stays without units set, while TimeCode.Empty is returned only
                // if an exception occurs first.
                tc = new TimeCode(TleZoom.instance.Format);
                if (eventArg.mousePtInTracks.X != TleGraphics.EmptyPoint.X)
                    tc.SetUnits(TleZoom.instance.ScreenXToWorldX(eventArg.mousePtInTracks.X));
            }
            catch(Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return tc;
        }
    }
}
