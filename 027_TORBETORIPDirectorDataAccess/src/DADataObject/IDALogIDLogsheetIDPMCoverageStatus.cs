/*
 * Read-only record of a log and its logsheet, with the PMCoverage status before and after a
 * change.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALogIDLogsheetIDPMCoverageStatus
    {
        int LogID { get; }

        int LogsheetID { get; }

        CIPRemoteConstants.PMCoverage OldPMCoverageStatus{ get;}

        CIPRemoteConstants.PMCoverage NewPMCoverageStatus{ get;}
    }
}
