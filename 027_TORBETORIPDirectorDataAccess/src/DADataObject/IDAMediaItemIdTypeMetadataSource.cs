/*
 * Settable row giving a media item ID together with its MediaItemType and MediaMetadataSource
 * values, both CIPRemoteConstants enums.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDAMediaItemIdTypeMetadataSource
	{
		CIPRemoteConstants.MediaMetadataSource MetadataSource { get; set; }

		CIPRemoteConstants.MediaItemType MediaItemType { get; set; }

		int MediaItemId { get; set; }
	}
}
