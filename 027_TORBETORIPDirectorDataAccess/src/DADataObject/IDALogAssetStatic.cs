using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Links between logs and assets, and their PM coverage.
    /// </summary>
    interface IDALogAssetStatic
    {
        /// <summary>
        /// Get the asset id assiociated with a given log id
        /// </summary>
        /// <param name="_logId"></param>
        /// <returns></returns>
        ReturnCodeGeneric<Nullable<int>> GetAssociatedAsset(int _logId);

        /// <summary>
        /// Get all clip louth id from all lsmv associated to log
        /// </summary>
        /// <param name="_logId">id of the log</param>
        /// <returns>the list of lsmv id and each clipLouthId included inside</returns>
        ReturnCodeGeneric<List<string>> GetClipLouthIdFromLog(int _logId);

        /// <summary>
        /// Delete all link for a given log
        /// </summary>
        /// <param name="_logId"></param>
        /// <returns>the number of script deleted</returns>
        ReturnCodeGeneric<int> DeleteByLogId(int _logId);

        /// <summary>
        /// Get a list of asset guids (rdonly or whoever) which are related to the provided asset log guid
        /// </summary>
        /// <param name="_logID">log guid</param>
        /// <returns>the list of corresponding assetGuid</returns>
        ReturnCodeGeneric<List<int>> GetAssetId(int _logID);

        /// <summary>
        /// Check log association + PM coverage for a list of assetID + a log (source name is used)
        /// </summary>
        /// <param name="_assetIDs">Only for Id, StrValue can be != 0 on the keyword</param>
        /// <param name="_log"></param>
        /// <param name="_assetItemType"></param>
        /// <returns>The list of new assets ID associated with the log</returns>
        ReturnCodeGeneric<List<IDALogIDLogsheetIDPMCoverageStatus>> CheckAssociatedAssetByAssetIdForALog(IEnumerable<int> _assetIDs, IDALog _log, CIPRemoteConstants.AssetItemType _assetItemType);

        /// <summary>
        /// Check log association + PM coverage for a asset; no impact on AssetLog association (source name is not used)
        /// </summary>
        /// <param name="_assetID"></param>
        /// <param name="_assetItemType"></param>
        /// <returns>The list of new assets ID associated with the log</returns>
        ReturnCodeGeneric<List<IDALogIDLogsheetIDPMCoverageStatus>> CheckAssociatedAssetByAssetIdForAnAsset(int _assetID, CIPRemoteConstants.AssetItemType _assetItemType);

        /// <summary>
        /// Check log association + PM coverage for a log(keyword are used); no impact on AssetLog association
        /// </summary>
        /// <param name="_log"></param>
        /// <param name="_computePMCoverageForLogsheet">Compute the PM coverage for the log's logsheet too.</param>
        /// <param name="_assetItemType"></param>
        /// <returns>Return a list of ploted log </returns>
        ReturnCodeGeneric<List<IDALogIDLogsheetIDPMCoverageStatus>> CheckAssociatedAssetByLog(IDALog _log, bool _computePMCoverageForLogsheet, CIPRemoteConstants.AssetItemType _assetItemType);

        /// <summary>
        /// Check if the paremeter lsm can cover at least one log on the db
        /// </summary>
        /// <param name="_lsmSerialNum"></param>
        /// <returns>If it can cover a log</returns>
        ReturnCodeGeneric<List<int>> CheckCoverageForLsmSerialNum(uint _lsmSerialNum);

        /// <summary>
        /// Associate kw to hightlights on an asset by a log;
        /// </summary>
        /// <param name="_logID"></param>
        /// <param name="_minKW"></param>
        /// <param name="_assetID"></param>
        /// <param name="_logClipTypeRejected"></param>
        /// <returns>list of kw used</returns>
        ReturnCodeGeneric<List<IDAAssetIDKWIDKWValueKWTypeKWNumKWIL>> AssociateKwToAssetByLog(int _logID, int _minKW, int _assetID,
                                                                        CIPRemoteConstants.LogLinkClipType _logClipTypeRejected);

        /// <summary>
        /// Get the Guid of the preview asset from the log Guid
        /// </summary>
        /// <param name="_logGuid"></param>
        /// <returns></returns>
        ReturnCodeGeneric<Guid> GetPreviewAssetGuidFromLogGuid(Guid _logGuid);

        /// <summary>
        /// Get the Guid of the master asset from the log Guid
        /// </summary>
        /// <param name="_logGuid"></param>
        /// <returns></returns>
        ReturnCodeGeneric<Guid> GetMasterAssetGuidFromLogGuid(Guid _logGuid);

        /// <summary>
        /// Get the Guid of the master asset from the logsheet Guid
        /// <param name="_logsheetGuid"></param>
        /// </summary>
        /// <returns>Error or the guid of the master asset</returns>
        ReturnCodeGeneric<Guid> GetMasterAssetGuidFromLogsheetGuid(Guid _logsheetGuid);

        /// <summary>
        /// Get if the logsheet contains a log or a clip file
        /// </summary>
        /// <param name="_logsheetId"></param>
        /// <param name="_containsLog"></param>
        /// <param name="_logGuid"></param>
        /// <param name="_assetGuid"></param>
        /// <returns></returns>
        ReturnCode GetLogAndClipFileFromLogsheet(int _logsheetId, out bool _containsLog, out Guid _logGuid, out Guid _assetGuid);

        /// <summary>
        /// Get the log/master asset relations
        /// </summary>
        /// <param name="_logGuids"></param>
        /// <returns></returns>
        ReturnCodeGeneric<List<IDALogGuidAssetGuid>> GetLogAsset(IEnumerable<Guid> _logGuids);

        /// <summary>
        /// Get all the assoctiated asset info (AssetID, AssetName, SourceName)
        /// </summary>
        /// <returns></returns>
        ReturnCodeGeneric<List<IDALogAssetName>> GetAssociatedAssetInfo(IDAUserManager _daUserManager, int _logID);
    }
}
