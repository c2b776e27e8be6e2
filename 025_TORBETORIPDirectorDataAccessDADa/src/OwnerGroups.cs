/*
 * Holds an owner name and its list of group names.
 */
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class OwnerGroups : IDAOwnerGroups
	{
		#region public properties
		public string Owner { get; set; }
		public List<string> Groups { get;  private set; }
		#endregion

		#region Constructor
		public OwnerGroups()
		{
			// The list is created here and only here because the setter is private, so Groups is
			// never null and callers add to it rather than replace it.
			Groups = new List<string>();
		}
		#endregion


	}
}
