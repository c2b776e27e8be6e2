/*
 * Controler-side timeline zoom level, holding a zoom interval and a graduation interval as
 * TimeCode values set by the constructor or the properties. From reads both intervals from a clone
 * of the Logic zoom level and keeps that clone. To builds a new Logic zoom level through the
 * factory on every call and returns it, or returns null after logging when something throws.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class TleZoomLevel : ICtrlTleZoomLevelInternal
    {
        TimeCode m_ZoomInterval;
        TimeCode m_GradInterval;
        ILogicTleZoomLevel m_ILogicTleZoomLevel;
        protected string m_LogType = "CtrlData";

        #region Constructeurs
        
        public TleZoomLevel(TimeCode _zoomInterval,TimeCode _gradInterval)
        {
            this.m_ZoomInterval = _zoomInterval;
            this.m_GradInterval = _gradInterval;
        }

        #endregion
        public TimeCode ZoomInterval
        {
            get { return m_ZoomInterval; }
            set
            {
                m_ZoomInterval = value;
            }
        }
        public TimeCode GradInterval
        {
            get { return m_GradInterval; }
            set
            {
                m_GradInterval = value;
            }
        }
        public void From(ILogicTleZoomLevel _ILogicTleZoomLevel)
        {
            try
            {
                // If Clone does not return an ILogicTleZoomLevel, the next line throws and both
                // intervals keep their old values.
                m_ILogicTleZoomLevel = _ILogicTleZoomLevel.Clone() as ILogicTleZoomLevel;
                m_ZoomInterval = m_ILogicTleZoomLevel.ZoomInterval;
                m_GradInterval = m_ILogicTleZoomLevel.GradInterval;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public ILogicTleZoomLevel To()
        {
            try
            {
                // Replaces the kept Logic object, so after To the clone stored by From is no
                // longer held here.
                m_ILogicTleZoomLevel = LogicFactory.Instance.CreateILogicTleZoomLevel("TleZoomLevel.To()");
                m_ILogicTleZoomLevel.ZoomInterval = m_ZoomInterval;
                m_ILogicTleZoomLevel.GradInterval = m_GradInterval;
                return m_ILogicTleZoomLevel;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return null;
        }



    }
}
