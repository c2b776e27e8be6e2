using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingServer
{
    /// <summary>
    /// One channel of a machine (player, recorder, VTR) as the status polling client announces it when it is
    /// registered or changes; a clone is a copy of its values.
    /// </summary>
    internal class EventChannel : ILogicEventChannel
    {
        public uint SerialNumber { get; set; }
        public byte ChannelNum { get; set; }
        public CIPRemoteConstants.LsmChannelType ChannelType { get; set; }
        public uint RoutageMachineNum { get; set; }
        public string ChannelName { get; set; }
        public byte NumUser { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
