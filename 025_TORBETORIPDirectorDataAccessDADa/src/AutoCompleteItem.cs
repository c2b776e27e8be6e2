/*
 * Base autocomplete entry holding only the integer ID shared by the AutoComplete subclasses.
 */
using System.Data.Common;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class AutoCompleteItem : IDAAutoCompleteItem
	{
		#region IDAAutoCompleteItem Members

		public int ID
		{
			get;
			set;
		}

		#endregion
	}
}
