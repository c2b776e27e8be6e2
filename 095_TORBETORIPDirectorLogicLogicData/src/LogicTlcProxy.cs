using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicDevice;
using TORBETOR.IPDirector.Logic.LogicEvents;
using TORBETOR.IPDirector.Logic.LogicGLF;

namespace TORBETOR.IPDirector.Logic.LogicData
{
}
