/*
 * Keeps an in-memory list of locators for one element, identified by an id and an ElementType,
 * sorted by virtual timecode, and mirrors adds, deletes and edits to the database through the
 * Locator's own DB methods. The constructor loads that list filtered by parent id and element type
 * and sorts it; the previous/next, range and at-time queries all depend on the ascending order.
 * AddLocator and DeleteLocator change the list only after their database call succeeds, then raise
 * AddingLocator or RemovingLocator with the locator's color. The two update methods edit the list
 * entry first and then save it. Exceptions are caught inside the methods and logged with m_LogType
 * instead of escaping.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System.Collections.Generic;
using System.Drawing;
using IpdDataObject;
using CLog = Log.CLog;
using System;

namespace Locators
{
    public class LocatorManager
    {
        /// <summary>
        /// Raised synchronously after a locator is saved and inserted; an exception from a handler
        /// lands in AddLocator's catch, which still returns true because the flag is already set.
        /// </summary>
        public event DelegateAddingLocator AddingLocator;
        /// <summary>
        /// Raised after the database delete and list removal; a handler exception makes
        /// DeleteLocator return false even though the locator is gone, since the flag is set only
        /// after this call.
        /// </summary>
        public event DelegateAddingLocator RemovingLocator;
        /// <summary>
        /// Must stay sorted ascending by VirtualTimecode, because the previous/next lookups walk it
        /// by index. LoadLocatorList replaces this instance, so references taken earlier stop
        /// seeing later changes.
        /// </summary>
        public List<Locator> LocatorList = new List<Locator>();
        public enum ActionType
        {
            None = 0
        }

        /// <summary>
        /// Loads from the database at once; if loading fails, LoadLocatorList logs the error and
        /// the list stays the empty one from the field initializer.
        /// </summary>
        public LocatorManager(int _Id, ElementType _Type)
        {
            try
            {
                m_Id = _Id;
                m_ElementType = _Type;
                LoadLocatorList();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public bool AddLocator(Locator _Locator)
        {
            var locatorAdded = false;
            try
            {
                // The manager's element type is always stamped on the locator, overwriting
                // whatever the caller set.
                _Locator.ElementType.Value = (byte)m_ElementType;

                // With ElementId 0 the locator is given m_Id as its element id; otherwise its own
                // element id is kept and m_Id becomes its ParentId, the field LoadLocatorList
                // filters on.
                if (_Locator.ElementId.Value == 0)
                {
                    _Locator.ElementId.Value = m_Id;
                }
                else
                {
                    _Locator.ParentId.Value = m_Id;
                }

                // Insert the new locator to the right place in the list.
                var index = 0;
                var sameLocator = false;
                // The scan stops at the first locator later than the new one; every equal-time
                // entry is checked for a duplicate of the same element, and the insert position
                // stays at the first equal-time slot.
                foreach (var existingLocator in LocatorList)
                {
                    if (existingLocator.VirtualTimecode < _Locator.VirtualTimecode)
                    {
                        ++index;
                    }
                    else
                    {
                        if (existingLocator.VirtualTimecode == _Locator.VirtualTimecode &&
                            existingLocator.ElementId.Value == _Locator.ElementId.Value)
                        {
                            sameLocator = true;
                        }
                        if (sameLocator || !(existingLocator.VirtualTimecode == _Locator.VirtualTimecode))
                        {
                            break;
                        }
                    }
                }
                if (sameLocator)
                {
                    locatorAdded = false;
                }
                else
                {
                    locatorAdded = true;
                }

                // The list is changed and AddingLocator raised only after the database save
                // succeeds, so memory never holds a locator the database lacks; the return value
                // reports false when the save fails.
                if (locatorAdded)
                {
                    locatorAdded = false;
                }
                // A duplicate skips the save entirely and the method returns false, the same
                // result as a failed save.
                if (!sameLocator && _Locator.SaveIntoDB(false))
                {
                    LocatorList.Insert(index, _Locator);
                    locatorAdded = true;
                    if (AddingLocator != null)
                    {
                        // Color.FromArgb turns the locator's stored color value into a
                        // System.Drawing.Color for the handlers.
                        AddingLocator(Color.FromArgb((int)_Locator.Color));
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return locatorAdded;
        }

        /// <summary>
        /// Public so callers can reload; if SelectFromDB throws, the previous list instance is kept
        /// unchanged.
        /// </summary>
        public void LoadLocatorList()
        {
            try
            {
                var filter = new Locator();
                filter.ParentId.Value = m_Id;
                filter.ElementType.Value = (byte)m_ElementType;
                LocatorList = filter.SelectFromDB<Locator>(false);
                LocatorList.Sort(Sort);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Orders by VirtualTimecode only and returns 0 both for equal times and when a comparison
        /// throws. List.Sort is not stable, so locators sharing a time may change relative order on
        /// each sort.
        /// </summary>
        private int Sort(Locator l1, Locator l2)
        {
            var returnSort = 0;
            try
            {
                if (l1.VirtualTimecode < l2.VirtualTimecode)
                {
                    returnSort = -1;
                }
                else if (l1.VirtualTimecode > l2.VirtualTimecode)
                {
                    returnSort = 1;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return returnSort;
        }

        /// <summary>
        /// Color.Empty is the overload's marker for no color filter.
        /// </summary>
        public int GetLocatorsNumber()
        {
            var number = 0;
            try
            {
                number = GetLocatorsNumber(Color.Empty);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return number;
        }

        public int GetLocatorsNumber(Color _Color)
        {
            var number = 0;
            try
            {
                // Only Color.Empty itself counts everything; a color built with Color.FromArgb(0)
                // is not equal to it and instead counts locators whose stored value is 0.
                if (_Color == Color.Empty)
                {
                    number = LocatorList.Count;
                }
                else
                {
                    foreach (var l in LocatorList)
                    {
                        // Colors are compared as ARGB integers, so a named color and an unnamed
                        // one with the same channels match.
                        if (l.Color.Value == _Color.ToArgb())
                        {
                            ++number;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return number;
        }


        /// <summary>
        /// Deletes at most one locator, the first in list order at that time.
        /// </summary>
        public bool DeleteLocator(TimeCode _Timecode)
        {
            return DeleteLocator(_Timecode, -1);
        }


        public bool DeleteLocator(TimeCode _Timecode, int _elemID)
        {
            var locatorRemoved = false;
            try
            {
                foreach (var l in LocatorList)
                {
                    // With the one-argument overload the element id is -1, which matches the
                    // locator at that time whatever its element.
                    if ((_elemID == -1 || _elemID == l.ElementId.Value) && l.VirtualTimecode == _Timecode)
                    {
                        // Id.WasChanged is set before DeleteFromDB is called; if the delete fails,
                        // the loop moves on to any later locator that passes the same time and
                        // element test.
                        l.Id.WasChanged = true;
                        if (l.DeleteFromDB(out _)) // we don't remove the locator before checking the bd side to avoid desynchro.
                        {
                            LocatorList.Remove(l);
                            if (RemovingLocator != null)
                            {
                                RemovingLocator(Color.FromArgb((int)l.Color));
                            }
                            locatorRemoved = true;

                            // Leaving the foreach right after Remove is required: advancing the
                            // enumerator of a modified List<T> throws. It also limits each call to
                            // one removal.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return locatorRemoved;
        }

        /// <summary>
        /// Moves the first locator matching the original's element id and virtual timecode by
        /// writing TimeCodeTod, re-sorts, then saves. The new time and order stay in the list even
        /// when UpdateInDB returns false, in which case the method returns false.
        /// </summary>
        public bool UpdateLocatorTC(Locator _originaLocator, TimeCode _NewTimecode)
        {
            var updated = false;
            try
            {
                foreach (var l in LocatorList)
                {
                    // The match compares the list entry's virtual timecode against the original's
                    // virtual timecode; the list is re-sorted after the move to keep time order.
                    if (l.ElementId.Value == _originaLocator.ElementId.Value &&
                        l.VirtualTimecode == _originaLocator.VirtualTimecode)
                    {
                        l.Id.WasChanged = true;
                        l.TimeCodeTod.Value = _NewTimecode;
                        // The sort runs inside the foreach; the break below keeps the enumerator
                        // from advancing over the reordered list.
                        LocatorList.Sort(Sort);
                        if (l.UpdateInDB(true))
                        {
                            updated = true;
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return updated;
        }

        /// <summary>
        /// Copies only description and color onto the first list entry that matches the passed
        /// locator's element id and virtual timecode. No AddingLocator or RemovingLocator event is
        /// raised for the color change.
        /// </summary>
        public bool UpdateLocatorDescriptionColor(Locator _NewLocatorValues)
        {
            var updated = false;
            try
            {
                foreach (var l in LocatorList)
                {
                    if (l.ElementId.Value == _NewLocatorValues.ElementId.Value &&
                        l.VirtualTimecode == _NewLocatorValues.VirtualTimecode)
                    {
                        l.Id.WasChanged = true;
                        l.Description.Value = _NewLocatorValues.Description.Value;
                        l.Color.Value = _NewLocatorValues.Color.Value;
                        if (l.UpdateInDB(true))
                        {
                            updated = true;
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return updated;
        }


        /// <summary>
        /// With no color filter, returns the nearest locator time strictly before the given one, or
        /// the given time itself when there is none.
        /// </summary>
        public TimeCode GetPreviousLocatorTimecode(TimeCode _Timecode)
        {
            var tc = _Timecode;
            try
            {
                tc = GetPreviousLocatorTimecode(_Timecode, Color.Empty);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return tc;
        }

        public TimeCode GetPreviousLocatorTimecode(TimeCode _Timecode, Color _Color)
        {
            var tc = _Timecode;
            try
            {
                tc = GetPreviousLocatorTimecode(_Timecode, _Color, false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return tc;
        }

        /// <summary>
        /// Walks the sorted list from the end, so the first hit is the latest time before _Timecode
        /// that passes the color filter. Example with locators 10 red, 20 blue, 30 red and
        /// _Timecode 30: red gives 10, red with _ExcludeColorMode gives 20, and Color.Empty gives
        /// 20.
        /// </summary>
        public TimeCode GetPreviousLocatorTimecode(TimeCode _Timecode, Color _Color, bool _ExcludeColorMode)
        {
            var tc = _Timecode;
            try
            {
                for (int i = LocatorList.Count - 1; i >= 0; i--)
                {
                    if (LocatorList[i].VirtualTimecode < _Timecode)
                    {
                        // Color.Empty ignores _ExcludeColorMode; otherwise false keeps only
                        // matching colors and true keeps only differing ones.
                        if (_Color == Color.Empty
                            || (LocatorList[i].Color.Value == _Color.ToArgb() && !_ExcludeColorMode)
                            || (LocatorList[i].Color.Value != _Color.ToArgb() && _ExcludeColorMode != false))
                        {
                            tc = LocatorList[i].VirtualTimecode;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return tc;
        }

        public TimeCode GetNextLocatorTimecode(TimeCode _Timecode)
        {
            var tc = _Timecode;
            try
            {
                tc = GetNextLocatorTimecode(_Timecode, Color.Empty);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return tc;
        }

        public TimeCode GetNextLocatorTimecode(TimeCode _Timecode, Color _Color)
        {
            var tc = _Timecode;
            try
            {
                tc = GetNextLocatorTimecode(_Timecode, _Color, false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return tc;
        }

        /// <summary>
        /// Mirrors the previous lookup by scanning forward: it returns the earliest time strictly
        /// after _Timecode that passes the same color filter. An unchanged result means no locator
        /// matched.
        /// </summary>
        public TimeCode GetNextLocatorTimecode(TimeCode _Timecode, Color _Color, bool _ExcludeColorMode)
        {
            var tc = _Timecode;
            try
            {
                for (int i = 0; i < LocatorList.Count; i++)
                {
                    if (LocatorList[i].VirtualTimecode > _Timecode)
                    {
                        if (_Color == Color.Empty
                            || (LocatorList[i].Color.Value == _Color.ToArgb() && !_ExcludeColorMode)
                            || (LocatorList[i].Color.Value != _Color.ToArgb() && _ExcludeColorMode != false))
                        {
                            tc = LocatorList[i].VirtualTimecode;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return tc;
        }

        /// <summary>
        /// Returns null for null bounds, a null list or an exception, and otherwise a list that may
        /// be empty, in list order and so ascending. Example with locators at 10, 20, 30 and bounds
        /// 10 to 30: _included gives 10, 20, 30, otherwise only 20; a start after the end gives an
        /// empty list.
        /// </summary>
        public List<TimeCode> GetLocatorTimecodesBetween(TimeCode _start, TimeCode _end, bool _included)
        {
            try
            {
                if (_start == null || _end == null || LocatorList == null)
                {
                    return null;
                }

                var tcs = new List<TimeCode>();

                foreach (Locator l in LocatorList)
                {
                    // Null entries and entries without a virtual timecode are skipped so they
                    // cannot break the comparisons.
                    if (l == null || l.VirtualTimecode == null)
                    {
                        continue;
                    }

                    var tc = l.VirtualTimecode;

                    if ((_included && tc >= _start && tc <= _end) ||
                         (!_included && tc > _start && tc < _end))
                    {
                        tcs.Add(tc);
                    }
                }

                return tcs;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the first locator at exactly that time, whatever its element, or null when none
        /// matches.
        /// </summary>
        public Locator GetLocatorAtTC(TimeCode _TimeCode)
        {
            Locator returnLoc = null;
            try
            {
                foreach (Locator l in LocatorList)
                {
                    if (l.VirtualTimecode == _TimeCode)
                    {
                        returnLoc = l;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return returnLoc;
        }

        /// <summary>
        /// Stored as a byte in each locator's ElementType field. ELEMENT_TIMELINE and TIMELINE are
        /// aliases of Timeline, all 4, so ToString on that value may give any of the three names.
        /// </summary>
        public enum ElementType : byte
        {
            Undefined = 0,
            Clip = 1,
            ClipElement = 2,
            Playlist = 3,
            Timeline = 4, ELEMENT_TIMELINE = Timeline, TIMELINE = Timeline,
            TimelineElement = 5,
            AirEdit = 6,
        }

        /// <summary>
        /// Signature shared by AddingLocator and RemovingLocator; handlers get only the locator's
        /// color.
        /// </summary>
        public delegate void DelegateAddingLocator(Color _Color);

        /// <summary>
        /// The element this manager is scoped to: the ParentId filter on load, and the ElementId or
        /// ParentId given to added locators.
        /// </summary>
        private int m_Id;
        private ElementType m_ElementType;

        /// <summary>
        /// Static and not readonly, so it is shared by all instances; every CLog.AddException call
        /// here passes it as the log type.
        /// </summary>
        protected static int m_LogType = 170;
    }
}
