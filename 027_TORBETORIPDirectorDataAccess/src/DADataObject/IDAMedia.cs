/*
 * Data object with read-only ID, Name and Description, plus methods that report whether it is
 * online and return its IDAAsset.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDAMedia : IDADataObjectBase<IDAMedia>
	{
		DataPrimitif<int> ID
		{
			get;
		}

		DataPrimitif<string> Name
		{
			get;
		}

		DataPrimitif<string> Description
		{
			get;
		}

		bool IsOnline();

		IDAAsset GetAsset();
	}
}
