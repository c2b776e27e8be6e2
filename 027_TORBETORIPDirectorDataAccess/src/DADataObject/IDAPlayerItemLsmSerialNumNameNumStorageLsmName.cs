using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Player item LSM serial number, name, storage number and LSM name.
    /// </summary>
    internal interface IDAPlayerItemLsmSerialNumNameNumStorageLsmName
    {
        uint PlayerItemLsmSerialNum { get; set; }
        string StorageLsmName { get; set; }
        byte PlayerItemNum { get; set; }
        string PlayerItemName { get; set; }
    }
}
