/*
 * Parameters for updating asset items from a modified clip. They carry a ForceIDLsm byte, the
 * request origin, a MAJ operation and an asset-item type filter, plus flags for excluding the
 * modified clip, XML import, user check, keeping operation info, all asset items, trimming ganged
 * clips and deleting afterwards.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicUpdateAssetItemParams : ILogicActionParamsBase
	{
		ILogicClip ClipToModify { get; set; }

		bool ExcludeClipModified { get; set; }

		bool FromImportXML { get; set; }

		byte ForceIDLsm { get; set; }

		bool VerifyUser { get; set; }

		bool KeepOperationInformation { get; set; }

        CIPRemoteConstants.OperationAskedFrom OperationComeFrom {get;set;}

		bool UpdateClipForAllAssetItems { get; set; }

		bool TrimAllGangedClips { get; set; }

		bool DeleteAfterUpdate { get; set; }

		ILogicClipMAJOperation ClipMajOperation { get; set; }

        CIPRemoteConstants.AssetItemTypeModeFilter Filter { get; set; }
	}
}
