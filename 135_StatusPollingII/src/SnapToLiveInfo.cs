/*
 * Serializable holder for one snap-to-live record: a timecode, a train descriptor and the timecode
 * type. The constructor creates a new timecode and a train whose ID and serial number are 0 and
 * whose camera is a space, and it logs any failure. m_TCType keeps its enum default until it is
 * set.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace StatusPollingII
{
    using RenlaNix;
    using IpdDataObject;
    using CLog = Log.CLog;
    using System;

    [Serializable]
    public class SnapToLiveInfo
    {
        private TimeCode m_TC;
        private IDLSMEx m_Train;
        private CIPRemoteConstants.TC_PRIMARY m_TCType;
        private static int s_LogType = 0x1f;

        public SnapToLiveInfo()
        {
            try
            {
                this.m_TC = new TimeCode();
                this.m_Train = new IDLSMEx();
                this.m_Train.LsmID.Value = 0;
                this.m_Train.LsmSerialNum.Value = 0;
                this.m_Train.Camera.Value = ' ';
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(s_LogType, exception);
            }
        }

        /// <summary>
        /// Getters return the stored reference and setters replace it, so a caller that modifies
        /// the returned Train or TC changes this instance's state.
        /// </summary>
        public IDLSMEx Train
        {
            get
            {
                return this.m_Train;
            }
            set
            {
                this.m_Train = value;
            }
        }

        public TimeCode TC
        {
            get
            {
                return this.m_TC;
            }
            set
            {
                this.m_TC = value;
            }
        }

        public CIPRemoteConstants.TC_PRIMARY TCType
        {
            get
            {
                return this.m_TCType;
            }
            set
            {
                this.m_TCType = value;
            }
        }
    }
}
