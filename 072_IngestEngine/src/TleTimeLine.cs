using System;
using System.Collections.Generic;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestEngine
{
    /// <summary>
    /// Holds the ordered track list of the timeline, along with the now-line timecode, and moves,
    /// copies and resizes clips inside the tracks' subtrack clip lists.
    /// </summary>
    class TleTimeLine
    {
        TimeCode m_NowLineTC;
        
        List<TleTrack> m_TrackList;

        
        int m_LogType = 17;


        internal TimeCode NowLineTC
        {
            get { return m_NowLineTC; }
            set { m_NowLineTC = value; }
        }

        internal List<TleTrack> TrackList
        {
            get { return m_TrackList; }
            set 
            {
                m_TrackList = value; 
            }
        }
  

        internal List<TleTrackInstance> VisibleTracks
        {
            get { return GetVisibleTracks(); }
        }



        /// <summary>
        /// Constructor TleTimeLine
        /// </summary>
        internal TleTimeLine()
        {
            try
            {
                m_TrackList = new List<TleTrack>();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        
        /// <summary>
        /// Merges the incoming track list into the current one, matching tracks by SourceCtrl.
        /// Tracks that are still present keep their existing instances and clips, so a new list
        /// does not simply replace the old one.
        /// </summary>
        internal void UpdateTrackList(List<TleTrack> _trackList)
        {
            try
            {
                // Remove anything from the old list that isn't in the new list.
                if (m_TrackList == null)
                    m_TrackList = new List<TleTrack>();

                bool found;
                for (int x = 0; x < m_TrackList.Count; x++)
                {
                    found = false;
                    for (int y = 0; y < _trackList.Count; y++)
                    {
                        if (m_TrackList[x].SourceCtrl == _trackList[y].SourceCtrl)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        m_TrackList[x].ClearClips();
                        m_TrackList[x].Dispose();
                        m_TrackList.RemoveAt(x);
                        // RemoveAt shifts the later items down, so the index is stepped back to
                        // avoid skipping the next track.
                        x--;
                    }
                }

                // The second pass walks the new list by position. At the end of the current list
                // it appends, and where the SourceCtrl values differ at the same position it
                // moves a later existing track with that SourceCtrl up to this position, or
                // otherwise inserts the incoming track ahead of the existing one.
                for (int x = 0; x < _trackList.Count; x++)
                {
                    if (x >= m_TrackList.Count)
                    {
                        m_TrackList.Add(_trackList[x]);
                    }
                    else
                    {
                        // Now add absolutely anything new
                        if (m_TrackList[x].SourceCtrl != _trackList[x].SourceCtrl)
                        {
                            int existing = m_TrackList.FindIndex(x + 1, t => t.SourceCtrl == _trackList[x].SourceCtrl);
                            if (existing >= 0)
                            {
                                TleTrack moved = m_TrackList[existing];
                                m_TrackList.RemoveAt(existing);
                                m_TrackList.Insert(x, moved);
                                // The tracks from x to existing changed position, so their Num
                                // follows their new index.
                                for (int n = x; n <= existing; n++)
                                    m_TrackList[n].Num = n;
                            }
                            else
                            {
                                m_TrackList.Insert(x, _trackList[x]);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            
        }

        /// <summary>
        /// Dispose method.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (m_TrackList != null)
                {
                    for (int x = 0; x < m_TrackList.Count; x++)
                    {
                        m_TrackList[x].ClearClips();
                        m_TrackList[x].Dispose();
                        // Items are set to null and then the list is dropped. After Dispose, any
                        // other member that reads m_TrackList throws, and that exception is
                        // logged.
                        m_TrackList[x] = null;
                    }
                }
                m_TrackList = null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// This method clears all clip structures in all tracks.
        /// </summary>
        internal void ClearClips()
        {
            try
            {
                foreach (TleTrack track in m_TrackList)
                {
                    track.ClearClips();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Adds a clip to the internal clip list.
        /// </summary>
        /// <param name="_clip">A TleClip instance to add to the list.</param>
        /// <param name="_track">The track in which to add the clip.</param>
        /// <param name="_subtrack">The subtrack in which to add the clip.</param>
        internal void AddClip(int _track, int _subtrack, TleClip _clip)
        {
            try
            {
                // Both indexes must be valid. An out-of-range track or subtrack is logged and the
                // clip is not added.
                m_TrackList[_track].Clips[_subtrack].Add(_clip);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// This method returns a list of track and subtrack index pairs indicating
        /// each track and subtrack in the entire list of tracks.  These pairs may 
        /// or may not indicate usable track / subtrack data.  These indexes are not
        /// necessarily indicitive of the track item index ( and this can simmilarly
        /// be said about the subtrack index).  It is only indicitive of the physical
        /// track within the system.  The sole purpose of the this method is to provide
        /// the client with a list of possible track and subtrack indexes that could be
        /// passed back to the timeline engine and allow for data access by indexing the
        /// timeline engine's track data object collection.
        /// </summary>
        /// <returns>List of type TleTrackInstance.</returns>
        internal List<TleTrackInstance> GetTracks()
        {
            try
            {
                List<TleTrackInstance> list = new List<TleTrackInstance>();

                for (int track = 0; track < m_TrackList.Count; track++)
                {
                    for (int subtrack = 0; subtrack < m_TrackList[track].SubTracks; subtrack++)
                    {
                        // A track contributes SubTracks entries, and the source item is read by
                        // subtrack index, so ListSourceItem must have at least SubTracks items.
                        list.Add(new TleTrackInstance(track, subtrack, m_TrackList[track].ListSourceItem[subtrack]));
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                // Returns null, not an empty list, when an error occurs, so callers must check for
                // null.
                return null;
            }
          
        }

        /// <summary>
        /// This method returns a list of track and subtrack index pairs indicating
        /// each track and subtrack that is currently selected within the entire list of tracks.
        /// </summary>
        /// <returns>List of type TleTrackInstance.</returns>
        internal List<TleTrackInstance> GetSelectedTracks()
        {
            try
            {
                List<TleTrackInstance> list = new List<TleTrackInstance>();

                for (int track = 0; track < m_TrackList.Count; track++)
                {
                    for (int subtrack = 0; subtrack < m_TrackList[track].SubTracks; subtrack++)
                    {
                        if (m_TrackList[track].IsSelected(subtrack))
                        {
                            list.Add(new TleTrackInstance(track, subtrack));
                        }
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return null;
            }
        }

        internal void RefreshVisibleTracks()
        {
            try
            {

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// This method returns a list of track and subtrack index pairs indicating
        /// each track and subtrack that is currently displayed within the entire list of tracks.
        /// </summary>
        /// <returns>List of type TleTrackInstance.</returns>
        private List<TleTrackInstance> GetVisibleTracks()
        {
            try
            {
                List<TleTrackInstance> list = new List<TleTrackInstance>();
                
                for (int track = 0; track < m_TrackList.Count; track++)
                {
                    if (TleGraphics.instance.IsTrackVisible(track))
                    {
                        // Unlike GetTracks, this iterates over ListSourceItem.Count rather than
                        // SubTracks. A failure on one subtrack is logged and skipped without
                        // losing the rest of the list.
                        for (int subtrack = 0; subtrack < m_TrackList[track].ListSourceItem.Count; subtrack++)
                        {
                            try
                            {
                                if (m_TrackList[track].GraphTrack.IsSubTrackDisplayed(subtrack))
                                {
                                    list.Add(new TleTrackInstance(track, subtrack, m_TrackList[track].ListSourceItem[subtrack]));
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.CLog.Log.AddException(m_LogType, ex);
                            }
                        }
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return null;
            }

        }

        /// <summary>
        /// This method moves the given clip to the new track, subtrack and time code.
        /// </summary>
        /// <param name="_clip">The clip to move.</param>
        /// <param name="_track">The new track.</param>
        /// <param name="_subtrack">The new subtrack.</param>
        /// <param name="_tc">The new timecode.</param>
        internal void MoveClip(TleClip _clip, int _track, int _subtrack, TimeCode _tc)
        {
            try
            {
                // Searches every track and subtrack for the clip, which then goes to _track and
                // _subtrack.
                foreach (TleTrack track in m_TrackList)
                for (int sub = 0; sub < track.SubTracks; sub++)
                {
                    foreach (TleClip clip in track.Clips[sub])
                    {
                        if (clip.ID == _clip.ID)
                        {
                            // Removing during a foreach would break the enumerator, so the return
                            // after the clip is re-added is needed. The list being changed is the
                            // one being iterated.
                            track.Clips[sub].Remove(_clip);
                            
                            // The clip's length is kept while it moves. For example, a 250-unit
                            // clip moved to 1000 ends at 1250.
                            TimeCode duration = TimeCode.GetDuration(_clip.TCOut, _clip.TCIn);
                            // The end timecode is cloned from _tc, so it has the same format
                            // without sharing the object. TCIn itself holds the caller's _tc
                            // instance.
                            TimeCode tcEnd = (TimeCode)_tc.Clone();
                            tcEnd.SetUnits(duration.Units + _tc.Units);
                            
                            _clip.TCOut = tcEnd;
                            _clip.TCIn = _tc;
                            _clip.Track = _track;
                            _clip.SubTrack = _subtrack;

                            AddClip(_track, _subtrack, _clip);
                            m_TrackList[_track].SortClipList(_subtrack);
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        internal void MoveClipWithoutSubtrack(TleClip _clip, int _track, int _subtrack, TimeCode _tc)
        {
            try
            {
                foreach (TleTrack track in m_TrackList)
                {
                    for (int sub = 0; sub < track.SubTracks; sub++)
                    {
                        // Finds the clip by reference across all tracks and places it at the given
                        // track and subtrack. The break only exits the subtrack loop, so the outer
                        // loop moves on to the remaining tracks.
                        if (track.Clips[sub].Contains(_clip))
                        {
                            track.Clips[sub].Remove(_clip);

                            TimeCode duration = TimeCode.GetDuration(_clip.TCOut, _clip.TCIn);
                            TimeCode tcEnd = (TimeCode)_tc.Clone();
                            tcEnd.SetUnits(duration.Units + _tc.Units);

                            _clip.TCOut = tcEnd;
                            _clip.TCIn = _tc;
                            _clip.Track = _track;
                            _clip.SubTrack = _subtrack;

                            AddClip(_track, _subtrack, _clip);
                            m_TrackList[_track].SortClipList(_subtrack);
                            break;
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        internal void CopyClip(TleClip _clip, int _track, int _subtrack, TimeCode _tc)
        {
            // Copy clip onto another track starting at this TimeCode with this duration.
            try
            {
                // The copy keeps the source clip's duration at the new start. The source clip
                // stays where it is.
                TleClip newClip = new TleClip(_clip);
                newClip.Track = _track;
                newClip.SubTrack = _subtrack;
                newClip.TCIn = _tc;

                TimeCode duration = TimeCode.GetDuration(_clip.TCOut, _clip.TCIn);
                TimeCode tcEnd = (TimeCode)_tc.Clone();
                tcEnd.SetUnits(_tc.Units + duration.Units);
                newClip.TCOut = tcEnd;

                AddClip(_track, _subtrack, newClip);

                m_TrackList[_track].SortClipList(_subtrack);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets the in and out points directly, so no ordering check is made and the caller must
        /// supply TCIn ≤ TCOut. The search is limited to _track, and the subtrack is found by clip
        /// ID.
        /// </summary>
        internal void ResizeBlock(TleClip _clip, int _track, int _subtrack, TimeCode _tcin, TimeCode _tcout)
        {
            try
            {
                // Resize Block
                for (int sub = 0; sub < m_TrackList[_track].SubTracks; sub++)
                {
                    foreach (TleClip clip in m_TrackList[_track].Clips[sub])
                    {
                        if (clip.ID == _clip.ID)
                        {
                            clip.TCIn = _tcin;
                            clip.TCOut = _tcout;
                            // Re-sorts the subtrack in place while it is being enumerated, so the
                            // break must follow immediately after.
                            m_TrackList[_track].SortClipList(sub);

                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
