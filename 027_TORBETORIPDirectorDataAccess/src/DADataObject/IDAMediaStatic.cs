/*
 * Declares media-level queries that are not tied to one instance, plus PhysicalRemove. The queries
 * look up media by LsmSerialNum and camera, by asset id under different filters, and by log id.
 * Every member returns a ReturnCode wrapper except GetAsset, which returns an IDAAsset directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAMediaStatic
    {
        ReturnCodeGeneric<int?> GetByLsmSerialNumAndCameraWhereMediaItemIsTrainAndIsOnline(uint _lsmSerialNum, char _camera);

        ReturnCode PhysicalRemove();

        /// <summary>
        /// The item-type filter is nullable and defaults to null, so the first four arguments are
        /// the only required ones.
        /// </summary>
        ReturnCodeGeneric<List<IDAMedia>> GetAll(uint _lsmSerialNum, byte _cameraID, CIPRemoteConstants.SourceItemType _sourceItemType, string _sourceItemNameDifferentFrom, CIPRemoteConstants.MediaItemType? _mediaItemType = null);

        ReturnCodeGeneric<List<IDAMedia>> GetByAssetIdNotGC(int _assetId);

        ReturnCodeGeneric<List<IDAMedia>> GetByAssetIdNotGCAndNotFile(int _assetId);

        ReturnCodeGeneric<List<IDAMedia>> GetByAssetIdTrain(int _assetId);

        ReturnCodeGeneric<List<IDAMedia>> GetLogRelevantMedia(int _LogId);

        IDAAsset GetAsset(int _mediaID);
        /// <summary>
        /// The list is passed by ref and only a ReturnCode comes back, so results reach the caller
        /// through that list argument.
        /// </summary>
        ReturnCode GetMediaFromSourceItemGuids(ref List<IDAMedia> _MediaList, List<System.Guid> _SourceItemGuidList);

        /// <summary>
        /// The results go into an int-keyed dictionary passed by ref, in the same way as the
        /// previous method.
        /// </summary>
        ReturnCode GetMediaFromAssetIDs(ref Dictionary<int, IDAMedia> _MediaList, List<int> _AssetItemIDList);    

    }
}
