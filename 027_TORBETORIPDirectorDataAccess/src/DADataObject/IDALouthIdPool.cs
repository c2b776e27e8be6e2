/*
 * Exposes a pooled record's ID and LouthID as read-only DataPrimitif wrappers, under the shared
 * IDADataObjectBase contract.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALouthIdPool : IDADataObjectBase<IDALouthIdPool>
	{				
		DataPrimitif<int> ID
		{
			get;
		}
	
		DataPrimitif<string> LouthID
		{
			get;
		}
	}
}
