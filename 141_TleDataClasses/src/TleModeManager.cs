/*
 * Tracks what the user has selected on the timeline (blocks, transitions, swap tags, GPI tags and
 * locators, each in its own list) and whether the editor is in edit mode or trim mode. The Select
 * methods add to a list but skip entries already present; blocks are matched by reference and tags
 * by their field values. Selecting a transition or setting a trim mode leaves edit mode, clearing
 * transitions returns to it, and each of these raises eModeChanged. Most methods catch their own
 * exceptions and write them to CLog rather than throwing.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;

using CLog = Log.CLog;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TleDataClasses
{
	/// <summary>
	/// Carries one flag for event handlers; the code here that raises eModeChanged passes null
	/// instead of an instance.
	/// </summary>
	public class BoolEventArgs : EventArgs
	{
		public bool m_Param;

		public BoolEventArgs(bool _param)
		{
			m_Param = _param;
		}
	}
	public class TleModeManager
	{
		List<TleBlock> m_SelectedBlocks = new List<TleBlock>();
		List<TleTransition> m_SelectedTransitions = new List<TleTransition>();
		List<TleTagSelection> m_SelectedSwapTags = new List<TleTagSelection>();
		List<TleTagSelection> m_SelectedGPITags = new List<TleTagSelection>();
		List<TleTagSelection> m_SelectedLocators = new List<TleTagSelection>();

		/// <summary>
		/// Set from the last added transition or by SetTrimMode, and set to Undefined by
		/// SelectTransition(null).
		/// </summary>
		TleTransitionMode m_TrimMode;

		bool m_IsEditMode = true;
		bool m_IsReplaceMode = false;
		/// <summary>
		/// Category number passed with every log call made by this class.
		/// </summary>
		int m_LogType = 22;

		/// <summary>
		/// Raised with null event args, so handlers must read IsEditMode and TrimMode from the
		/// sender rather than from the args.
		/// </summary>
		public event EventHandler<BoolEventArgs> eModeChanged;

		public TleModeManager() { }

		/// <summary>
		/// Each Selected property returns a new array, so changing it leaves the selection
		/// untouched, and every read allocates a fresh copy.
		/// </summary>
		public TleBlock[] SelectedBlocks
		{
			get { return m_SelectedBlocks.ToArray(); }
		}

		public TleTransition[] SelectedTransitions
		{
			get { return m_SelectedTransitions.ToArray(); }
		}

		public TleTagSelection[] SelectedSwapTags
		{
			get { return m_SelectedSwapTags.ToArray(); }
		}

		public TleTagSelection[] SelectedGPITags
		{
			get { return m_SelectedGPITags.ToArray(); }
		}

		public TleTagSelection[] SelectedLocators
		{
			get { return m_SelectedLocators.ToArray(); }
		}

		public Boolean IsSelectionEmpty
		{
			get
			{
				// Any exception while building the arrays is swallowed and the selection is
				// reported as empty.
				try
				{
					return SelectedBlocks.Length == 0 && SelectedGPITags.Length == 0 && SelectedSwapTags.Length == 0 && SelectedTransitions.Length == 0 && SelectedLocators.Length == 0;
				}
				catch { }
				return true;
			}
		}

		/// <summary>
		/// IPD SPLIT NLE
		/// Check if some of the selected blocks are offline
		/// </summary>
		/// <returns></returns>
		public Boolean SelectedBlocksHasOffline()
		{
			try
			{
				// Returns true at the first block whose Online is false; an exception partway
				// through the loop is logged and the method returns false.
				foreach (TleBlock itItem in m_SelectedBlocks)
				{
					if (itItem.Online == false)
						return true;
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return false;
		}

		public bool SelectedBlocksContains(TleBlock _b)
		{
			return m_SelectedBlocks.Contains(_b);
		}

		public bool SelectedTransitionsContains(TleTransition _t)
		{
			return m_SelectedTransitions.Contains(_t);
		}

		public bool SelectedSwapTagsContains(TimelineTag _t)
		{
			foreach (TleTagSelection itTag in m_SelectedSwapTags)
			{
				if (itTag.tag != null)
				{
					// Two tags count as equal when IRQIn, Offset, Param contents, timeline number,
					// track number and type all match. A new selection wrapping an equal tag is
					// therefore treated as already selected, and entries with a null tag are
					// skipped.
					if (itTag.tag.IRQIn.Value == _t.IRQIn.Value && itTag.tag.Offset.Value == _t.Offset.Value && TleUtil.CompareArrays(itTag.tag.Param, _t.Param) && itTag.tag.TimelineNum.Value == _t.TimelineNum.Value && itTag.tag.TrackNum.Value == _t.TrackNum.Value && itTag.tag.Type.Value == _t.Type.Value)
						return true;
				}
			}
			return false;
		}

		public bool SelectedGPITagsContains(TimelineTag _t)
		{
			foreach (TleTagSelection itTag in m_SelectedGPITags)
			{
				if (itTag.tag != null)
				{
					// Uses the same field-by-field match as the swap tags, applied to the GPI
					// list.
					if (itTag.tag.IRQIn.Value == _t.IRQIn.Value && itTag.tag.Offset.Value == _t.Offset.Value && TleUtil.CompareArrays(itTag.tag.Param, _t.Param) && itTag.tag.TimelineNum.Value == _t.TimelineNum.Value && itTag.tag.TrackNum.Value == _t.TrackNum.Value && itTag.tag.Type.Value == _t.Type.Value)
						return true;
				}
			}
			return false;
		}

		public bool SelectedLocatorsContains(Locator _locator)
		{
			foreach (TleTagSelection itTag in m_SelectedLocators)
			{
				// Compares the time of day, element id, element type and color of the locator
				// attached to each selected tag; entries whose tag has no ExtendedType are
				// skipped.
				if (itTag.tag.ExtendedType != null)
				{
					Locator loc = itTag.tag.ExtendedType as Locator;
					if (loc.TimeCodeTod.Value == _locator.TimeCodeTod.Value && loc.ElementId.Value == _locator.ElementId.Value && loc.ElementType.Value == _locator.ElementType.Value && loc.Color.Value == _locator.Color.Value)
						return true;
				}
			}
			return false;
		}

		public bool SelectedLocatorsContains(TimelineTag _tag)
		{
			foreach (TleTagSelection itTag in m_SelectedLocators)
			{
				if (itTag.tag.ExtendedType != null)
				{
					TimelineTag itCurrentTag = itTag.tag;
					Locator l1 = itCurrentTag.ExtendedType as Locator;
					Locator l2 = _tag.ExtendedType as Locator;

					// This overload matches on the tag's IRQIn and Offset plus the locator's
					// element type, color and id, but does not compare time of day.
					if (itCurrentTag.IRQIn.Value == _tag.IRQIn.Value && itCurrentTag.Offset.Value == _tag.Offset.Value && l1.ElementType.Value == l2.ElementType.Value && l1.Color.Value == l2.Color.Value && l1.ElementId.Value == l2.ElementId.Value)
						return true;
				}
			}
			return false;
		}

		public Boolean IsEditMode
		{
			get { return m_IsEditMode; }
		}

		public Boolean IsReplaceMode
		{
			get { return m_IsReplaceMode; }
			set { m_IsReplaceMode = value; }
		}

		public TleTransitionMode TrimMode
		{
			get { return m_TrimMode; }
		}

		public void SelectSwapTag(TleTagSelection _t)
		{
			try
			{
				if (!SelectedSwapTagsContains(_t.tag))
				{
					m_SelectedSwapTags.Add(_t);
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void ClearSelectedSwapTags()
		{
			try
			{
				m_SelectedSwapTags.Clear();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void SelectGPITag(TleTagSelection _t)
		{
			try
			{
				if (!SelectedGPITagsContains(_t.tag))
				{
					m_SelectedGPITags.Add(_t);
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void ClearSelectedGPITags()
		{
			try
			{
				m_SelectedGPITags.Clear();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void SelectLocator(TleTagSelection _t)
		{
			try
			{
				if (!SelectedLocatorsContains(_t.tag))
				{
					m_SelectedLocators.Add(_t);
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void ClearSelectedLocators()
		{
			try
			{
				m_SelectedLocators.Clear();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void SelectBlock(TleBlock _b)
		{
			try
			{
				// Ignores a block already in the list by reference, and any block whose IsLastBC
				// flag is set.
				if (!m_SelectedBlocks.Contains(_b) && _b.IsLastBC == false)
				{
					m_SelectedBlocks.Add(_b);
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Select a list of blocks
		/// It's the caller responsabilty to ensure that no block in the list is the last BC block
		/// </summary>
		/// <param name="_list"></param>
		public void SelectBlock(List<TleBlock> _list)
		{
			try
			{
				// The caller's list object becomes the selection itself, so later changes made
				// through either reference show up in both.
				m_SelectedBlocks = _list;
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void SelectBlock(List<Int32> _mediaItems, TleTimeLine _timeline, bool _considerTrackSelection)
		{
			try
			{
				List<TleBlock> newSelection = new List<TleBlock>();

				foreach (TleTrack itTrack in _timeline.TrackList)
				{
					// With _considerTrackSelection false every track is searched; with it true
					// only tracks marked Active are searched. Blocks with no Elem or with a null
					// MediaItemID are skipped.
					if ((_considerTrackSelection == false) || (itTrack.Active == true))
					{
						foreach (TleBlock itBlock in itTrack.BlockList)
						{
							if (itBlock.Elem != null)
							{
								if (itBlock.Elem.MediaItemID.IsNull == false && _mediaItems.Contains((int)itBlock.Elem.MediaItemID.Value))
								{
									newSelection.Add(itBlock);
								}
							}
						}
					}
				}

				// Replaces the whole selection, so previously selected blocks that do not match
				// are dropped, and an empty _mediaItems gives an empty selection. If the scan
				// throws, the old selection stays.
				m_SelectedBlocks = newSelection;
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void RemoveBlock(TleBlock _b)
		{
			try
			{
				m_SelectedBlocks.Remove(_b);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void ClearSelectedBlocks()
		{
			try
			{
				m_SelectedBlocks.Clear();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void SelectTransition(TleTransition _t)
		{
			try
			{
				// The first selected transition fixes the mode for the group. A transition with a
				// different TransitionMode is logged as an error and not added, and no event
				// fires.
				if (m_SelectedTransitions.Count > 0 && _t != null)
				{
					if (m_SelectedTransitions[0].TransitionMode != _t.TransitionMode)
					{
						CLog.Log.AddError(m_LogType, "Selection of different transition types is not allowed");
						return;
					}
				}
				if (_t != null)
				{
					m_SelectedTransitions.Add(_t);
					m_TrimMode = _t.TransitionMode;
				}
				else
				{
					// A null argument adds nothing and resets TrimMode to Undefined, but the
					// existing list is kept and edit mode is still switched off.
					m_TrimMode = TleTransitionMode.Undefined;
				}
				m_IsEditMode = false;
				if (eModeChanged != null)
					eModeChanged(this, null);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void ClearSelectedTransitions()
		{
			try
			{
				m_SelectedTransitions.Clear();
				// In this class this is the only line that sets edit mode back on.
				m_IsEditMode = true;
				if (eModeChanged != null)
					eModeChanged(this, null);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public List<TleTransition> CloneCurrentTransitionSelection()
		{
			try
			{
				List<TleTransition> tempList = new List<TleTransition>();

				foreach (TleTransition itTrans in m_SelectedTransitions)
				{
					// Each entry goes through its own Clone, so the returned list holds those
					// clones, not the selected objects. An exception makes the method return null.
					tempList.Add((TleTransition)itTrans.Clone());
				}

				CLog.Log.AddLog(m_LogType, "CloneCurrentTransitionSelection");

				return tempList;
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return null;
		}

		public void RestoreCurrentTransitionSelection(List<TleTransition> _list)
		{
			try
			{
				// Rebuilding goes through SelectTransition, so the mode check applies again and
				// eModeChanged fires once for the clear and once for each transition. A null list
				// throws after the clear, and that exception is only logged.
				ClearSelectedTransitions();
				foreach (TleTransition itTrans in _list)
				{
					SelectTransition(itTrans);
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void ClearSelectedElements()
		{
			try
			{
				// ClearSelectedTransitions, called next, also switches back to edit mode and
				// raises eModeChanged.
				ClearSelectedBlocks();
				ClearSelectedTransitions();
				ClearSelectedSwapTags();
				ClearSelectedGPITags();
				ClearSelectedLocators();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void SetTrimMode(TleTransitionMode _mode)
		{
			try
			{
				//special case, when current transition is the first one,
				// force Trim Right / Fx Right mode
				if (m_SelectedTransitions.Count > 0 && m_SelectedTransitions[0].BLeft == null && m_SelectedTransitions[0].BRight != null && m_SelectedTransitions[0].BRight.IRQIn == TimeCode.Empty)
				{
					_mode = TleTransitionMode.TrimRippleRight;
				}

				// The possibly forced mode is pushed to every selected transition and then stored,
				// and edit mode is switched off even when no transition is selected.
				foreach (TleTransition itTrans in m_SelectedTransitions)
				{
					itTrans.SetTrimMode(_mode);
				}
				m_IsEditMode = false;
				m_TrimMode = _mode;
				if (eModeChanged != null)
					eModeChanged(this, null);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
	}
}
