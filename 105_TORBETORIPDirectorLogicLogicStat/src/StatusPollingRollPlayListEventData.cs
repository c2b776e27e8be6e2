using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;


namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    internal class StatusPollingRollPlayListEventData : StatusPollingRollEventData, ILogicStatusPollingRollPlayListEventData
    {
        public int RollPaylistNum { get; private set; }

        /// <summary>
        /// The playlist number is the second parameter, and the other five are forwarded unchanged
        /// to the base constructor. Callers such as FactoryPrivate must keep this order.
        /// </summary>
        public StatusPollingRollPlayListEventData(ILogicEventChannel _DragDropChannel, int _RollPaylistNum, byte _RollPlayerNum, int _RollElemPlNum, byte _RollModeIsPlaying, int _RollNextElemPlNum) :
            base(_DragDropChannel, _RollPlayerNum, _RollElemPlNum, _RollModeIsPlaying , _RollNextElemPlNum)
        {
            RollPaylistNum = _RollPaylistNum;
        }
    }
}
