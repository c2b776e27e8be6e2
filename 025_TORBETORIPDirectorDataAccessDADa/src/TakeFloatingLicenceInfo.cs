/*
 * Holds application and module numbers, a start and an end date and a status, all plain
 * auto-properties defaulting to 0 or DateTime.MinValue.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class TakeFloatingLicenceInfo : IDATakeFloatingLicenceInfo
	{
		#region public properties
		public int Application { get; set; }
		public int Module { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public int Status { get; set; }
		#endregion
	}
}
