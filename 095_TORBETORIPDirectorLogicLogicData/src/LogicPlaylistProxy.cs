using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicLayout;
using TORBETOR.IPDirector.Logic.LogicPlaylist;

namespace TORBETOR.IPDirector.Logic.LogicData
{
}
