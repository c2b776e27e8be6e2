/*
 * Read-only state of one source item: growing asset ids and names with in-error counterparts,
 * ingest and control flags, Cdm2EncStatus and Cdm2SrvStatus, ganging, lock type, MS list ids and
 * positions, nearline and target ids, stream status and video format. Every member is get-only, so
 * no value can be assigned through this interface.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlSourceCtrlSourceItem
    {
        int     AssetIDGrowing						{ get; }
        int     AssetItemIDGrowing					{ get; }
        int     AssetItemIDGrowingInError		    { get; }
        /// <summary>
        /// Get-only still lets callers add or remove ids in the returned List&lt;int&gt;.
        /// </summary>
        List<int>   AssetItemIDNotOnDisk		    { get; }
        int		AssetItemVideoBitRate				{ get; }
        bool    CanIngest							{ get; }

        CtrlCdm2EncStatus   Cdm2EncStatus           { get; }
        CtrlCdm2SrvStatus   Cdm2SrvStatus           { get; }

        int     CorrespondingSourceID				{ get; }
        int     CurrentMediaItemID					{ get; }

        string  DefaultName							{ get; }
        
        /// <summary>
        /// GangGuidList and the IsGanged flag are separate members; the interface does not tie one
        /// to the other.
        /// </summary>
        List<Guid>  GangGuidList					{ get; }
        string  GrowingAssetGroupGuid				{ get; }
        string  GrowingAssetName					{ get; }
        string  GrowingAssetNameInError				{ get; }

        bool    HasControl							{ get; }
        bool    IsGanged							{ get; }

        CIPRemoteConstants.SourceControlerLockType LockType	{ get; }

        /// <summary>
        /// MSListIDList holds int ids and MSListPosList holds byte positions (0 to 255); nothing
        /// here keeps the two lists the same length.
        /// </summary>
        List<int>	MSListIDList					{ get; }
        List<byte>	MSListPosList					{ get; }
        int     NearlineID							{ get; }

        int		SourceMSListID						{ get; }

        CIPRemoteConstants.XFileBackupStatus		StreamStatus	{ get; }
        int     TargetID							{ get; }
        
        CIPRemoteConstants.LSM_Video    VideoFormat	{ get; }
    }
}
