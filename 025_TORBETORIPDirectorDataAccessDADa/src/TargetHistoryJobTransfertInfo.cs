/*
 * Carries one target history job record behind IDATargetHistoryJobTransfertInfo, with every
 * property publicly settable.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class TargetHistoryJobTransfertInfo : IDATargetHistoryJobTransfertInfo
	{
		public Int32 TargetHistoryJobID { get; set; }
		public CIPRemoteConstants.TargetJobHistoryStatus Status { get; set; }
		public String ErrorMsg { get; set; }
		/// <summary>
		/// TargetType and LastUpdate are nullable, so a record may lack either, while Status and
		/// CreationDate always hold a value.
		/// </summary>
		public CIPRemoteConstants.XFileBackupType? TargetType { get; set; }
		public String TargetName { get; set; }
		public System.DateTime CreationDate { get; set; }
		public System.DateTime? LastUpdate { get; set; }
	}
}
