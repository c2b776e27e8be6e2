/*
 * Read-only data carrying channel information, one integer position and a user name string.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicPopupTrainData
    {
        ILogicChannelInfos ChannelInfos { get; }
        int Position { get; }
        string User { get; }
    }
}
