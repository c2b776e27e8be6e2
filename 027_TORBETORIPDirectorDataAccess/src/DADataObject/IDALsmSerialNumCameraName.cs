/*
 * Settable row holding an int ID, a one-character Camera, a Name and an unsigned LsmSerialNum.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALsmSerialNumCameraName
	{
		int ID { get; set; }

		char Camera { get; set; }

		string Name { get; set; }

		uint LsmSerialNum { get; set; }
	}
}
