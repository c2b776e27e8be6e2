/*
 * Pairs an unsigned 32-bit serial number with a one-byte number in the range 0 to 255.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class LsmSerialNumNum : IDALsmSerialNumNum
	{
		public UInt32 LsmSerialNum { get; set; }
		public byte Num { get; set; }
	}
}
