using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Holds the user's current timeline selection, one list per kind of element, plus the edit,
    /// replace and trim modes. Selecting a transition leaves edit mode; clearing transitions
    /// returns to it.
    /// </summary>
    internal class TleModeManager : ILogicTleModeManager, ICloneable
    {
        /// <summary>
        /// Defines the log type
        /// </summary>
        private string m_LogType = "LogicData";
        /// <summary>
        /// The event to raise whenever something related to Mode changes
        /// </summary>
        private event EventHandler<BoolEventArgs> m_ModeChanged;

        /// <summary>
        /// The collection of blocks selected by the user
        /// </summary>
        private List<ILogicTleBlock> m_SelectedBlocks;
        private List<ILogicTleTransition> m_SelectedTransitions;
        private List<ILogicTleTagSelection> m_SelectedSwapTags;
        private List<ILogicTleTagSelection> m_SelectedGPITags;
        private List<ILogicTleTagSelection> m_SelectedLocators;
        private LogicTleTransitionMode m_TrimMode;
        private bool m_IsEditMode;
        private bool m_IsReplaceMode;

        public TleModeManager()
        {
            m_SelectedBlocks = new List<ILogicTleBlock>();
            m_SelectedTransitions = new List<ILogicTleTransition>();
            m_SelectedSwapTags = new List<ILogicTleTagSelection>();
            m_SelectedGPITags = new List<ILogicTleTagSelection>();
            m_SelectedLocators = new List<ILogicTleTagSelection>();
            m_IsEditMode = true;
            m_IsReplaceMode = false;
        }

        #region ICloneable Members

        /// <summary>
        /// Clones the current object
        /// </summary>
        /// <returns>The new object</returns>
        public object Clone()
        {
            try
            {
                // The setters below copy each array into a new list, so the clone has its own
                // lists but shares the selected objects themselves.
                ILogicTleModeManager mm = LogicFactory.Instance.CreateILogicTleModeManager("TleModeManager.Clone");
                mm.SelectedBlocks = this.SelectedBlocks;
                mm.SelectedGPITags = this.SelectedGPITags;
                mm.SelectedLocators = this.SelectedLocators;
                mm.SelectedSwapTags = this.SelectedSwapTags;
                mm.SelectedTransitions = this.SelectedTransitions;
                mm.TrimMode = this.TrimMode;
                mm.IsReplaceMode = this.IsReplaceMode;
                return mm;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Occurs whenever the edit mode or the trim mode changes
        /// </summary>
        public event EventHandler<BoolEventArgs> eModeChanged
        {
            add { m_ModeChanged += value; }
            remove { m_ModeChanged -= value; }
        }

        /// <summary>
        /// Returns or selects the current blocks selection
        /// </summary>
        public ILogicTleBlock[] SelectedBlocks
        {
            // The getters return copies; adding to or removing from a returned array never changes
            // the selection.
            get { return m_SelectedBlocks.ToArray(); }
            set { m_SelectedBlocks = value.ToList(); }
        }

        /// <summary>
        /// Returns or selects the current transitions selection
        /// </summary>
        /// <remarks>
        /// To change mode, use SetTrimMode(). Note that, when IRQIn of a transition is 0, the SetTrimMode() selects TransitionMode.Right automatically
        /// </remarks>
        public ILogicTleTransition[] SelectedTransitions
        {
            get { return m_SelectedTransitions.ToArray(); }
            set { m_SelectedTransitions = value.ToList(); }
        }

        public ILogicTleTagSelection[] SelectedSwapTags
        {
            get { return m_SelectedSwapTags.ToArray(); }
            set { m_SelectedSwapTags = value.ToList(); }
        }

        public ILogicTleTagSelection[] SelectedGPITags
        {
            get { return m_SelectedGPITags.ToArray(); }
            set { m_SelectedGPITags = value.ToList(); }
        }

        public ILogicTleTagSelection[] SelectedLocators
        {
            get { return m_SelectedLocators.ToArray(); }
            set { m_SelectedLocators = value.ToList(); }
        }

        /// <summary>
        /// Returns true if no element is selected in the current timeline
        /// </summary>
        public bool IsSelectionEmpty
        {
            get
            {
                try
                {
                    // Any exception while reading the lists counts as an empty selection.
                    return SelectedBlocks.Length == 0 && SelectedGPITags.Length == 0 && SelectedSwapTags.Length == 0
                        && SelectedTransitions.Length == 0 && SelectedLocators.Length == 0;
                }
                catch { }
                return true;
            }
        }

        /// <summary>
        /// Returns true if there is any element offline in the selected blocks
        /// </summary>
        public bool SelectedBlocksHasOffline()
        {
            try
            {
                // The first offline block is enough to answer; an exception is logged and reported
                // as false.
                foreach (ILogicTleBlock b in m_SelectedBlocks)
                {
                    if (b.Online == false)
                        return true;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return false;
        }

        /// <summary>
        /// Returns true if the specified block is in the selection
        /// </summary>
        /// <param name="_b"></param>
        /// <returns></returns>
        public bool SelectedBlocksContains(ILogicTleBlock _b)
        {
            return m_SelectedBlocks.Contains(_b);
        }

        public bool SelectedTransitionsContains(ILogicTleTransition _t)
        {
            return m_SelectedTransitions.Contains(_t);
        }

        /// <summary>
        /// Returns true if the specified object is in the selection
        /// </summary>
        /// <param name="_t"></param>
        /// <returns></returns>
        public bool SelectedSwapTagsContains(ILogicDataTimelineTag _t)
        {
            // Tags match by value (IRQ, offset, parameter bytes, timeline, track and type), not by
            // reference, so a tag rebuilt from the same data counts as already selected.
            foreach (ILogicTleTagSelection tag in m_SelectedSwapTags)
            {
                if (tag.Tag != null && tag.Tag.IRQIn.Value == _t.IRQIn.Value && tag.Tag.Offset.Value == _t.Offset.Value
                    && LogicStatic.Instance.TimelineEdit.CompareArrays(tag.Tag.Param, _t.Param) && tag.Tag.TimelineNum.Value == _t.TimelineNum.Value
                    && tag.Tag.TrackNum.Value == _t.TrackNum.Value && tag.Tag.Type.Value == _t.Type.Value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true if the specified object is in the selection
        /// </summary>
        /// <param name="_t"></param>
        /// <returns></returns>
        public bool SelectedGPITagsContains(ILogicDataTimelineTag _t)
        {
            foreach (ILogicTleTagSelection tag in m_SelectedGPITags)
            {
                if (tag.Tag != null && tag.Tag.IRQIn.Value == _t.IRQIn.Value && tag.Tag.Offset.Value == _t.Offset.Value
                    && LogicStatic.Instance.TimelineEdit.CompareArrays(tag.Tag.Param, _t.Param) && tag.Tag.TimelineNum.Value == _t.TimelineNum.Value
                    && tag.Tag.TrackNum.Value == _t.TrackNum.Value && tag.Tag.Type.Value == _t.Type.Value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true if the specified object is in the selection
        /// </summary>
        /// <param name="_locator"></param>
        /// <returns></returns>
        public bool SelectedLocatorsContains(ILogicDataLocatorsLocator _locator)
        {
            // Entries without a locator as extended type are skipped. A locator matches on time of
            // day, element id, element type and colour.
            foreach (ILogicTleTagSelection tag in m_SelectedLocators)
            {
                if (tag.Tag != null && tag.Tag.ExtendedType != null)
                {
                    ILogicDataLocatorsLocator loc = (ILogicDataLocatorsLocator)tag.Tag.ExtendedType;
                    if (loc.TimeCodeTod.Value == _locator.TimeCodeTod.Value && loc.ElementId.Value == _locator.ElementId.Value
                        && loc.ElementType.Value == _locator.ElementType.Value && loc.Color.Value == _locator.Color.Value)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true if the specified object is in the selection
        /// </summary>
        /// <param name="_tag"></param>
        /// <returns></returns>
        public bool SelectedLocatorsContains(ILogicDataTimelineTag _tag)
        {
            foreach (ILogicTleTagSelection tag in m_SelectedLocators)
            {
                // This overload matches on the tag's IRQ and offset together with the locator's
                // element type, colour and id; time of day is not compared. It expects the
                // argument's extended type to be a locator.
                if (tag.Tag != null && tag.Tag.ExtendedType != null)
                {
                    ILogicDataTimelineTag tmpTag = tag.Tag;
                    ILogicDataLocatorsLocator loc = (ILogicDataLocatorsLocator)tmpTag.ExtendedType;
                    ILogicDataLocatorsLocator argLocator = (ILogicDataLocatorsLocator)_tag.ExtendedType;

                    if (tmpTag.IRQIn.Value == _tag.IRQIn.Value && tmpTag.Offset.Value == _tag.Offset.Value && loc.ElementType.Value == argLocator.ElementType.Value &&
                        loc.Color.Value == argLocator.Color.Value && loc.ElementId.Value == argLocator.ElementId.Value)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns whether TLE is in edit mode
        /// </summary>
        public bool IsEditMode 
        {
            get { return m_IsEditMode; }
        }

        /// <summary>
        /// Returns or sets whether TLE is in replace mode. You can change this property directly with the setter.
        /// </summary>
        public bool IsReplaceMode
        {
            get { return m_IsReplaceMode; }
            set { m_IsReplaceMode = value; }
        }

        /// <summary>
        /// Returns or sets the current transition mode.
        /// </summary>
        public LogicTleTransitionMode TrimMode 
        {
            get { return m_TrimMode; }
            set { m_TrimMode = value; }
        }

        public void SelectSwapTag(ILogicTleTagSelection _t)
        {
            try
            {
                // Duplicates by value are not added again; a null selection argument throws and is
                // logged.
                if (!this.SelectedSwapTagsContains(_t.Tag))
                    m_SelectedSwapTags.Add(_t);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        public void ClearSelectedSwapTags()
        {
            try
            {
                m_SelectedSwapTags.Clear();
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        public void SelectGPITag(ILogicTleTagSelection _t)
        {
            try
            {
                if (!this.SelectedGPITagsContains(_t.Tag))
                    m_SelectedGPITags.Add(_t);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        public void ClearSelectedGPITags()
        {
            try
            {
                m_SelectedGPITags.Clear();
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        public void SelectLocator(ILogicTleTagSelection _t)
        {
            try
            {
                if (!this.SelectedLocatorsContains(_t.Tag))
                    m_SelectedLocators.Add(_t);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        public void ClearSelectedLocators()
        {
            try
            {
                m_SelectedLocators.Clear();
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Selects one block
        /// </summary>
        /// <param name="_b">The block to select</param>
        public void SelectBlock(ILogicTleBlock _b)
        {
            try
            {
                // Blocks already selected and blocks flagged IsLastBC are never added.
                if (!m_SelectedBlocks.Contains(_b) && !_b.IsLastBC)
                    m_SelectedBlocks.Add(_b);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// This overload allows to select a pre-populated list of blocks
        /// </summary>
        /// <param name="_list">The list of blocks to select</param>
        public void SelectBlock(List<ILogicTleBlock> _list)
        {
            try
            {
                // The caller's list is kept as it is, not copied, so later changes to it through
                // either side affect both.
                m_SelectedBlocks = _list;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Selects blocks from a list of media items
        /// </summary>
        /// <param name="_mediaItems">The list of Media IDs</param>
        /// <param name="_timeline">The timeline to check</param>
        /// <param name="_considerTrackSelection">If true, only the active tracks are considered in the analysis</param>
        public void SelectBlock(List<int> _mediaItems, ILogicTleTimeline _timeline, bool _considerTrackSelection)
        {
            try
            {
                // The new selection replaces the old one instead of being merged into it. Blocks
                // without an element or media item id are ignored.
                List<ILogicTleBlock> bList = new List<ILogicTleBlock>();
                foreach (ILogicTleTrack t in _timeline.TrackList)
                {
                    if (!_considerTrackSelection || t.Active)
                    {
                        foreach (ILogicTleBlock b in t.BlockList)
                        {
                            if (b.Elem != null && !b.Elem.MediaItemID.IsNull && _mediaItems.Contains(b.Elem.MediaItemID.Value))
                                bList.Add(b);
                        }
                    }
                }
                m_SelectedBlocks = bList;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Removes one block from selection
        /// </summary>
        /// <param name="_b">The block to remove</param>
        public void RemoveBlock(ILogicTleBlock _b)
        {
            try
            {
                m_SelectedBlocks.Remove(_b);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Clears the block selection
        /// </summary>
        public void ClearSelectedBlocks()
        {
            try
            {
                m_SelectedBlocks.Clear();
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Selects one transition
        /// </summary>
        /// <param name="_t">The transition to select</param>
        public void SelectTransition(ILogicTleTransition _t)
        {
            try
            {
                // All selected transitions must share one transition mode; a mismatch is logged
                // and the selection stays unchanged.
                if (m_SelectedTransitions.Count > 0 && _t != null && m_SelectedTransitions[0].TransitionMode != _t.TransitionMode)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Selection of different transition types is not allowed");
                    return;
                }
                // A null transition selects nothing but still resets trim mode to Both and leaves
                // edit mode.
                if (_t != null)
                {
                    m_SelectedTransitions.Add(_t);
                    m_TrimMode = _t.TransitionMode;
                }
                else
                    m_TrimMode = LogicTleTransitionMode.Both;
                m_IsEditMode = false;
                // Listeners receive null instead of BoolEventArgs.
                if (m_ModeChanged != null)
                    m_ModeChanged(this, null);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Clears the transition selection
        /// </summary>
        public void ClearSelectedTransitions()
        {
            try
            {
                m_SelectedTransitions.Clear();
                // Clearing transitions always returns to edit mode with trim mode Both.
                m_TrimMode = LogicTleTransitionMode.Both;
                m_IsEditMode = true;
                if (m_ModeChanged != null)
                    m_ModeChanged(this, null);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Clones the current transition selection, for Undo-Redo purposes
        /// </summary>
        /// <returns></returns>
        public List<ILogicTleTransition> CloneCurrentTransitionSelection()
        {
            try
            {
                List<ILogicTleTransition> l = new List<ILogicTleTransition>();
                foreach (ILogicTleTransition t in this.m_SelectedTransitions)
                {
                    // Each transition is cloned so later edits to the live transitions do not
                    // change the stored undo state.
                    l.Add((ILogicTleTransition)t.Clone());
                }
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "CloneCurrentTransitionSelection");
                return l;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return null;
        }

        /// <summary>
        /// Restores the current transitions selection from a clone. For Undo-Redo purposes.
        /// </summary>
        /// <param name="_list">The list of transitions previosuly prepared by a call to CloneCurrentTransitionSelection</param>
        public void RestoreCurrentTransitionSelection(List<ILogicTleTransition> _list)
        {
            try
            {
                // Clearing first switches to edit mode; each restored transition switches it off
                // again, so an empty or null list leaves the manager in edit mode.
                ClearSelectedTransitions();
                if (_list != null) 
                {
                    foreach (ILogicTleTransition t in _list)
                        this.SelectTransition(t);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Clears the selection of blocks, transitions, tags and locators
        /// </summary>
        public void ClearSelectedElements() 
        {
            try
            {
                ClearSelectedBlocks();
                ClearSelectedTransitions();
                ClearSelectedSwapTags();
                ClearSelectedGPITags();
                ClearSelectedLocators();
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Sets the TrimMode, calling SetTrimMode on each transition in selection
        /// </summary>
        /// <param name="_mode">The new trim mode for each transition</param>
        public void SetTrimMode(LogicTleTransitionMode _mode)
        {
            try
            {
                // When the first selected transition has no left block and its right block starts
                // at an empty time code, only the right side can be trimmed, so the requested mode
                // is replaced with Right.
                if (m_SelectedTransitions.Count > 0 && m_SelectedTransitions[0].BLeft == null && m_SelectedTransitions[0].BRight != null 
                    && m_SelectedTransitions[0].BRight.IRQIn == TimeCode.Empty)
                    _mode = LogicTleTransitionMode.Right;
                foreach (ILogicTleTransition t in m_SelectedTransitions)
                {
                    t.SetTrimMode(_mode);
                }
                m_IsEditMode = false;
                m_TrimMode = _mode;
                if (m_ModeChanged != null)
                    m_ModeChanged(this, null);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
    }
}
