/*
 * Pairs a settable Name with a nullable uint, so SynchroManaging may hold no value.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASynchroManagingName
    {
        uint? SynchroManaging { get; set; }
        string Name { get; set; }
    }
}
