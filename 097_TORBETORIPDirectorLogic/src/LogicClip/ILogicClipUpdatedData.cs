/*
 * Read-only IP clip ID paired with an unsigned request operation number.
 */
#pragma warning disable 1591

namespace TORBETOR.IPDirector.Logic.LogicClip
{
	
    internal interface ILogicClipUpdatedData
	{

		int IPClipID { get; }

        uint NumRequestOperation { get; }

	}
}
