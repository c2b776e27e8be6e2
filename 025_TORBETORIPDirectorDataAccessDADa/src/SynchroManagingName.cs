/*
 * Pairs a name with a nullable SynchroManaging value, which stays null when unset.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class SynchroManagingName : IDASynchroManagingName
	{
		#region public properties
		public string Name { get; set; }

		public UInt32? SynchroManaging { get; set; }
		#endregion
	}
}
