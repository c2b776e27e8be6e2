/*
 * Read-only data for a moved clip: its IP clip ID, the source ILogicIDLSMEx and the request
 * operation number.
 */
using TORBETOR.IPDirector.Logic.LogicData;
#pragma warning disable 1591

namespace TORBETOR.IPDirector.Logic.LogicClip
{
	
    internal interface ILogicClipMovedData
	{

		int IPClipID { get; }

		ILogicIDLSMEx SourceIDLsm { get; }

		uint NumRequestOperation { get; }
	}
}
