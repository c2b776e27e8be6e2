using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Player item LSM serial number, name, number and roll group ID.
    /// </summary>
    internal interface IDAPlayerItemLsmSerialNumNameNumRollGroupID
    {
        uint PlayerItemLsmSerialNum { get; set; }
        string StorageLsmName { get; set; }
        byte PlayerItemNum { get; set; }
        string PlayerItemName { get; set; }
        uint StorageSerialNumber { get; set; }
        int? PlayerMSListID { get; set; }
        byte? PlayerItemRollGroupID { get; set; }
    }
}
