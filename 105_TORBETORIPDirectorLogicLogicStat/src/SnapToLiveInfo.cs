/*
 * Carries one snap-to-live target: a data object identifying a machine (the Train), a TimeCode,
 * and which timecode type is primary. The constructor builds the TimeCode and a Train from the
 * data-access factory and sets the Train's ID, serial number and camera to neutral values; the
 * three properties then read and replace these fields directly.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    [Serializable]
    internal class SnapToLiveInfo : ILogicSnapToLiveInfo
    {
        #region constuctor / destructor

        public SnapToLiveInfo()
        {
            // Any exception here is logged and swallowed, so construction still succeeds but TC or
            // Train may be left null if creation failed.
            try
            {
                m_TC = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                m_Train = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDAIDLSMEx("SnapToLiveInfo");
                //use to set the initial values
                m_Train.LsmID.Value = 0;
                m_Train.LsmSerialNum.Value = 0;
                m_Train.Camera.Value = ' ';
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }
        #endregion
        #region Members of ILogicSnapToLiveInfo
        /// <summary>
        /// Getters return the held object itself, so a caller that changes the returned Train or TC
        /// changes this instance's state.
        /// </summary>
        public TORBETOR.IPDirector.DataAccess.DADataObject.IDAIDLSMEx Train
        {
            get
            {
                return m_Train;
            }
            set
            {
                m_Train = value;
            }
        }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TC
        {
            get
            {
                return m_TC;
            }
            set
            {
                m_TC = value;
            }
        }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TC_PRIMARY TCType
        {
            get
            {
                return m_TCType;
            }
            set
            {
                m_TCType = value;
            }
        }
        #endregion
        #region Variables
        /// <summary>
        /// Class Name
        /// </summary>
        private static string s_LogType = "LogicStatusPollingClient";

        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_TC;
        private TORBETOR.IPDirector.DataAccess.DADataObject.IDAIDLSMEx m_Train;
        /// <summary>
        /// Not set by the constructor, so it starts at the enum's zero value until TCType is
        /// assigned.
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TC_PRIMARY m_TCType;
        #endregion
    }
}
