/*
 * Action parameters holding an asset item object and a single TcOut, with no TcIn.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicUpdateStreamParams : ILogicActionParamsBase
    {
        ILogicAssetItem AssetItem { get; set; }
        TimeCode TcOut { get; set; }
    }
}
