/*
 * Settable counterpart of IDALsmIDCamera, with the unsigned LsmSerialNum added; no member is
 * nullable.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALsmSerialNumLsmIDCamera
	{
		uint LsmSerialNum{ get; set; }

		short LsmID{ get; set; }

		char Camera{ get; set; }
	}
}
