/*
 * Extends the LsmSerialNum and Num pair with an unsigned PasserelleMachineID, so implementers
 * carry all three values.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALsmSerialNumNumPasserelle : IDALsmSerialNumNum
	{
		uint PasserelleMachineID{ get; set; }
	}
}
