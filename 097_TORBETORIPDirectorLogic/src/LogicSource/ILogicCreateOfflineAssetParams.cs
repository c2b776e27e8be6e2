/*
 * Parameters of CreateCreateOfflineAssetAction, one field per argument. The clips and selected
 * source items come with arrays of published group, bin, target, playlist and nearline IDs and a
 * MakeClipSource value. The fields from KeepGroupGuid on match the factory's optional arguments,
 * whose defaults are false, false, an empty string, null, null, false and false.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicCreateOfflineAssetParams : ILogicActionParamsBase
    {
        #region Data

        List<ILogicClip> Clips { get; set; }
        List<ILogicSourceCtrlSourceItem> SelectedSourceItem { get; set; }
        int[] GroupsPublished { get; set; }
        int[] BinIDs { get; set; }
        int[] TargetIDs { get; set; }
        int[] PlayListIDs { get; set; }
        int[] NearlineIDs { get; set; }

        CIPRemoteConstants.MakeClipSource MakeClipSource { get; set; }
        bool KeepGroupGuid { get; set; }
        bool DoNotCalculatedGang { get; set; }
        string GroupGuidStartAtTheSameTime { get; set; }
        List<int> AssetID { get; set; } 
        /// <summary>
        /// Nullable, so null is a third state beside true and false, and it is the factory default.
        /// </summary>
        bool? AutoNameAsset { get; set; }
        bool GangAll { get; set; }
        bool AutoNameFromIngest { get; set; }
        #endregion
    }
}
