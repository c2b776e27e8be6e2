/*
 * Works out how long the current playlist clip has left to run, when the next element and the next
 * break arrive, the on-air time of each element, and whether an element is still far enough away
 * to be edited. The caller supplies the playlist, calls initialize, then calls setTC on each
 * update with the current and next element numbers. setTC uses findElem to resolve those numbers
 * into clip objects and to record whether the current clip sits at the last position. The getter
 * methods then read that shared state. Every duration is a timecode difference scaled by speedD /
 * speedN, less the following element's transition effect where one applies.
 */
using CLog = Log.CLog;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;

using IpdDataObject;
using IpdConnection;
using RenlaNix;
using Log.CLog;
using MetadataUI;
using UndoManager;
using KeywordOperations;

using ScreenManager;

namespace PlaylistControler
{
    class CTimeTransition
    {
        #region Private Members

        /// <summary>
        /// Summed, speed-scaled length of the elements from the next element up to the first
        /// still-mode element. Only getTimeTillNextBreakAfterCurrentClip fills it, and only
        /// getTimeTillNextBreak reads it, so the first must run before the second gives a
        /// meaningful break time.
        /// </summary>
        private uint m_DurationNextClipsTillNextBreak;
        /// <summary>
        /// These hold references to items inside m_ClipListItems, not copies. Setting
        /// TrainVideoTCIN on m_currentClip in getTimeTillEndOfCurrent therefore changes the
        /// playlist item itself.
        /// </summary>
        private PlaylistCtrlPlaylistElem m_currentClip;
        private PlaylistCtrlPlaylistElem m_nextClip;

        /// <summary>
        /// Playlist in play order. Every walk indexes it by position and casts Value, so the
        /// position of an element in this list decides what counts as next, last and following.
        /// </summary>
        private List<DataObject<PlaylistCtrlPlaylistElem>> m_ClipListItems;
        private List<COnAirTime> m_ListOnAirTime;

        /// <summary>
        /// Element numbers last passed to setTC, matched against PlaylistElemNum. Zero after
        /// initialize, and recalculateListOfOnairTime never treats zero as the current element.
        /// </summary>
        private uint m_currentElemNumber;
        private uint m_nextElemNumber;

        /// <summary>
        /// Player speed as the ratio N/D. A duration d becomes d * D / N, so 200/100 halves it.
        /// initialize resets both to 0, which later fallbacks turn into 100/100.
        /// </summary>
        private short m_CurrentSpeedN;
        private short m_CurrentSpeedD;

        /// <summary>
        /// Set to true by initialize, and by the break walk when the first element it sums has both
        /// speeds at 0.
        /// </summary>
        private bool m_MustRecalculateTimeTillNextBreak;
        /// <summary>
        /// Set only by findElem with _CheckPosition true. It is true when the current element is
        /// the final list entry, and then setTC drops the next clip.
        /// </summary>
        private bool m_IsLastClip;
        /// <summary>
        /// Format handed to every TimeCode created here, including the modification threshold.
        /// initialize sets it back to 1.
        /// </summary>
        private byte m_VideoFormat;
        /// <summary>
        /// On-air time of the current element. recalculateListOfOnairTime uses it as the starting
        /// point for every later following element.
        /// </summary>
        private uint m_OnAirTimeRef;

        /// <summary>
        /// When true, getTimeTillNextElement subtracts the next clip's effect duration, so the
        /// result points at the start of the transition rather than at the cut.
        /// </summary>
        private bool m_IsPgmPrv;
        /// <summary>
        /// Set only by initialize, and never cleared.
        /// </summary>
        private bool m_IsInitialized;

        #endregion

        #region Public Accessor

        public PlaylistCtrlPlaylistElem CurrentClip { get { return m_currentClip; } set { m_currentClip = value; } }
        public PlaylistCtrlPlaylistElem NextClip { get { return m_nextClip; } set { m_nextClip = value; } }
        /// <summary>
        /// Swapping the list does not re-resolve m_currentClip or m_nextClip. They keep pointing at
        /// the old items until setTC sees a new element number.
        /// </summary>
        public List<DataObject<PlaylistCtrlPlaylistElem>> ClipListItems { get { return m_ClipListItems; } set{ m_ClipListItems = value; } }
        public Byte VideoFormat { get { return m_VideoFormat; } set { m_VideoFormat = value; } }
        public bool IsPgmPrv { get { return m_IsPgmPrv; } set { m_IsPgmPrv = value; } }
        public bool IsInitialized { get { return m_IsInitialized; } }
        #endregion

        /// <summary>
        /// With no list, findElem returns null, the time getters return TimeCode.Empty clones and
        /// isModifitionAllowed returns true until setClipListItems supplies a list.
        /// </summary>
        public CTimeTransition()
        {
        }

