/*
 * Declares the metadata service: queries that load or check profiles, user fields, logsheet
 * profiles and CSV profiles, each returning a ReturnCode or a ReturnCodeGeneric wrapping the
 * value, and factory methods that build each metadata action and hand back that action's check
 * interface. The parameters of each Create method line up with the params interface of the same
 * action; for example, CreateCopyProfileAction takes the profile name and the profile held by
 * ILogicCopyProfileParams. Four events report profile updates, additions and deletions with an
 * int, and combo changes with the list of combo values.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicMetaDataStatic : ILogicMngtActionBase
    {
        /// <summary>
        /// The temporary profile methods return a plain ReturnCode with no value, unlike the query
        /// methods that wrap a result.
        /// </summary>
        ReturnCode CreateTemporaryProfile(ILogicMetaDataProfile _newProfile);
        ReturnCode DeleteTemporaryProfile(ILogicMetaDataProfile _profile);
        /// <summary>
        /// Callers that omit _ProfileID pass -1 to the implementation.
        /// </summary>
        ReturnCodeGeneric<List<ILogicMetaDataUFComboFieldValue>> GetUFComboValues(int _UFProfileDefinitionID, int _ProfileID = -1);
        ReturnCodeGeneric<List<ILogicMetaDataProfile>> GetProfilesForUserField(int _UFProfileDefinitionID);

        /// <summary>
        /// Two forms of the usage check: this one takes a definition id, while CheckIfUFUsed below
        /// takes the definition object; GetBinsUsedUF takes a plain UF id.
        /// </summary>
        ReturnCodeGeneric<bool> CheckIfUFUsedInProfile(int _UFProfileDefinitionID);
        ReturnCodeGeneric<List<ILogicBin>> GetBinsUsedUF(int _UFID);

        ReturnCodeGeneric<bool> CheckIfUFUsed(ILogicMetaDataUFProfileDefinition _ufDef);
        ReturnCodeGeneric<List<ILogicMetaDataLogsheetMetaProfile>> LoadLogsheetProfiles();

        /// <summary>
        /// Returns the profile in a ReturnCodeGeneric; compare CreateCopyProfileAction, which
        /// builds an action from a name and a profile instead.
        /// </summary>
        ReturnCodeGeneric<ILogicMetaDataProfile> CloneProfile(ILogicMetaDataProfile _profile);

        /// <summary>
        /// Takes two CIPRemoteConstants.UFType values, _TypeFrom then _TypeTo, and answers with a
        /// bool wrapped in ReturnCodeGeneric.
        /// </summary>
        ReturnCodeGeneric<bool> IsTypeConversionValid(CIPRemoteConstants.UFType _TypeFrom, CIPRemoteConstants.UFType _TypeTo);
        ReturnCodeGeneric<ILogicMetaDataProfile> LoadCurrentProfile(int _UserID, CIPRemoteConstants.ProfileType _Type);
        ReturnCodeGeneric<List<ILogicMetaDataProfile>> LoadCurrentProfiles();

        /// <summary>
        /// Three overloads share the profile and profile type and differ only by logsheet: none, a
        /// logsheet object, or a logsheet id.
        /// </summary>
        ReturnCodeGeneric<bool> LoadCurrentValues(ILogicMetaDataProfile _Profile, CIPRemoteConstants.ProfileType _Type);
        ReturnCodeGeneric<bool> LoadCurrentValues(ILogicMetaDataProfile _Profile, CIPRemoteConstants.ProfileType _Type, ILogicLogsheet _Logsheet);
        ReturnCodeGeneric<bool> LoadCurrentValues(ILogicMetaDataProfile _profile, CIPRemoteConstants.ProfileType _type, int _logsheetID);
        ReturnCodeGeneric<ILogicMetaDataProfile> LoadDefaultProfile(CIPRemoteConstants.ProfileType _Type);
        ReturnCodeGeneric<ILogicMetaDataProfile> LoadProfile(int _IdProfile);
        ReturnCodeGeneric<ILogicMetaDataProfile> LoadValues(CIPRemoteConstants.ProfileType _Type, int _ObjectID);
        ReturnCodeGeneric<ILogicMetaDataProfile> LoadValuesUFForLS(ILogicLogsheet _Logsheet);
        ReturnCodeGeneric<List<ILogicMetaDataLogsheetMetaProfile>> GetLogsheetMetaProfile(ILogicLogsheet _Logsheet);
        ReturnCodeGeneric<List<ILogicCSVProfile>> GetAllCSVProfile(CIPRemoteConstants.CsvProfileApplyToType _ProfileApplyTo);
        ReturnCodeGeneric<ILogicCSVColumnPosibilities> GetCSVColumnPosibilities(ILogicCSVProfile _logicProfile, ILogicLogsheet _ls = null);
        ReturnCodeGeneric<List<ILogicMetaDataProfile>> GetProfiles(bool _onlyActive);
        ReturnCodeGeneric<List<ILogicMetaDataProfileUFs>> GetProfileUFsForProfile(ILogicMetaDataProfile _profile);
        ReturnCodeGeneric<bool> CheckIfLogSheetProfileIsUsedByLogsheet(ILogicMetaDataLogsheetMetaProfile _logsheetProfile);

        /// <summary>
        /// The name checks each return ReturnCodeGeneric&lt;bool&gt;; the ButDifferentID form also
        /// takes an integer id.
        /// </summary>
        ReturnCodeGeneric<bool> CheckIfLogsheetProfileNameExists(string _name);
        ReturnCodeGeneric<bool> CheckIfLogsheetProfileNameExistsButDifferentID(string _name, int _ID);
        ReturnCodeGeneric<bool> CheckIfProfileNameExists(string _name);
        ReturnCodeGeneric<bool> CheckIfUFDefinitionNameExist(string _name);
        ReturnCodeGeneric<List<ILogicMetaDataUFProfileDefinition>> GetAllAvailableUFProfileDefinitions();
        ReturnCodeGeneric<bool> CheckIfProfileIsUsedByLogsheet(int _ProfileID);
        ReturnCodeGeneric<bool> CheckProfileUsed(int _ProfileID);
        /// <summary>
        /// The not-found list has the element type of the inner lists of
        /// ILogicImportProfileParams.ListUFNotFound, and _errors has the type of its ErrorList; the
        /// last two arguments are the apply type and update type.
        /// </summary>
        ReturnCodeGeneric<bool> UpdateUFInImportedProfile(ILogicMetaDataProfile _LogicProfileResult, List<ILogicMetaDataProfileUFs> _LogicUserFieldNotFoundInOldProfile, List<XMLReturnCode> _errors, CIPRemoteConstants.ApplyProfileType _LastApplyType, CIPRemoteConstants.UFUpdateType _LastUpdateType);

        ReturnCodeGeneric<int> GetUserSessionMetaProfileID(CIPRemoteConstants.ProfileType _Type, int _UserID);
        /// <summary>
        /// Returns a dictionary from int to lists of ILogicMetaDataProfileUFs, with _onlyActive as
        /// in GetProfiles.
        /// </summary>
        ReturnCodeGeneric<Dictionary<int, List<ILogicMetaDataProfileUFs>>> GetProfileUFsLightForAllProfile(bool _onlyActive);

        ReturnCodeGeneric<int> GetNumberOfUserFieldsForProfile(int _ProfileID);

        /// <summary>
        /// Takes only the profile type and returns a plain ReturnCode.
        /// </summary>
        ReturnCode ResetCacheCurrentProfile(CIPRemoteConstants.ProfileType _Type);

        /// <summary>
        /// From here on each Create method returns a ReturnCodeGeneric wrapping the check interface
        /// of one action, and its arguments match that action's params, here ProfileUFs and Value.
        /// </summary>
        ReturnCodeGeneric<ILogicAddComboFieldValueCheck> CreateAddComboFieldValueAction(ILogicMetaDataProfileUFs _profileUFs, string _value);

        ReturnCodeGeneric<ILogicDeleteLogsheetProfilesCheck> CreateDeleteLogsheetProfilesAction(List<ILogicMetaDataLogsheetMetaProfile> _logsheetProfilesToDelete);

        
        ReturnCodeGeneric<ILogicSaveDefinitionAndComboValuesForUFCheck> CreateSaveDefinitionAndComboValuesForUFAction(ILogicMetaDataProfileUFs _profileUF);
        
        ReturnCodeGeneric<ILogicDeleteUFDefinitionsCheck> CreateDeleteUFDefinitionsAction(List<ILogicMetaDataUFProfileDefinition> _ufDefs);
        
        ReturnCodeGeneric<ILogicSaveProfileCheck> CreateSaveProfileAction(ILogicMetaDataProfile _profile, bool _newProfile);
        ReturnCodeGeneric<ILogicUpdateProfileCheck> CreateUpdateProfileAction(ILogicMetaDataProfile _Profile);
        ReturnCodeGeneric<ILogicUpdateLogsheetProfileCheck> CreateUpdateLogsheetProfileAction(ILogicMetaDataLogsheetMetaProfile _Profile);

        /// <summary>
        /// Two overloads pick the target either by logsheet id or by profile type, both with the
        /// profile.
        /// </summary>
        ReturnCodeGeneric<ILogicSaveCurrentValuesCheck> CreateSaveCurrentValuesAction(int _LogsheetID, ILogicMetaDataProfile _Profile);
        ReturnCodeGeneric<ILogicSaveCurrentValuesCheck> CreateSaveCurrentValuesAction(CIPRemoteConstants.ProfileType _type, ILogicMetaDataProfile _profile);

        /// <summary>
        /// Takes the user id and two integer default ids.
        /// </summary>
        ReturnCodeGeneric<ILogicSaveProfileAsCurrentProfilesCheck> CreateSaveProfileAsCurrentProfilesAction(int _UserID, int _DefaultProfileID, int _DefaultLsProfileID);
        ReturnCodeGeneric<ILogicSaveValuesCheck> CreateSaveValuesAction(CIPRemoteConstants.ProfileType _Type, int _ObjectID, ILogicMetaDataProfile _Profile);
        /// <summary>
        /// Two overloads take the profile either as an object or by integer id.
        /// </summary>
        ReturnCodeGeneric<ILogicSaveCurrentProfileCheck> CreateSaveCurrentProfileAction(int _UserID, CIPRemoteConstants.ProfileType _Type, ILogicMetaDataProfile _Profile);
        ReturnCodeGeneric<ILogicSaveCurrentProfileCheck> CreateSaveCurrentProfileAction(int _UserID, CIPRemoteConstants.ProfileType _Type, int _ProfileId);
        
        /// <summary>
        /// Import either from a file name or from an XmlNode with its FileInfo; the second form
        /// matches the XmlNode and FileInfo of ILogicImportProfileParams.
        /// </summary>
        ReturnCodeGeneric<ILogicImportProfileCheck> CreateImportProfileAction(string _filename);
        
        ReturnCodeGeneric<ILogicImportProfileCheck> CreateImportProfileAction(XmlNode _XmlNode, FileInfo _fileInfo);
        
        ReturnCodeGeneric<ILogicDeleteAllUFOfProfileCheck> CreateDeleteAllUFOfProfileAction(int _profileID);
        
        ReturnCodeGeneric<ILogicDeleteCSVProfileCheck> CreateDeleteCSVProfileAction(ILogicCSVProfile _profile);
        ReturnCodeGeneric<ILogicSaveCSVProfileCheck> CreateSaveCSVProfileAction(ILogicCSVProfile _Profile, ILogicCSVColumnPosibilities _columnPosibilities);
        /// <summary>
        /// Each logsheet profile export version has two overloads, one from a logsheet and one from
        /// an explicit list of logsheet profiles; only the list form matches the Logsheetprofiles
        /// field of its params.
        /// </summary>
        ReturnCodeGeneric<ILogicExportLogSheetProfileV1Check> CreateExportLogSheetProfileV1Action(string _fileName, ILogicLogsheet _Logsheet);
        ReturnCodeGeneric<ILogicExportLogSheetProfileV1Check> CreateExportLogSheetProfileV1Action(string _fileName, IList<ILogicMetaDataLogsheetMetaProfile> _Logsheetprofiles);
        ReturnCodeGeneric<ILogicExportLogSheetProfileV2Check> CreateExportLogSheetProfileV2Action(string _fileName, ILogicLogsheet _Logsheet);
        ReturnCodeGeneric<ILogicExportLogSheetProfileV2Check> CreateExportLogSheetProfileV2Action(string _fileName, IList<ILogicMetaDataLogsheetMetaProfile> _Logsheetprofiles);
        ReturnCodeGeneric<ILogicExportV1Check> CreateExportV1Action(string _fileName, List<ILogicMetaDataProfile> _profiles);
        ReturnCodeGeneric<ILogicExportV2Check> CreateExportV2Action(string _fileName, List<ILogicMetaDataProfile> _profiles);
        /// <summary>
        /// Profile lifecycle actions: new, copy, ordinary delete, permanent delete and undelete,
        /// each taking the profile it acts on.
        /// </summary>
        ReturnCodeGeneric<ILogicNewProfileCheck> CreateNewProfileAction(ILogicMetaDataProfile _Profile);
        ReturnCodeGeneric<ILogicCopyProfileCheck> CreateCopyProfileAction(string _ProfileName, ILogicMetaDataProfile _Profile);
        ReturnCodeGeneric<ILogicDeleteProfileCheck> CreateDeleteProfileAction(ILogicMetaDataProfile _profile);
        ReturnCodeGeneric<ILogicDeletePermanentProfileCheck> CreateDeletePermanentProfileAction(ILogicMetaDataProfile _profile);
        ReturnCodeGeneric<ILogicUnDeleteProfileCheck> CreateUnDeleteProfileAction(ILogicMetaDataProfile _profile);

        #region Event
        /// <summary>
        /// The three profile events are typed with ILogicMetaDataStatic and int, while the combo
        /// event below carries a list of combo values.
        /// </summary>
        event IPEvent<ILogicMetaDataStatic, int>.IPEventEventHandler eMetadataProfileUpdated;
        event IPEvent<ILogicMetaDataStatic, int>.IPEventEventHandler eMetadataProfileAdded;
        event IPEvent<ILogicMetaDataStatic, int>.IPEventEventHandler eMetadataProfileDeleted;
        event IPEvent<ILogicMetaDataStatic, List<ILogicMetaDataUFComboFieldValue>>.IPEventEventHandler eMetadataComboUpdated;
        #endregion
    }
}
