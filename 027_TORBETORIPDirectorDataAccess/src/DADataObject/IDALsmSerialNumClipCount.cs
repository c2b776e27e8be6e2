/*
 * Pairs an optional LsmSerialNum with an optional short ClipCount; either may be null.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALsmSerialNumClipCount
	{
		uint? LsmSerialNum{ get; set; }

		short? ClipCount{ get; set; }
	}
}
