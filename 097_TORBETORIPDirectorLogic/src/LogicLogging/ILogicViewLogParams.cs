/*
 * Input contract for viewing a log, giving the log, an integer asset id and the player to use.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicPlayer;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicViewLogParams: ILogicActionParamsBase
    {
        ILogicLog Log { get; set; }

        int AssetId { get; set; }

        ILogicPlayer Player {get;set;}
    }
}
