/*
 * Settable pair of an int ID and an unsigned LsmSerialNum, neither of them nullable.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALsmSerialNumPlID
	{
		int ID { get; set; }

		uint LsmSerialNum { get; set; }
	}
}
