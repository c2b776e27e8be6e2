/*
 * Declares the internal side of the static metadata logic: XML export and import of logsheet
 * profiles and single profiles, encoding and decoding of per-object profile data in a V1 and a V2
 * XML form, and one Execute overload per action check type. Results come back wrapped in
 * ReturnCodeGeneric or ReturnCode, and XML problems are reported as lists of XMLReturnCode. Many
 * V2 encode overloads accept an optional dictionary of IDAProfile entries, keyed by profile type
 * and then by int id, so a caller can hand the same dictionary to a series of calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    /// <summary>
    /// An implementing class has to satisfy both the public static metadata contract and the
    /// action-manager base contract.
    /// </summary>
    internal interface ILogicInternalMetaDataStatic : ILogicMetaDataStatic, ILogicMngtActionBase
    {
        /// <summary>
        /// Takes the XmlDocument that owns the returned node, together with the logsheet
        /// metaprofiles to write.
        /// </summary>
        XmlNode ExportLogsheetProfileNodeV2(XmlDocument xmlDoc,
            IList<ILogicMetaDataLogsheetMetaProfile> _Logsheetprofiles);

        /// <summary>
        /// The accumulator is passed by ref, so the implementation may replace the caller's
        /// dictionary, and not only add entries to it.
        /// </summary>
        XmlNode ExportLogsheetProfileNodeV2(XmlDocument xmlDoc,
            IList<ILogicMetaDataLogsheetMetaProfile> _Logsheetprofiles,
            ref Dictionary<int, IDAProfile> _alreadyLoadedProfilesAccumulator);

        /// <summary>
        /// The counts, the error list and the new profile id are out parameters, so every normal
        /// return must assign them; the results list belongs to the caller.
        /// </summary>
        ReturnCodeGeneric<bool> ImportLogSheetProfileNodeV2(XmlNode RootNode,
            out List<XMLReturnCode> ErrorFinalList,
            out int nbLsProfImported, out int nbProfilesImported, List<string> results, out int newProfileID);

        /// <summary>
        /// Same as the overload above, with an added _updateProfile flag.
        /// </summary>
        ReturnCodeGeneric<bool> ImportLogSheetProfileNodeV2(XmlNode RootNode,
                out List<XMLReturnCode> ErrorFinalList,
                out int nbLsProfImported, out int nbProfilesImported, List<string> results, out int newProfileID,
                bool _updateProfile);

        /// <summary>
        /// This is the widest import overload: it adds a storeInDb flag and many caller-allocated
        /// lists that the caller keeps and can read after the call.
        /// </summary>
        ReturnCodeGeneric<bool> ImportLogSheetProfileNodeV2(XmlNode RootNode,
                out List<XMLReturnCode> ErrorFinalList,
                out int nbLsProfImported, out int nbProfilesImported, List<string> results, out int newProfileID,
                bool _updateProfile, bool storeInDb, List<ILogicMetaDataProfile> listProfile,
                List<bool> isProfileExistList, List<bool> isUsedProfileList,
                List<ILogicMetaDataLogsheetMetaProfile> listProfileLs,
                List<List<ILogicMetaDataProfileUFs>> listUserFieldNotFound,
                List<bool> isModifiedUFList, List<string> UFProfileGUID, List<string> UFProfileName,
                List<string> AKProfileGUID, List<string> AKProfileName);

        /// <summary>
        /// This shortened form gives back no error list; only the imported count and the new
        /// profile id come back.
        /// </summary>
        ReturnCodeGeneric<bool> ImportLogSheetProfileNodeV2(XmlNode RootNode,
            out int nbLsProfImported, out int newProfileID);

        ReturnCodeGeneric<bool> ImportLogSheetProfileNodeV2(XmlNode RootNode,
                    out int nbLsProfImported, out int newProfileID, bool _updateProfile);

        /// <summary>
        /// Import the provided Profile from its xml format.
        /// occurrence: 0..unbounded
        /// </summary>
        /// <param name="_ProfileNode"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicMetaDataRcImportProfile> ImportProfile(XmlNode _ProfileNode, List<string> results);

        /// <summary>
        /// load the value related to this type and this object into the ProfileTemplate
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_ObjectID"></param>
        /// <param name="_LoadValuesInThisPropfile"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicMetaDataProfile> LoadValues(
            CIPRemoteConstants.ProfileType _Type, int _ObjectID, IDAProfile _LoadValuesInThisPropfile);


#pragma warning disable 1591
        /// <summary>
        /// Takes no optional parameters, unlike the V2 encoders below.
        /// </summary>
        ReturnCodeGeneric<XmlNode> EncodeDataXMLV1(
            XmlDocument _Document, CIPRemoteConstants.ProfileType _Type, int _ObjectID);

        /// <summary>
        /// Defaults written on interface members apply when the call goes through this interface
        /// type, so omitted arguments become false and null here.
        /// </summary>
        ReturnCodeGeneric<XmlNode> EncodeDataXMLV2(
            XmlDocument _Document, CIPRemoteConstants.ProfileType _Type, int _ObjectID, bool _tagInLowerCase = false,
            IDAProfile _profile = null,
            Dictionary<CIPRemoteConstants.ProfileType, Dictionary<int, IDAProfile>> _fullyLoadedProfiles = null);

        /// <summary>
        /// _merged is an out parameter and must be assigned on every normal return, as in every
        /// overload that takes a parent element.
        /// </summary>
        ReturnCodeGeneric<XmlNode> EncodeDataXMLV2(
            XmlDocument _Document, CIPRemoteConstants.ProfileType _Type, int _ObjectID,
            string _prefix, string _namespace, XmlElement _parentElemToMergeWith, out bool _merged,
            Dictionary<CIPRemoteConstants.ProfileType, Dictionary<int, IDAProfile>> _fullyLoadedProfiles =
                null);

        ReturnCodeGeneric<XmlNode> EncodeDataXMLV2(
            XmlDocument _Document, CIPRemoteConstants.ProfileType _Type, int _ObjectID,
            XmlElement _parentElemToMergeWith, out bool _merged, IDAProfile _providedProfile = null,
            Dictionary<CIPRemoteConstants.ProfileType, Dictionary<int, IDAProfile>> _fullyLoadedProfiles =
                null);

        /// <summary>
        /// This overload is the only one that takes both the lower-case tag flag and
        /// _nsNotInRootName, and neither has a default.
        /// </summary>
        ReturnCodeGeneric<XmlNode> EncodeDataXMLV2(
            XmlDocument _Document, CIPRemoteConstants.ProfileType _Type, int _ObjectID,
            string _prefix, string _namespaceUri, XmlElement _parentElemToMergeWith, out bool _merged,
            bool _TagNameInLowerCase, bool _nsNotInRootName,
            Dictionary<CIPRemoteConstants.ProfileType, Dictionary<int, IDAProfile>> _fullyLoadedProfiles =
                null);

        ReturnCodeGeneric<XmlNode> EncodeXMLV1(XmlDocument _Document, CIPRemoteConstants.ProfileType _Type, int _ObjectID);

        ReturnCodeGeneric<XmlNode> EncodeXMLV2(XmlDocument _Document, CIPRemoteConstants.ProfileType _Type,
            int _ObjectID, bool _tagNameInLowerCase = false,
            Dictionary<CIPRemoteConstants.ProfileType, Dictionary<int, IDAProfile>> _fullyLoadedProfiles =
                null);

        ReturnCodeGeneric<XmlNode> EncodeXMLV2(
            XmlDocument _Document, CIPRemoteConstants.ProfileType _Type, int _ObjectID, XmlElement _parentElemToMergeWith,
            string _prefix, string _namespace, out bool _merged, bool _tagNameInLowerCase = false,
            Dictionary<CIPRemoteConstants.ProfileType, Dictionary<int, IDAProfile>> _fullyLoadedProfiles =
                null);

        /// <summary>
        /// Decoding overloads return their XML errors either inside the result or through an out
        /// list.
        /// </summary>
        ReturnCodeGeneric<List<XMLReturnCode>> DecodeAndImportDataXMLV2(
            XmlNode _UFElement, CIPRemoteConstants.ProfileType _Type, int _ObjectID);

        /// <summary>
        /// Works on a supplied IDAProfile rather than on a type and object id.
        /// </summary>
        ReturnCode DecodeDataXMLV2(XmlNode _UFElement, IDAProfile _profile, out List<XMLReturnCode> _errors);

        ReturnCodeGeneric<List<IDAProfileUFs>> GetUserFieldsForProfile(int _ProfileID);

        ReturnCodeGeneric<List<XMLReturnCode>> DecodeAndImportDataXMLV1(XmlNode _UFElement,
            CIPRemoteConstants.ProfileType _Type, int _ObjectID);

        /// <summary>
        /// The compiler picks the Execute overload from the static type of the check object, and
        /// each check type maps to its own execute result type.
        /// </summary>
        ReturnCodeGeneric<ILogicAddComboFieldValueExecute> Execute(ILogicAddComboFieldValueCheck _checkParams);

        ReturnCodeGeneric<ILogicDeleteLogsheetProfilesExecute> Execute(ILogicDeleteLogsheetProfilesCheck _checkParams);

        ReturnCodeGeneric<ILogicSaveDefinitionAndComboValuesForUFExecute> Execute(
            ILogicSaveDefinitionAndComboValuesForUFCheck _checkParams);

        ReturnCodeGeneric<ILogicSaveCurrentValuesExecute> Execute(ILogicSaveCurrentValuesCheck _checkParams);

        ReturnCodeGeneric<ILogicSaveProfileAsCurrentProfilesExecute> Execute(
            ILogicSaveProfileAsCurrentProfilesCheck _checkParams);

        ReturnCodeGeneric<ILogicSaveValuesExecute> Execute(ILogicSaveValuesCheck _checkParams);

        ReturnCodeGeneric<ILogicSaveCurrentProfileExecute> Execute(ILogicSaveCurrentProfileCheck _checkParams);

        ReturnCodeGeneric<ILogicImportProfileExecute> Execute(ILogicImportProfileCheck _checkParams);

        ReturnCodeGeneric<ILogicDeleteAllUFOfProfileExecute> Execute(ILogicDeleteAllUFOfProfileCheck _checkParams);

        ReturnCodeGeneric<ILogicDeleteCSVProfileExecute> Execute(ILogicDeleteCSVProfileCheck _checkParams);

        ReturnCodeGeneric<ILogicSaveCSVProfileExecute> Execute(ILogicSaveCSVProfileCheck _checkParams);

        ReturnCodeGeneric<ILogicExportLogSheetProfileV1Execute> Execute(ILogicExportLogSheetProfileV1Check _checkParams);

        ReturnCodeGeneric<ILogicExportLogSheetProfileV2Execute> Execute(ILogicExportLogSheetProfileV2Check _checkParams);

        ReturnCodeGeneric<ILogicExportV1Execute> Execute(ILogicExportV1Check _checkParams);

        ReturnCodeGeneric<ILogicExportV2Execute> Execute(ILogicExportV2Check _checkParams);

        ReturnCodeGeneric<ILogicUpdateProfileExecute> Execute(ILogicUpdateProfileCheck _checkParams);

        ReturnCodeGeneric<ILogicUpdateLogsheetProfileExecute> Execute(ILogicUpdateLogsheetProfileCheck _checkParams);

        ReturnCodeGeneric<ILogicSaveProfileExecute> Execute(ILogicSaveProfileCheck _checkParams);

        ReturnCodeGeneric<ILogicDeleteUFDefinitionsExecute> Execute(ILogicDeleteUFDefinitionsCheck _checkParams);

#pragma warning restore 1591
    }
}
