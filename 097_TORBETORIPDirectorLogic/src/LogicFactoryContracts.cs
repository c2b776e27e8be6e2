// Contracts that LogicFactory builds and that no part of this repository implements or calls
// (engines and services of the other programs: VTR engine, SynchroDB, IPWS, GTP, remote panels,
// auto-complete, data status). They carry no members because nothing here uses any.
namespace TORBETOR.IPDirector.Logic.LogicVtr
{
    internal interface ILogicVtrEngine { }
}

namespace TORBETOR.IPDirector.Logic.LogicSynchroDB
{
    internal interface ILogicSynchroDB { }
}

namespace TORBETOR.IPDirector.Logic.LogicIPWS
{
    internal interface ILogicIPWS { }
}

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicInit { }
}

namespace TORBETOR.IPDirector.Logic.LogicRemote
{
    internal interface ILogicRemoteB { }
    internal interface ILogicRemoteP { }
}

namespace TORBETOR.IPDirector.Logic.LogicDataStatusProvider
{
    internal interface ILogicDataStatusProvider { }
}

namespace TORBETOR.IPDirector.Logic.LogicAutoCompleteServer
{
    internal interface ILogicAutoCompleteServer { }
}

namespace TORBETOR.IPDirector.Logic.LogicAutoCompleteClient
{
    internal interface ILogicAutoCompleteClient { }
}

namespace TORBETOR.IPDirector.Logic.LogicAssetLight
{
    internal interface ILogicAssetLightManager { }
}

namespace TORBETOR.IPDirector.Logic.LogicGTP
{
    internal interface ILogicGTPEngine { }
}
