/*
 * Data object holding a user ID, a command number, a byte action type and the command as an XML
 * string. All four are read-only DataPrimitif wrappers under IDADataObjectBase.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDAMacroCommande : IDADataObjectBase<IDAMacroCommande>
	{
		DataPrimitif<int> UserID
		{
			get;
		}

		DataPrimitif<int> NumCommande
		{
			get;
		}

		DataPrimitif<byte> ActionType
		{
			get;
		}

		DataPrimitif<string> XMLCommande
		{
			get;
		}
	}
}
