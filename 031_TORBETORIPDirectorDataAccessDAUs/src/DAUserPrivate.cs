/*
 * Declares the internal contract for a user object, extending IDAUser with authentication, right
 * checks, string clauses per element type and getters and setters for per-user defaults such as
 * bin, playlist, dictionary and layout. Several loaders take a startup path and an IInfraRemoteDb,
 * so implementers receive the database handle from the caller. The file also declares a two-value
 * keyboard layout enum.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    /// <summary>
    /// Any implementer must satisfy both this interface and IDAUser, and being internal it is only
    /// visible inside its own assembly.
    /// </summary>
    internal interface IDAUserPrivate : IDAUser
    {
        ReturnCode LoadUserInfo(string _StartupPath, Infrastructure.InfraRemoteDB.IInfraRemoteDb ipRemoteDb);
         
        string AllTypeTargetClause { get; }
        string AllTypeTargetClauseWithDeleteRigths { get; }
        string AssetItemClause { get; }
        string AssetItemClauseWithAlias(string _AssetItemTableAlias);
        string AssetItemClauseWithDeleteRight { get; }
        string AssetItemClauseWithPublishRight { get; }
        string AssetItemClauseWithUpdateRight { get; }
		string ProductionClause { get; }
		string ProductionWithDeleteRight { get; }
        /// <summary>
        /// Authentify wraps its outcome in ReturnCodeGeneric&lt;bool&gt;, while AuthentifyWithID
        /// returns a plain ReturnCode, so callers check results differently for the two paths.
        /// </summary>
        ReturnCodeGeneric<bool> Authentify(string _StartupPath, string _Login, string _Password);
        ReturnCode AuthentifyWithID(string _StartupPath, int _ID);
        string BinClause { get; }
        string BinClauseWithDeleteRight { get; }
        string BinClipPlaylistClause { get; }
        bool ChangePassword(string _OldPassword, string _NewPassword);
        void CreateUserParamsEntry(Infrastructure.InfraRemoteDB.IInfraRemoteDb ipRemoteDb);
        string DictionaryClause { get; }
        string DictionaryClauseWithDeleteRight { get; }
        string DirectoryClause { get; }
        string DirectoryClauseByAssetItem(string _AssetItemTableAlias);
        string DirectoryClauseByStorage { get; }
        string EditClause { get; }
        /// <summary>
        /// Because the IDs are a params array, callers may pass any number of IDs, including none.
        /// The second overload adds a _WithControl flag before them.
        /// </summary>
        DARightLevel GetAccessType(DAElements _elem, params int[] _IDs);
        DARightLevel GetAccessType(DAElements _elem, bool _WithControl, params int[] _IDs);
        /// <summary>
        /// The params bool[] makes the control flag optional, so a call may pass only the user ID.
        /// </summary>
        DARightLevel GetAccessTypeFromUser(int _UserID, params bool[] _WithControl);
        IDABin GetDefaultBin(IDAUserManager _userManager);
        IDAPlayerItem GetDefaultPlayerChannel( );
        IDAIpdBasedPlaylistItem GetDefaultPlayList();
        int[] GetEventIDsFromLogs(params int[] _LogIDs);
        int getLatestDictionary();
        int getLatestKeywordGrid();
        string getLatestPlayerAudioOutputConfig();
        int getLatestLayout();
        int getAutoSaveLayout();
        ReturnCodeGeneric<int> GetNbClips();
        ReturnCodeGeneric<List<int>> GetListNbClips();
	    int GetRemainingTimeIsSecondToTransfert( );  
        string IngestSourceItemClause { get; }
        string IngestSourceItemClauseForBlocks { get; }
        bool IsThereATrainInAsssetItemList(params int[] _AsssetItemIDs);
        bool IsThereATrainInAsssetList(params int[] _Assset);
        string KeywordGridClause { get; }
        string KeywordGridClauseWithDeleteRight { get; }
        string LayoutClause { get; }
        string LayoutClauseWithDeleteRight { get; }
        string LayoutClauseWithPublishRight { get; }
        void LoadGroups(int _UserID);
        void LoadLayout(string _LayoutFileName);
        string LogBrowserClause { get; }
        string LogBrowserClauseForTheGrid { get; }
        string LogClause { get; }
        string LogClauseForTheGrid { get; }
        string LogsheetClause { get; }
        string LogsheetClauseWithControl { get; }
        string PlayerClause { get; }
        string PlayerNoHiLoClause { get; }
        string PlayerControlClause { get; }
        string PlayListClause { get; }
        /// <summary>
        /// The two QueryDBCanI overloads are chosen by the action enum type, DAASSET for asset IDs
        /// and DADIRECTORYOp for a single directory.
        /// </summary>
        bool QueryDBCanI(DAASSET _Action, params int[] _AssetIDs);
        bool QueryDBCanI(DADIRECTORYOp _Action, int _DirectoryID, bool _ByStorageID);
        /// <summary>
        /// With the defaults, a call with only a serial number passes _noHiLoRights as false and
        /// _checkOnline as true.
        /// </summary>
        bool QueryDBCanViewOnePlayerOrRecorderFromXT(uint _SerialNum, bool _noHiLoRights = false, bool _checkOnline = true);
        bool QueryDBCanWriteOnStorage(int _StorageID);
        
        void SaveLanguage();
        void SaveLayout(string _LayoutFileName);
        /// <summary>
        /// These setters pair with the getters above. The bin is read through
        /// GetDefaultBin(IDAUserManager) but set by ID alone.
        /// </summary>
        void setDefaultBin(int _BinID);
        void SetDefaultPlayerChannel(uint _SerialNum, byte _Num);
        void SetDefaultPlayList(int _playListID);
        void setLatestDictionary(int _DicoID);
        void setLatestKeywordGrid(int _KeywordGridID);
        void setLatestPlayerAudioOutputConfig(string _AudioOutputChannel);
        void setLatestLayout(int _LayoutID);
        void setAutoSaveLayout(int _LayoutID);
        string SourceItemClause { get; }
        string SourceItemNoHiLoClause { get; }
        string SourceItemControlClause { get; }
        string TimelineClause { get; }
        void TmpConnexion();
        string ToolBarClause { get; }
        string ToolBarClauseWithDeleteRight { get; }
        List<int> ListID { get; }
    }

    /// <summary>
    /// Declared without an access modifier at namespace level, so it is internal. Azerty is 0 and
    /// Qwerty is 1 by default numbering.
    /// </summary>
    enum KeyboardType
    {
        Azerty,
        Qwerty
    }
    
}
