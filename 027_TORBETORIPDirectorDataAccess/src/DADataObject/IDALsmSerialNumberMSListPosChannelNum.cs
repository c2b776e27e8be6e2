/*
 * Settable triple of a byte MSListPos, an unsigned LsmSerialNumber and a byte ChannelNum.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALsmSerialNumberMSListPosChannelNum
	{

		byte MSListPos { get; set; }

		uint LsmSerialNumber { get; set; }

		byte ChannelNum { get; set; }
 
	}
}
