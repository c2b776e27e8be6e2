/*
 * Declares checks that relate assets, logs, logsheets and keywords. The checks are keyed by an
 * asset ID, a log ID, a logsheet ID or a list of asset IDs. The void members report nothing back,
 * whereas the PM checks return a bool. Coverage can be checked per logsheet or per LSM serial
 * number.
 */
namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    using System.Collections.Generic;
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    /// <summary>
    /// Interface for checking associations between logs, assets and keywords.
    /// </summary>
    interface ILogicLoggingAssociation
    {
        void CheckAssociatedAssetByAssetId(int _assetId, bool _notify);

        void CheckAssociatedAssetByAssetIdForALog(List<int> _assetIds, int _logId);
        void CheckAssociatedAssetByAssetIdForALogSheet(List<int> _assetIds, int _logSheetID);
        void CheckAssociatedAssetByLogId(int _logId, bool _notify);
        /// <summary>
        /// Same as the two-argument overload, with an extra flag controlling PM coverage for the
        /// logsheet.
        /// </summary>
        void CheckAssociatedAssetByLogId(int _logId, bool _notify, bool _computePMCoverageForLogsheet);
        void CheckAssociatedAssetByLogSheetId(int _uheetId, bool _notify);
        /// <summary>
        /// Takes both a log ID and an asset ID, along with separate flags for associating keywords
        /// and levels.
        /// </summary>
        void CheckAssociatedKeyword(bool _bySynchro, int _logID, int _assetID, bool _associateKeyword, bool _associateLevel, bool _notify);
        bool CheckAssociatedPMByAssetId(int _assetId);
        bool CheckAssociatedPMByLogId(int _logId);
        bool CheckAssociatedPMByLogsheetId(int _logsheetId);
        void CheckCoverageForLogSheet(int _logSheetID);
        void CheckCoverageForLsm(uint _lsmSerialNum);
    }
}
