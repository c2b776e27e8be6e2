/*
 * Parameters for updating a clip: the clip to modify, a ForceIDLsm byte, and flags for error
 * display, user check, keeping operation info, all asset items, deleting after update, excluding
 * the modified clip and XML import. They also carry the request origin, a MAJ operation, the
 * TC_PRIMARY choice, and ID arrays for bins, targets, playlists, nearlines and published groups.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicUpdateClipParams : ILogicActionParamsBase
    {
        ILogicClip ClipToModify { get; set; }

        byte ForceIDLsm { get; set; }

        bool DisplayError { get; set; }

        bool VerifyUser { get; set; }

        bool KeepOperationInformation { get; set; }

        CIPRemoteConstants.OperationAskedFrom OperationComeFrom { get; set; }

        bool UpdateClipForAllAssetItems { get; set; }

        bool DeleteAfterUpdate { get; set; }

        bool ExcludeClipModified { get; set; }

        bool FromImportXML { get; set; }

        ILogicClipMAJOperation ClipMajOperation { get; set; }

        int[] BinIDs { get; set; }

        int[] TargetIDs { get; set; }

        int[] PlayListIDs { get; set; }

        int[] NearlineIDs { get; set; }

        int[] GroupsPublished { get; set; }

        CIPRemoteConstants.TC_PRIMARY TcPrimary { get; set; }
    }
}
