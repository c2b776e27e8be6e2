/*
 * Tracks the zoom state of the timeline editor. A zoom-in point combines with the interval of the
 * current zoom level to give the visible window. The current level index starts at -1, so both
 * query methods return null until that index points inside the zoom-level array. Failures,
 * including a null zoom-level array, are logged and give null results.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;

    internal class TleZoom : ILogicTleZoom, ICloneable
    {
        // Fields
        private ILogicTleZoomLevel[] m_ZoomLevels;
        private ILogicTleZoomLevel[] m_OriginalZoomLevels;
        protected static string m_LogType = "LogicData";
        /// <summary>
        /// -1 means no level is selected; valid values run from 0 to the zoom-level array length
        /// minus 1.
        /// </summary>
        private int m_ZoomLevel = -1;
        private TimeCode m_ZoomInPoint;

        // Properties
        public TimeCode ZoomInPoint
        {
            get
            {
                return this.m_ZoomInPoint;
            }
            set
            {
                this.m_ZoomInPoint = value;
            }
        }

        public int ZoomCount
        {
            get
            {
                return this.m_ZoomLevels.Length;
            }
        }

        // Methods
        public TleZoom()
        {
        }

        /// <summary>
        /// Both outputs are set to null first, so they stay null when the index is out of range or
        /// an exception is logged. For example, with level 2 of 3 selected, _in is the zoom-in
        /// point and _out is that point plus level 2's ZoomInterval.
        /// </summary>
        public void GetZoomPoints(out TimeCode _in, out TimeCode _out)
        {
            _in = null;
            _out = null;
            try
            {
                if (this.m_ZoomLevel < this.m_ZoomLevels.Length && this.m_ZoomLevel >= 0)
                {
                    _in = this.m_ZoomInPoint;
                    _out = TimeCode.AddTimeCode(_in, this.m_ZoomLevels[this.m_ZoomLevel].ZoomInterval);
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Gives the same interval GetZoomPoints adds to the zoom-in point. An index out of range
        /// or an exception gives null.
        /// </summary>
        public TimeCode GetCurrentZoomInterval()
        {
            try
            {
                if (this.m_ZoomLevel < this.m_ZoomLevels.Length && this.m_ZoomLevel >= 0)
                {
                    return this.m_ZoomLevels[this.m_ZoomLevel].ZoomInterval;
                }
                return null;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return null;
            }
        }

        public object Clone()
        {
            try
            {
                ILogicTleZoom zoom = LogicFactory.Instance.CreateILogicTleZoom("TleZoom.Clone");
                // Only the zoom-in point is copied, and it is the same TimeCode reference. The
                // levels and the current index of the copy are whatever the factory gives it.
                zoom.ZoomInPoint = this.ZoomInPoint;
                return zoom;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return null;
            }
        }
    }
}
