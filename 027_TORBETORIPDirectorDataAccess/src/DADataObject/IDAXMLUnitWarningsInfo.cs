/*
 * Pairs an online flag with a SourceItemWarning value for one unit.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAXMLUnitWarningsInfo
    {
        bool Online { get; set; }

        CIPRemoteConstants.SourceItemWarning Warnings { get; set; }
    }
}
