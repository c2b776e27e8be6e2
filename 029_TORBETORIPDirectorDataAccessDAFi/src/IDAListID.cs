/*
 * Exposes a getter-only list of index grid elements as a typed list element.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
	interface IDAListID : IDAListTypeElem
	{
		List<IDAManagedDataIndexGridElement> Value
		{
			get;
		}
	}
}
