/*
 * Mutable record for IDADirectoryManaging with auto-properties only. State and Accessible are
 * nullable, so an unset value stays null; the other value-type fields default to 0, the enum's
 * zero value or DateTime.MinValue.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class DirectoryManaging : IDADirectoryManaging
	{
		#region public properties
		public int ID { get; set; }
		public CIPRemoteConstants.RessourceType RessourceType { get; set; }
		public string Name { get; set; }
		public UInt32 SynchroRequestManaging { get; set; }
		public uint SynchroManaging { get; set; }
		public DateTime WatchDogManaging { get; set; }
		public int ManagementMode { get; set; }
		public string UncPath { get; set; }
		public CIPRemoteConstants.StorageState? State { get; set; }
		public bool? Accessible { get; set; }
		#endregion
	}
}
