/*
 * Parameters that list the asset IDs to unlink.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicUnlinkAssetsParams : ILogicActionParamsBase
	{
		List<int> AssetIDs { get; set; }
	}
}
