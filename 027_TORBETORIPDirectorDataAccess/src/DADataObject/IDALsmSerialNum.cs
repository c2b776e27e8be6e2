/*
 * Data object exposing only an unsigned SerialNum, read-only through DataPrimitif, under
 * IDADataObjectBase.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALsmSerialNum : IDADataObjectBase<IDALsmSerialNum>
	{
		DataPrimitif<uint> SerialNum
		{
			get;
		}
	}
}
