using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicPlaylist;

namespace TORBETOR.IPDirector.Logic.LogicData
{
}
