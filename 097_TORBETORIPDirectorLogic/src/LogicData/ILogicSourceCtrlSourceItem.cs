/*
 * Extends ILogicSourceItem with source-controller state: lock type, ganging, growing-asset
 * tracking, media-list positions and CDM2 status. Collections are exposed as plain List getters,
 * so callers can change their contents but cannot swap the list itself. Reload and Clone are
 * declared here because ILogicSourceItem has no base interfaces.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    //G4_LOGIC_SOURCE_CTRL_SOURCE_ITEM - 1000
    [LogicDataInfo("G4_LOGIC_SOURCE_CTRL_SOURCE_ITEM", "V1.0.0.0", 1000)]
    internal interface ILogicSourceCtrlSourceItem : ILogicSourceItem
    {
        #region Member

        DataPrimitif<int> TargetID { get; }
        DataEnum<CIPRemoteConstants.SourceControlerLockType, byte> LockType { get; }
        DataPrimitif<bool> CanIngest { get; }
        DataEnum<CIPRemoteConstants.LSM_Video, byte> VideoFormat { get; }
        DataPrimitif<bool> IsGanged { get; }
        /// <summary>
        /// The list of ganged Guids goes with IsGanged.
        /// </summary>
        List<Guid> GangGuidList { get; }
        DataPrimitif<int> CorrespondingSourceID { get; }
        DataPrimitif<bool> HasControl { get; }
        DataEnum<CIPRemoteConstants.XFileBackupStatus, byte> StreamStatus { get; }
        DataPrimitif<int> NearlineID { get; }
        DataPrimitif<int> AssetIDGrowing { get; }
        DataPrimitif<int> AssetItemIDGrowing { get; }
        /// <summary>
        /// Each growing-asset value has a separate in-error counterpart, for both the item id and
        /// the name.
        /// </summary>
        DataPrimitif<int> AssetItemIDGrowingInError { get; }
        List<int> AssetItemIDNotOnDisk { get; }
        DataPrimitif<int> AssetItemVideoBitRate { get; }
        DataPrimitif<string> GrowingAssetName { get; }
        DataPrimitif<string> GrowingAssetNameInError { get; }
        DataPrimitif<string> GrowingAssetGroupGuid { get; }

        DataPrimitif<string> DefaultName { get; }

        // SourceMS
        DataPrimitif<int> SourceMSListID { get; }
        DataPrimitif<int> CurrentMediaItemID { get; }


        // SourceBGLite - specific Source Parameters
        List<int> MSListIDList { get; }
        /// <summary>
        /// MSListPosList holds bytes, while MSListIDList holds ints.
        /// </summary>
        List<byte> MSListPosList { get; }
        // CDM2
        DataEnum<LogicCdm2SrvStatus, byte> Cdm2SrvStatus { get; }
        DataEnum<LogicCdm2EncStatus, byte> Cdm2EncStatus { get; }

        #endregion

        void Reload();
        /// <summary>
        /// Clone returns a bare Object, so callers must cast the result back.
        /// </summary>
        Object Clone();
    }
}
