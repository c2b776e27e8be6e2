/*
 * Parameter object identifying a log and a bin by integer id, with AllRecorders and SaveWindow
 * flags and the asset item loaded on the player.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicDoCreateClipForLogParams : ILogicActionParamsBase
    {
        int LogID { get; set; }
        int BinID { get; set; }
        bool AllRecorders { get; set; }
        bool SaveWindow { get; set; }
        ILogicAssetItem AssetItemLoadedOnPlayer { get; set; }
    }
}
