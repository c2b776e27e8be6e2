using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region class DALogKeyword

    /// <summary>
    /// Row of the log-to-keyword link. Per the static interface's comment, the relationship itself
    /// is the primary key, so these members identify the row and there is no separate ID.
    /// </summary>
    internal interface IDALogKeyword : IDADataObjectBase<IDALogKeyword>
    {
        DataPrimitif<int> LogID
        {
            get;
        }

        DataPrimitif<int> KWID
        {
            get;
        }

        /// <summary>
        /// Num is a byte, so it holds 0 to 255 only. Any number stored here must fit that range.
        /// </summary>
        DataPrimitif<byte> Num
        {
            get;
        }
    }

    /// <summary>
    /// This is the static interface of class DALogKeyword
    /// 
    /// Link two tables together only one-to-many => tables don't used ID. Primary key is the relationship
    /// </summary>
    internal interface IDALogKeywordStatic
    {
        /// <summary>
        /// Remove the association with a keyword by providing the list of log ids
        /// </summary>
        /// <param name="_logIds">
        /// List of keyword reference
        /// </param>
        /// <returns>
        /// The return code
        /// </returns>
        ReturnCodeGeneric<int> DeleteByLogIds(List<int> _logIds);

        /// <summary>
        /// Retrieves the keywords for the log
        /// </summary>
        /// <param name="_logId">the id of the log</param>
        /// <returns>the return code</returns>
        ReturnCodeGeneric<List<IDAKeyword>> GetKeywords(int _logId);
    }
    #endregion

    #region class DALog

    /// <summary>
    /// Static operations for logs. Most return a ReturnCodeGeneric, so callers check the return
    /// code before using the carried value. GetClipForALog, SaveKeywords and GetLogByGuid return
    /// plain values and carry no return code.
    /// </summary>
    internal interface IDALogStatic
    {
        /// <summary>
        /// For Fuzon
        /// Auto update the thumbnail only for Fuzon
        /// </summary>
        /// <param name="_logId">The log Id</param>
        /// <param name="_ThumbnailTCRefPath">The Log Thumbnail path</param>
        /// <returns>Return 0 if no error</returns>
        ReturnCodeGeneric<int> UpdateThumbnailTCRefPathByLogID(int _logId, string _ThumbnailTCRefPath);

        /// <summary>
        /// Takes the log ids as a List, whereas GetLogsProfileId and UpdateThumbnailLastQuery take
        /// them as a single string. Match the parameter type of each method when passing ids.
        /// </summary>
        ReturnCodeGeneric<int> GetLogsCountFromLogsheetActivatedFromLogIDList(List <int> _logIDList);

		/// <summary>
		/// Get a List of LogID based on PageIndex value. The number of log returned is based on parameter value _count
		/// </summary>
		ReturnCodeGeneric<List<int>> GetLogIDFromThumbnail(int _count);

        /// <summary>
        /// Class used to retrieves the est min and max tc logs of a log list selection.
        /// </summary>
        /// <param name="_logIds">List of log ID</param>
        /// <returns>The return code</returns>
        ReturnCodeGeneric<IDATimeCodeLimits> GetTimeCodeLimits(List<int> _logIds);

        /// <summary>
        /// Gets the logsheet identifiers from log identifiers list.
        /// </summary>
        /// <param name="_logIds">The log ids.</param>
        ReturnCodeGeneric<List<IDAIdLogLogsheet>> GetLogsheetIds(List<int> _logIds);

        /// <summary>
        /// Check that all the Logs have the same profile
        /// </summary>
        /// <returns>the profile identifier, null in case of failure</returns>
        ReturnCodeGeneric<int?> CheckLogsAsSameProfile(List<int> _logIds);

        /// <summary>
        /// Determines whether [is log deactivated] [the specified _log id].
        /// </summary>
        /// <param name="_logId">The _log id.</param>
        /// <returns>
        ///   <c>true</c> if [is log deactivated] [the specified _log id]; otherwise, <c>false</c>.
        /// </returns>
        ReturnCodeGeneric<bool?> IsLogDeactivated(int _logId);

        /// <summary>
        /// Determines whether [is one log deactivated] [the specified _log ids].
        /// </summary>
        /// <param name="_logIds">The _log ids.</param>
        /// <returns>
        ///   <c>true</c> if [is one log deactivated] [the specified _log ids]; otherwise, <c>false</c>.
        /// </returns>
        ReturnCodeGeneric<bool> IsOneLogDeactivated(List<int> _logIds);

        /// <summary>
        /// Gets the id by third party id.
        /// </summary>
        /// <param name="_thirdPartyId">The _third party id.</param>
        /// <returns>the id of the log or null if there is no log for the thirdParty id</returns>
        ReturnCodeGeneric<int?> GetIdByThirdPartyId(string _thirdPartyId);

        // Stop warning for External WS
        #pragma warning disable 1591

        /// <summary>
        /// Gets the id by guid.
        /// </summary>
        /// <param name="_logGuid">The _log guid.</param>
        /// <returns>the log id or null if there is no log for the guid</returns>
        ReturnCodeGeneric<int?> GetIdByGuid(string _logGuid);

        #pragma warning restore 1591

        /// <summary>
        /// Determines whether [is log id in db] [the specified _log id].
        /// </summary>
        /// <param name="_logId">The _log id.</param>
        /// <returns>
        ///   <c>true</c> if [is log id in db] [the specified _log id]; otherwise, <c>false</c>.
        /// </returns>
        ReturnCodeGeneric<bool> IsLogIdInDb(int _logId);

        /// <summary>
        /// Deletes the by logsheet id.
        /// </summary>
        /// <param name="_logsheetId">The _logsheet id.</param>
        /// <returns>The return code</returns>
        ReturnCodeGeneric<int> DeleteByLogsheetId(int _logsheetId);
        
        /// <summary>
        /// Determines whether [is A log for logsheet] [the specified _log sheet id].
        /// </summary>
        /// <param name="_logSheetId">The log sheet id.</param>
        /// <returns>
        ///   <c>true</c> if [is A log for logsheet] [the specified _log sheet id]; otherwise, <c>false</c>.
        /// </returns>
        ReturnCodeGeneric<int?> IsALogForLogsheet(int _logSheetId);

        /// <summary>
        /// Count the logs for a logsheet
        /// </summary>
        /// <param name="_logSheetId">The log sheet id.</param>
        /// <returns>the count number</returns>
        ReturnCodeGeneric<int> CountLogFromLogsheet(int _logSheetId);

        /// <summary>
        /// Check that all the Logs have the same profile
        /// </summary>
        /// <returns>the profile identifier, null in case of failure</returns>
        ReturnCodeGeneric<int?> CheckLogsAreSameProfile(List<int> _logIds);

        /// <summary>
        /// Determines whether [is asset associated] [the specified id].
        /// </summary>
        /// <param name="_logId">The id.</param>
        /// <returns>
        ///   <c>true</c> if [is asset associated] [the specified id]; otherwise, <c>false</c>.
        /// </returns>
        ReturnCodeGeneric<bool> IsAssetAssociated(int _logId, int _assetId);

        /// <summary>
        /// Determines whether [is asset associated] [the specified id].
        /// </summary>
        /// <param name="_logId">The _log id.</param>
        /// <param name="_mediaItemId">The _media item id.</param>
        /// <returns>
        ///   <c>true</c> if [is asset associated] [the specified id]; otherwise, <c>false</c>.
        /// </returns>
        ReturnCodeGeneric<bool> IsMediaItemAssociated(int _logId, int _mediaItemId);

        /// <summary>
        /// Increments the version number for the given items and for their parents.
        /// </summary>
        /// <param name="_logIds">identifiers of logs to change.</param>
        /// <returns>
        /// 0 if update succeed, -1 otherwise.
        /// </returns>
        ReturnCodeGeneric<int> IncrementLogsVersion(List<int> _logIds);



        /// <summary>
        /// Update multiple items at once in the DB
        /// </summary>
        /// <param name="_log">the log to store into identifiers list.</param>
        /// <param name="_logIds">identifiers of logs to change.</param>
        /// <returns>
        /// 0 if update succeed, -1 otherwise.
        /// </returns>
        ReturnCodeGeneric<int> UpdateMultiLog(IDALog _log, List<int> _logIds);

        /// <summary>
        /// Gets the logs for asset ID.
        /// </summary>
        /// <param name="_AssetID">The _asset ID.</param>
        /// <returns>the return code</returns>
        ReturnCodeGeneric<List<IDALog>> GetLogsForAssetID(int _AssetID);

        /// <summary>
        /// Retrieves all IDALog object containing an IDAClip in a IDAJob of type Record.
        /// Uses the ID of the asset to find the logs
        /// </summary>
        /// <param name="_assetItemID">The _asset item ID.</param>
        /// <returns>Return Code with the list of log</returns>
        ReturnCodeGeneric<List<IDALog>> GetLogsFromAssetItemID(int _assetItemID);

        /// <summary>
        /// Gets the clip for A log.
        /// </summary>
        /// <param name="_logID">The _log ID.</param>
        /// <param name="_userManager">The _user manager.</param>
        /// <returns>the clip ID</returns>
		string GetClipForALog(int _logID, IDAUserManager _userManager);

        /// <summary>
        /// Get the nearest log keywords.
        /// </summary>
        /// <param name="_tc">The reference timecode.</param>
        /// <param name="_logsheetId">The id of the logsheet where log, producer id and machine id can be found.</param>
        /// <returns>The return code.</returns>
        ReturnCodeGeneric<List<IDAKeyword>> GetNearestLogKeyword(TimeCode _tc, int _logsheetId);

        /// <summary>
        /// Retrieves the keywords for the log
        /// </summary>
        /// <param name="_IpRemoteDB">the DbTransaction</param>
        /// <param name="_logId">the id of the log</param>
        /// <returns>the return code</returns>
        ReturnCodeGeneric<List<IDAKeyword>> RetrieveKeywordsFromDB(IDADBTransaction _IpRemoteDB, int _logId);

        /// <summary>
        /// Retrieves the keywords for the log
        /// </summary>
        /// <param name="_logId">the id of the log</param>
        /// <returns>the return code</returns>
        ReturnCodeGeneric<List<IDAKeyword>> RetrieveKeywordsFromDB(int _logId);

        /// <summary>
        /// Retrieves the keywords by asset id.
        /// </summary>
        /// <param name="_assetId">the id of the asset</param>
        /// <returns>the associated keywords list for each log</returns>
        ReturnCodeGeneric<Dictionary<int, List<IDAKeyword>>> RetrieveKeywordsByAssetId(int _assetId);

        /// <summary>
        /// Saves the keywords for the log
        /// </summary>
        /// <param name="_Keywords">Keywords to save</param>
        /// <param name="_logId">the id of the log</param>
        /// <returns>true if success</returns>
        bool SaveKeywords(List<IDAKeyword> _Keywords, int _logId);

        /// <summary>
        /// Saves the keywords for the log
        /// </summary>
        /// <param name="_DbTransaction">The current transaction</param>
        /// <param name="_Keywords">Keywords to save</param>
        /// <param name="_logId">the id of the log</param>
        /// <returns>true if success</returns>
        bool SaveKeywords(IDADBTransaction _DbTransaction, List<IDAKeyword> _Keywords, int _logId);

        /// <summary>
        /// Gets the logs profile identifier.
        /// </summary>
        /// <param name="_logIds">The _log ids.</param>
        /// <returns>the list of logs identifiers or null in case of error</returns>
        ReturnCodeGeneric<List<int>> GetLogsProfileId(string _logIds);

        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <param name="_logsheetID">The _logsheet ID.</param>
        /// <returns>the return code</returns>
        ReturnCodeGeneric<List<int>> GetID(int _logsheetID);

        /// <summary>
        /// The log ids arrive as one string here, not as a List&lt;int&gt;. The caller builds that
        /// string.
        /// </summary>
        ReturnCodeGeneric<int> UpdateThumbnailLastQuery(string _inLogIds);

        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <param name="_Guid">The _Guid.</param>
        /// <returns>the return code</returns>
        ReturnCodeGeneric<int> GetIDByGuid(Guid _Guid);

        /// <summary>
        /// Gets the IDs by guids.
        /// </summary>
        /// <param name="_Guid">The log Guid list.</param>
        /// <returns>the return code</returns>
        ReturnCodeGeneric<List<int>> GetIDsByGuids(List<Guid> _Guid);

        /// <summary>
        /// Gets the guid by ID.
        /// </summary>
        /// <param name="_ID">The _ID.</param>
        ReturnCodeGeneric<Guid> GetGuidByID(int _ID);

        /// <summary>
        /// Gets the guids by asset guid.
        /// </summary>
        /// <param name="_assetGuid">The _asset guid.</param>
        /// <returns>the list of associated log guid</returns>
        ReturnCodeGeneric<List<Guid>> GetGuidsByAssetGuid(Guid _assetGuid);

        /// <summary>
        /// Gets the ID by third party ID.
        /// </summary>
        /// <param name="_ThirdPartyID">The _third party ID.</param>
        /// <returns>the return code</returns>
        ReturnCodeGeneric<int> GetIDByThirdPartyID(string _ThirdPartyID);         

        /// <summary>
        /// Gets the log by guid.
        /// </summary>
        /// <param name="_guid">The _guid.</param>
        /// <returns>the log</returns>
        IDALog GetLogByGuid(Guid _guid);

        /// <summary>
        /// Gets the logs by asset guid.
        /// </summary>
        /// <param name="_guid">The _guid.</param>
        /// <returns>Return Code with the list of Log</returns>
        ReturnCodeGeneric<List<IDALog>> GetLogsByAssetGuid(Guid _guid);

        /// <summary>
        /// Batch lookup by ids. It returns a list wrapped in a return code, unlike GetLogByGuid,
        /// which returns a bare IDALog.
        /// </summary>
        ReturnCodeGeneric<List<IDALog>> GetLogsByIDs(List<int> _IDs);

        /// <summary>
        /// Gets the auto complete values.
        /// </summary>
        /// <returns>AutoComplete LOgSpe List</returns>
        ReturnCodeGeneric<List<IDAAutoCompleteLog>> GetAutoCompleteValues();
    }

    #endregion class DALog

    #region class DALogsheet

    /// <summary>
    /// A logsheet is a node of a nested set, so GetParentLogSheet, Path and GetPath sit on that
    /// hierarchy. Apart from Keywords, every member is get-only, so changes go through the
    /// DataPrimitif/DataEnum wrappers or the Ex methods below.
    /// </summary>
    internal interface IDALogsheet : IDANestedSet<IDALogsheet>
    {
        DataPrimitif<int> AKProfileID
        {
            get;
        }

        DataPrimitif<bool> AutoAssociateClips
        {
            get;
        }

        DataPrimitif<bool> AutomaticExport
        {
            get;
        }

        DataPrimitif<DateTime> Date
        {
            get;
        }

        DataPrimitif<bool> Deactivated
        {
            get;
        }

        DataPrimitif<string> Description
        {
            get;
        }

        /// <summary>
        /// DisplayTCType and PrimaryTCType share the TC_PRIMARY enum and are both stored as a byte.
        /// Every value of that enum must therefore fit in a byte.
        /// </summary>
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> DisplayTCType
        {
            get;
        }

        DataPrimitif<Guid> Guid
        {
            get;
        }

        /// <summary>
        /// Gets or sets the keywords.
        /// </summary>
        List<IDAKeyword> Keywords
        {
            // Keywords is the only settable member of the logsheet and is a plain List, not a
            // DataPrimitif. InitKeywords, RetrieveKeywordsFromDB and SaveKeywords act on this
            // list.
            get;
            set;
        }

        DataPrimitif<string> MetaProfileName
        {
            get;
        }

        DataPrimitif<string> Name
        {
            get;
        }

        DataPrimitif<int> NbRelevantMedia
        {
            get;
        }

        DataPrimitif<int> Num
        {
            get;
        }

        /// <summary>
        /// Offset is a long, so it is not limited to the int range used by the id and count
        /// members.
        /// </summary>
        DataPrimitif<long> Offset
        {
            get;
        }

        /// <summary>
        /// The coverage status is an enum stored as a byte, like Type and the TC types.
        /// </summary>
        DataEnum<CIPRemoteConstants.PMCoverage, byte> PMCoverageStatus
        {
            get;
        }

        DataPrimitif<int> PmIndex
        {
            get;
        }

        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryTCType
        {
            get;
        }

        DataPrimitif<int> ProfileID
        {
            get;
        }

        DataPrimitif<bool> RecalculateClipLogAssociation
        {
            get;
        }

        DataPrimitif<bool> ShowDefaultMetadata
        {
            get;
        }

        DataPrimitif<string> ThirdParty_ID
        {
            get;
        }

        DataEnum<CIPRemoteConstants.EventType, byte> Type
        {
            get;
        }

        DataPrimitif<int> Version
        {
            get;
        }

        DataPrimitif<string> Path
        {
            get;
        }

        DataPrimitif<Guid> DirectoryID
        {
            get;
        }

        /// <summary>
        /// Returns a single log. The list-returning GetLogs overloads are the way to get all logs,
        /// optionally ordered through an IDAOrderBy.
        /// </summary>
        IDALog GetFirstLogs();
 
        List<IDALog> GetLogs();

        List<IDALog> GetLogs(IDAOrderBy<IDALog> _order);

        /// <summary>
        /// Looks up a profile id from a name. GetLogsheetProfileName goes the other way and takes
        /// no argument.
        /// </summary>
        int GetLogsheetProfileId(string _name);
        string GetLogsheetProfileName();

        int GetNumberOfLogs();

        string GetOwner();

        /// <summary>
        /// Gets the parent log sheet if any, else null.
        /// </summary>
        /// <returns>the parent logsheet if any, else null</returns>
        IDALogsheet GetParentLogSheet();

        string GetPath();

        List<IDALogsheetRelevantMedia> GetRelevantMedias();
        /// <summary>
        /// This overload works within the caller's IDADBTransaction, so the read can take part in
        /// the same transaction as other calls.
        /// </summary>
        List<IDALogsheetRelevantMedia> GetRelevantMedias(IDADBTransaction _ipRemoteDb);
        /// <summary>
        /// Returns two parallel lists through out parameters. The entry at index i of _isPMList
        /// belongs to the material id at index i of _materialIDList, so both lists must be read
        /// with the same index.
        /// </summary>
        void GetProtectMedia(out List<string> _materialIDList, out List<bool> _isPMList);

        /// <summary>
        /// Initializes the keywords.
        /// </summary>
        void InitKeywords();

        /// <summary>
        /// Retrieves the keywords.
        /// </summary>
        /// <returns>the return code</returns>
        ReturnCode RetrieveKeywordsFromDB();

        /// <summary>
        /// Saves the keywords.
        /// </summary>
        ReturnCode SaveKeywords();

        /// <summary>
        /// Saves the keywords.
        /// </summary>
        /// <param name="_dbTransaction">The database transaction.</param>
        ReturnCode SaveKeywords(IDADBTransaction _dbTransaction);

        /// <summary>
        /// Returns object, so callers cast the result back to the type they expect.
        /// </summary>
        object CloneEx();
        /// <summary>
        /// _fromImport defaults to false, so existing callers that pass two arguments keep the
        /// non-import path.
        /// </summary>
        ReturnCode SaveIntoDBEx(bool _ResetWasChanged, int _UserId, bool _fromImport = false);
        ReturnCode LoadFromDBEx(bool _setWasChanged);
    }

    #endregion

    #region class DALogsheetAccess

    /// <summary>
    /// Row of the logsheet-to-user access link. Per the static interface's comment, the
    /// relationship is the primary key and there is no separate ID. IsProprio is a per-row flag.
    /// </summary>
    internal interface IDALogsheetAccess : IDADataObjectBase<IDALogsheetAccess>
    {
        DataPrimitif<int> UserID { get; }

        DataPrimitif<int> LogsheetId { get; }

        DataPrimitif<bool> IsProprio { get; }
    }

    /// <summary>
    /// This is the static interface of class DALogsheetAccess
    /// 
    /// Link two tables together only one-to-many => tables don't used ID. Primary key is the relationship
    /// </summary>
    internal interface IDALogsheetAccessStatic
    {
        /// <summary>
        /// deletes ALL entries associated to a logsheet ID
        /// </summary>
        /// <param name="_logsheetId">the target logsheet id</param>
        /// <returns>the return code with the number of deleted rows</returns>
        ReturnCodeGeneric<int> DeleteByLogsheetId(int _logsheetId);
    }
    #endregion class DALogsheetAccess

    #region class DALogsheetAsset

    /// <summary>
    /// Row linking a logsheet to an asset. It also holds the relevant media id and the
    /// protected-media and deactivated flags for that link.
    /// </summary>
    internal interface IDALogsheetAsset : IDADataObjectBase<IDALogsheetAsset>
    {
        DataPrimitif<int> LogsheetID
        {
            get;
        }

        DataPrimitif<int> AssetID
        {
            get;
        }

        DataPrimitif<int> LogsheetRelevantMediaID
        {
            get;
        }

        DataPrimitif<bool> ProtectedMedia
        {
            get;
        }

        DataPrimitif<bool> Deactivated
        {
            get;
        }
    }

    /// <summary>
    /// Information about an asset used in a logsheet
    /// </summary>
    internal interface IDALogsheetAssetInfo
    {
        string AssetName
        {
            get;
            set;
        }

        bool ProtectedMedia
        {
            get;
            set;
        }

        /// <summary>
        /// Plain settable properties: this info object is a value holder, not a DataPrimitif-backed
        /// data object.
        /// </summary>
        int LogsheetAssetAssetID
        {
            get;
            set;
        }

        // move limit for asset used in logsheet
        TimeCode AssetLimitIn
        {
            get;
            set;
        }

        // move limit for asset used in logsheet
        TimeCode AssetLimitOut
        {
            get;
            set;
        }

        string AssetOnline
        {
            get;
            set;
        }
    }

    /// <summary>
    /// This is the static interface of class DALogsheetAssetMaterielId
    /// </summary>
    internal interface IDALogsheetAssetMaterielIdStatic
    {
        /// <summary>
        /// The material-id version takes a list of asset ids. IDALogsheetAssetStatic has separate
        /// single-id and list overloads (DeleteByLogsheeIdAndAssetId and
        /// DeleteByLogsheeIdAndAssetIds).
        /// </summary>
        ReturnCodeGeneric<int> DeleteByLogsheeIdAndAssetId(int _logsheetId, List<int> _assetIds);

        ReturnCodeGeneric<int> DeleteByLogsheetId(int _logsheetId);

        ReturnCodeGeneric<int> ProtectByAssetItem(int _logsheetId, int _assetItemId);

        /// <summary>
        /// Unlike InsertLogsheetMaterialId, no material id is passed here, so the material id comes
        /// from elsewhere and not from the caller.
        /// </summary>
        ReturnCodeGeneric<int> InsertWithMaterialIdFromAssetItemClipMaterialId(int _logsheetId, int _assetId, bool _isProtectMedia);

        // Set logsheet infomations
        ReturnCodeGeneric<int> InsertLogsheetMaterialId(int _logsheetId, int _assetId, string _materialID, bool _isProtectMedia);
    }

    /// <summary>
    /// This is the static interface of class DALogsheetAsset
    /// </summary>
    internal interface IDALogsheetAssetStatic
    {
        /// <summary>
        /// Returns a bare bool with no return code, so a failed lookup cannot be told apart from a
        /// false answer. The same holds for AssetIsLongestPMOnRelevantMedia and
        /// AssetIsPMOnPreviewRec.
        /// </summary>
        bool LogsheetHasProtectMedia(int _logsheetId);
        ReturnCodeGeneric<int> AssociateProtecMedia(int _logsheetId, int _mediaId);
        /// <summary>
        /// Returns bool?, so there are three possible outcomes: true, false and null. Callers must
        /// handle null separately from false.
        /// </summary>
        ReturnCodeGeneric<bool?> AssociatedAssetExistForAsset(int _assetId, int _logsheetId);
        /// <summary>
        /// Overload with a relevant media id, which the material-id version of ProtectByAssetItem
        /// does not take.
        /// </summary>
        ReturnCodeGeneric<int> ProtectByAssetItem(int _logsheetId, int _logsheetRelevantMediaId, int _assetItemId);
        ReturnCodeGeneric<int> DeleteByLogsheeIdAndAssetId(int _logsheetId, int _assetId);
        ReturnCodeGeneric<int> DeleteByLogsheeIdAndAssetIds(int _logsheetId, List<int> _assetIds);
        ReturnCodeGeneric<int> DeleteByLogsheetId(int _logsheetId);
        ReturnCodeGeneric<List<int>> GetLogsheetIDsFromAsset(int _assetID);
        bool AssetIsLongestPMOnRelevantMedia(int _assetId, int _logsheetId);
        bool AssetIsPMOnPreviewRec(int _assetId, int _logsheetId);
        ReturnCodeGeneric<IDALogsheet> GetLogsheetFromAssetForClipLogging(int _assetID);

        ReturnCodeGeneric<List<IDALogsheet>> GetLogsheetsFromAsset(int _assetID);

        /// <summary>
        /// Identifies the asset item by a serial number, an id and a camera letter, not by an int
        /// id. The parameter types are uint, short and char, and callers must respect those ranges.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetLogsheetIDsFromAssetItem(uint _lsmSerialNum, short _lsmID, char _camera);

        /// <summary>
        /// Inserts the association.
        /// </summary>
        /// <param name="_logsheetID">The _logsheet ID.</param>
        /// <param name="_clipMaterialId">The clip's material id.</param>
        /// <param name="_assetItemID">The _asset item ID.</param>
        /// <returns>the return code</returns>
        ReturnCodeGeneric<int> InsertAssociation(int _logsheetID, int _clipMaterialId, int _assetItemID);

        /// <summary>
        /// method to retrieve the format of the essences contained in the essence groups associated to a logsheet
        /// </summary>
        ReturnCodeGeneric<byte> GetVideoFormat(int _logsheetId);

        /// <summary>
        /// retrieve the format of the media item from an exchanged logsheet, NOT from IPDirector essence format
        /// </summary>
        ReturnCodeGeneric<byte> GetVideoFormatFromMedia(int _logsheetId);

        ReturnCodeGeneric<List<int>> GetAssetId(int _logsheetId);

        /// <summary>
        /// Filters by both the logsheet and one relevant media id, whereas GetAssetId filters by
        /// the logsheet only.
        /// </summary>
        ReturnCodeGeneric<List<IDAAsset>> GetAsset(int _logsheetId, int _relevantMediaId);

        /// <summary>
        /// Check that all the Assets have a coverage status
        /// </summary>
        /// <returns>the list of logsheetId not all linked to a PM with a coverage status</returns>
        ReturnCodeGeneric<List<IDALogIDLogsheetIDPMCoverageStatus>> CheckAssociatedAssetByAssetIdForALogSheet(IEnumerable<int> _assetIDs, int _logsheetID, CIPRemoteConstants.AssetItemType _assetItemType);

        /// <summary>
        /// Gets the first logsheetID from asset item ID.
        /// </summary>
        /// <param name="_assetItemID">The _asset item ID.</param>
        /// <returns>
        /// ReturnCode.EmptyList if nothing is found
        /// ReturnCodeOk in case of success
        /// Error code if dB related error happen
        /// </returns>
        ReturnCodeGeneric<int?> GetFirstLogsheetIDFromAssetItemID(int _assetItemID);

        /// <summary>
        /// Gets the logsheet asset info by media.
        /// </summary>
        /// <param name="_LogsheetRelevantMediaID">The _logsheet relevant media ID.</param>
        /// <param name="_AssetItemType">Type of the _asset item.</param>
        /// <returns>Return code with the list of media</returns>
        ReturnCodeGeneric<List<IDALogsheetAssetInfo>> GetLogsheetAssetInfoByMedia(int _LogsheetRelevantMediaID, CIPRemoteConstants.AssetItemType _AssetItemType);
    }

    #endregion class DALogsheetAsset

    #region class DALogsheetKeyword

    /// <summary>
    /// This is the static interface of class DALogsheetKeyword
    /// </summary>
    internal interface IDALogsheetKeywordStatic
    {
        /// <summary>
        /// Deletes the by logsheet id.
        /// </summary>
        /// <param name="_logsheetId">The _logsheet id.</param>
        /// <returns>The return code</returns>
        ReturnCodeGeneric<int> DeleteByLogsheetId(int _logsheetId);
    }

    #endregion class DALogsheetKeyword

    #region class DALogsheetMetaProfile

    /// <summary>
    /// A logsheet meta profile links a logsheet profile id and an AK profile id, and has its own
    /// Guid and Default flag.
    /// </summary>
    internal interface IDALogsheetMetaProfile : IDADataObjectBase<IDALogsheetMetaProfile>
    {
        DataPrimitif<int> ID
        {
            get;
        }

        DataPrimitif<string> Name
        {
            get;
        }

        DataPrimitif<DateTime> CreationDate
        {
            get;
        }

        DataPrimitif<string> Description
        {
            get;
        }

        DataPrimitif<int> LogsheetProfileID
        {
            get;
        }

        DataPrimitif<int> AKProfileID
        {
            get;
        }

        DataPrimitif<bool> Default
        {
            get;
        }

        DataPrimitif<Guid> Guid
        {
            get;
        }
    }

    /// <summary>
    /// Lookups return int? or string. Per the method comments, an absent profile gives null, so
    /// callers must check for null after checking the return code.
    /// </summary>
    internal interface IDALogsheetMetaProfileStatic
    {
        /// <summary>
        /// The id is nullable, so "no profile for this logsheet" comes back as null and not as a
        /// sentinel id.
        /// </summary>
        ReturnCodeGeneric<int?> GetIdByLogsheetId(int _logsheetId);

        /// <summary>
        /// Get the Name of a Logsheet Meta Profile by its ID
        /// </summary>
        /// <param name="_ID">the ID</param>
        /// <returns>null if there is no corresponding profile</returns>
        ReturnCodeGeneric<string> GetNameByGuid(Guid _ID);

        /// <summary>
        /// Check if LogSheet Profile Guid is linked on Field Table to the Metadata UF Guid
        /// </summary>
        /// <param name="_LogsheetProfile">Guid of LogSheet permitted on metadata field profile</param>
        /// <param name="_MetaDataUFProfile">Guid of Metadata permitted on LogSheet field profile</param>
        /// <returns>ReturnCode in DB operation</returns>
        ReturnCode LogsheetMetaProfileContainsMetadataUF(Guid _LogsheetProfile, Guid _MetaDataUFProfile);

        /// <summary>
        /// Get the id of the Logsheet Meta Profile by its Name
        /// </summary>
        /// <param name="_LogsheetMetaProfileName">The Logsheet MetaProfile name spelled by user</param>
        /// <returns>Null if No logsheetmetaprofile exist with the name</returns>
        ReturnCodeGeneric<int?> GetNameIdByName(String _LogsheetMetaProfileName);

        /// <summary>
        /// Gets the logsheet meta profile based on the passed ID.
        /// </summary>
        /// <param name="_ID">The _ID.</param>
        /// <returns>the DALogsheetMetaProfile</returns>
        ReturnCodeGeneric<IDALogsheetMetaProfile> GetLogsheetMetaProfileByGuid(Guid _ID);
    }
    #endregion class DALogsheetMetaProfile

    #region class DALogsheetRelevantMedia

    /// <summary>
    /// Interface of instances of class DALogsheetRelevantMedia
    /// </summary>
    internal interface IDALogsheetRelevantMedia : IDADataObjectBase<IDALogsheetRelevantMedia>
    {
        /// <summary>
        /// The association type is an enum stored as a byte.
        /// </summary>
        DataEnum<CIPRemoteConstants.AssociationType, byte> AssociationType
        {
            get;
        }

        DataPrimitif<bool> DisplayForPreview
        {
            get;
        }

        DataPrimitif<int> ID
        {
            get;
        }

        DataPrimitif<bool> IsPreview
        {
            get;
        }

        DataPrimitif<int> LogsheetID
        {
            get;
        }

        /// <summary>
        /// Media is the wrapped related object, and MediaID is its key held as a plain int.
        /// </summary>
        DataObject<IDAMedia> Media
        {
            get;
        }

        DataPrimitif<int> MediaID
        {
            get;
        }
    }

    /// <summary>
    /// Interface of the static methods of class DALogsheetRelevantMedia
    /// </summary>
    internal interface IDALogsheetRelevantMediaStatic
    {
        /// <summary>
        /// Deletes one relevant-media row by its own ID. DeleteByLogsheetId deletes every row of
        /// one logsheet.
        /// </summary>
        ReturnCodeGeneric<int> DeleteById(int _id);

        ReturnCodeGeneric<int> DeleteByLogsheetId(int _logsheetId);

        /// <summary>
        /// Takes the user manager, so the result can depend on the user as well as on the logsheet.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetAllLogSheetProtectedAssetItemID(int _logsheetId, IDAUserManager _userManager);

        ReturnCodeGeneric<int> SetPreviewOnlyOnMedia(int _logsheetId, int _mediaId);

        ReturnCodeGeneric<int> UpdateLogsheetRelevantMediaFromNewMediaItemId(int _oldMediaItemId, int _newMediaId);

        /// <summary>
        /// Nullable result: a logsheet and asset pair may have no association type.
        /// GetAssociationTypeByMediaId, by contrast, always yields a non-null value when it
        /// succeeds.
        /// </summary>
        ReturnCodeGeneric<CIPRemoteConstants.AssociationType?> GetAssociationTypeByLogsheetAndAsset(int _logsheetId, int _assetId);

        ReturnCodeGeneric<CIPRemoteConstants.AssociationType> GetAssociationTypeByMediaId(int _mediaId, IDAUserManager _userManager);

        ReturnCodeGeneric<bool> IsMediaItemInLogsheetRevelantMediaFromLog(int _mediaItemId, int _logId);

        ReturnCodeGeneric<int> CountLogsheetRelevantMediaForLogsheet(int _logsheetId);

        /// <summary>
        /// Returns rows matching both the asset item and the logsheet, so the list may hold several
        /// rows or none.
        /// </summary>
        ReturnCodeGeneric<List<IDALogsheetRelevantMedia>> SelectByAssetItemIdLogsheetId(int _assetItemID, int _logsheetID);
    }

    #endregion
}
