/*
 * Settable pair of an unsigned LsmSerialNum and a byte Num, which limits Num to 0 through 255.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALsmSerialNumNum
	{
		uint LsmSerialNum { get; set; }

		byte Num { get; set; }
	}
}
