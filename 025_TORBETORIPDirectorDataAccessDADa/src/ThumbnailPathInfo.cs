/*
 * Holds a thumbnail backup path together with its grab unit type, as two auto-properties.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class ThumbnailPathInfo : IDAThumbnailPathInfo
    {
        public string BackupPath
        {
            get;
            set;
        }

        public CIPRemoteConstants.XFileThumbnailUnitType GrabType
        {
            get;
            set;
        }
    }
}