        public CTimeTransition(List<DataObject<PlaylistCtrlPlaylistElem>> _clipListItems)
        {
            m_ClipListItems = _clipListItems;
        }



        #region Initialization routines

        /// <summary>
        /// Category passed with every exception this class logs. Each public method catches its own
        /// exceptions and returns an empty or default result instead of throwing.
        /// </summary>
        int m_LogType = 38;

        /// <summary>
        /// Resets the tracking state before playback. Speeds become 0/0, so the next calculation
        /// falls back to the clip's own speed or 100/100. m_nextClip is not cleared here.
        /// </summary>
        public void initialize()
        {
            try
            {
                m_CurrentSpeedN = 0;
                m_CurrentSpeedD = 0;
                m_VideoFormat = 1;

                m_currentElemNumber = 0;

                m_DurationNextClipsTillNextBreak = 0;

                m_MustRecalculateTimeTillNextBreak = true;

                // The clip object is locked before the field is nulled, so the change waits for
                // any other holder of that same lock.
                if (m_currentClip != null)
                {
                    lock (m_currentClip)
                    {
                        m_currentClip = null;
                    }
                }

                m_nextElemNumber = 0;

                m_IsInitialized = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Call this on every update. Clips are looked up again only when an element number differs
        /// from the stored one. The current clip is handled first because its lookup refreshes
        /// m_IsLastClip, and the next-clip branch reads that flag.
        /// </summary>
        public void setTC(TimeCode _TC, Byte _videoFormat, short _speedN, short _speedD, uint _elemNumber, uint _nextElemNumber, uint _onAirTimeRef, bool _isPgmPrv)
        {
            try
            {
                m_VideoFormat = _videoFormat;
                m_OnAirTimeRef = _onAirTimeRef;
                m_IsPgmPrv = _isPgmPrv;

                // After initialize the stored number is 0, so the first call with a nonzero
                // element number always triggers a lookup.
                if (_elemNumber != m_currentElemNumber)
                {
                    m_currentElemNumber = _elemNumber;
                    m_currentClip = findElem(_elemNumber, true);

                    // At the end of the playlist there is nothing after the current clip, so the
                    // next clip and the break sum are cleared. Because m_nextElemNumber becomes 0,
                    // any nonzero _nextElemNumber passed later re-enters the next branch.
                    if (m_IsLastClip)
                    {
                        m_nextClip = null;
                        m_DurationNextClipsTillNextBreak = 0;
                        m_nextElemNumber = 0;
                    }
                }

                if (_nextElemNumber != m_nextElemNumber)
                {
                    // The stored next number is not advanced while the current clip is last, so
                    // this branch runs again on each call until the current clip changes.
                    if (m_IsLastClip)
                    {
                        m_nextElemNumber = 0;
                        m_nextClip = null;
                    }
                    else
                    {
                        m_nextElemNumber = _nextElemNumber;
                        m_nextClip = findElem(_nextElemNumber, false);
                    }
                }

                if ((_speedN != m_CurrentSpeedN) || (_speedD != m_CurrentSpeedD))
                {
                    m_CurrentSpeedN = _speedN;
                    m_CurrentSpeedD = _speedD;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same effect as the ClipListItems setter: the already resolved clips are kept.
        /// </summary>
        public void setClipListItems(List<DataObject<PlaylistCtrlPlaylistElem>> _ClipListItems)
        {
            m_ClipListItems = _ClipListItems;
        }

        #endregion

        /// <summary>
        /// Returns the time to the current clip's out point from _TC, in output time, meaning
        /// scaled by speed. Example: out point 1500, _TC 1000, speed 50/100 gives 500 * 100 / 50 =
        /// 1000. An unresolved clip, a train with no known end, or any exception yields a
        /// TimeCode.Empty clone.
        /// </summary>
        public TimeCode getTimeTillEndOfCurrent(TimeCode _TC, short _speedN, short _speedD)
        {
            try
            {
                TimeCode TimeTillEndOfClip = new TimeCode(m_VideoFormat);

                if (m_currentClip == null) m_currentClip = findElem(m_currentElemNumber, true);

                if (m_currentClip != null)
                {
                    // A speed of 0 means no player speed is known, so the clip's stored speed is
                    // used instead, or 100/100 when the clip has no denominator. A negative
                    // numerator (reverse play) is made positive, so only the rate counts. -32768
                    // makes Math.Abs throw, and the catch turns that into an empty result.
                    if (_speedN == 0)
                    {
                        if (m_currentClip.SpeedD == 0)
                        {
                            _speedN = 100;
                            _speedD = 100;
                        }
                        else
                        {
                            _speedN = (short)m_currentClip.SpeedN;
                            _speedD = (short)m_currentClip.SpeedD;
                        }

                        // A clip with numerator 0 but a nonzero denominator ends up with ratio 1,
                        // which keeps the later division away from zero.
                        if (_speedN == 0) _speedN = _speedD;
                    }
                    else if (_speedN < 0) _speedN = Convert.ToInt16(Math.Abs(_speedN));

                    // Train elements end either at an explicit TrainVideoTCOUT or after
                    // TrainDelayDuration counted from TrainVideoTCIN. Otherwise their end is
                    // unknown.
                    if (m_currentClip.isTrain.Value)
                    {
                        if (!m_currentClip.TrainVideoTCOUT.Value.IsNull)
                        {
                            TimeTillEndOfClip.SetIRQ((uint)(((m_currentClip.TrainVideoTCOUT.Value - _TC) * _speedD) / _speedN));
                            return TimeTillEndOfClip;
                        }
                        else if ((m_currentClip.TypeBorneOut) == PlaylistCtrlPlaylistElem.BORNE_ENUM.MaxTrainDuration && m_currentClip.TrainDelayDuration != 0)
                        {
                            // Remaining time is the delay minus the time already elapsed since the
                            // train's in point. Example: delay 5000, in point 2000, _TC 3000 at
                            // 100/100 gives 4000.
                            if (!m_currentClip.TrainVideoTCIN.Value.IsNull)
                            {
                                TimeTillEndOfClip.SetIRQ((uint)((((uint)m_currentClip.TrainDelayDuration.Value - (_TC - m_currentClip.TrainVideoTCIN.Value)) * _speedD) / _speedN));
                                return TimeTillEndOfClip;
                            }
                            else
                            {
                                // The first time the in point is seen unset, the current timecode
                                // is stored as the train's in point on the shared clip. That makes
                                // this call return the full delay, and later calls count down from
                                // it.
                                m_currentClip.TrainVideoTCIN.Value = _TC;
                                TimeTillEndOfClip.SetIRQ((uint)((((uint)m_currentClip.TrainDelayDuration.Value - (_TC - m_currentClip.TrainVideoTCIN.Value)) * _speedD) / _speedN));
                                return TimeTillEndOfClip;
                            }
                        }
                        else
                        {
                            // A train with neither an out point nor a usable maximum duration has
                            // no computable end.
                            return (TimeCode)TimeCode.Empty.Clone(); ;
                        }
                    }
                    else
                    {
                        // Regular clips use the LTC out point. A _TC beyond the out point gives a
                        // negative difference before the uint cast.
                        TimeTillEndOfClip.SetIRQ((uint)(((m_currentClip.VideoTCOutLTC.Value - _TC) * _speedD) / _speedN));
                        return TimeTillEndOfClip;
                    }
                }
                else return (TimeCode)TimeCode.Empty.Clone();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return (TimeCode)TimeCode.Empty.Clone();
            }
        }




        /// <summary>
        /// Time from _TC until the next element appears. It is the current clip's remaining time,
        /// minus the next clip's effect duration when m_IsPgmPrv is set, plus the next clip's
        /// TransitionTimer when requested and the next clip is TIMED still mode. Example: 2000
        /// remaining at 100/100, effect 250 and timer 100 gives 1850.
        /// </summary>
        public TimeCode getTimeTillNextElement(TimeCode _TC, short _speedN, short _speedD, bool _NeedTransitionTimer)
        {
            try
            {
                TimeCode TimeTillNextElement = new TimeCode(m_VideoFormat);

                if (m_currentClip == null) m_currentClip = findElem(m_currentElemNumber, true);

                if (m_currentClip != null)
                {
                    if (_speedN == 0)
                    {
                        if (m_currentClip.SpeedD == 0)
                        {
                            _speedN = 100;
                            _speedD = 100;
                        }
                        else
                        {
                            _speedN = (short)m_currentClip.SpeedN;
                            _speedD = (short)m_currentClip.SpeedD;
                        }

                        if (_speedN == 0) _speedN = _speedD;
                    }
                    else if (_speedN < 0) _speedN = Convert.ToInt16(Math.Abs(_speedN));

                    int tmpTime;
                    int nextTransitionDuration = 0;

                    // The timer is added only when the caller asks for it. getTimeTillNextBreak
                    // passes false and isModifitionAllowed passes true.
                    if (_NeedTransitionTimer && m_nextClip != null && m_nextClip.StillMode == PlaylistCtrlPlaylistElem.STILL_MODE_ENUM.TIMED)
                    {
                        nextTransitionDuration = (short)m_nextClip.TransitionTimer;
                    }

                    int effectDuration = 0;
                    // The effect length is taken from the next clip because its transition effect
                    // starts before the current clip's out point. getEffectDuration gives 0 for a
                    // CUT or a missing clip.
                    if (m_IsPgmPrv)
                    {
                        effectDuration = getEffectDuration(m_nextClip);
                    }

                    if (m_currentClip.isTrain.Value)
                    {
                        if (!m_currentClip.TrainVideoTCOUT.Value.IsNull)
                        {
                            tmpTime = (int)(((m_currentClip.TrainVideoTCOUT.Value - _TC) * _speedD) / _speedN - effectDuration + nextTransitionDuration);
                            // The result is clamped to 0 only when an effect was subtracted, so an
                            // overlapping transition cannot produce a negative wait.
                            if (effectDuration > 0 && tmpTime < 0)
                                TimeTillNextElement.SetIRQ(0);
                            else
                                TimeTillNextElement.SetIRQ((uint)tmpTime);

                            return TimeTillNextElement;
                        }
                        else if ((m_currentClip.TypeBorneOut) == PlaylistCtrlPlaylistElem.BORNE_ENUM.MaxTrainDuration && m_currentClip.TrainDelayDuration != 0)
                        {
                            // Unlike getTimeTillEndOfCurrent, this method never writes the in
                            // point. If the in point is unset and TypeBorneIn is not Empty, it
                            // returns an empty timecode until the in point is known.
                            if (m_currentClip.TrainVideoTCIN.Value.IsNull && (m_currentClip.TypeBorneIn) != PlaylistCtrlPlaylistElem.BORNE_ENUM.Empty)
                            {
                                return (TimeCode)TimeCode.Empty.Clone(); ;
                            }
                            tmpTime = (int)((((uint)m_currentClip.TrainDelayDuration.Value - (_TC - m_currentClip.TrainVideoTCIN.Value))) * _speedD / _speedN - effectDuration + nextTransitionDuration);
                            if (effectDuration > 0 && tmpTime < 0)
                                TimeTillNextElement.SetIRQ(0);
                            else
                                TimeTillNextElement.SetIRQ((uint)tmpTime);
                            return TimeTillNextElement;
                        }
                        else
                        {
                            return (TimeCode)TimeCode.Empty.Clone(); ;
                        }
                    }
                    else
                    {
                        // With the speed resolution above, the numerator is nonzero here, so the
                        // division is guarded. The non-train clamp also catches an exact zero
                        // result.
                        if (_speedN != 0)
                        {
                            tmpTime = (int)(((m_currentClip.VideoTCOutLTC.Value - _TC) * _speedD) / _speedN - effectDuration + nextTransitionDuration);
                            if (effectDuration > 0 && tmpTime <= 0)
                                TimeTillNextElement.SetIRQ(0);
                            else
                                TimeTillNextElement.SetIRQ((uint)tmpTime);
                        }
                        return TimeTillNextElement;
                    }
                }
                else return (TimeCode)TimeCode.Empty.Clone();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return (TimeCode)TimeCode.Empty.Clone();
            }
        }

        /// <summary>
        /// Adds the current clip's remaining time, without any transition timer, to the precomputed
        /// sum of the following elements up to the next still element. Example: 1200 remaining plus
        /// 4500 accumulated gives 5700. Call getTimeTillNextBreakAfterCurrentClip first, or the sum
        /// is 0 or stale.
        /// </summary>
        public TimeCode getTimeTillNextBreak(TimeCode _TC, short _speedN, short _speedD)
        {
            try
            {

                if (m_DurationNextClipsTillNextBreak != ulong.MaxValue)
                {
                    return getTimeTillNextElement(_TC, _speedN, _speedD, false) + (long)m_DurationNextClipsTillNextBreak;
                }
                else
                {
                    return (TimeCode)TimeCode.Empty.Clone();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return (TimeCode)TimeCode.Empty.Clone();
            }
        }

        /// <summary>
        /// Rebuilds m_DurationNextClipsTillNextBreak by walking the list. The sum starts at the
        /// next element and stops before the first element whose StillMode is above 0. Each element
        /// contributes its in-to-out length at its own speed, or at the current player speed, less
        /// the effect duration of the element after it.
        /// </summary>
        public void getTimeTillNextBreakAfterCurrentClip()
        {
            try
            {
                m_DurationNextClipsTillNextBreak = 0;
                // The sum is zeroed first, so a missing list or an early return leaves it at 0.
                if (m_ClipListItems == null) return;

                bool Flag = false;
                bool Flag2 = false;
                bool FlagSpeedIsZero = false;
                short speedN = 0;
                short speedD = 0;
                PlaylistCtrlPlaylistElem tmp_item = null;
                PlaylistCtrlPlaylistElem tmp_item2 = null;

                for (int i = 0; i < m_ClipListItems.Count; i++)
                {
                    tmp_item = m_ClipListItems[i].Value as PlaylistCtrlPlaylistElem;

                    // If the current element is the final list entry there is nothing to sum, so
                    // the next clip is dropped and the method returns at once.
                    if (tmp_item.PlaylistElemNum.Value == m_currentElemNumber && i == m_ClipListItems.Count - 1)
                    {
                        m_nextClip = null;
                        m_DurationNextClipsTillNextBreak = 0;
                        return;
                    }

                    if (tmp_item.PlaylistElemNum.Value == m_currentElemNumber)
                    {
                        Flag = true;
                    }

                    // If the next element number is found before the current one, m_nextElemNumber
                    // is moved to the element two positions further on, when that exists. The walk
                    // can then match the new number later and start summing there.
                    if (tmp_item.PlaylistElemNum.Value == m_nextElemNumber)
                    {
                        if (!Flag)
                        {
                            if (i < m_ClipListItems.Count - 2)
                            {
                                m_nextElemNumber = (uint)m_ClipListItems[i + 2].Value.PlaylistElemNum.Value;
                            }
                        }
                        else
                        {
                            // Summing starts only when the next element comes after the current
                            // one, and from then on every element is summed until a still element
                            // or the end of the list.
                            Flag2 = true;
                        }
                    }

                    if (Flag2)
                    {
                        // Only the first summed element can raise the recalculation flag, because
                        // FlagSpeedIsZero is set right after this check.
                        if (!FlagSpeedIsZero && tmp_item.SpeedN == 0 && tmp_item.SpeedD == 0)
                        {
                            m_MustRecalculateTimeTillNextBreak = true;
                        }

                        FlagSpeedIsZero = true;

                        // The still element marks the break and is itself excluded from the sum.
                        if (tmp_item.StillMode > 0) break;

                        // Elements without their own speed use the current player speed, and
                        // 100/100 when that numerator is 0. Negative numerators are then made
                        // positive.
                        if (tmp_item.SpeedD != 0 && tmp_item.SpeedN != 0)
                        {
                            speedN = (short)tmp_item.SpeedN;
                            speedD = (short)tmp_item.SpeedD;
                        }
                        else
                        {
                            if (FlagSpeedIsZero)
                            {
                                speedN = m_CurrentSpeedN;
                                speedD = m_CurrentSpeedD;
                            }
                            else
                            {
                                speedN = speedN;
                                speedD = speedD;
                            }


                            if (speedN == 0)
                            {
                                speedN = 100;
                                speedD = 100;
                            }
                        }

                        if (speedN < 0) speedN = Convert.ToInt16(Math.Abs(speedN));

                        // Elements with a successor lose that successor's effect duration, because
                        // the two overlap during the transition. The final list element has no
                        // successor, so its full length is added.
                        if (i < m_ClipListItems.Count - 1)
                        {
                            tmp_item2 = m_ClipListItems[i + 1].Value as PlaylistCtrlPlaylistElem;
                            if (tmp_item.isTrain.Value)
                            {
                                if (!tmp_item.TrainVideoTCOUT.Value.IsNull && !tmp_item.TrainVideoTCIN.Value.IsNull)
                                {
                                    m_DurationNextClipsTillNextBreak += (uint)(((tmp_item.TrainVideoTCOUT.Value - tmp_item.TrainVideoTCIN.Value) * speedD / speedN) - getEffectDuration(tmp_item2));
                                }
                                else if (tmp_item.TrainDelayDuration != 0)
                                {
                                    m_DurationNextClipsTillNextBreak += (uint)(((uint)tmp_item.TrainDelayDuration.Value * speedD / speedN) - getEffectDuration(tmp_item2));
                                }
                            }
                            else
                            {
                                // Example: in 1000, out 4000 at 200/100 gives 1500. A 50 effect on
                                // the following element leaves 1450 added to the sum.
                                m_DurationNextClipsTillNextBreak += (uint)(((tmp_item.VideoTCOutLTC.Value - tmp_item.VideoTCInLTC.Value) * speedD / speedN) - getEffectDuration(tmp_item2));
                            }
                        }
                        else
                        {
                            // A train element with neither both in and out points nor a delay adds
                            // nothing, so the break time only covers the known lengths.
                            if (tmp_item.isTrain.Value)
                            {
                                if (!tmp_item.TrainVideoTCOUT.Value.IsNull && !tmp_item.TrainVideoTCIN.Value.IsNull)
                                {
                                    m_DurationNextClipsTillNextBreak += (uint)(((tmp_item.TrainVideoTCOUT.Value - tmp_item.TrainVideoTCIN.Value) * speedD / speedN));
                                }
                                else if (tmp_item.TrainDelayDuration != 0)
                                {
                                    m_DurationNextClipsTillNextBreak += (uint)(((uint)tmp_item.TrainDelayDuration.Value * speedD / speedN));
                                }
                            }
                            else
                            {
                                m_DurationNextClipsTillNextBreak += (uint)(((tmp_item.VideoTCOutLTC.Value - tmp_item.VideoTCInLTC.Value) * speedD / speedN));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Recomputes the on-air list and keeps a copy in m_ListOnAirTime. Returns null if the
        /// calculation failed.
        /// </summary>
        public List<COnAirTime> getListOfOnairTime()
        {
            m_ListOnAirTime = recalculateListOfOnairTime();
            return m_ListOnAirTime;
        }

        /// <summary>
        /// Builds one COnAirTime per list element, in list order. Elements before the current one
        /// get 0, and the current one gets m_OnAirTimeRef. A following element gets the running
        /// time plus the previous element's scaled length, less its own effect duration. A TIMED
        /// element gets its StartModeTime and restarts the running time from there.
        /// </summary>
        public List<COnAirTime> recalculateListOfOnairTime()
        {
            try
            {
                List<COnAirTime> l_ListOnAirTime = new List<COnAirTime>();

                COnAirTime OnAirTimeItem = null;

                // With no list the result is an empty list rather than null, so callers see null
                // only after an exception.
                if (m_ClipListItems == null) return l_ListOnAirTime;

                bool FlagStartCalculation = false;
                bool FlagStopCalculation = false;
                bool FlagWaitForEOF = false;
                short speedN = 0;
                short speedD = 0;
                PlaylistCtrlPlaylistElem tmp_item = null;
                PlaylistCtrlPlaylistElem previous_item = null;
                // Running on-air time. It starts at the current element's reference time, is
                // replaced by each TIMED start time and grows with each following element.
                uint tmpOnAirTime = m_OnAirTimeRef;

                for (int i = 0; i < m_ClipListItems.Count; i++)
                {
                    tmp_item = m_ClipListItems[i].Value as PlaylistCtrlPlaylistElem;

                    // Element number 0 is never taken as the current element. If the current
                    // element is not found, every entry stays 0.
                    if (tmp_item.PlaylistElemNum.Value != 0 && tmp_item.PlaylistElemNum.Value == m_currentElemNumber)
                    {
                        FlagStartCalculation = true;
                        OnAirTimeItem = new COnAirTime(tmp_item.PlaylistElemNum.Value, m_OnAirTimeRef);
                        l_ListOnAirTime.Add(OnAirTimeItem);
                    }
                    else if (!FlagStartCalculation)
                    {
                        OnAirTimeItem = new COnAirTime(tmp_item.PlaylistElemNum.Value, 0);
                        l_ListOnAirTime.Add(OnAirTimeItem);
                    }
                    else if (FlagStartCalculation)
                    {
                        FlagStopCalculation = true;

                        // A TIMED element has a fixed start, so later following elements are timed
                        // from its StartModeTime, and any wait for an earlier manual start ends
                        // here.
                        if (tmp_item.StartMode == PlaylistCtrlPlaylistElem.START_MODE_ENUM.TIMED)
                        {
                            FlagWaitForEOF = false;
                            OnAirTimeItem = new COnAirTime(tmp_item.PlaylistElemNum.Value, tmp_item.StartModeTime.Value.ToIRQ());
                            l_ListOnAirTime.Add(OnAirTimeItem);
                            tmpOnAirTime = tmp_item.StartModeTime.Value.ToIRQ();
                        }
                        else
                        {
                            // After an element with another nonzero start mode, the start time of
                            // each later non-TIMED element is unknown and gets 0 until a TIMED
                            // element appears.
                            if (FlagWaitForEOF)
                            {
                                OnAirTimeItem = new COnAirTime(tmp_item.PlaylistElemNum.Value, 0);
                                l_ListOnAirTime.Add(OnAirTimeItem);
                            }
                            else
                            {
                                // Any nonzero start mode other than TIMED means the element does
                                // not simply follow the previous one, so its time is unknown and
                                // reported as 0.
                                if (tmp_item.StartMode != 0)
                                {
                                    FlagWaitForEOF = true;

                                    OnAirTimeItem = new COnAirTime(tmp_item.PlaylistElemNum.Value, 0);
                                    l_ListOnAirTime.Add(OnAirTimeItem);
                                }
                                else
                                {
                                    // The speed comes from the element being timed, not from the
                                    // previous element whose length is added below. Without its
                                    // own speed it falls back to the current player speed, or
                                    // 100/100.
                                    if (tmp_item.SpeedD != 0 && tmp_item.SpeedN != 0)
                                    {
                                        speedN = (short)tmp_item.SpeedN;
                                        speedD = (short)tmp_item.SpeedD;
                                    }
                                    else
                                    {
                                        if (FlagStopCalculation)
                                        {
                                            speedN = m_CurrentSpeedN;
                                            speedD = m_CurrentSpeedD;
                                        }
                                        else
                                        {
                                            speedN = speedN;
                                            speedD = speedD;
                                        }
                                        if (speedN == 0)
                                        {
                                            speedN = 100;
                                            speedD = 100;
                                        }
                                    }

                                    if (speedN < 0) speedN = Convert.ToInt16(Math.Abs(speedN));

                                    if (i > 0)
                                    {
                                        previous_item = m_ClipListItems[i - 1].Value as PlaylistCtrlPlaylistElem;
                                        if (previous_item.isTrain.Value)
                                        {
                                            if (!previous_item.TrainVideoTCOUT.Value.IsNull && !previous_item.TrainVideoTCIN.Value.IsNull)
                                            {
                                                tmpOnAirTime += (uint)(((previous_item.TrainVideoTCOUT.Value - previous_item.TrainVideoTCIN.Value) * speedD / speedN) - getEffectDuration(tmp_item));
                                            }
                                            else if (previous_item.TrainDelayDuration != 0)
                                            {
                                                tmpOnAirTime += (uint)(((uint)previous_item.TrainDelayDuration * speedD / speedN) - getEffectDuration(tmp_item));
                                            }
                                        }
                                        else
                                        {
                                            // Example: running time 10000, previous clip in 1000
                                            // and out 3000 at 100/100, and a 50 effect on this
                                            // element give 11950.
                                            tmpOnAirTime += (uint)(((int)(previous_item.VideoTCOutLTC.Value - previous_item.VideoTCInLTC.Value) * speedD / speedN) - getEffectDuration(tmp_item));
                                        }
                                    }

                                    // A train predecessor with neither both in and out points nor
                                    // a delay adds nothing, so this element repeats the previous
                                    // running time.
                                    OnAirTimeItem = new COnAirTime(tmp_item.PlaylistElemNum.Value, tmpOnAirTime);
                                    l_ListOnAirTime.Add(OnAirTimeItem);
                                }
                            }
                        }

                    }
                }
                return l_ListOnAirTime;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // Returning null rather than an empty list lets callers tell a failed calculation
                // from an empty playlist.
                return null;
            }
        }

        /// <summary>
        /// Decides whether _item may still be edited. The current element is always refused.
        /// Elements already passed, elements behind a non-following start mode, or cases where
        /// train timing is open are allowed. Otherwise the time until _item starts must exceed the
        /// threshold from getMinimunTimeForModification.
        /// </summary>
        public bool isModifitionAllowed(PlaylistCtrlPlaylistElem _item, TimeCode _TC, short _speedN, short _speedD)
        {
            try
            {
                bool FlagStartCalculation = false;
                bool FlagStopCalculation = false;
                short speedN = 0;
                short speedD = 0;
                PlaylistCtrlPlaylistElem tmp_item = null;
                PlaylistCtrlPlaylistElem previous_item = null;

                // Without a playlist there is no timing to protect, so any change is allowed.
                if (m_ClipListItems == null) return true;

                if (_item.PlaylistElemNum.Value == m_currentElemNumber) return false;

                // The timer flag is true here because a TIMED still next clip holds for its
                // TransitionTimer before the next element starts.
                TimeCode TimeLeft = getTimeTillNextElement(_TC, _speedN, _speedD, true);

                // If the current clip is not resolved this dereference throws, and the catch makes
                // the method return false.
                if (m_currentClip.isTrain.Value)
                {
                    if (TimeLeft.IsNull)
                        return true;
                }

                // The walk starts adding lengths at the next element. An element matching _item
                // before that point has already played or is current, so it may be changed.
                for (int i = 0; i < m_ClipListItems.Count; i++)
                {
                    tmp_item = m_ClipListItems[i].Value as PlaylistCtrlPlaylistElem;
                    if (tmp_item.PlaylistElemNum.Value == m_nextElemNumber)
                    {
                        FlagStartCalculation = true;
                    }

                    if (FlagStartCalculation)
                    {
                        FlagStopCalculation = true;

                        // An element with a nonzero start mode between the next element and _item
                        // decouples _item from the running clip, so the change is allowed.
                        if (tmp_item.StartMode != 0)
                        {
                            return true;
                        }

                        // Only the elements before _item are added. _item's own length does not
                        // affect when it starts.
                        if (tmp_item.PlaylistElemNum.Value == _item.PlaylistElemNum.Value)
                        {
                            break;
                        }

                        // Same speed fallback as the break walk: the element's own speed, else the
                        // current player speed, else 100/100. Negative speeds are not made
                        // positive here.
                        if (tmp_item.SpeedD != 0 && tmp_item.SpeedN != 0)
                        {
                            speedN = (short)tmp_item.SpeedN;
                            speedD = (short)tmp_item.SpeedD;
                        }
                        else
                        {
                            if (FlagStopCalculation)
                            {
                                speedN = m_CurrentSpeedN;
                                speedD = m_CurrentSpeedD;
                            }
                            else
                            {
                                speedN = speedN;
                                speedD = speedD;
                            }
                            if (speedN == 0)
                            {
                                speedN = 100;
                                speedD = 100;
                            }
                        }

                        if (i < m_ClipListItems.Count - 1)
                        {
                            // Despite its name, this holds the element after tmp_item, whose
                            // effect duration overlaps tmp_item's end.
                            previous_item = m_ClipListItems[i + 1].Value as PlaylistCtrlPlaylistElem;
                            if (tmp_item.isTrain.Value)
                            {
                                if (!tmp_item.TrainVideoTCOUT.Value.IsNull && !tmp_item.TrainVideoTCIN.Value.IsNull)
                                {
                                    TimeLeft += (((tmp_item.TrainVideoTCOUT.Value - tmp_item.TrainVideoTCIN.Value) * speedD / speedN) - getEffectDuration(previous_item));
                                }
                                else if (tmp_item.TrainDelayDuration != 0)
                                {
                                    TimeLeft += ((uint)tmp_item.TrainDelayDuration * speedD / speedN) - getEffectDuration(previous_item);
                                }
                            }
                            else
                            {
                                TimeLeft += (((tmp_item.VideoTCOutLTC.Value - tmp_item.VideoTCInLTC.Value) * speedD / speedN) - getEffectDuration(previous_item));
                            }
                        }
                        else
                        {
                            if (tmp_item.isTrain.Value)
                            {
                                if (!tmp_item.TrainVideoTCOUT.Value.IsNull && !tmp_item.TrainVideoTCIN.Value.IsNull)
                                {
                                    TimeLeft += (((tmp_item.TrainVideoTCOUT.Value - tmp_item.TrainVideoTCIN.Value) * speedD / speedN));
                                }
                                else if (tmp_item.TrainDelayDuration != 0)
                                {
                                    TimeLeft += ((uint)tmp_item.TrainDelayDuration * speedD / speedN);
                                }
                            }
                            else
                            {
                                TimeLeft += (((tmp_item.VideoTCOutLTC.Value - tmp_item.VideoTCInLTC.Value) * speedD / speedN));
                            }
                        }
                    }
                    else if (tmp_item.PlaylistElemNum.Value == _item.PlaylistElemNum.Value) return true;
                }

                // Example: 8 units left to the next element plus a 5-unit next clip gives 13
                // units, which passes if the threshold is below 13. If _item was never reached,
                // tmp_item is the last list element, and a train there allows the change.
                if (TimeLeft.ToIRQ() > getMinimunTimeForModification() || tmp_item.isTrain.Value)
                    return true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Converts the threshold built with SetDateTime(0, 0, 10, 0, false) in the current video
        /// format to ToIRQ units, so it compares directly with TimeLeft.ToIRQ().
        /// </summary>
        private uint getMinimunTimeForModification()
        {
            TimeCode tcTimeLeft = new TimeCode(m_VideoFormat);
            tcTimeLeft.SetDateTime(0, 0, 10, 0, false);
            return tcTimeLeft.ToIRQ();
        }

        /// <summary>
        /// Linear search for the first element with the given number. With _CheckPosition set it
        /// also records whether that element is the last entry. If nothing matches, m_IsLastClip
        /// keeps its previous value and null is returned.
        /// </summary>
        private PlaylistCtrlPlaylistElem findElem(uint _elemNumber, bool _CheckPosition)
        {
            try
            {
                if (m_ClipListItems == null) return null;

                PlaylistCtrlPlaylistElem tmp_item = null;
                for (int i = 0; i < m_ClipListItems.Count; i++)
                {
                    tmp_item = m_ClipListItems[i].Value as PlaylistCtrlPlaylistElem;

                    if (tmp_item.PlaylistElemNum.Value == _elemNumber)
                    {
                        // Only the lookup for the current clip passes true, so looking up the next
                        // clip never changes m_IsLastClip.
                        if (_CheckPosition)
                        {
                            if (i == m_ClipListItems.Count - 1)
                            {
                                m_IsLastClip = true;
                            }
                            else
                            {
                                m_IsLastClip = false;
                            }
                        }
                        return tmp_item;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// Length of the transition effect that leads into _item. A CUT has no overlap, and a null
        /// item (no following element) counts as 0.
        /// </summary>
        private int getEffectDuration(PlaylistCtrlPlaylistElem _item)
        {
            if (_item != null && _item.VideoEffectType != (byte)PlaylistCtrlPlaylistElem.EFFECT_ENUM.CUT)
                return (_item.VideoEffectDuration.Value);
            else
                return 0;
        }
    }
}
