/*
 * Action parameters holding the channel information a remove-GC action works on.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicRemoveGCParams : ILogicActionParamsBase
    {
        ILogicChannelInfos ChannelInfo { get; set; }
    }
}
