/*
 * Plain read-write property bag for one channel summary. It holds identifiers such as AssetID,
 * MSListID and RollGroupID, the channel name, camera, byte number, channel type and UmId, and the
 * serial number as a uint. No methods are declared, so implementers only carry data.
 */
using System;


using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicChannelSummaryInfo
    {
        int AssetID
        {
            get;
            set;
        }
        string Camera
        {
            get;
            set;
        }
        string ChannelName
        {
            get;
            set;
        }
        uint LsmSerialNum
        {
            get;
            set;
        }
        int MSListID
        {
            get;
            set;
        }
        byte Num
        {
            get;
            set;
        }
        int RollGroupID
        {
            get;
            set;
        }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.LsmChannelType Type
        {
            get;
            set;
        }
        string UmId
        {
            get;
            set;
        }
    
    }
}
