/*
 * Holds the timeline editor's selection state: five selection lists (blocks, transitions, swap
 * tags, GPI tags, locators), a trim mode, and edit-mode and replace-mode flags. From fills this
 * state from a logic-layer ILogicTleModeManager by wrapping each logic item in a factory-created
 * control item, and To builds a fresh logic object the other way round. Selecting transitions or
 * setting a trim mode turns edit mode off and raises eModeChanged, while clearing transitions
 * turns it back on. Most methods that change state catch any exception and log it under m_LogType
 * instead of throwing, so a failure can leave the state partly updated.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class TleModeManager : ICtrlTleModeManagerInternal
    {
        #region ICtrlDataBaseInternal<ILogicTleModeManager> Membres

        /// <summary>
        /// Log category passed with every exception, error and log entry this class writes.
        /// </summary>
        private string m_LogType = "CtrlTimelineEdit";

        /// <summary>
        /// Starts with empty selections, edit mode on and replace mode off; m_TrimMode keeps its
        /// enum default until From, SelectTransition, SetTrimMode or the TrimMode setter change it.
        /// </summary>
        public TleModeManager()
        {
            m_SelectedBlocks = new List<ICtrlTleBlock>();
            m_SelectedTransitions = new List<ICtrlTleTransition>();
            m_SelectedSwapTags = new List<ICtrlTleTagSelection>();
            m_SelectedGPITags = new List<ICtrlTleTagSelection>();
            m_SelectedLocators = new List<ICtrlTleTagSelection>();
            m_IsEditMode = true;
            m_IsReplaceMode = false;
        }

        /// <summary>
        /// Raised with null event arguments, so handlers must not read the BoolEventArgs; fired by
        /// SelectTransition, ClearSelectedTransitions and SetTrimMode after they set m_IsEditMode.
        /// </summary>
        public event EventHandler<BoolEventArgs> eModeChanged;

        public bool IsSelectionEmpty
        {
            get
            {
                // Each Selected* getter copies its list to a new array; if any list is null, for
                // instance after SelectBlock was given a null list, the exception is swallowed and
                // the property reports the selection as empty.
                try
                {
                  return SelectedBlocks.Length == 0
                      && SelectedGPITags.Length == 0
                      && SelectedSwapTags.Length == 0
                      && SelectedTransitions.Length == 0
                      && SelectedLocators.Length == 0;
                }
                catch
                { }

                return true;
            }
        }

        public bool IsEditMode
        {
            get
            {
                return m_IsEditMode;
            }
        }

        public bool IsReplaceMode
        {
            get
            {
                return m_IsReplaceMode;
            }
        }

        /// <summary>
        /// Only stores the flag; unlike the edit-mode changes, no eModeChanged event is raised.
        /// </summary>
        public void SetReplaceMode(bool _replaceMode)
        {
            m_IsReplaceMode = _replaceMode;
        }

        public CtrlTleTransitionMode TrimMode
        {
            get
            {
                return m_TrimMode;
            }
            // Stores the mode only; it is not pushed to the selected transitions and no event
            // fires, both of which SetTrimMode does.
            set
            {
                m_TrimMode = value;
            }
        }

        /// <summary>
        /// Returns a new array on every access, so edits to the returned array do not touch the
        /// selection and each access costs a copy; it throws if the list field is null.
        /// </summary>
        public ICtrlTleBlock[] SelectedBlocks
        {
            get { return m_SelectedBlocks.ToArray(); }
        }

        public ICtrlTleTransition[] SelectedTransitions
        {
            get { return m_SelectedTransitions.ToArray(); }
        }

        public ICtrlTleTagSelection[] SelectedSwapTags
        {
            get { return m_SelectedSwapTags.ToArray(); }
        }

        public ICtrlTleTagSelection[] SelectedGPITags
        {
            get { return m_SelectedGPITags.ToArray(); }
        }

        public ICtrlTleTagSelection[] SelectedLocators
        {
            get { return m_SelectedLocators.ToArray(); }
        }

        /// <summary>
        /// Replaces the local state with the content of a logic-layer manager, keeping a clone of
        /// it rather than the caller's instance. Each list present in the source is rebuilt from
        /// scratch, one factory-created control item per logic item; a null list in the source
        /// leaves the matching local list as it was. Lists are replaced one after another, so an
        /// exception part way through is logged and leaves earlier lists updated and later ones
        /// unchanged.
        /// </summary>
        public void From(ILogicTleModeManager _ILogicTleModeManager)
        {
            try
            {
                // An argument that does not implement ICloneable fails this cast; the exception is
                // logged and no field is changed.
                m_ILogicTleModeManager = (ILogicTleModeManager)((ICloneable)_ILogicTleModeManager).Clone();

                if (m_ILogicTleModeManager.SelectedBlocks != null)
                {
                    m_SelectedBlocks = new List<ICtrlTleBlock>();
                    foreach (ILogicTleBlock item in m_ILogicTleModeManager.SelectedBlocks)
                    {
                        ICtrlTleBlockInternal newItem = CtrlFactoryInternal.Instance.CreateICtrlTleBlockInternal("TleModeManager.TO()");
                        newItem.From(item);
                        m_SelectedBlocks.Add(newItem);
                    }
                }

                if (m_ILogicTleModeManager.SelectedTransitions != null)
                {
                    m_SelectedTransitions = new List<ICtrlTleTransition>();
                    foreach (ILogicTleTransition item in m_ILogicTleModeManager.SelectedTransitions)
                    {
                        ICtrlTleTransitionInternal newItem = CtrlFactoryInternal.Instance.CreateICtrlTleTransitionInternal("TleModeManager.TO()");
                        newItem.From(item);
                        m_SelectedTransitions.Add(newItem);
                    }
                }

                if (m_ILogicTleModeManager.SelectedSwapTags != null)
                {
                    m_SelectedSwapTags = new List<ICtrlTleTagSelection>();
                    foreach (ILogicTleTagSelection item in m_ILogicTleModeManager.SelectedSwapTags)
                    {
                        ICtrlTleTagSelectionInternal newItem = CtrlFactoryInternal.Instance.CreateICtrlTleTagSelectionInternal("TleModeManager.TO()");
                        newItem.From(item);
                        m_SelectedSwapTags.Add(newItem);
                    }
                }

                if (m_ILogicTleModeManager.SelectedGPITags != null)
                {
                    m_SelectedGPITags = new List<ICtrlTleTagSelection>();
                    foreach (ILogicTleTagSelection item in m_ILogicTleModeManager.SelectedGPITags)
                    {
                        ICtrlTleTagSelectionInternal newItem = CtrlFactoryInternal.Instance.CreateICtrlTleTagSelectionInternal("TleModeManager.TO()");
                        newItem.From(item);
                        m_SelectedGPITags.Add(newItem);
                    }
                }


                if (m_ILogicTleModeManager.SelectedLocators != null)
                {
                    m_SelectedLocators = new List<ICtrlTleTagSelection>();
                    foreach (ILogicTleTagSelection item in m_ILogicTleModeManager.SelectedLocators)
                    {
                        ICtrlTleTagSelectionInternal newItem = CtrlFactoryInternal.Instance.CreateICtrlTleTagSelectionInternal("TleModeManager.TO()");
                        newItem.From(item);
                        m_SelectedLocators.Add(newItem);
                    }
                }

                // The enum cast maps by numeric value, so the logic-layer TrimMode must use the
                // same numbers as CtrlTleTransitionMode.
                m_TrimMode = (TORBETOR.IPDirector.Controler.CtrlTimeline.CtrlTleTransitionMode)m_ILogicTleModeManager.TrimMode;
                m_IsEditMode = m_ILogicTleModeManager.IsEditMode;
                m_IsReplaceMode = m_ILogicTleModeManager.IsReplaceMode;
            }
            catch (System.Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Builds a new logic-layer manager from the factory on every call, overwriting
        /// m_ILogicTleModeManager, and fills its five selection arrays by calling To() on each
        /// selected item. Only those arrays are set here; the trim mode and the two flags are left
        /// as the factory creates them. Every selected item must implement the matching Internal
        /// interface, otherwise the cast throws, the exception is logged and null is returned.
        /// </summary>
        public ILogicTleModeManager To()
        {
            try
            {

                m_ILogicTleModeManager = Logic.LogicFactory.Instance.CreateILogicTleModeManager("TleModeManager.From()");

                if (SelectedBlocks != null)
                {
                    // The index advances in step with the foreach, so the logic array keeps the
                    // order of the selection list.
                    m_ILogicTleModeManager.SelectedBlocks = new ILogicTleBlock[SelectedBlocks.Length];
                    int index = 0;
                    foreach (ICtrlTleBlock item in SelectedBlocks)
                    {
                        ICtrlTleBlockInternal iitem = (ICtrlTleBlockInternal)item;
                        m_ILogicTleModeManager.SelectedBlocks[index] = iitem.To();
                        index++;
                    }
                }

                if (SelectedTransitions != null)
                {
                    m_ILogicTleModeManager.SelectedTransitions = new ILogicTleTransition[SelectedTransitions.Length];
                    int index = 0;
                    foreach (ICtrlTleTransition item in SelectedTransitions)
                    {
                        ICtrlTleTransitionInternal iitem = (ICtrlTleTransitionInternal)item;
                        m_ILogicTleModeManager.SelectedTransitions[index] = iitem.To();
                        index++;
                    }
                }

                if (SelectedSwapTags != null)
                {
                    m_ILogicTleModeManager.SelectedSwapTags = new ILogicTleTagSelection[SelectedSwapTags.Length];
                    int index = 0;
                    foreach (ICtrlTleTagSelection item in SelectedSwapTags)
                    {
                        ICtrlTleTagSelectionInternal iitem = (ICtrlTleTagSelectionInternal)item;
                        m_ILogicTleModeManager.SelectedSwapTags[index] = iitem.To();
                        index++;
                    }
                }


                if (SelectedGPITags != null)
                {
                    m_ILogicTleModeManager.SelectedGPITags = new ILogicTleTagSelection[SelectedGPITags.Length];
                    int index = 0;
                    foreach (ICtrlTleTagSelection item in SelectedGPITags)
                    {
                        ICtrlTleTagSelectionInternal iitem = (ICtrlTleTagSelectionInternal)item;
                        m_ILogicTleModeManager.SelectedGPITags[index] = iitem.To();
                        index++;
                    }
                }


                if (SelectedLocators != null)
                {
                    m_ILogicTleModeManager.SelectedLocators = new ILogicTleTagSelection[SelectedLocators.Length];
                    int index = 0;
                    foreach (ICtrlTleTagSelection item in SelectedLocators)
                    {
                        ICtrlTleTagSelectionInternal iitem = (ICtrlTleTagSelectionInternal)item;
                        m_ILogicTleModeManager.SelectedLocators[index] = iitem.To();
                        index++;
                    }
                }
                return m_ILogicTleModeManager;
            }
            catch (System.Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return null;
        }

        #endregion

        #region Controler

        #region members

        /// <summary>
        /// Items added one at a time by the Select* methods go through an as cast to the Internal
        /// interfaces, so an argument that does not implement it is stored as null.
        /// </summary>
        private List<ICtrlTleBlock> m_SelectedBlocks;
        private List<ICtrlTleTransition> m_SelectedTransitions;

        private List<ICtrlTleTagSelection> m_SelectedSwapTags;
        private List<ICtrlTleTagSelection> m_SelectedGPITags;
        private List<ICtrlTleTagSelection> m_SelectedLocators;

        private CtrlTleTransitionMode m_TrimMode;
        private bool m_IsEditMode;
        private bool m_IsReplaceMode;

        /// <summary>
        /// Last logic-layer object held by this instance: the clone taken in From, or the object
        /// built by the latest To call.
        /// </summary>
        private ILogicTleModeManager m_ILogicTleModeManager;

        #endregion members



        /// <summary>
        /// Returns true as soon as one selected block reports Online false; an empty selection
        /// gives false, and a failure such as a null entry is logged and also gives false.
        /// </summary>
        public bool SelectedBlocksHasOffline()
        {
            try
            {
                foreach (ICtrlTleBlock item in m_SelectedBlocks)
                {
                    if (!item.Online)
                        return true;
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// The argument goes through an as cast before List.Contains, so a block not implementing
        /// ICtrlTleBlockInternal is looked up as null; nothing is caught here.
        /// </summary>
        public bool SelectedBlocksContains(ICtrlTleBlock _b)
        {
            return (m_SelectedBlocks.Contains(_b as ICtrlTleBlockInternal));
        }

        public bool SelectedTransitionsContains(ICtrlTleTransition _t)
        {
            return (m_SelectedTransitions.Contains(_t as ICtrlTleTransitionInternal));
        }

        /// <summary>
        /// Matches by value rather than by reference: a stored tag counts as equal when IRQIn,
        /// Offset, Param (via CompareArrays), TimelineNum, TrackNum and Type all match, so two
        /// distinct tag objects with these fields equal are the same selection. Stored entries with
        /// a null Tag are skipped. Each entry is cast to the concrete TleTagSelection class and
        /// nothing is caught here, so another implementation, or a null _t once an entry with a Tag
        /// is reached, throws to the caller.
        /// </summary>
        public bool SelectedSwapTagsContains(ICtrlDataTimelineTag _t)
        {
            foreach (TleTagSelection _selTag in m_SelectedSwapTags)
            {
                if (_selTag.Tag != null &&
                    _selTag.Tag.IRQIn.Value == _t.IRQIn.Value &&
                    _selTag.Tag.Offset.Value == _t.Offset.Value &&
                    CtrlStatic.Instance.CtrlTimelineEditStatic.CompareArrays(_selTag.Tag.Param, _t.Param) &&
                    _selTag.Tag.TimelineNum.Value == _t.TimelineNum.Value &&
                    _selTag.Tag.TrackNum.Value == _t.TrackNum.Value &&
                    _selTag.Tag.Type.Value == _t.Type.Value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same value comparison as SelectedSwapTagsContains, applied to the GPI tag list.
        /// </summary>
        public bool SelectedGPITagsContains(ICtrlDataTimelineTag _t)
        {
            foreach (TleTagSelection _selTag in m_SelectedGPITags)
            {
                if (_selTag.Tag != null &&
                    _selTag.Tag.IRQIn.Value == _t.IRQIn.Value &&
                    _selTag.Tag.Offset.Value == _t.Offset.Value &&
                    CtrlStatic.Instance.CtrlTimelineEditStatic.CompareArrays(_selTag.Tag.Param, _t.Param) &&
                    _selTag.Tag.TimelineNum.Value == _t.TimelineNum.Value &&
                    _selTag.Tag.TrackNum.Value == _t.TrackNum.Value &&
                    _selTag.Tag.Type.Value == _t.Type.Value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the locator stored in each entry's Tag.ExtendedType on TimeCodeTod, ElementId,
        /// ElementType and Color. Only ExtendedType is null-checked, so every stored entry must
        /// have a non-null Tag, and a non-null ExtendedType that is not an ICtrlDataLocatorsLocator
        /// makes the cast throw to the caller.
        /// </summary>
        public bool SelectedLocatorsContains(ICtrlDataLocatorsLocator _locator)
        {
            foreach (TleTagSelection _selTag in m_SelectedLocators)
            {
                if (_selTag.Tag.ExtendedType != null)
                {
                    ICtrlDataLocatorsLocator _selLocator = (ICtrlDataLocatorsLocator)_selTag.Tag.ExtendedType;

                    if (_selLocator.TimeCodeTod.Value == _locator.TimeCodeTod.Value &&
                        _selLocator.ElementId.Value == _locator.ElementId.Value &&
                        _selLocator.ElementType.Value == _locator.ElementType.Value &&
                        _selLocator.Color.Value == _locator.Color.Value)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Used by SelectLocator: matches on the tag's IRQIn and Offset plus the locator's
        /// ElementType, Color and ElementId, but not TimeCodeTod. For example, two locators with
        /// equal element fields at the same IRQIn and Offset but different TimeCodeTod count as the
        /// same here and as different in the overload above. _tag.ExtendedType must be a non-null
        /// ICtrlDataLocatorsLocator whenever a stored entry has one.
        /// </summary>
        public bool SelectedLocatorsContains(ICtrlDataTimelineTag _tag)
        {
            foreach (TleTagSelection _selTag in m_SelectedLocators)
            {
                if (_selTag.Tag.ExtendedType != null)
                {
                    ICtrlDataTimelineTag _locator = _selTag.Tag;

                    ICtrlDataLocatorsLocator _selLocator = (ICtrlDataLocatorsLocator)_locator.ExtendedType;
                    ICtrlDataLocatorsLocator _newLocator = (ICtrlDataLocatorsLocator)_tag.ExtendedType;

                    if (_locator.IRQIn.Value == _tag.IRQIn.Value &&
                        _locator.Offset.Value == _tag.Offset.Value &&
                        _selLocator.ElementType.Value == _newLocator.ElementType.Value &&
                        _selLocator.Color.Value == _newLocator.Color.Value &&
                        _selLocator.ElementId.Value == _newLocator.ElementId.Value)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds the selection only when no value-equal tag is already selected; a null _t or a
        /// failing comparison is logged and nothing is added.
        /// </summary>
        public void SelectSwapTag(ICtrlTleTagSelection _t)
        {
            try
            {
                if (!SelectedSwapTagsContains(_t.Tag))
                    m_SelectedSwapTags.Add(_t as ICtrlTleTagSelectionInternal);
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void ClearSelectedSwapTags()
        {
            try
            {
                m_SelectedSwapTags.Clear();
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same duplicate check as SelectSwapTag, against the GPI tag list.
        /// </summary>
        public void SelectGPITag(ICtrlTleTagSelection _t)
        {
            try
            {
                if (!SelectedGPITagsContains(_t.Tag))
                    m_SelectedGPITags.Add(_t as ICtrlTleTagSelectionInternal);
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void ClearSelectedGPITags()
        {
            try
            {
                m_SelectedGPITags.Clear();
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The duplicate check uses the tag overload of SelectedLocatorsContains, so locators
        /// differing only in TimeCodeTod are not both added.
        /// </summary>
        public void SelectLocator(ICtrlTleTagSelection _t)
        {
            try
            {
                if (!SelectedLocatorsContains(_t.Tag))
                    m_SelectedLocators.Add(_t as ICtrlTleTagSelectionInternal);
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void ClearSelectedLocators()
        {
            try
            {
                m_SelectedLocators.Clear();
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Looks the block up with List.Contains on the argument as given and skips any block whose
        /// IsLastBC is true, so such a block never enters the selection through this overload.
        /// </summary>
        public void SelectBlock(ICtrlTleBlock _b)
        {
            try
            {
                if (!m_SelectedBlocks.Contains(_b) && !_b.IsLastBC)
                    m_SelectedBlocks.Add(_b as ICtrlTleBlockInternal);
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Adopts the caller's list instance itself, not a copy: later changes to that list change
        /// the selection, and ClearSelectedBlocks or RemoveBlock also modify the caller's list. No
        /// IsLastBC or duplicate filtering is applied, and a null list is stored as is.
        /// </summary>
        public void SelectBlock(List<ICtrlTleBlock> _list)
        {
            try
            {
                m_SelectedBlocks = _list;
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Passes null marks, so blocks are picked by media item and track only, with no time-range
        /// filter.
        /// </summary>
        public void SelectBlock(List<int> _mediaItems, ICtrlTleTimeline _timeline, bool _considerTrackSelection)
        {
            try
            {
                SelectBlock(_mediaItems, _timeline, _considerTrackSelection, null, null);
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Rebuilds the block selection from scratch. For each track, or only Active tracks when
        /// _considerTrackSelection is true, it keeps blocks whose element has a non-null
        /// MediaItemID listed in _mediaItems. When both marks are given, the block start is checked
        /// against _markIn and its end against _markOut; if only one mark is given, no time filter
        /// is applied. Unlike the single-block overload, IsLastBC is not checked.
        /// </summary>
        public void SelectBlock(List<int> _mediaItems, ICtrlTleTimeline _timeline, bool _considerTrackSelection, TimeCode _markIn, TimeCode _markOut)
        {
            try
            {
                List<ICtrlTleBlock> _selection = new List<ICtrlTleBlock>(_timeline.TrackList.Count);
                foreach (ICtrlTleTrack _track in _timeline.TrackList)
                {
                    if (!_considerTrackSelection || _track.Active)
                    {
                        foreach (ICtrlTleBlock _block in _track.BlockList)
                        {
                            if (_block.Elem != null
                                && !_block.Elem.MediaItemID.IsNull)
                            {
                                if (
                                    _mediaItems.Contains(_block.Elem.MediaItemID.Value))
                                {
                                    if (_markIn != null && _markOut != null)
                                    {
                                        // The end is IRQIn plus IRQDuration: a block at
                                        // 10:00:02:00 lasting 00:00:05:00 is compared with
                                        // _markOut as 10:00:07:00.
                                        if (TimeCode.IsGE(_block.IRQIn, _markIn)
                                            &&
                                            TimeCode.IsSE(TimeCode.AddTimeCode(_block.IRQIn, _block.IRQDuration), _markOut))
                                        {
                                            _selection.Add(_block);
                                        }
                                    }
                                    else
                                    {
                                        _selection.Add(_block);
                                    }
                                }
                            }
                        }
                    }
                }
                // Assigned only after the whole scan, so an exception part way through is logged
                // and leaves the previous block selection in place.
                m_SelectedBlocks = _selection;
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void RemoveBlock(ICtrlTleBlock _b)
        {
            try
            {
                // Removes the first matching entry after the same as cast used by SelectBlock; a
                // block not in the selection leaves it unchanged.
                m_SelectedBlocks.Remove(_b as ICtrlTleBlockInternal);
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void ClearSelectedBlocks()
        {
            try
            {
                m_SelectedBlocks.Clear();
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Adds a transition to the selection and leaves edit mode. All selected transitions must
        /// share one TransitionMode: if the first selected one has another mode, an error is
        /// logged, nothing changes and no event fires. A null _t adds nothing but resets the trim
        /// mode to MinimumMedia; in both cases edit mode turns off and eModeChanged fires. No
        /// duplicate check is made, so the same transition can be added twice.
        /// </summary>
        public void SelectTransition(ICtrlTleTransition _t)
        {
            try
            {
                if (m_SelectedTransitions.Count > 0 && _t != null)
                {
                    if (m_SelectedTransitions[0].TransitionMode != _t.TransitionMode)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Selection of different transition types is not allowed");
                        return;
                    }
                }

	            if (_t != null)
		        {
		            m_SelectedTransitions.Add(_t as ICtrlTleTransitionInternal);
		            // The trim mode follows the added transition, which by the check above has the
		            // same mode as any already selected.
		            m_TrimMode = _t.TransitionMode;
		        }
		        else
		            m_TrimMode = CtrlTleTransitionMode.MinimumMedia;
		
		        m_IsEditMode = false;
		
		        if (eModeChanged != null)
		            eModeChanged(this, null);
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void ClearSelectedTransitions()
        {
            try
            {
                m_SelectedTransitions.Clear();
                // Clearing always returns to edit mode and raises eModeChanged, even when no
                // transition was selected.
                m_IsEditMode = true;
                if (eModeChanged != null)
                    eModeChanged(this, null);
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Snapshots the transition selection as a new list of clones made by each item's Clone,
        /// for a later RestoreCurrentTransitionSelection; returns null if any clone fails.
        /// </summary>
        public List<ICtrlTleTransition> CloneCurrentTransitionSelection()
        {
            try
            {
                List<ICtrlTleTransition> _new = new List<ICtrlTleTransition>(m_SelectedTransitions.Count);
                foreach (ICtrlTleTransition item in m_SelectedTransitions)
                {
                    _new.Add((ICtrlTleTransition)item.Clone());
                }
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "CloneCurrentTransitionSelection");
                
                return _new;
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// Clears the transitions first, which turns edit mode on and fires eModeChanged, then
        /// re-selects each item through SelectTransition, firing the event once more per item. An
        /// empty list ends in edit mode; any item, even null, ends with edit mode off. Items whose
        /// mode differs from the first restored one are refused as in SelectTransition. A null list
        /// is logged after the selection has already been cleared.
        /// </summary>
        public void RestoreCurrentTransitionSelection(List<ICtrlTleTransition> _list)
        {
            try
            {
                ClearSelectedTransitions();
                foreach (ICtrlTleTransition item in _list)
                {
                    SelectTransition(item);
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Each Clear* call catches and logs its own exceptions, so one failing does not stop the
        /// rest; only the transition clear changes edit mode and raises eModeChanged, and the trim
        /// mode keeps its value.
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
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Applies a trim mode to every selected transition, stores it, turns edit mode off and
        /// raises eModeChanged; with no transitions selected only the stored mode, the flag and the
        /// event change.
        /// </summary>
        public void SetTrimMode(CtrlTleTransitionMode _mode)
        {
            try
            {
                // Only the first selected transition is inspected: when it has no left block and
                // its right block's IRQIn equals TimeCode.Empty, the requested mode is replaced by
                // BeginToCut for all selected transitions.
                if (m_SelectedTransitions.Count > 0 && m_SelectedTransitions[0].BLeft == null && m_SelectedTransitions[0].BRight != null && m_SelectedTransitions[0].BRight.IRQIn == TimeCode.Empty)
                    _mode = CtrlTleTransitionMode.BeginToCut;
                foreach (ICtrlTleTransition _t in m_SelectedTransitions)
                {
                    _t.SetTrimMode(_mode);
                }
                m_IsEditMode = false;
                m_TrimMode = _mode;
                if (eModeChanged != null)
                    eModeChanged(this, null);
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Controler
    }
}
