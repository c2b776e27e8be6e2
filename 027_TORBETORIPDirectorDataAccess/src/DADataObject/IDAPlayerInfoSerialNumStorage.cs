using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Player information with the serial number of its storage.
    /// </summary>
    internal interface IDAPlayerInfoSerialNumStorage : IDAPlayerInfo
    {
        uint SerialNumStorage { get; set; }
        string StorageName { get; set; }
        byte StorageNumUser { get; set; }
    }
}
