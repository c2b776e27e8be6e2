/*
 * Describes one zoom step of the timeline editor: how long a span it shows and how far apart its
 * graduation marks are. Both start as TimeCode.Empty. TleZoom reads ZoomInterval from the selected
 * level to find the end of the visible window.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;

    internal class TleZoomLevel : ILogicTleZoomLevel, ICloneable
    {
        // Fields
        private TimeCode m_ZoomInterval;
        private TimeCode m_GradInterval;
        protected static string m_LogType = "LogicData";

        // Properties
        public TimeCode ZoomInterval
        {
            get
            {
                return this.m_ZoomInterval;
            }
            set
            {
                this.m_ZoomInterval = value;
            }
        }

        public TimeCode GradInterval
        {
            get
            {
                return this.m_GradInterval;
            }
            set
            {
                this.m_GradInterval = value;
            }
        }

        // Methods
        public TleZoomLevel()
        {
            this.m_ZoomInterval = TimeCode.Empty;
            this.m_GradInterval = TimeCode.Empty;
        }

        public object Clone()
        {
            try
            {
                // The clone gets the same TimeCode references for both intervals, not new TimeCode
                // objects.
                ILogicTleZoomLevel level = LogicFactory.Instance.CreateILogicTleZoomLevel("TleZoomLevel.Clone");
                level.GradInterval = this.GradInterval;
                level.ZoomInterval = this.ZoomInterval;
                return level;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return null;
            }
        }
    }
}
