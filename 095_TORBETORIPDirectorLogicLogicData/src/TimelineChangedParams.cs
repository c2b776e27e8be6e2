/*
 * Carries a new timeline and the flags that say how a timeline change should be applied,
 * implementing ILogicTimelineChangedParams. The overloaded constructors fill progressively more of
 * the settings. Each shorter form defaults the flags it omits to true and ForcedTransitions to
 * null.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    class TimelineChangedParams : ILogicTimelineChangedParams
    {
        /// <summary>
        /// Leaves every flag false and both NewTimeline and ForcedTransitions null, unlike the
        /// other constructors, which default the E2A and transition refresh flags to true.
        /// </summary>
        public TimelineChangedParams(){}
        public TimelineChangedParams(ILogicTleTimeline _tl, bool _refresh)
        {
            NewTimeline = _tl;
            Refresh = _refresh;
            RefreshE2A = true;
            RefreshCurrentTransitions = true;
            ForcedTransitions = null;
        }

        public TimelineChangedParams(ILogicTleTimeline _tl, bool _refresh, bool _refreshE2A)
        {
            NewTimeline = _tl;
            Refresh = _refresh;
            RefreshE2A = _refreshE2A;
            RefreshCurrentTransitions = true;
            ForcedTransitions = null;
        }

        public TimelineChangedParams(ILogicTleTimeline _tl, bool _refresh, bool _refreshE2A, bool _refreshCurrentTransitions, List<ILogicTleTransition> _ForcedTransitions)
        {
            NewTimeline = _tl;
            Refresh = _refresh;
            RefreshE2A = _refreshE2A;
            RefreshCurrentTransitions = _refreshCurrentTransitions;
            // Only the caller's list reference is stored, so later changes to that list show
            // through this object.
            ForcedTransitions = _ForcedTransitions;
        }
        #region ILogicTimelineChangedParams Membri di

        public ILogicTleTimeline NewTimeline
        {
            get;
            set;
        }

        public bool Refresh
        {
            get;
            set;
        }

        public bool RefreshE2A { get; set; }

        public bool RefreshCurrentTransitions { get; set; }
        public List<ILogicTleTransition> ForcedTransitions { get; set; }

        #endregion
    }
}
