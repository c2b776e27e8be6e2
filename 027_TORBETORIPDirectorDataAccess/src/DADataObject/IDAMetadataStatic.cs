/*
 * Declares the contract for metadata profile and user-field work. It covers creating, duplicating,
 * deleting and checking profiles and logsheet profiles, managing user-field definitions and their
 * columns, and loading and saving profile values per object. It also provides user lookups for
 * access lists. Many members identify the target object by a CIPRemoteConstants.ProfileType plus
 * an int object id. Results come back as ReturnCode or ReturnCodeGeneric<T>, except for
 * SaveValuesAsCurrent, GetIDFromFieldName and GetFieldNameFromID, which return bare values.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.ComponentModel.Design;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAMetaDataStatic
    {
        /// <summary>
        /// Creation of a temporary profile has a matching delete on the next line, each taking an
        /// IDAProfile object.
        /// </summary>
        ReturnCode CreateTemporaryProfile(IDAProfile _newProfile);
        ReturnCode DeleteTemporaryProfile(IDAProfile _profile);
        ReturnCode DeleteLogsheetProfiles(List<IDALogsheetMetaProfile> _logsheetProfilesToDelete);
        /// <summary>
        /// _ProfileID defaults to -1 rather than null, so callers may omit it.
        /// </summary>
        ReturnCodeGeneric<List<IDAUFComboFieldValue>> GetUFComboValues(int _UFProfileDefinitionID, int _ProfileID = -1);
        ReturnCode EmptyUFDefColumns(IDAUFProfileDefinition _ufDef);
        ReturnCode DeleteUfDefinition(IDAUFProfileDefinition _ufDef);
        /// <summary>
        /// Usage checks come in three forms: by definition id here, by definition object on the
        /// next line, and with a _checkAlsoProfileUsed flag in CheckUFUsed.
        /// </summary>
        ReturnCodeGeneric<bool> CheckIfUFUsedInProfile(int _UFProfileDefinitionID);
        ReturnCodeGeneric<bool> CheckIfUFUsed(IDAUFProfileDefinition _ufDef);

        ReturnCodeGeneric<List<IDAProfile>> GetProfiles(bool _onlyActive);
        ReturnCode CreateProfile(IDAProfile _newProfile);

        /// <summary>
        /// Works on the object named by the ProfileType and object id pair, the same addressing
        /// used by GetProfile, SaveProfileValue and LoadValues.
        /// </summary>
        ReturnCode DeleteOldValues(CIPRemoteConstants.ProfileType _Type, int _ObjectID);

        ReturnCode DeleteCurrentUFValuesForLogsheet(int _LogsheetId);
        ReturnCode SaveProfileIDForElem(CIPRemoteConstants.ProfileType _ElemType, int _ObjectID, int _ProfileID);
        ReturnCodeGeneric<bool> CheckUFUsed(int _UFProfileDefinitionID, bool _checkAlsoProfileUsed);
        ReturnCodeGeneric<bool> IsColumnExists(string _columnName);
        /// <summary>
        /// The column type is passed as a string, while ChangeColumnType takes a
        /// CIPRemoteConstants.UFType.
        /// </summary>
        ReturnCode CreateFields(IDAUFProfileDefinition _Column, string _columnType);
        ReturnCode ExecuteGetSuffixTableForNewUserField(int _columnSize, IDAUFProfileDefinition _Column);
        ReturnCodeGeneric<bool> ChangeColumnType(IDAUFProfileDefinition _Column, bool _SaveColumn, CIPRemoteConstants.UFType _Type);
        ReturnCodeGeneric<bool> CheckIfProfileNameExists(string _Name);
        ReturnCodeGeneric<bool> CheckIfLogsheetProfileNameExists(string _name);
        ReturnCodeGeneric<bool> CheckIfLogsheetProfileNameExistsButDifferentID(string _name, int _ID);
        ReturnCodeGeneric<bool> CheckIfLogSheetProfileExist(IDALogsheetMetaProfile _LsProfile);
        /// <summary>
        /// Adds a bool _FillProfileWithIDFound to the single-argument overload above.
        /// </summary>
        ReturnCodeGeneric<bool> CheckIfLogSheetProfileExist(IDALogsheetMetaProfile _LsProfile, bool _FillProfileWithIDFound);
        ReturnCodeGeneric<bool> CheckIfUFDefinitionNameExist(string _name);
        ReturnCodeGeneric<bool> CheckIfLogSheetProfileIsUsedByLogsheet(IDALogsheetMetaProfile _LsProfile);
        ReturnCodeGeneric<bool> CheckProfileUsed(int _ProfileID);
        ReturnCodeGeneric<bool> CheckIfProfileUsedByLogsheetProfile(int _ProfileID);

        ReturnCodeGeneric<IDALogsheetMetaProfile> LoadCurrentMetaProfile(int _UserID);
        ReturnCodeGeneric<IDAProfile> DuplicateProfile(IDAProfile _Profile, string _NewName);
        ReturnCode UpdateUserSessionProfiles(IDAProfile _profile);
        ReturnCodeGeneric<IDAProfile> GetProfile(CIPRemoteConstants.ProfileType _Type, int _ObjectID);
        ReturnCodeGeneric<List<IDAUFProfileDefinition>> GetUserProfileDefinitionForProfile(int _ProfileID);
        /// <summary>
        /// Returns only a ReturnCode, so any data produced can reach the caller only through the
        /// list argument.
        /// </summary>
        ReturnCode GetComboFieldsForProfile(int _ProfileID, List<IDAProfileUFs> _listProfileUFs);

        ReturnCodeGeneric<List<IDAProfile>> GetProfilesForUserField(int _UFProfileDefinitionID);
        ReturnCodeGeneric<int> GetNumberOfUserFieldsForProfile(int _ProfileID);
        ReturnCode SetDefaultProfile(int _ProfileID);
        ReturnCode RemoveDefaultProfile();
        /// <summary>
        /// Filters by definition id only; the next overload also takes a profile id, and the DO
        /// variant returns IDAUFComboFieldValue objects instead of strings.
        /// </summary>
        ReturnCodeGeneric<List<string>> GetAllPossibleValues(int _UFProfileDefinitionID);
        ReturnCodeGeneric<List<string>> GetAllPossibleValues(int _ProfileID, int _UFProfileDefinitionID);
        ReturnCodeGeneric<List<IDAUFComboFieldValue>> GetAllPossibleValuesDO(int _ProfileID, int _UFProfileDefinitionID);
        ReturnCode ClearAllPossibleValues(int _ProfileID, int _UFProfileDefinitionID);
        ReturnCodeGeneric<List<string>> GetListOfTables(CIPRemoteConstants.ProfileType _Type, int _ObjectID);
        ReturnCode SaveProfileValue(CIPRemoteConstants.ProfileType _Type, int _ObjectID, IDAProfile _profile);
        ReturnCode LoadValues(IDAProfile _profile, CIPRemoteConstants.ProfileType _type, int _ObjectID);
        ReturnCode DeleteUserSessionProfiles(int _ProfileID, CIPRemoteConstants.ProfileType _type);
        ReturnCodeGeneric<int> GetOrderUFComboFieldValue(int _profileID, int _UFProfileDefinitionID);

        /// <summary>
        /// DAUsersType and DAUsersStatus come from the DAUserManager namespace imported above.
        /// </summary>
        ReturnCodeGeneric<IDAUserIdLogin> GetUsersIDLogin(DAUsersType _type, DAUsersStatus _status, string _login);

        ReturnCodeGeneric<List<IDAUsersIDName>> GetUsersIDName(DAUsersType _type, DAUsersStatus _status);

        ReturnCodeGeneric<List<string>> GetUserNameForPlaylistAccess(int _ID);

        ReturnCodeGeneric<List<string>> GetUserNameForAssetItemAccess(int _ID);

        /// <summary>
        /// _isProprio defaults to false, so a caller may pass just the id.
        /// </summary>
        ReturnCodeGeneric<List<IDAIDName>> GetUserIDNameForBinAccess(int _ID, bool _isProprio = false);

        /// <summary>
        /// These four methods share the return type List&lt;IDARcTorbetorFct_GetAllPlaylistKWs&gt;;
        /// only the asset-item variant takes two extra type ids.
        /// </summary>
        ReturnCodeGeneric<List<IDARcTorbetorFct_GetAllPlaylistKWs>> GetTorbetorFct_GetAllPlaylistKWs(int _ID);
        ReturnCodeGeneric<List<IDARcTorbetorFct_GetAllPlaylistKWs>> GetTorbetorFct_GetAllTimelineKWs(int _ID);
        ReturnCodeGeneric<List<IDARcTorbetorFct_GetAllPlaylistKWs>> GetTorbetorFct_GetAllEditKWs(int _ID);
        ReturnCodeGeneric<List<IDARcTorbetorFct_GetAllPlaylistKWs>> GetTorbetorFct_GetAssetItemKWs(int _ID, int _typeID1, int _typeID2);

        ReturnCode ExecuteTorbetorSp_GetNextClipMSListID();

        ReturnCodeGeneric<bool> AddColumn(IDAUFProfileDefinition _Column);

        /// <summary>
        /// Returns a bare bool; the overload below omits _LogsheetID.
        /// </summary>
        bool SaveValuesAsCurrent(IDAProfile _Profile, CIPRemoteConstants.ProfileType _Type, int _LogsheetID, int _userID);
        bool SaveValuesAsCurrent(IDAProfile _Profile, CIPRemoteConstants.ProfileType _Type, int _userID);
        ReturnCodeGeneric<int> GetUserSessionMetaProfileID(CIPRemoteConstants.ProfileType _Type, int _UserID);

        /// <summary>
        /// Get all distinct values for an userfields type text, alpha or capital alpha filtered on profile / asset / media id
        /// </summary>
        /// <param name="_type">type in ProfileType or AssetClip e.g. CIPRemoteConstants.ProfileType.Asset, CIPRemoteConstants.ProfileType.AssetItem, CIPRemoteConstants.ProfileType.Media, CIPRemoteConstants.ProfileType.MediaItem</param>
        /// <param name="_id">profile / asset / medias id</param>
        /// <returns>the ReturnCodeGeneric&lt;List&lt;IDAAutoCompleteUF&gt;&gt; return the distinct values for this type with userfield id and name</returns>
        ReturnCodeGeneric<List<IDAAutoCompleteUF>> GetAutoCompleteValues(CIPRemoteConstants.ProfileType? _type = null, int? _id = null);

        /// <summary>
        /// Returns an int-keyed dictionary of IDAProfileUFs lists, with the same _onlyActive flag
        /// as GetProfiles.
        /// </summary>
        ReturnCodeGeneric<Dictionary<int, List<IDAProfileUFs>>> GetProfileUFLightForAllProfile(bool _onlyActive);

        ReturnCodeGeneric<List<IDAProfileUFs>> GetUserFieldsForProfile(int _ProfileID);

        /// <summary>
        /// Returns a string-to-int dictionary, the same pairing that the last two members convert
        /// between one at a time.
        /// </summary>
        ReturnCodeGeneric<Dictionary<string, int>> GetListUFForCache();

        /// <summary>
        /// Returns a bare int, so no ReturnCode status comes back with the id.
        /// </summary>
        int GetIDFromFieldName(string _UFFieldName);

        /// <summary>
        /// Returns a bare string, the reverse of GetIDFromFieldName, again with no ReturnCode
        /// status.
        /// </summary>
        string GetFieldNameFromID(int _UFID);
    }
}
