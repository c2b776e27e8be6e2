using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicGLF;

namespace TORBETOR.IPDirector.Logic.LogicData
{
}
