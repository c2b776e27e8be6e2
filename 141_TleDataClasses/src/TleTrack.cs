/*
 * Models one timeline track: a number, labels, type, mute and active flags, and a TleBlockList of
 * blocks kept in ascending IRQIn order. UpdateBlockList fills that list from a shared block list,
 * keeping only blocks whose Track matches this track's number, and sorts it. InsertSorted and the
 * GetBlockAtTC overloads depend on that order to place and find blocks by timecode, and
 * GetBlocksInInterval picks a contiguous index range around an interval. Each method other than
 * the constructor and properties catches its own exceptions, logs them with m_Logger and, where it
 * returns something, falls back to a default value. Clone copies the track together with clones of
 * its blocks.
 */
using System;
using System.Collections.Generic;
using TimeLineObjects;
using CLog = Log.CLog;
using IpdDataObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TleDataClasses
{
    public class TleTrack : TleNode, ICloneable
    {
        /// <summary>
        /// The number of clips that GetBlocksInInterval adds around the interval.
        /// </summary>
        public static class RetKind
        {
            /// <summary>
            /// Zero here, passed as _additionalClips, makes GetBlocksInInterval take the first
            /// matching block on each side with no extra clips.
            /// </summary>
            public const int ModeNone = 0;
        }

        private TleTimeLine m_TimeLine;
        /// <summary>
        /// Id passed to CLog.Log.AddException by every catch block in this class; Clone copies it.
        /// </summary>
        private int m_Logger = 22;
        private int m_Num;
        private string m_Label;
        private string m_LabelMonos;
        private TleTrackType m_Type;
        private bool m_Muted;
        /// <summary>
        /// Stays null until UpdateBlockList runs or BlockList is set; until then, methods that read
        /// it log a NullReferenceException and return their fallback.
        /// </summary>
        private TleBlockList m_BlockList;
        private bool m_Active;
        #region CTor
        /// <summary>
        /// Track 0 becomes the video track labelled "V"; any other number becomes an audio track
        /// labelled "G" plus the number, so 3 gives "G3". The block list is not created here.
        /// </summary>
        public TleTrack(int _num, TleTimeLine _t)
        {
            m_TimeLine = _t;
            m_Num = _num;
            m_Active = true;
            if (_num == 0)
            {
                m_Type= TleTrackType.Video;
                m_Label = "V";
            }
            else
            {
                m_Type = TleTrackType.Audio;
                m_Label = "G" + _num;
            }
        }

        #endregion

       #region Properties

        public TleTimeLine TimeLine
        {
            get { return m_TimeLine; }
            set { m_TimeLine = value; }
        }
        
        public int Num
        {
            get { return m_Num; }
            set { m_Num = value; }
        }
        
        public string Label
        {
            get { return m_Label; }
            set { m_Label = value; }
        }

        public string LabelMonos
        {
            get { return m_LabelMonos; } 
            set { m_LabelMonos = value; }
        }
        
        public TleTrackType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        
        public bool Muted
        {
            get { return m_Muted; }
            set { m_Muted = value; }
        }
        
        public TleBlockList BlockList
        {
            get { return m_BlockList; }
            set { m_BlockList = value; }
        }

        /// <summary>
        /// Read-only; starts true in the constructor and changes only through SetActive or Clone.
        /// </summary>
        public bool Active
        {
            get { return m_Active; }
        }
       #endregion

        public void UpdateBlockList(List<TleBlock> _blockList)
        {
            try
            {
                // A fresh list owned by this track replaces the old one, and Add sets each kept
                // block's Parent to this track. If _blockList is null, the exception is logged and
                // the track is left with the new empty list.
                m_BlockList = new TleBlockList(this);
                foreach (TleBlock block in _blockList)
                {
                    // Only blocks whose Track equals this track's number are kept; the rest of the
                    // shared list is ignored.
                    if (block.Track == m_Num)
                        m_BlockList.Add(block);
                }
                SortList();
             }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_Logger, ex);
            }
         }

        public void UpdateTrackLabelMonos()
        {
            try
            {
                // Track 0 and negative numbers get an empty mono label.
                if (m_Num > 0)
                {
                    int trackNum;
                    int physTrackNum1;
                    int physTrackNum2;

                    
                    // GetTrackMonos fills trackNum and physTrackNum1 from this track number and
                    // the timeline's AudioConfiguration; physTrackNum2 is not read here.
                    TleUtil.GetTrackMonos(m_Num, out trackNum, out physTrackNum1, out physTrackNum2, TimeLine.AudioConfiguration);
                    // Labels start one above physTrackNum1: with physTrackNum1 = 4, trackNum 1
                    // gives "a5", trackNum 2 gives "a5, a6" and trackNum 4 gives "a5-> a8". If
                    // TimeLine is null, the exception is logged and the old label is kept.
                    if (trackNum < 2)
                        m_LabelMonos = "a" + (physTrackNum1 + 1).ToString();
                    else if (trackNum < 3)
                         m_LabelMonos = "a" + (physTrackNum1 + 1).ToString() + ", a" + (physTrackNum1 + 2).ToString() ;
                    else 
                        m_LabelMonos = "a" + (physTrackNum1 + 1).ToString() + "-> a" + (physTrackNum1 + trackNum).ToString() ;
                }
                else
                    m_LabelMonos = "";
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_Logger, ex);
            }
        }

        public void SortList()
        {
            try
            {
                // List.Sort is not stable, so blocks with equal IRQIn may change their relative
                // order.
                m_BlockList.Sort(SortListComparison);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_Logger, ex);
            }
        }

        /// <summary>
        /// Orders blocks by ascending IRQIn using the TimeCode comparison operators, places null
        /// entries before non-null ones, and treats equal IRQIn values, or two nulls, as equal.
        /// </summary>
        private int SortListComparison(TleBlock _block1, TleBlock _block2)
        {
            try
            {
                if (_block1 != null && _block2 != null)
                {
                    if (_block1.IRQIn > _block2.IRQIn)
                        return 1;
                    else if(_block1.IRQIn < _block2.IRQIn)
                        return -1;
                    return 0;
                }
                if (_block1 == null && _block2 != null)
                    return -1;
                if (_block2 == null && _block1 != null)
                    return 1;
                return 0;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_Logger, ex);
            }
            return 0;
        }

        /// <summary>
        /// Insert a block on the track in secure way. 
        /// The proper place is IRQIn dependant.
        /// </summary>
        /// <param name="_block"> The new block.</param>
        /// <returns> The index in the m_BlockList.</returns>
        public int InsertSorted(TleBlock _block)
        {
            try
            {
                TleBlock block;
                int index;
                TleBlock prevBlock = null;
                // GetBlockAtTC either returns the block whose span contains the new IRQIn, or
                // returns null and gives the block just before it in prevBlock; prevBlock is null
                // when the new block starts before all others or the list is empty.
                block = GetBlockAtTC(_block.IRQIn, out prevBlock);
                if (block == null) // between blocks
                {
                    // With no earlier block, the new block goes first.
                    if (prevBlock == null)
                    {
                        m_BlockList.Insert(0, _block);
                        return 0;
                    }
                    // With blocks at [0,10) and [20,30), a new block at 15 has prevBlock at index
                    // 0 and is inserted at 1. One at 40 has prevBlock at index 1, so index becomes
                    // 2, equal to Count, and it is appended and 2 is returned.
                    index = m_BlockList.IndexOf(prevBlock);
                    index++;
                    if (index < m_BlockList.Count)
                    {
                        m_BlockList.Insert(index, _block);
                        return index;
                    }
                    m_BlockList.Add(_block);
                    return m_BlockList.Count - 1;
                }
                else //splitted clip
                {
                    // The new block goes in front of the block covering its IRQIn: with the blocks
                    // above, a new block at 25 is inserted at index 1, ahead of the [20,30) block.
                    index = m_BlockList.IndexOf(block);
                    m_BlockList.Insert(index, _block);
                    return index;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_Logger, ex);
                // -1 signals failure, for example when the block list has not been created or
                // _block is null.
                return -1;
            }
        }

        public bool CheckBlocksSorted()
        {
            // Starts from TimeCode.Empty and uses the < operator, so equal IRQIn values count as
            // sorted. False is also returned after a logged exception, so false alone does not
            // prove the list is out of order.
            TimeCode myLastIn = TimeCode.Empty;
            try
            {
                foreach (TleBlock block in m_BlockList)
                {
                    if(block.IRQIn < myLastIn)
                        return false;
                    myLastIn = block.IRQIn;
                }
                return true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_Logger, ex);
            }
            return false;
        }

        public List<TleBlock> GetBlocksInInterval(TimeCode _in, TimeCode _out, int _additionalClips)
        {
            int index, start = -1, end = -1;
            try
            {
                //check missing in point
                start = 0;
                // These defaults cover the whole list and remain when no block matches. An empty
                // list gives start 0 and end -1, and so an empty result.
                end = m_BlockList.Count -1;
                int addToEnd = _additionalClips;
                // Both scans skip the last block, so a one-block list always returns that block.
                if (m_BlockList.Count > 1)
                {
                    // Scanning backward from the second-to-last block, start becomes the first
                    // index where IRQIn passes TimeCode.IsSE against _in, after passing over
                    // _additionalClips matches. If that test holds at indices 2 and 1 of a
                    // five-block list and fails at 3, _additionalClips 0 gives start 2 and 1 gives
                    // start 1.
                    for (index = m_BlockList.Count - 2; index >= 0; index--)
                    {
                        if (TimeCode.IsSE(m_BlockList[index].IRQIn, _in))
                        {
                            if (addToEnd == 0)
                            {
                                start = index;
                                break;
                            }
                            else
                                addToEnd--;
                        }
                    }
                }

                
                //check missing out point
                int addToBegin = _additionalClips;
                // Scanning forward up to the second-to-last block, end becomes the first index
                // whose IRQIn plus IRQDuration passes TimeCode.IsGE against _out, again passing
                // over _additionalClips matches, so each extra clip moves end one match further
                // forward.
                for (index = 0; index < m_BlockList.Count -1 ; index++)
                {
                    if (TimeCode.IsGE(TimeCode.AddTimeCode(m_BlockList[index].IRQIn, m_BlockList[index].IRQDuration), _out))
                    {
                        if (addToBegin == 0)
                        {
                            end = index;
                            break;
                        }
                        else
                            addToBegin--;
                    }
                }

                List<TleBlock> retList = new List<TleBlock>();
                // The range is inclusive; if start ends up beyond end, the loop adds nothing and
                // an empty list is returned.
                for(int i = start; i <= end; i++)
                    retList.Add(m_BlockList[i]);
                return retList;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_Logger, ex);
            }
            // Null is returned only after a logged exception, such as when the block list has not
            // been created.
            return null;
        }


        /// <summary>
        /// Discards the index; _prevBlock is assigned before the call so the out parameter is
        /// always defined.
        /// </summary>
        public TleBlock GetBlockAtTC(TimeCode _tc, out TleBlock _prevBlock)
        {
            _prevBlock = null;
            try
            {
                int index = -1;
                return GetBlockAtTC(_tc, out index, out _prevBlock);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_Logger, ex);
            }
            return null;

        }

        /// <summary>
        /// Returns only the covering block, or null when _tc lies in a gap or outside every block.
        /// </summary>
        public TleBlock GetBlockAtTC(TimeCode _tc)
        {
            TleBlock prevBlock = null;
            try
            {
                int index = -1;
                return GetBlockAtTC(_tc, out index, out prevBlock);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_Logger, ex);
            }
            return null;
        }

        /// <summary>
        /// Finds the block covering _tc or, failing that, the block that precedes _tc, relying on
        /// m_BlockList being sorted by IRQIn. _index is the covering block's position on a hit,
        /// otherwise the predecessor's position, or -1 when there is none.
        /// </summary>
        public TleBlock GetBlockAtTC(TimeCode _tc, out int _index, out TleBlock _prevBlock)
        {
            int InsertPos = 0;
            _prevBlock = null;
            _index = -1;
            try
            {
                for (int i = 0; i < m_BlockList.Count; i++)
                {
                    // Spans are half-open: with blocks [0,10) and [20,30), _tc 10 is not inside
                    // the first block. If spans overlap, the earliest entry in the list wins.
                    if (_tc >= m_BlockList[i].IRQIn && _tc < (m_BlockList[i].IRQIn + m_BlockList[i].IRQDuration))
                    {
                        _index = i;
                        return m_BlockList[i];
                    }
                }

                // InsertPos stays 0, so this pass starts at index 0 and stops at the first block
                // starting after _tc. For _tc 10 or 15 that is index 1, giving _index 0 and the
                // [0,10) block as _prevBlock.
                for (int j = ((InsertPos - 1) > 0) ? (InsertPos - 1) : 0; j < m_BlockList.Count; j++)
                {
                    if (m_BlockList[j].IRQIn > _tc)
                    {
                        if (j > 0)
                        {
                            _index = j - 1;
                            _prevBlock = m_BlockList[_index];
                            return null;
                        }
                        else
                        {
                            // _tc falls before the first block, so there is no predecessor.
                            _index = -1;
                            _prevBlock = null;
                            return null;
                        }
                    }
                }
                // When no block starts after _tc, the last block is the predecessor; an empty list
                // yields -1 and null.
                _index = m_BlockList.Count - 1;
                _prevBlock = _index >= 0 ? m_BlockList[_index] : null;
                return null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_Logger, ex);
            }
            _index = -1;
            return null;
        }

        public void SetActive(bool _active)
        {
            try
            {
                m_Active = _active;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_Logger, ex);
            }
        }

        #region ICloneable Members

        public object Clone()
        {
            TleTrack mTrack = null;
            try
            {
                // The constructor sets type and label from the number; the assignments below then
                // overwrite them with this track's values.
                mTrack = new TleTrack(m_Num, m_TimeLine);
                mTrack.m_Active = m_Active;
                mTrack.m_Label = m_Label;
                mTrack.m_LabelMonos = m_LabelMonos;
                mTrack.m_Logger = m_Logger;
                mTrack.m_Muted = m_Muted;
                mTrack.m_Type = m_Type;

                // The copy gets its own list owned by the clone, filled with clones of each block.
                // Add sets each copy's Parent to the clone again, and the original blocks keep
                // their Parent.
                mTrack.m_BlockList = new TleBlockList(mTrack);
                TleBlock blockCopy;
                foreach (TleBlock block in m_BlockList)
                {
                    blockCopy = (TleBlock)block.Clone();
                    // RealCutPoint is copied explicitly after TleBlock.Clone.
                    blockCopy.RealCutPoint = block.RealCutPoint;
                    blockCopy.Parent = mTrack;
                    mTrack.m_BlockList.Add(blockCopy);
                }
                // The clone reports the same Parent as this track but is not added to it.
                mTrack.Parent = Parent;

            }
            catch (Exception ex)
            {
                // On failure the partly built track is returned after logging; it is null only if
                // the constructor threw.
                CLog.Log.AddException(m_Logger, ex);
            }
            return mTrack;
        }

        #endregion
    }
}
