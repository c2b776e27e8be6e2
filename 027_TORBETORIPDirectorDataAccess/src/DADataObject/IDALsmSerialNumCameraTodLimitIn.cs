/*
 * Settable record pairing an unsigned LsmSerialNum and a one-character Camera with a TodLimitIn
 * TimeCode.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALsmSerialNumCameraTodLimitIn
	{
		char Camera { get; set; }

		TimeCode TodLimitIn { get; set; }

		uint LsmSerialNum { get; set; }
	}
}
