/*
 * Parameters for deleting a clip operation, identified by the ILogicIpNumOpDB to remove.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicDeleteClipOperationParams : ILogicActionParamsBase
	{
		ILogicIpNumOpDB NumOpDBToDelete { get; set; }
	}
}
