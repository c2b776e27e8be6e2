using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicIngest
{
    /// <summary>
    /// Ingest data access; most lookups take database IDs and group GUID strings.
    /// </summary>
    internal interface ILogicIngestManager : ILogicMngtActionBase
    {
        ILogicIngestGroup GetGroup(String _guid);

        ILogicCategory GetCategory(Int32 _categoryID);

        Int32 GetSerialNumberFromLsmID(String _LsmID, Int32 SourceLsmSerialNum);

        /// <summary>
        /// With _addGanged true the ganged assets are returned along with the asked one.
        /// </summary>
        List<Int32> GetAssetByAssetId(Int32 _assetId, Boolean _addGanged = true);

        List<Int32> GetAssetItemByAssetId(Int32 _assetId, Boolean _addGanged = true);

        Int32 GetNbClipIngroup(String _groupGuid);

        /// <summary>
        /// _withRecordingClip chooses whether clips still recording are included.
        /// </summary>
        List<ILogicClip> GetClipFromGroup(String _group, Boolean _withRecordingClip);

        ReturnCode UpdateGroup(ILogicIngestGroup _group);

        Int32 GetSourceItemIDByAssetItemId(Int32 _assetItemId);

        Int32 GetSourceIDByAssetItemId(Int32 _assetItemId);

        List<ILogicClip> GetClipOnMsListID(Int32 _AssetID);
        /// <summary>
        /// True when both asset items point at the same media item.
        /// </summary>
        Boolean ExistAssetItemWithSameMediaItem(Int32 _assetItemId1, Int32 _assetItemId2);

        List<ILogicBin> GetBins(Int32 _assetId);

        bool IsDefaultBin(Int32 _assetId);

        int[] GetPublishGrpIds(int _assetItemId);

        ILogicClip GetClip(int _assetItemId);

        /// <summary>
        /// Three lists are applied in one call: updates, inserts and deletes of categories.
        /// </summary>
        ReturnCode UpdateCategory(List<ILogicCategory> _catToUpdate, List<ILogicCategory> _catToInsert, List<ILogicCategory> _catToDel);

        /// <summary>
        /// Update the target of the specified SourceItem
        /// </summary>
        /// <param name="_directoryID">DirectoryID of the current directory, not used in StandAloneMode</param>
        /// <param name="_targetID">The target of the SourceItem</param>
        /// <param name="_sourceItem">The source item</param>
        /// <returns>ReturnCode</returns>
        ReturnCode UpdateSourceItemTarget(int _directoryID, int _targetID, ILogicSourceItem _sourceItem);

        /// <summary>
        /// Update the target of the specified SourceItem
        /// </summary>
        /// <param name="_directoryID">DirectoryID of the current directory, not used in StandAloneMode</param>
        /// <param name="_targetID">The target of the SourceItem</param>
        /// <param name="_sourceItemId">The source's item ID</param>
        /// <param name="_sourceId">The source's ID</param>
        /// <returns>ReturnCode</returns>
        ReturnCode UpdateSourceItemTarget(int _directoryID, int _targetID, int _sourceItemId, int _sourceId);

        /// <summary>
        /// Calling the stored procedure in the database : set the gang properties
        /// </summary>
        /// <param name="_assetID">Item containing the property to change</param>
        /// <param name="_mslistID">Item containing the property to change</param>
        /// <param name="_pos">Gang num position of the clip</param>
        /// <param name="_gangGuid">Gang guid of the clip</param>
        /// <returns>ReturnCode.OK if the stored procedure completed with no exception</returns>
        ReturnCode SetGangProperties(int _assetID, int _mslistID, byte _pos, Guid _gangGuid);

        /// <summary>
        /// Maps an LSM serial number to a user number that fits in one byte.
        /// </summary>
        byte GetNumUserFromLsmSeriamNum(uint _lsmSerialNum);

        /// <summary>
        /// _forceAll widens the result past the default selection of stream source items.
        /// </summary>
        List<ILogicSourceItem> GetAllStreamSourceItem(bool _forceAll);

        /// <summary>
        /// Gets source name from group
        /// </summary>
        /// <param name="_cptRepeat">Current repetition</param>
        /// <param name="_clipName">Clip's name</param>
        /// <returns>Source's name</returns>
        string GetSourceNameFromGroup(int _cptRepeat, string _clipName);

        /// <summary>
        /// CreateCreateIngestGroupAction
        /// </summary>
        /// <param name="_selectedDays">Days of the group</param>
        /// <param name="_from">Date from</param>
        /// <param name="_to">Date to</param>
        /// <param name="_groupType">Goupt type</param>
        /// <param name="_groupGuid">Group guid</param>
        /// <param name="_startTime">Start time</param>
        /// <param name="_duration">Current duration</param>
        /// <param name="_frequence">Frequence</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<ILogicCreateIngestGroupCheck> CreateCreateIngestGroupAction(List<System.DayOfWeek> _selectedDays, DateTime _from, DateTime _to, CIPRemoteConstants.GroupType _groupType, String _groupGuid, TimeCode _startTime, UInt32 _duration, Int32 _frequence);


    }
}
