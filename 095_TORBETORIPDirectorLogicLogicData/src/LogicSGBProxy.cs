using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicGLF;
using TORBETOR.IPDirector.Logic.LogicSafeGuard;

namespace TORBETOR.IPDirector.Logic.LogicData
{
}
