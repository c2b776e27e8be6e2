/*
 * Plain data holder for one event channel: its name, number, type, user count, routing machine
 * number and serial number, all freely settable with no change notification.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class EventChannel : ICtrlEventChannel
    {
        #region properties

        public string ChannelName { get; set; }

        public byte ChannelNum { get; set; }

        public CIPRemoteConstants.LsmChannelType ChannelType { get; set; }

        public byte NumUser { get; set; }

        public uint RoutageMachineNum { get; set; }

        public uint SerialNumber { get; set; }

        #endregion
    }
}
