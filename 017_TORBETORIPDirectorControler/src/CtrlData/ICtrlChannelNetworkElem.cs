/*
 * Internal contract that groups a collection of single channel infos under one channel type and
 * storage name, with a replaceable Channels collection.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlChannelNetworkElem
    {
        CIPRemoteConstants.LsmChannelType ChannelType { get; set; }
        string StorageName { get; set; }
        ObservableCollection<ICtrlChannelInfo> Channels { get; set; }

    }
}
