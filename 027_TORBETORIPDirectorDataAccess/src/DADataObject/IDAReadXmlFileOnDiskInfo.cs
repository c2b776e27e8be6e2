/*
 * Tracks reading a file for a media item: its full path, the number of retries left and the time
 * of the last try.
 */
#region USING

using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAReadXmlFileOnDiskInfo
    {
        int MediaItemID { get; set; }
        string FullPath { get; set; }
        int RetryLeft { get; set; }
        DateTime LastTry { get; set; }
    }
}
