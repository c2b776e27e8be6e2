/*
 * Adds an integer ID to the LsmSerialNum and Num inherited from LsmSerialNumNum.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class IDLsmSerialNumNum : LsmSerialNumNum, IDAIDLsmSerialNumNum
	{
		public int ID { get; set; }
	}
}
