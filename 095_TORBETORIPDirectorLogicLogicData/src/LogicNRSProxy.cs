using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicDevice;
using TORBETOR.IPDirector.Logic.LogicNRS;
using TORBETOR.IPDirector.Logic.LogicPlayer;
using TORBETOR.IPDirector.Logic.LogicRemoting;
using TORBETOR.IPDirector.Logic.LogicSafeGuard;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
}
