/*
 * Declares SetOffline and SetOnline, each taking an unsigned serial number and returning a
 * ReturnCode.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALsmSerialNumStatic
	{
		ReturnCode SetOffline(uint _serialNum);


		ReturnCode SetOnline(uint _serialNum);
	}
}
