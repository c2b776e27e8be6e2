/*
 * Holds a media item ID with its MediaItemType and MediaMetadataSource enums, all of which can be
 * set. When unset, the enums read as their zero value and the ID reads as 0.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class MediaItemIdTypeMetadataSource : IDAMediaItemIdTypeMetadataSource
    {
        public CIPRemoteConstants.MediaMetadataSource MetadataSource
        {
            get;
            set;
        }

        public CIPRemoteConstants.MediaItemType MediaItemType
        {
            get;
            set;
        }

        public int MediaItemId
        {
            get;
            set;
        }
    }
}
