/*
 * Plain settable pair: a name string and a TimeCode start time.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDAIpdBasedPlaylistElemStartMode
    {
        string Name { get; set; }
        TimeCode StartModeTime { get; set; }
    }
}
