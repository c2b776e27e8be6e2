using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Parameters for the unlink action on a timeline controller.
    /// </summary>
    internal interface ILogicUnLinkParams : ILogicActionParamsBase
    {
        /// <summary>
        ///  Unlink crash when unlinking TimelineController where the two channels are clips (least likely) 
        ///  or one channel is a clip and the other is live (most likely)
        /// </summary>
        bool UnlinkBeforeLink { get; set; }
    }
}
