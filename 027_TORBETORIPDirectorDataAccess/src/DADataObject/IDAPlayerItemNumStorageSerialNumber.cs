using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Player item number with its storage serial number.
    /// </summary>
    internal interface IDAPlayerItemNumStorageSerialNumber
    {
        byte PlayerItemNum { get; set; }
        UInt32 StorageSerialNumber { get; set; }
    }
}
