/*
 * Reads the metadata profile of an object through DAStatic, lets the DataAccess fill it with the
 * object's values, and wraps the filled profile as a logic profile. It also runs the
 * save-profile-as-current-profiles action in two steps. A caller first calls
 * CreateSaveProfileAsCurrentProfilesAction, which stores the user and two default profile IDs in a
 * params object and wraps them in a check. The caller then passes that check to Execute, which
 * reads the params back, checks each of the user's current profiles through DAStatic and writes
 * missing ones through DAStaticInternal. The three classes at the end implement the params, check
 * and execute interfaces of that action, and the working methods report failure as a ReturnCode
 * inside ReturnCodeGeneric.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    /// <summary>
    /// The Logic's metadata manager (LogicStatic.MetaDataStatic), written from its callers: the login's profile
    /// defaults (106 UserManager.BuildProfileDefaultValues) and the profile values of logs, playlists and timelines
    /// (095). The members that nothing calls throw NotSupportedException.
    /// </summary>
    internal class MetaDataStatic : MngtActionBase, ILogicInternalMetaDataStatic
    {
        /// <summary>
        /// This tag is the first argument of every factory call in this class, to LogicFactory and
        /// LogicFactoryInternal alike; because it is protected, a subclass can change it.
        /// </summary>
        protected string m_LogType = "LogicMetaDataStatic";

        /// <summary>The metadata profile of an object, with its values, as the DataAccess reads it.</summary>
        public ReturnCodeGeneric<ILogicMetaDataProfile> LoadValues(CIPRemoteConstants.ProfileType _Type, int _ObjectID)
        {
            // The profile of this type and object is read first, because the overload below needs
            // a DataAccess profile object to load the values into.
            ReturnCodeGeneric<IDAProfile> profile = DAStatic.Instance.MetadataStatic.GetProfile(_Type, _ObjectID);
            // A call that reports OK but returns no profile is treated as a failure too, because
            // there would be nothing to pass on to the overload below.
            if (profile.ReturnCode != ReturnCode.OK || profile.ReturnValue == null)
            {
                // Keeps the DataAccess error code when there is one and turns an OK with a null
                // profile into NOT_OK, so this branch never returns OK with a null value. For
                // example, (OK, null) becomes (NOT_OK, null), and an error X becomes (X, null)
                // whatever value came with it.
                return new ReturnCodeGeneric<ILogicMetaDataProfile>(profile.ReturnCode == ReturnCode.OK ? ReturnCode.NOT_OK : profile.ReturnCode, null);
            }
            // Both overloads share one load-and-wrap path, so a change to how values are loaded or
            // wrapped needs to be made only once.
            return LoadValues(_Type, _ObjectID, profile.ReturnValue);
        }

        /// <summary>The values of an object read into the profile given.</summary>
        public ReturnCodeGeneric<ILogicMetaDataProfile> LoadValues(CIPRemoteConstants.ProfileType _Type, int _ObjectID, IDAProfile _LoadValuesInThisPropfile)
        {
            // The DataAccess call takes the profile first and then the type and ID, an order
            // unlike this method's parameters, and it returns only a code. The values reach the
            // caller through the profile object it passed in.
            ReturnCode loaded = DAStatic.Instance.MetadataStatic.LoadValues(_LoadValuesInThisPropfile, _Type, _ObjectID);
            // The logic profile is built around the DataAccess profile only when the code is OK.
            // On failure the DataAccess code comes back with a null value, so a caller has to test
            // the code before using the profile.
            return new ReturnCodeGeneric<ILogicMetaDataProfile>(loaded, loaded == ReturnCode.OK ? LogicFactoryInternal.Instance.CreateILogicMetaDataProfileInternal(m_LogType, _LoadValuesInThisPropfile) : null);
        }

        /// <summary>The default profiles (-1: none) to make a user's current ones; no question is asked.</summary>
        public ReturnCodeGeneric<ILogicSaveProfileAsCurrentProfilesCheck> CreateSaveProfileAsCurrentProfilesAction(int _UserID, int _DefaultProfileID, int _DefaultLsProfileID)
        {
            // The params come from LogicFactory under their interface type rather than from a
            // constructor. The three IDs are copied as given with no range check, so -1 or 0 pass
            // here unchanged, and Execute later treats any value of 0 or less as no default.
            ILogicSaveProfileAsCurrentProfilesParams parameters = LogicFactory.Instance.CreateInstance<ILogicSaveProfileAsCurrentProfilesParams>(m_LogType);
            parameters.UserID = _UserID;
            parameters.DefaultProfileID = _DefaultProfileID;
            parameters.DefaultLsProfileID = _DefaultLsProfileID;
            // Returns OK in every case that reaches this line, with a check that has no question
            // added. The params go to the factory with the check type, and
            // SaveProfileAsCurrentProfilesCheck takes them in its constructor and hands them to
            // its base, where Execute reads them back as Params.
            return new ReturnCodeGeneric<ILogicSaveProfileAsCurrentProfilesCheck>(ReturnCode.OK, LogicFactory.Instance.CreateInstance<ILogicSaveProfileAsCurrentProfilesCheck>(m_LogType, parameters));
        }

        /// <summary>
        /// A user without a current clip (asset) profile or logsheet meta profile gets the default one, where there is
        /// a default; a current profile the user has stays.
        /// </summary>
        public ReturnCodeGeneric<ILogicSaveProfileAsCurrentProfilesExecute> Execute(ILogicSaveProfileAsCurrentProfilesCheck _checkParams)
        {
            // The result starts at OK and is overwritten by each failure met, so it ends as the
            // code of the last failing step. The loop goes on after a failure, which means a read
            // error for the asset profile does not stop the logsheet meta profile from being
            // handled.
            ReturnCode result = ReturnCode.OK;
            // The check is dereferenced at once, so a null check throws a NullReferenceException
            // here before any DataAccess call.
            ILogicSaveProfileAsCurrentProfilesParams parameters = _checkParams.Params;
            // Each profile type is paired with its default in one small dictionary so that the
            // same read-then-maybe-write step runs for both. ASSET and LOG_SHEETME are different
            // keys, so the initializer cannot fail on a duplicate.
            foreach (KeyValuePair<CIPRemoteConstants.ProfileType, int> profile in new Dictionary<CIPRemoteConstants.ProfileType, int> { { CIPRemoteConstants.ProfileType.ASSET, parameters.DefaultProfileID }, { CIPRemoteConstants.ProfileType.LOG_SHEETME, parameters.DefaultLsProfileID } })
            {
                // Reads the user's current session profile of this type; the decision below
                // depends on this value, so the read has to come before any write.
                ReturnCodeGeneric<int> current = DAStatic.Instance.MetadataStatic.GetUserSessionMetaProfileID(profile.Key, parameters.UserID);
                // When the read fails nothing is written for this type, because it is unknown
                // whether the user already has a profile.
                if (current.ReturnCode != ReturnCode.OK)
                {
                    result = current.ReturnCode;
                }
                else if (current.ReturnValue <= 0 && profile.Value > 0)
                {
                    // The read above goes through DAStatic, but this write goes through
                    // DAStaticInternal, under the method name SetUserSessionMeteaProfileID as it
                    // stands.
                    ReturnCode saved = DAStaticInternal.Instance.MetadataStatic.SetUserSessionMeteaProfileID(profile.Key, parameters.UserID, profile.Value);
                    // A failed write replaces whatever code result held, including a read failure
                    // from the profile type handled before it.
                    if (saved != ReturnCode.OK)
                    {
                        result = saved;
                    }
                }
            }
            // The execute object is built even when result is not OK, so a caller has to read the
            // code rather than test the value for null. It is built from the same check that came
            // in, and through that check it holds the params.
            return new ReturnCodeGeneric<ILogicSaveProfileAsCurrentProfilesExecute>(result, LogicFactory.Instance.CreateInstance<ILogicSaveProfileAsCurrentProfilesExecute>(m_LogType, _checkParams));
        }

        public ReturnCode CreateTemporaryProfile(ILogicMetaDataProfile _newProfile) { throw new NotSupportedException("MetaDataStatic.CreateTemporaryProfile: nothing calls it"); }
        public ReturnCode DeleteTemporaryProfile(ILogicMetaDataProfile _profile) { throw new NotSupportedException("MetaDataStatic.DeleteTemporaryProfile: nothing calls it"); }
        public ReturnCodeGeneric<List<ILogicMetaDataUFComboFieldValue>> GetUFComboValues(int _UFProfileDefinitionID, int _ProfileID = -1) { throw new NotSupportedException("MetaDataStatic.GetUFComboValues: nothing calls it"); }
        public ReturnCodeGeneric<List<ILogicMetaDataProfile>> GetProfilesForUserField(int _UFProfileDefinitionID) { throw new NotSupportedException("MetaDataStatic.GetProfilesForUserField: nothing calls it"); }
        public ReturnCodeGeneric<bool> CheckIfUFUsedInProfile(int _UFProfileDefinitionID) { throw new NotSupportedException("MetaDataStatic.CheckIfUFUsedInProfile: nothing calls it"); }
        public ReturnCodeGeneric<List<ILogicBin>> GetBinsUsedUF(int _UFID) { throw new NotSupportedException("MetaDataStatic.GetBinsUsedUF: nothing calls it"); }
        public ReturnCodeGeneric<bool> CheckIfUFUsed(ILogicMetaDataUFProfileDefinition _ufDef) { throw new NotSupportedException("MetaDataStatic.CheckIfUFUsed: nothing calls it"); }
        public ReturnCodeGeneric<List<ILogicMetaDataLogsheetMetaProfile>> LoadLogsheetProfiles() { throw new NotSupportedException("MetaDataStatic.LoadLogsheetProfiles: nothing calls it"); }
        public ReturnCodeGeneric<ILogicMetaDataProfile> CloneProfile(ILogicMetaDataProfile _profile) { throw new NotSupportedException("MetaDataStatic.CloneProfile: nothing calls it"); }
        public ReturnCodeGeneric<bool> IsTypeConversionValid(CIPRemoteConstants.UFType _TypeFrom, CIPRemoteConstants.UFType _TypeTo) { throw new NotSupportedException("MetaDataStatic.IsTypeConversionValid: nothing calls it"); }
        public ReturnCodeGeneric<ILogicMetaDataProfile> LoadCurrentProfile(int _UserID, CIPRemoteConstants.ProfileType _Type) { throw new NotSupportedException("MetaDataStatic.LoadCurrentProfile: nothing calls it"); }
        public ReturnCodeGeneric<List<ILogicMetaDataProfile>> LoadCurrentProfiles() { throw new NotSupportedException("MetaDataStatic.LoadCurrentProfiles: nothing calls it"); }
        public ReturnCodeGeneric<bool> LoadCurrentValues(ILogicMetaDataProfile _Profile, CIPRemoteConstants.ProfileType _Type) { throw new NotSupportedException("MetaDataStatic.LoadCurrentValues: nothing calls it"); }
        public ReturnCodeGeneric<bool> LoadCurrentValues(ILogicMetaDataProfile _Profile, CIPRemoteConstants.ProfileType _Type, ILogicLogsheet _Logsheet) { throw new NotSupportedException("MetaDataStatic.LoadCurrentValues: nothing calls it"); }
        public ReturnCodeGeneric<bool> LoadCurrentValues(ILogicMetaDataProfile _profile, CIPRemoteConstants.ProfileType _type, int _logsheetID) { throw new NotSupportedException("MetaDataStatic.LoadCurrentValues: nothing calls it"); }
        public ReturnCodeGeneric<ILogicMetaDataProfile> LoadDefaultProfile(CIPRemoteConstants.ProfileType _Type) { throw new NotSupportedException("MetaDataStatic.LoadDefaultProfile: nothing calls it"); }
        public ReturnCodeGeneric<ILogicMetaDataProfile> LoadProfile(int _IdProfile) { throw new NotSupportedException("MetaDataStatic.LoadProfile: nothing calls it"); }
        public ReturnCodeGeneric<ILogicMetaDataProfile> LoadValuesUFForLS(ILogicLogsheet _Logsheet) { throw new NotSupportedException("MetaDataStatic.LoadValuesUFForLS: nothing calls it"); }
        public ReturnCodeGeneric<List<ILogicMetaDataLogsheetMetaProfile>> GetLogsheetMetaProfile(ILogicLogsheet _Logsheet) { throw new NotSupportedException("MetaDataStatic.GetLogsheetMetaProfile: nothing calls it"); }
        public ReturnCodeGeneric<List<ILogicCSVProfile>> GetAllCSVProfile(CIPRemoteConstants.CsvProfileApplyToType _ProfileApplyTo) { throw new NotSupportedException("MetaDataStatic.GetAllCSVProfile: nothing calls it"); }
        public ReturnCodeGeneric<ILogicCSVColumnPosibilities> GetCSVColumnPosibilities(ILogicCSVProfile _logicProfile, ILogicLogsheet _ls = null) { throw new NotSupportedException("MetaDataStatic.GetCSVColumnPosibilities: nothing calls it"); }
        public ReturnCodeGeneric<List<ILogicMetaDataProfile>> GetProfiles(bool _onlyActive) { throw new NotSupportedException("MetaDataStatic.GetProfiles: nothing calls it"); }
        public ReturnCodeGeneric<List<ILogicMetaDataProfileUFs>> GetProfileUFsForProfile(ILogicMetaDataProfile _profile) { throw new NotSupportedException("MetaDataStatic.GetProfileUFsForProfile: nothing calls it"); }
        public ReturnCodeGeneric<bool> CheckIfLogSheetProfileIsUsedByLogsheet(ILogicMetaDataLogsheetMetaProfile _logsheetProfile) { throw new NotSupportedException("MetaDataStatic.CheckIfLogSheetProfileIsUsedByLogsheet: nothing calls it"); }
        public ReturnCodeGeneric<bool> CheckIfLogsheetProfileNameExists(string _name) { throw new NotSupportedException("MetaDataStatic.CheckIfLogsheetProfileNameExists: nothing calls it"); }
        public ReturnCodeGeneric<bool> CheckIfLogsheetProfileNameExistsButDifferentID(string _name, int _ID) { throw new NotSupportedException("MetaDataStatic.CheckIfLogsheetProfileNameExistsButDifferentID: nothing calls it"); }
        public ReturnCodeGeneric<bool> CheckIfProfileNameExists(string _name) { throw new NotSupportedException("MetaDataStatic.CheckIfProfileNameExists: nothing calls it"); }
        public ReturnCodeGeneric<bool> CheckIfUFDefinitionNameExist(string _name) { throw new NotSupportedException("MetaDataStatic.CheckIfUFDefinitionNameExist: nothing calls it"); }
        public ReturnCodeGeneric<List<ILogicMetaDataUFProfileDefinition>> GetAllAvailableUFProfileDefinitions() { throw new NotSupportedException("MetaDataStatic.GetAllAvailableUFProfileDefinitions: nothing calls it"); }
        public ReturnCodeGeneric<bool> CheckIfProfileIsUsedByLogsheet(int _ProfileID) { throw new NotSupportedException("MetaDataStatic.CheckIfProfileIsUsedByLogsheet: nothing calls it"); }
        public ReturnCodeGeneric<bool> CheckProfileUsed(int _ProfileID) { throw new NotSupportedException("MetaDataStatic.CheckProfileUsed: nothing calls it"); }
        public ReturnCodeGeneric<bool> UpdateUFInImportedProfile(ILogicMetaDataProfile _LogicProfileResult, List<ILogicMetaDataProfileUFs> _LogicUserFieldNotFoundInOldProfile, List<XMLReturnCode> _errors, CIPRemoteConstants.ApplyProfileType _LastApplyType, CIPRemoteConstants.UFUpdateType _LastUpdateType) { throw new NotSupportedException("MetaDataStatic.UpdateUFInImportedProfile: nothing calls it"); }
        public ReturnCodeGeneric<int> GetUserSessionMetaProfileID(CIPRemoteConstants.ProfileType _Type, int _UserID) { throw new NotSupportedException("MetaDataStatic.GetUserSessionMetaProfileID: nothing calls it"); }
        public ReturnCodeGeneric<Dictionary<int, List<ILogicMetaDataProfileUFs>>> GetProfileUFsLightForAllProfile(bool _onlyActive) { throw new NotSupportedException("MetaDataStatic.GetProfileUFsLightForAllProfile: nothing calls it"); }
        public ReturnCodeGeneric<int> GetNumberOfUserFieldsForProfile(int _ProfileID) { throw new NotSupportedException("MetaDataStatic.GetNumberOfUserFieldsForProfile: nothing calls it"); }
        public ReturnCode ResetCacheCurrentProfile(CIPRemoteConstants.ProfileType _Type) { throw new NotSupportedException("MetaDataStatic.ResetCacheCurrentProfile: nothing calls it"); }
        public ReturnCodeGeneric<ILogicAddComboFieldValueCheck> CreateAddComboFieldValueAction(ILogicMetaDataProfileUFs _profileUFs, string _value) { throw new NotSupportedException("MetaDataStatic.CreateAddComboFieldValueAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicDeleteLogsheetProfilesCheck> CreateDeleteLogsheetProfilesAction(List<ILogicMetaDataLogsheetMetaProfile> _logsheetProfilesToDelete) { throw new NotSupportedException("MetaDataStatic.CreateDeleteLogsheetProfilesAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicSaveDefinitionAndComboValuesForUFCheck> CreateSaveDefinitionAndComboValuesForUFAction(ILogicMetaDataProfileUFs _profileUF) { throw new NotSupportedException("MetaDataStatic.CreateSaveDefinitionAndComboValuesForUFAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicDeleteUFDefinitionsCheck> CreateDeleteUFDefinitionsAction(List<ILogicMetaDataUFProfileDefinition> _ufDefs) { throw new NotSupportedException("MetaDataStatic.CreateDeleteUFDefinitionsAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicSaveProfileCheck> CreateSaveProfileAction(ILogicMetaDataProfile _profile, bool _newProfile) { throw new NotSupportedException("MetaDataStatic.CreateSaveProfileAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicUpdateProfileCheck> CreateUpdateProfileAction(ILogicMetaDataProfile _Profile) { throw new NotSupportedException("MetaDataStatic.CreateUpdateProfileAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicUpdateLogsheetProfileCheck> CreateUpdateLogsheetProfileAction(ILogicMetaDataLogsheetMetaProfile _Profile) { throw new NotSupportedException("MetaDataStatic.CreateUpdateLogsheetProfileAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicSaveCurrentValuesCheck> CreateSaveCurrentValuesAction(int _LogsheetID, ILogicMetaDataProfile _Profile) { throw new NotSupportedException("MetaDataStatic.CreateSaveCurrentValuesAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicSaveCurrentValuesCheck> CreateSaveCurrentValuesAction(CIPRemoteConstants.ProfileType _type, ILogicMetaDataProfile _profile) { throw new NotSupportedException("MetaDataStatic.CreateSaveCurrentValuesAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicSaveValuesCheck> CreateSaveValuesAction(CIPRemoteConstants.ProfileType _Type, int _ObjectID, ILogicMetaDataProfile _Profile) { throw new NotSupportedException("MetaDataStatic.CreateSaveValuesAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicSaveCurrentProfileCheck> CreateSaveCurrentProfileAction(int _UserID, CIPRemoteConstants.ProfileType _Type, ILogicMetaDataProfile _Profile) { throw new NotSupportedException("MetaDataStatic.CreateSaveCurrentProfileAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicSaveCurrentProfileCheck> CreateSaveCurrentProfileAction(int _UserID, CIPRemoteConstants.ProfileType _Type, int _ProfileId) { throw new NotSupportedException("MetaDataStatic.CreateSaveCurrentProfileAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicImportProfileCheck> CreateImportProfileAction(string _filename) { throw new NotSupportedException("MetaDataStatic.CreateImportProfileAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicImportProfileCheck> CreateImportProfileAction(XmlNode _XmlNode, FileInfo _fileInfo) { throw new NotSupportedException("MetaDataStatic.CreateImportProfileAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicDeleteAllUFOfProfileCheck> CreateDeleteAllUFOfProfileAction(int _profileID) { throw new NotSupportedException("MetaDataStatic.CreateDeleteAllUFOfProfileAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicDeleteCSVProfileCheck> CreateDeleteCSVProfileAction(ILogicCSVProfile _profile) { throw new NotSupportedException("MetaDataStatic.CreateDeleteCSVProfileAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicSaveCSVProfileCheck> CreateSaveCSVProfileAction(ILogicCSVProfile _Profile, ILogicCSVColumnPosibilities _columnPosibilities) { throw new NotSupportedException("MetaDataStatic.CreateSaveCSVProfileAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicExportLogSheetProfileV1Check> CreateExportLogSheetProfileV1Action(string _fileName, ILogicLogsheet _Logsheet) { throw new NotSupportedException("MetaDataStatic.CreateExportLogSheetProfileV1Action: nothing calls it"); }
        public ReturnCodeGeneric<ILogicExportLogSheetProfileV1Check> CreateExportLogSheetProfileV1Action(string _fileName, IList<ILogicMetaDataLogsheetMetaProfile> _Logsheetprofiles) { throw new NotSupportedException("MetaDataStatic.CreateExportLogSheetProfileV1Action: nothing calls it"); }
        public ReturnCodeGeneric<ILogicExportLogSheetProfileV2Check> CreateExportLogSheetProfileV2Action(string _fileName, ILogicLogsheet _Logsheet) { throw new NotSupportedException("MetaDataStatic.CreateExportLogSheetProfileV2Action: nothing calls it"); }
        public ReturnCodeGeneric<ILogicExportLogSheetProfileV2Check> CreateExportLogSheetProfileV2Action(string _fileName, IList<ILogicMetaDataLogsheetMetaProfile> _Logsheetprofiles) { throw new NotSupportedException("MetaDataStatic.CreateExportLogSheetProfileV2Action: nothing calls it"); }
        public ReturnCodeGeneric<ILogicExportV1Check> CreateExportV1Action(string _fileName, List<ILogicMetaDataProfile> _profiles) { throw new NotSupportedException("MetaDataStatic.CreateExportV1Action: nothing calls it"); }
        public ReturnCodeGeneric<ILogicExportV2Check> CreateExportV2Action(string _fileName, List<ILogicMetaDataProfile> _profiles) { throw new NotSupportedException("MetaDataStatic.CreateExportV2Action: nothing calls it"); }
        public ReturnCodeGeneric<ILogicNewProfileCheck> CreateNewProfileAction(ILogicMetaDataProfile _Profile) { throw new NotSupportedException("MetaDataStatic.CreateNewProfileAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicCopyProfileCheck> CreateCopyProfileAction(string _ProfileName, ILogicMetaDataProfile _Profile) { throw new NotSupportedException("MetaDataStatic.CreateCopyProfileAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicDeleteProfileCheck> CreateDeleteProfileAction(ILogicMetaDataProfile _profile) { throw new NotSupportedException("MetaDataStatic.CreateDeleteProfileAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicDeletePermanentProfileCheck> CreateDeletePermanentProfileAction(ILogicMetaDataProfile _profile) { throw new NotSupportedException("MetaDataStatic.CreateDeletePermanentProfileAction: nothing calls it"); }
        public ReturnCodeGeneric<ILogicUnDeleteProfileCheck> CreateUnDeleteProfileAction(ILogicMetaDataProfile _profile) { throw new NotSupportedException("MetaDataStatic.CreateUnDeleteProfileAction: nothing calls it"); }
        public event IPEvent<ILogicMetaDataStatic, int>.IPEventEventHandler eMetadataProfileUpdated;
        public event IPEvent<ILogicMetaDataStatic, int>.IPEventEventHandler eMetadataProfileAdded;
        public event IPEvent<ILogicMetaDataStatic, int>.IPEventEventHandler eMetadataProfileDeleted;
        public event IPEvent<ILogicMetaDataStatic, List<ILogicMetaDataUFComboFieldValue>>.IPEventEventHandler eMetadataComboUpdated;
        public XmlNode ExportLogsheetProfileNodeV2(XmlDocument xmlDoc, IList<ILogicMetaDataLogsheetMetaProfile> _Logsheetprofiles) { throw new NotSupportedException("MetaDataStatic.ExportLogsheetProfileNodeV2: nothing calls it"); }
        public XmlNode ExportLogsheetProfileNodeV2(XmlDocument xmlDoc, IList<ILogicMetaDataLogsheetMetaProfile> _Logsheetprofiles, ref Dictionary<int, IDAProfile> _alreadyLoadedProfilesAccumulator) { throw new NotSupportedException("MetaDataStatic.ExportLogsheetProfileNodeV2: nothing calls it"); }
        public ReturnCodeGeneric<bool> ImportLogSheetProfileNodeV2(XmlNode RootNode, out List<XMLReturnCode> ErrorFinalList, out int nbLsProfImported, out int nbProfilesImported, List<string> results, out int newProfileID) { throw new NotSupportedException("MetaDataStatic.ImportLogSheetProfileNodeV2: nothing calls it"); }
        public ReturnCodeGeneric<bool> ImportLogSheetProfileNodeV2(XmlNode RootNode, out List<XMLReturnCode> ErrorFinalList, out int nbLsProfImported, out int nbProfilesImported, List<string> results, out int newProfileID, bool _updateProfile) { throw new NotSupportedException("MetaDataStatic.ImportLogSheetProfileNodeV2: nothing calls it"); }
        public ReturnCodeGeneric<bool> ImportLogSheetProfileNodeV2(XmlNode RootNode, out List<XMLReturnCode> ErrorFinalList, out int nbLsProfImported, out int nbProfilesImported, List<string> results, out int newProfileID, bool _updateProfile, bool storeInDb, List<ILogicMetaDataProfile> listProfile, List<bool> isProfileExistList, List<bool> isUsedProfileList, List<ILogicMetaDataLogsheetMetaProfile> listProfileLs, List<List<ILogicMetaDataProfileUFs>> listUserFieldNotFound, List<bool> isModifiedUFList, List<string> UFProfileGUID, List<string> UFProfileName, List<string> AKProfileGUID, List<string> AKProfileName) { throw new NotSupportedException("MetaDataStatic.ImportLogSheetProfileNodeV2: nothing calls it"); }
        public ReturnCodeGeneric<bool> ImportLogSheetProfileNodeV2(XmlNode RootNode, out int nbLsProfImported, out int newProfileID) { throw new NotSupportedException("MetaDataStatic.ImportLogSheetProfileNodeV2: nothing calls it"); }
        public ReturnCodeGeneric<bool> ImportLogSheetProfileNodeV2(XmlNode RootNode, out int nbLsProfImported, out int newProfileID, bool _updateProfile) { throw new NotSupportedException("MetaDataStatic.ImportLogSheetProfileNodeV2: nothing calls it"); }
        public ReturnCodeGeneric<ILogicMetaDataRcImportProfile> ImportProfile(XmlNode _ProfileNode, List<string> results) { throw new NotSupportedException("MetaDataStatic.ImportProfile: nothing calls it"); }
        public ReturnCodeGeneric<XmlNode> EncodeDataXMLV1( XmlDocument _Document, CIPRemoteConstants.ProfileType _Type, int _ObjectID) { throw new NotSupportedException("MetaDataStatic.EncodeDataXMLV1: nothing calls it"); }
        public ReturnCodeGeneric<XmlNode> EncodeDataXMLV2( XmlDocument _Document, CIPRemoteConstants.ProfileType _Type, int _ObjectID, bool _tagInLowerCase = false, IDAProfile _profile = null, Dictionary<CIPRemoteConstants.ProfileType, Dictionary<int, IDAProfile>> _fullyLoadedProfiles = null) { throw new NotSupportedException("MetaDataStatic.EncodeDataXMLV2: nothing calls it"); }
        public ReturnCodeGeneric<XmlNode> EncodeDataXMLV2( XmlDocument _Document, CIPRemoteConstants.ProfileType _Type, int _ObjectID, string _prefix, string _namespace, XmlElement _parentElemToMergeWith, out bool _merged, Dictionary<CIPRemoteConstants.ProfileType, Dictionary<int, IDAProfile>> _fullyLoadedProfiles = null) { throw new NotSupportedException("MetaDataStatic.EncodeDataXMLV2: nothing calls it"); }
        public ReturnCodeGeneric<XmlNode> EncodeDataXMLV2( XmlDocument _Document, CIPRemoteConstants.ProfileType _Type, int _ObjectID, XmlElement _parentElemToMergeWith, out bool _merged, IDAProfile _providedProfile = null, Dictionary<CIPRemoteConstants.ProfileType, Dictionary<int, IDAProfile>> _fullyLoadedProfiles = null) { throw new NotSupportedException("MetaDataStatic.EncodeDataXMLV2: nothing calls it"); }
        public ReturnCodeGeneric<XmlNode> EncodeDataXMLV2( XmlDocument _Document, CIPRemoteConstants.ProfileType _Type, int _ObjectID, string _prefix, string _namespaceUri, XmlElement _parentElemToMergeWith, out bool _merged, bool _TagNameInLowerCase, bool _nsNotInRootName, Dictionary<CIPRemoteConstants.ProfileType, Dictionary<int, IDAProfile>> _fullyLoadedProfiles = null) { throw new NotSupportedException("MetaDataStatic.EncodeDataXMLV2: nothing calls it"); }
        public ReturnCodeGeneric<XmlNode> EncodeXMLV1(XmlDocument _Document, CIPRemoteConstants.ProfileType _Type, int _ObjectID) { throw new NotSupportedException("MetaDataStatic.EncodeXMLV1: nothing calls it"); }
        public ReturnCodeGeneric<XmlNode> EncodeXMLV2(XmlDocument _Document, CIPRemoteConstants.ProfileType _Type, int _ObjectID, bool _tagNameInLowerCase = false, Dictionary<CIPRemoteConstants.ProfileType, Dictionary<int, IDAProfile>> _fullyLoadedProfiles = null) { throw new NotSupportedException("MetaDataStatic.EncodeXMLV2: nothing calls it"); }
        public ReturnCodeGeneric<XmlNode> EncodeXMLV2( XmlDocument _Document, CIPRemoteConstants.ProfileType _Type, int _ObjectID, XmlElement _parentElemToMergeWith, string _prefix, string _namespace, out bool _merged, bool _tagNameInLowerCase = false, Dictionary<CIPRemoteConstants.ProfileType, Dictionary<int, IDAProfile>> _fullyLoadedProfiles = null) { throw new NotSupportedException("MetaDataStatic.EncodeXMLV2: nothing calls it"); }
        public ReturnCodeGeneric<List<XMLReturnCode>> DecodeAndImportDataXMLV2( XmlNode _UFElement, CIPRemoteConstants.ProfileType _Type, int _ObjectID) { throw new NotSupportedException("MetaDataStatic.DecodeAndImportDataXMLV2: nothing calls it"); }
        public ReturnCode DecodeDataXMLV2(XmlNode _UFElement, IDAProfile _profile, out List<XMLReturnCode> _errors) { throw new NotSupportedException("MetaDataStatic.DecodeDataXMLV2: nothing calls it"); }
        public ReturnCodeGeneric<List<IDAProfileUFs>> GetUserFieldsForProfile(int _ProfileID) { throw new NotSupportedException("MetaDataStatic.GetUserFieldsForProfile: nothing calls it"); }
        public ReturnCodeGeneric<List<XMLReturnCode>> DecodeAndImportDataXMLV1(XmlNode _UFElement, CIPRemoteConstants.ProfileType _Type, int _ObjectID) { throw new NotSupportedException("MetaDataStatic.DecodeAndImportDataXMLV1: nothing calls it"); }
        public ReturnCodeGeneric<ILogicAddComboFieldValueExecute> Execute(ILogicAddComboFieldValueCheck _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicDeleteLogsheetProfilesExecute> Execute(ILogicDeleteLogsheetProfilesCheck _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicSaveDefinitionAndComboValuesForUFExecute> Execute( ILogicSaveDefinitionAndComboValuesForUFCheck _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicSaveCurrentValuesExecute> Execute(ILogicSaveCurrentValuesCheck _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicSaveValuesExecute> Execute(ILogicSaveValuesCheck _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicSaveCurrentProfileExecute> Execute(ILogicSaveCurrentProfileCheck _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicImportProfileExecute> Execute(ILogicImportProfileCheck _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicDeleteAllUFOfProfileExecute> Execute(ILogicDeleteAllUFOfProfileCheck _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicDeleteCSVProfileExecute> Execute(ILogicDeleteCSVProfileCheck _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicSaveCSVProfileExecute> Execute(ILogicSaveCSVProfileCheck _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicExportLogSheetProfileV1Execute> Execute(ILogicExportLogSheetProfileV1Check _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicExportLogSheetProfileV2Execute> Execute(ILogicExportLogSheetProfileV2Check _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicExportV1Execute> Execute(ILogicExportV1Check _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicExportV2Execute> Execute(ILogicExportV2Check _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicUpdateProfileExecute> Execute(ILogicUpdateProfileCheck _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicUpdateLogsheetProfileExecute> Execute(ILogicUpdateLogsheetProfileCheck _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicSaveProfileExecute> Execute(ILogicSaveProfileCheck _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
        public ReturnCodeGeneric<ILogicDeleteUFDefinitionsExecute> Execute(ILogicDeleteUFDefinitionsCheck _checkParams) { throw new NotSupportedException("MetaDataStatic.Execute: nothing calls it"); }
    }

    /// <summary>
    /// Holds the input of the save-profile-as-current-profiles action, that is the user whose
    /// session profiles may be set and the two defaults. Execute treats a default of 0 or less as
    /// no default.
    /// </summary>
    internal class SaveProfileAsCurrentProfilesParams : ActionParamsBase, ILogicSaveProfileAsCurrentProfilesParams
    {
        /// <summary>
        /// The user whose current ASSET and LOG_SHEETME profiles Execute reads and possibly sets.
        /// </summary>
        public int UserID { get; set; }
        /// <summary>
        /// The default for ASSET, written only when the user has no current one and this value is
        /// above 0.
        /// </summary>
        public int DefaultProfileID { get; set; }
        /// <summary>
        /// The default for LOG_SHEETME, under the same rule as DefaultProfileID.
        /// </summary>
        public int DefaultLsProfileID { get; set; }
    }

    /// <summary>
    /// The check of that action. Its question map is keyed by IEmpty, and
    /// CreateSaveProfileAsCurrentProfilesAction adds no question, so its job is to carry the params
    /// to Execute.
    /// </summary>
    internal class SaveProfileAsCurrentProfilesCheck : ActionCheckBase<ILogicSaveProfileAsCurrentProfilesParams, IEmpty>, ILogicSaveProfileAsCurrentProfilesCheck
    {
        /// <summary>
        /// The params given here are the ones Execute later reads back through Params.
        /// </summary>
        public SaveProfileAsCurrentProfilesCheck(ILogicSaveProfileAsCurrentProfilesParams _Params) : base(_Params) { }
    }

    /// <summary>
    /// The execute of that action, which Execute returns built from the check it was given,
    /// whatever the result code.
    /// </summary>
    internal class SaveProfileAsCurrentProfilesExecute : ActionExecuteBase<ILogicSaveProfileAsCurrentProfilesParams, ILogicSaveProfileAsCurrentProfilesCheck, IEmpty>, ILogicSaveProfileAsCurrentProfilesExecute
    {
        /// <summary>
        /// Keeps the check it was built from, and through it the params, for the caller of Execute.
        /// </summary>
        public SaveProfileAsCurrentProfilesExecute(ILogicSaveProfileAsCurrentProfilesCheck _checkParams) : base(_checkParams) { }
    }
}
