/*
 * Pairs an optional LsmSerialNum with an optional short LsmTimeLineNum; either may be null.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALsmSerialNumLsmTimeLineNum
	{
		uint? LsmSerialNum{ get; set; }

		short? LsmTimeLineNum{ get; set; }
	}
}
