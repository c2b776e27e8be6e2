/*
 * Pairs an int ID with an unsigned serial number. The constructor sets both to 0, which matches
 * their default values.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class LsmSerialNumPlID :IDALsmSerialNumPlID
	{
		#region constructor
		public LsmSerialNumPlID()
		{
			ID = 0;
			LsmSerialNum = 0;
		}
		#endregion

		#region public properties
		public int ID { get; set; }
		public UInt32 LsmSerialNum { get; set; }
		#endregion
	}
}
