/*
 * Parameters that name one asset item by ID, its destination IDLsm, and a byte ForceIDLsm setting.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicCopyAssetItemParams : ILogicActionParamsBase
	{
        int	AssetItemID { get; set; }

		ILogicIDLSMEx IDLsmDest { get; set; }

		byte ForceIDLsm { get; set; }
	}
}
