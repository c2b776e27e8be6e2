using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Adds an integer identifier to the serial number and number pair.
	/// </summary>
	internal class IDLsmSerialNumNum : LsmSerialNumNum, IDAIDLsmSerialNumNum
	{
		public int ID { get; set; }
	}
}
