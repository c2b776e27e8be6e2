/*
 * Read-only data carrying channel information, a menu item text and two separate integer
 * positions.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicPopupNetworkTrainData
    {
        ILogicChannelInfos ChannelInfos { get; }
        string MenuItem { get; }
        int Position1 { get; }
        int Position2 { get; }
    }

}
