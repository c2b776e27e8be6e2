/*
 * Declares channel broadcasts: a channel is named by its LSM serial number, LsmChannelType and
 * byte number, and one overload also names a source and source item.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicIpClientChannelNotify
    {
        ReturnCode BroadCastChannelUpdated(uint _SerialNum, CIPRemoteConstants.LsmChannelType _Type, byte _Num);
         ReturnCode BroadCastChannelUpdated(uint _SerialNum, CIPRemoteConstants.LsmChannelType _Type, byte _Num, int _SourceID, int _SourceItemID);
        ReturnCode BroadCastChannelDfltRecUpdated(int _ID);
    }
}
