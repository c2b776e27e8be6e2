/*
 * Declares a plain, settable record of a playlist channel's serial numbers, names, number and
 * type. Unlike the DataPrimitif-based data objects, its fields are bare values with no holders.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Channel information of a playlist.
    /// </summary>
    internal interface IDAPlaylistChannelInfos
    {
        UInt32 LsmSerialNumber { get; set; }
        string DefaultName { get; set; }
        UInt32 PlayerLiveTrainLsmSN { get; set; }
        string PlayerLiveTrainCamera { get; set; }
        string ChannelName { get; set; }
        int ChannelNum { get; set; }
        /// <summary>
        /// A plain int, so nothing in this type limits which values it can take.
        /// </summary>
        int ChannelType { get; set; }
        int LockRoutageMachineNum { get; set; }
        UInt32 RoutageMachineNum { get; set; }
    }
}
