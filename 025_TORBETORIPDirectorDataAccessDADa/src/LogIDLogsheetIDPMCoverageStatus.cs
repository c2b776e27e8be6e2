/*
 * Records a PM coverage status change for one log in one logsheet. It keeps the two IDs with the
 * new and old status values, all fixed by the constructor. Only subclasses can change them,
 * through the protected setters.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class LogIDLogsheetIDPMCoverageStatus : IDALogIDLogsheetIDPMCoverageStatus
    {
        public int LogID
        {
            get;
            protected set;
        }

        public int LogsheetID
        {
            get;
            protected set;
        }

        public CIPRemoteConstants.PMCoverage NewPMCoverageStatus
        {
            get;
            protected set;
        }

        public CIPRemoteConstants.PMCoverage OldPMCoverageStatus
        {
            get;
            protected set;
        }

        /// <summary>
        /// The new status comes before the old one. Both have the same enum type, so swapping them
        /// still compiles but silently reverses the recorded change.
        /// </summary>
        public LogIDLogsheetIDPMCoverageStatus
        (
            int _logID,
            int _logsheetID,
            CIPRemoteConstants.PMCoverage _newPMCoverageStatus,
            CIPRemoteConstants.PMCoverage _oldPMCoverageStatus
        )
        {
            this.LogID = _logID;
            this.LogsheetID = _logsheetID;
            this.NewPMCoverageStatus = _newPMCoverageStatus;
            this.OldPMCoverageStatus = _oldPMCoverageStatus;
        }
    }
}
