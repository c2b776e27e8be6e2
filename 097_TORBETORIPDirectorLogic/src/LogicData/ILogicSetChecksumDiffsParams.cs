/*
 * Carries two checksum values: Xtdb as an unsigned ulong and Dbgui as a signed long.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicSetChecksumDiffsParams
    {
	    ulong Xtdb { get; set; }
	    long Dbgui { get; set; }
    }
}
