/*
 * Mutable destination description: LSM serial number, page, bank, camera character and a short
 * LsmID, with a flag telling whether a full LsmID was provided.
 */
using TORBETOR.IPDirector.Logic.LogicData;
#pragma warning disable 1591

namespace TORBETOR.IPDirector.Logic.LogicClip
{
    internal interface ILogicClipXtDestination
    {
        uint LsmSerialNum { get; set; }

		int Page { get; set; }

		int Bank { get; set; }

		bool FullLsmIDProvided { get; set; }

		short LsmID { get; set; }

        char Camera { get; set; }
    }
}
