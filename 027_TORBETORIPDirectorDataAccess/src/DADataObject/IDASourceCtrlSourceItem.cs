/*
 * Extends IDASourceItem with further state: growing asset ids and names, in-error and not-on-disk
 * tracking, ganging, locking, list ids and positions, and video format. Besides wrapped values it
 * exposes plain lists and a settable TableName. SetDefaultName is the only method it adds.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASourceCtrlSourceItem : IDASourceItem
    {
        #region Public Properties

        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> AssetIDGrowing { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> AssetItemIDGrowing { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> AssetItemIDGrowingInError { get; }
        /// <summary>
        /// This is a plain List&lt;int&gt; rather than a wrapped value. With no setter, callers can
        /// change its contents but cannot replace the list through this interface.
        /// </summary>
        List<int> AssetItemIDNotOnDisk { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> AssetItemVideoBitRate { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool> CanIngest { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<DACdm2EncStatus, byte> Cdm2EncStatus { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<DACdm2SrvStatus, byte> Cdm2SrvStatus { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> CorrespondingSourceID { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> CurrentMediaItemID { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> DefaultName { get; }
        /// <summary>
        /// Ganging shows in two members: this list of Guids and the IsGanged flag below.
        /// </summary>
        List<Guid> GangGuidList { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> GrowingAssetGroupGuid { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> GrowingAssetName { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> GrowingAssetNameInError { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool> HasControl { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool> IsGanged { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<CIPRemoteConstants.SourceControlerLockType, byte> LockType { get; }
        /// <summary>
        /// MSListIDList and MSListPosList are separate int and byte lists, set against the single
        /// MSListID and MSListPos pair on IDASource.
        /// </summary>
        List<int> MSListIDList { get; }
        List<byte> MSListPosList { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> NearlineID { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> SourceMSListID { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<CIPRemoteConstants.XFileBackupStatus, byte> StreamStatus { get; }
        /// <summary>
        /// TableName is the only member in this interface with a setter.
        /// </summary>
        string TableName { get; set; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> TargetID { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<CIPRemoteConstants.LSM_Video, byte> VideoFormat { get; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// SetDefaultName takes no argument and returns nothing, unlike GetDefaultName inherited
        /// from IDASourceItem, which returns a string.
        /// </summary>
        void SetDefaultName();

        #endregion Public Methods
    }
}
