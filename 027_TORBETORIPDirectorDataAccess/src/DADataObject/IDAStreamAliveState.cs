/*
 * Declares a mutable record holding one int ID and six separate bool alive flags. Each flag can be
 * read and set on its own, and none is tied to another here.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAStreamAliveState
    {
        int ID { get; set; }
        bool TargetHiUnitAlive { get; set; }
        bool TargetLoUnitAlive { get; set; }
        bool TargetHiUnitFallBackAlive { get; set; }
        bool TargetLoFallBackUnitAlive { get; set; }
        bool DirectoryUnitAlive { get; set; }
        bool DirectoryDefaultUnitAlive { get; set; }
    }
}
