/*
 * Represents one track of an edit timeline: its number, label, type, flags and the list of blocks
 * placed on it. Track 0 is the video track, and every other track is an audio track whose mono
 * label comes from the owning timeline's audio configuration. Blocks are kept ordered by their
 * start IRQ: UpdateBlockList rebuilds and sorts the list, InsertSorted places a new block by
 * position, and the GetBlockAtTC and GetBlocksInInterval lookups scan in that order. Clone copies
 * the track with fresh clones of its blocks reparented to the copy. Most methods log errors and
 * return a neutral value instead of throwing.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class TleTrack : TleNode, ICloneable, ILogicTleTrack
    {
        /// <summary>
        /// Log category for every exception this class catches.
        /// </summary>
        private static string m_LogType = "LogicTimelineEdit";

        #region ILogicTleTrack Members

        /// <summary>
        /// Owning timeline; UpdateTrackLabelMonos reads its AudioConfiguration.
        /// </summary>
        private ILogicTleTimeline   m_TimeLine;
        public ILogicTleTimeline    TimeLine 
        { 
            get
            {
                return m_TimeLine;
            } 
            set
            {
                m_TimeLine = value;
            } 
        }
        
        /// <summary>
        /// Track number: 0 for video, above 0 for audio; it decides the labels and which blocks
        /// UpdateBlockList keeps.
        /// </summary>
        private int                     m_Num;
        public int                      Num
        {
            get
            {
                return m_Num;
            }
            set
            {
                m_Num = value;
            }
        }

        private string                  m_Label;
        public string                   Label 
        {
            get
            {
                return m_Label;
            }
            set
            {
                m_Label = value;
            }
        }
        
        /// <summary>
        /// Mono channel label for audio tracks, empty for the video track; set by
        /// UpdateTrackLabelMonos.
        /// </summary>
        private string                  m_LabelMonos;
        public string                   LabelMonos
        {
            get
            {
                return m_LabelMonos;
            }
            set
            {
                m_LabelMonos = value;
            }
        }

        private LogicTimeline.LogicTleTrackType m_Type;
        public LogicTimeline.LogicTleTrackType Type 
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        private bool                    m_Muted;
        public bool                     Muted
        {
            get
            {
                return m_Muted;
            }
            set
            {
                m_Muted = value;
            }
        }

        /// <summary>
        /// Blocks of this track, ordered by IRQIn after UpdateBlockList or SortList; the lookups
        /// below rely on that order.
        /// </summary>
        private ILogicTleBlockList      m_BlockList;
        public ILogicTleBlockList       BlockList 
        {
            get
            {
                return m_BlockList;
            }
            set
            {
                m_BlockList = value;
            }
        }

        private bool m_Active;
        public bool Active
        {
            get
            {
                return m_Active;
            }
            set
            {
                m_Active = value;
            }
        }

        #endregion

        /// <summary>
        /// Track 0 becomes the video track labelled V; any other number becomes an audio track
        /// labelled G plus the number, e.g. G3. New tracks start active.
        /// </summary>
        public TleTrack(int _num, TleTimeline _t)
        {
            m_TimeLine = _t;
            m_Num = _num;
            m_Active = true;
            if (_num == 0)
            {
                m_Type = LogicTimeline.LogicTleTrackType.VIDEO;
                m_Label = "V";
            }
            else
            {
                m_Type = LogicTimeline.LogicTleTrackType.AUDIO;
                m_Label = "G" + _num;
            }
        }

        /// <summary>
        /// Replaces the block list with a new one holding only the blocks of _blockList whose Track
        /// equals this track's number, then sorts it, so one shared list from a loader can feed
        /// every track. The previous list is dropped, not merged.
        /// </summary>
        public void UpdateBlockList(List<ILogicTleBlock> _blockList)
        {
            try
            {
                m_BlockList = LogicFactory.Instance.CreateITleBlockList("UpdateBlockList", this);
                foreach (ILogicTleBlock block in _blockList)
                {
                    if (block.Track == m_Num)
                    {
                        m_BlockList.Add(block);
                    }
                }               
                SortList();
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(TleTrack.m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds the mono label from GetTrackMonos, showing ids one-based: one mono with MonoIdMin
        /// 2 gives a3, two give a3, a4, and four give a3-&gt; a6.
        /// </summary>
        public void UpdateTrackLabelMonos()
        {
            try
            {
                if (m_Num > 0)
                {
                    int NbMonos, MonoIdMin, MonosMin;

                    LogicStatic.Instance.TimelineEdit.GetTrackMonos(m_Num, out NbMonos, out MonoIdMin, out MonosMin,
                                                                                m_TimeLine.AudioConfiguration);
                    // Any count below 2, zero included, uses the single-mono form.
                    if (NbMonos < 2)
                    {
                        m_LabelMonos = "a" + (MonoIdMin + 1);
                    }
                    else if (NbMonos < 3)
                    {
                        m_LabelMonos = "a" + (MonoIdMin + 1) + ", a" + (MonoIdMin + 2);
                    }
                    else
                    {
                        m_LabelMonos = "a" + (MonoIdMin + 1) + "-> a" + (MonoIdMin + NbMonos);
                    }
                }
                else
                {
                    m_LabelMonos = "";
                }
            }
            catch (System.Exception ex)
            { 
                InfraStaticPublic.Instance.Log.AddException(TleTrack.m_LogType, ex);
            }
        }

        public void SortList()
        {
            try
            {
                m_BlockList.Sort(SortListComparison);
            } 
            catch (System.Exception ex)
            { 
                InfraStaticPublic.Instance.Log.AddException(TleTrack.m_LogType, ex);
            }
        }

        /// <summary>
        /// Orders blocks by ascending IRQIn with null blocks first; two nulls or equal starts
        /// compare as 0.
        /// </summary>
        private int SortListComparison(ILogicTleBlock _block1, ILogicTleBlock _block2)
        {
            try
            {
                if (_block1 != null && _block2 != null)
                {
                    if (_block1.IRQIn > _block2.IRQIn)
                    {
                        return 1;
                    }
                    else if (_block1.IRQIn < _block2.IRQIn)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }


                }
                else if (_block1 == null && _block2 != null)
                {
                    return -1;
                }
                else if (_block2 == null && _block1 != null)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (System.Exception ex)
            { 
                InfraStaticPublic.Instance.Log.AddException(TleTrack.m_LogType, ex);
            }
            return 0;
        }

        /// <summary>
        /// Inserts _block at the position of its IRQIn and returns the index used, or -1 if
        /// something throws. A start inside an existing block inserts in front of that block,
        /// pushing it right; a start in a gap goes after the block before the gap, or at index 0
        /// when no block precedes it, empty list included. With blocks [0,100) and [100,250), a
        /// start of 120 goes to index 1 and a start of 300 to index 2.
        /// </summary>
        public int InsertSorted(ILogicTleBlock _block)
        {
            try
            {
                ILogicTleBlock prevBlock = null;
                ILogicTleBlock block = GetBlockAtTC(_block.IRQIn, out prevBlock);
                if (block == null)
                {
                    if (prevBlock == null)
                    {
                        m_BlockList.Insert(0, _block);
                        return 0;
                    }
                    int index = m_BlockList.IndexOf(prevBlock);
                    index++;
                    // When prevBlock is the last block the index equals Count, so the block is
                    // appended instead.
                    if (index < m_BlockList.Count)
                    {
                        m_BlockList.Insert(index, _block);
                        return index;
                    }
                    m_BlockList.Add(_block);
                    return m_BlockList.Count - 1;
                }
                else
                {
                    int index = m_BlockList.IndexOf(block);
                    m_BlockList.Insert(index, _block);
                    return index;
                }
            }
            catch (System.Exception ex)
            { 
                InfraStaticPublic.Instance.Log.AddException(TleTrack.m_LogType, ex);
            }
            return -1;
        }

        /// <summary>
        /// Returns true when block starts never decrease along the list; only starts are compared,
        /// so overlapping blocks still pass. An empty list counts as sorted, and an exception gives
        /// false.
        /// </summary>
        public bool CheckBlocksSorted()
        {
            try
            {
                // _prevOut holds the previous block's IRQIn, starting from the empty timecode.
                TimeCode _prevOut = TimeCode.Empty;
                foreach (ILogicTleBlock block in m_BlockList)
                {
                    if (block.IRQIn < _prevOut)
                    {
                        return false;
                    }
                    _prevOut = block.IRQIn;
                }
                return true;
            }
            catch (System.Exception ex)
            { 
                InfraStaticPublic.Instance.Log.AddException(TleTrack.m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Returns the consecutive blocks from beginIndex to endIndex, widened by _additionalClips
        /// matches on each side; an empty track gives an empty list and an exception gives null.
        /// </summary>
        public List<ILogicTleBlock> GetBlocksInInterval(TimeCode _in, TimeCode _out, int _additionalClips)
        {
            int nbFrElem;
            int beginIndex = -1;
            int endIndex = -1;
            try
            {
                // On prend les pos par rapport a leur position debut.
                beginIndex = 0;
                endIndex = m_BlockList.Count - 1;
                int addClips = _additionalClips;
                if (m_BlockList.Count > 1)
                {
                    // Scanning backwards from the second-to-last block, the first block passing
                    // IsSE against _in after skipping _additionalClips such blocks sets the start;
                    // with none found the start stays at index 0.
                    for (nbFrElem = m_BlockList.Count - 2; nbFrElem >= 0; nbFrElem--)
                    {
                        
                        if (TimeCode.IsSE(m_BlockList[nbFrElem].IRQIn, _in))
                        {
                            if (addClips == 0)
                            {
                                beginIndex = nbFrElem;
                                break;
                            }
                            else
                            {
                                addClips--;
                            }
                        }
                    }
                }
                addClips = _additionalClips;
                // The end is the first block from the front, the last block excluded, whose end
                // (IRQIn + IRQDuration) passes IsGE against _out after skipping _additionalClips
                // matches; otherwise the last block ends the range.
                for (int i = 0; i < m_BlockList.Count - 1; i++)
                {
                    if (TimeCode.IsGE(TimeCode.AddTimeCode(m_BlockList[i].IRQIn, m_BlockList[i].IRQDuration), _out))
                    {
                        if (addClips == 0)
                        {
                            endIndex = i;
                            break;
                        }
                        else
                        {
                            addClips--;
                        }
                    }
                }

                List<ILogicTleBlock> work = new List<ILogicTleBlock>();
                for (int i = beginIndex; i <= endIndex; i++)
                {
                    work.Add(m_BlockList[i]);
                }
                return work;
            }
            catch (System.Exception ex)
            { 
                InfraStaticPublic.Instance.Log.AddException(TleTrack.m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// Wrapper over the three-argument lookup for callers that don't need the index.
        /// </summary>
        public ILogicTleBlock GetBlockAtTC(TimeCode _tc, out ILogicTleBlock _prevBlock)
        {
            _prevBlock = null;
            try
            {
                int _index = -1;
                return GetBlockAtTC(_tc, out _index, out _prevBlock);
            }
            catch (System.Exception ex)
            { 
                InfraStaticPublic.Instance.Log.AddException(TleTrack.m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// Wrapper for callers that need neither the index nor the previous block.
        /// </summary>
        public ILogicTleBlock GetBlockAtTC(TimeCode _tc)
        {
            ILogicTleBlock _prevBlock = null;
            try
            {
                int _index = -1;
                return GetBlockAtTC(_tc, out _index, out _prevBlock);
            }
            catch (System.Exception ex)
            { 
                InfraStaticPublic.Instance.Log.AddException(TleTrack.m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// Returns the block whose half-open range [IRQIn, IRQIn + IRQDuration) holds _tc, with its
        /// index. If none holds it, it returns null and reports the block before _tc: for blocks
        /// [0,100) and [150,250), a _tc of 120 gives the first block as _prevBlock and _index 0.
        /// Before the first block _prevBlock is null and _index -1; past the last block both refer
        /// to the last block.
        /// </summary>
        public ILogicTleBlock GetBlockAtTC(TimeCode _tc, out int _index, out ILogicTleBlock _prevBlock)
        {
            int lastFind = 0;
            _prevBlock = null;
            _index = -1;
            try
            {
                for (int i = 0; i < m_BlockList.Count; i++)
                {
                    if (_tc >= m_BlockList[i].IRQIn && _tc < (m_BlockList[i].IRQIn + m_BlockList[i].IRQDuration))
                    {
                        _index = i;
                        return m_BlockList[i];
                    }
                }

                // The second scan starts at index 0 and stops at the first block starting after
                // _tc; its predecessor is the block before the gap.
                for (int i = lastFind - 1 > 0 ? lastFind - 1 : 0; i < m_BlockList.Count; i++)
                {
                    if (m_BlockList[i].IRQIn > _tc)
                    {
                        if (i > 0)
                        {
                            _index = i - 1;
                            _prevBlock = m_BlockList[_index];
                            return null;
                        }
                        else
                        {
                            _prevBlock = null;
                            return null;
                        }
                    }
                }
                //out of tc => return the end of the track
                _index = m_BlockList.Count - 1;
                _prevBlock = _index >= 0 ? m_BlockList[_index] : null;
                return null;
            }
            catch (System.Exception ex)
            { 
                InfraStaticPublic.Instance.Log.AddException(TleTrack.m_LogType, ex);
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
            catch (System.Exception ex)
            { 
                InfraStaticPublic.Instance.Log.AddException(TleTrack.m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds a copy with the same number, timeline, flags and labels, and a new block list
        /// owned by the copy in which each block is cloned, given the source's RealCutPoint and
        /// reparented to the copy. The track's own Parent is shared, not cloned. If anything
        /// throws, the partly built copy, or null, is returned.
        /// </summary>
        public object Clone()
        {
            ILogicTleTrack work = null;
            try
            {
                work = LogicFactory.Instance.CreateITleTrack("Clone", m_Num, m_TimeLine);
                work.Active = m_Active;
                work.Label = m_Label;
                work.LabelMonos = m_LabelMonos;
                work.Muted = m_Muted;
                work.Type = m_Type;

                work.BlockList = LogicFactory.Instance.CreateITleBlockList("Clone", work);
                foreach (ILogicTleBlock block in m_BlockList)
                {
                    ILogicTleBlock tmpblock = (ILogicTleBlock)block.Clone();
                    tmpblock.RealCutPoint = block.RealCutPoint;
                    tmpblock.Parent = work;
                    work.BlockList.Add(tmpblock);
                }
                work.Parent = Parent;
            }
            catch (System.Exception ex)
            { 
                InfraStaticPublic.Instance.Log.AddException(TleTrack.m_LogType, ex);
            }
            return work;
        }
    }
}
