using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Event channel on a machine, identified by SerialNumber together with ChannelNum.
    /// </summary>
    interface ICtrlEventChannel
    {
// ReSharper disable InconsistentNaming
        string ChannelName { get; set; }

        byte ChannelNum { get; set; }
        CIPRemoteConstants.LsmChannelType ChannelType { get; set; }
        byte NumUser { get; set; }
        uint RoutageMachineNum { get; set; }
        uint SerialNumber { get; set; }
// ReSharper restore InconsistentNaming
    }
}
