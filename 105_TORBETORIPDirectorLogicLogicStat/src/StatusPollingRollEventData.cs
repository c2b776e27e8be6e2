/*
 * Immutable snapshot of a channel's roll state: the channel, player number, current element
 * number, a byte playing flag and the next element number. All are assigned once in the
 * constructor and have private setters. StatusPollingRollPlayListEventData extends it, and
 * FactoryPrivate creates both.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;


namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    internal class StatusPollingRollEventData : ILogicStatusPollingRollEventData
    {
        public ILogicEventChannel DragDropChannel { get; private set; }

        public byte RollPlayerNum { get; private set; }

        public int RollElemPlNum { get; private set; }

        public byte RollModeIsPlaying { get; private set; }

        public int RollNextElemPlNum { get; private set; }

        public StatusPollingRollEventData(ILogicEventChannel _DragDropChannel, byte _RollPlayerNum, int _RollElemPlNum, byte _RollModeIsPlaying, int _RollNextElemPlNum)
        {
            DragDropChannel = _DragDropChannel;
            RollPlayerNum = _RollPlayerNum;
            RollElemPlNum = _RollElemPlNum;
            RollModeIsPlaying = _RollModeIsPlaying;
            RollNextElemPlNum = _RollNextElemPlNum;
        }
    }
}
