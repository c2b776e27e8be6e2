/*
 * Declares the contract of a controller service through which callers load, save, create, copy,
 * delete, import and export metadata profiles, logsheet metadata profiles and CSV profiles. Every
 * member whose name starts with Get or Load takes no Guid, and every other method takes a Guid
 * _parentGuid first. Results come back as a bare ReturnCode, as a ReturnCodeGeneric wrapping the
 * requested object, or as the object alone with no status. Five events report new, modified,
 * deleted or refreshed profiles, each typed with this interface as sender.
 */
using System;
using System.Windows;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Collections.Generic;
using System.Windows.Controls;

namespace TORBETOR.IPDirector.Controler.CtrlLogicMetaDataSL
{
    /// <summary>
    /// Extends ICtrlLogicActionSL, so an implementation must provide that interface's members too;
    /// each method here carries an InfraMethodInfo attribute and each event an InfraEventInfo
    /// attribute, both with a Description and a Name.
    /// </summary>
    public interface ICtrlLogicMetaDataSL : ICtrlLogicActionSL
    {
        
        /// <summary>
        /// Takes the profile type apart from the profile object and returns only a ReturnCode, so
        /// the caller learns success or failure but gets no saved object back.
        /// </summary>
        [InfraMethodInfo(Description = "Save current Profile values in database", Name = "SaveCurrentProfileValue")]
        ReturnCode SaveCurrentProfileValue(Guid _parentGuid, CIPRemoteConstants.ProfileType _Type, ICtrlMetaDataProfile _Profile);
        /// <summary>
        /// Wraps the profile in ReturnCodeGeneric so a status travels with it; LoadDefaultProfile
        /// takes the same ProfileType and returns the same wrapped type.
        /// </summary>
        [InfraMethodInfo(Description = "Retrieve the current or default Profile values", Name = "LoadCurrentOrDefaultValues")]
        ReturnCodeGeneric<ICtrlMetaDataProfile> LoadCurrentOrDefaultValues(CIPRemoteConstants.ProfileType _Type);
        /// <summary>
        /// Returns the observable collection directly, with no ReturnCode, so no status travels
        /// with the result.
        /// </summary>
        [InfraMethodInfo(Description = "Gets all the Metadata Profiles", Name = "GetLogsheetMetaDataProfiles")]
        ICtrlObservableCollection<ICtrlMetaDataLogsheetMetaProfile> GetLogsheetMetaDataProfiles();
        [InfraMethodInfo(Description = "Gets Metadata Profiles by logsheet", Name = "GetLogsheetMetaDataProfile(ICtrlLogsheet _Logsheet)")]
        ReturnCodeGeneric<ICtrlMetaDataLogsheetMetaProfile> GetLogsheetMetaDataProfile(ICtrlLogsheet _Logsheet);
        /// <summary>
        /// This and GetLogsheetProfileAK take the same logsheet meta profile and return a bare
        /// ICtrlMetaDataProfile with no status; callers choose UF or AK by which one they call.
        /// </summary>
        [InfraMethodInfo(Description = "Gets Logsheet profiles by _logsheetMetaProfile", Name = "GetLogsheetProfileUF(ICtrlLogsheet _Logsheet)")]
        ICtrlMetaDataProfile GetLogsheetProfileUF(ICtrlMetaDataLogsheetMetaProfile _logsheetMetaProfile);
        [InfraMethodInfo(Description = "Gets logsheet profiles by _logsheetMetaProfile", Name = "GetLogsheetProfileAK(ICtrlLogsheet _Logsheet)")]
        ICtrlMetaDataProfile GetLogsheetProfileAK(ICtrlMetaDataLogsheetMetaProfile _logsheetMetaProfile);
        [InfraMethodInfo(Description = "Delete CSV profile", Name = "DeleteCSVProfile")]
        ReturnCode DeleteCSVProfile(Guid _parentGuid, ICtrlCSVProfile _toDel);
        /// <summary>
        /// The null default for _csvProfilename is declared on the interface, so a call made
        /// through an ICtrlLogicMetaDataSL reference that omits the name passes null, whatever
        /// default an implementing class declares.
        /// </summary>
        [InfraMethodInfo(Description = "Create a new CSV profile", Name = "CreateNewCSVProfile")]
        ReturnCode CreateNewCSVProfile (Guid _parentGuid, ICtrlCSVColumnPosibilities _columnPosibilities, string _csvProfilename = null);
        [InfraMethodInfo(Description = "Choose a CSV profile ", Name = "ChooseCSVProfile")]
        ReturnCodeGeneric<ICtrlCSVProfile> ChooseCSVProfile(Guid _parentGuid, CIPRemoteConstants.CsvProfileApplyToType _profileFor );
        /// <summary>
        /// _ctrlLogsheet defaults to null in the same way, so callers may omit the logsheet.
        /// </summary>
        [InfraMethodInfo(Description = "Choose columns for CSV profile", Name = "ChooseCSVChooseColumns")]
        ReturnCodeGeneric<ICtrlCSVColumnPosibilities> ChooseCSVChooseColumns(Guid _parentGuid, ICtrlCSVProfile _csvProfile, ICtrlLogsheet _ctrlLogsheet = null);
        [InfraMethodInfo(Description = "get profiles", Name = "GetProfiles")]
        ReturnCodeGeneric<ICtrlObservableCollection<ICtrlMetaDataProfile>> GetProfiles(bool _onlyActive);
        [InfraMethodInfo(Description = "Load UF for profile", Name = "LoadProfileUFs")]
        ReturnCode LoadProfileUFs(ICtrlMetaDataProfile _profile);
        [InfraMethodInfo(Description = "Load values for profile", Name = "LoadValuesUFForLS")]
        ReturnCodeGeneric<ICtrlMetaDataProfile> LoadValuesUFForLS(ICtrlLogsheet _Logsheet);
        /// <summary>
        /// Returns only a ReturnCode, so loaded values reach the caller, if at all, through the
        /// _profile object passed in; _Logsheet defaults to null as the optional parameters above
        /// do.
        /// </summary>
        [InfraMethodInfo(Description = "Load current values for profile", Name = "LoadCurrentValues ")]
        ReturnCode LoadCurrentValues(ICtrlMetaDataProfile _profile, CIPRemoteConstants.ProfileType _Type, ICtrlLogsheet _Logsheet = null);
        /// <summary>
        /// The only member that identifies a profile by an int ID; the others pass profile objects,
        /// a logsheet or a ProfileType.
        /// </summary>
        [InfraMethodInfo(Description = "Load profile", Name = "LoadProfile")]
        ReturnCodeGeneric<ICtrlMetaDataProfile> LoadProfile(int _ProfileID);
        [InfraMethodInfo(Description = "Save current values for Metadata profile", Name = "SaveCurrentValues")]
        ReturnCode SaveCurrentValues(Guid _parentGuid, ICtrlLogsheet _Logsheet, ICtrlMetaDataProfile _Profile);  
        [InfraMethodInfo(Description = "Export current Logsheet profile", Name = "ExportCurrentLogsheetProfile")]
        ReturnCode ExportCurrentLogsheetProfile(Guid _parentGuid, ICtrlLogsheet _Logsheet);
        [InfraMethodInfo(Description = "Add combobox value", Name = "ProfileUFsAddComboBoxValue")]
        ReturnCode ProfileUFsAddComboBoxValue(Guid _parentGuid, ICtrlMetaDataProfileUFs _metaDataProfileUFs);
        /// <summary>
        /// Takes a List, so one call can act on several logsheet meta profiles; EditProfile,
        /// CopyProfile, DeleteProfile, UndeleteProfile and ExportSelectedProfiles take lists of
        /// profiles the same way.
        /// </summary>
        [InfraMethodInfo(Description = "Delete Metadata log sheet profile", Name = "DeleteLogSheetProfile")]
        ReturnCode DeleteLogSheetProfile(Guid _parentGuid, List<ICtrlMetaDataLogsheetMetaProfile> _listMetaProfile);
        [InfraMethodInfo(Description = "Export selected Metadata LogSheetProfiles", Name = "ExportSelectedLogSheetProfile")]
        ReturnCode ExportSelectedLogSheetProfiles(Guid _parentGuid, List<ICtrlMetaDataLogsheetMetaProfile> _LogsheetProfiles);
        [InfraMethodInfo(Description = "Load default profile", Name = "LoadDefaultProfile")]
        ReturnCodeGeneric<ICtrlMetaDataProfile> LoadDefaultProfile(CIPRemoteConstants.ProfileType _Type);
        [InfraMethodInfo(Description = "new profile", Name = "NewProfile")]
        ReturnCode NewProfile(Guid _parentGuid);
        [InfraMethodInfo(Description = "Edit profile", Name = "EditProfile")]
        ReturnCode EditProfile(Guid _parentGuid, List<ICtrlMetaDataProfile> _profiles);
        [InfraMethodInfo(Description = "Copy profile", Name = "CopyProfile")]
        ReturnCode CopyProfile(Guid _parentGuid, List<ICtrlMetaDataProfile> _profiles);
        [InfraMethodInfo(Description = "Delete profile", Name = "DeleteProfile")]
        ReturnCode DeleteProfile(Guid _parentGuid, List<ICtrlMetaDataProfile> _profiles);
        [InfraMethodInfo(Description = "Undelete profile", Name = "UndeleteProfile")]
        ReturnCode UndeleteProfile(Guid _parentGuid, List<ICtrlMetaDataProfile> _profiles);
        /// <summary>
        /// DataGridBeginningEditEventArgs is the WPF DataGrid.BeginningEdit payload; the grid keeps
        /// the cell out of edit mode when its Cancel flag is set, and it reacts to that flag, not
        /// to the returned ReturnCode.
        /// </summary>
        [InfraMethodInfo(Description = "Log sheet profile can only allow edit cell if it is not modify column", Name = "LogsheetProfileBeginningEdit")]
        ReturnCode LogsheetProfileBeginningEdit(Guid _parentGuid, DataGridBeginningEditEventArgs _args);
        /// <summary>
        /// Takes only the Guid, so the caller does not pass in which profiles are imported.
        /// </summary>
        [InfraMethodInfo(Description = "import profiles and refresh list", Name = "ImportSelectedProfiles")]
        ReturnCode ImportSelectedProfiles(Guid _parentGuid);
        [InfraMethodInfo(Description = "Export profiles", Name = "ExportSelectedProfiles")]
        ReturnCode ExportSelectedProfiles(Guid _parentGuid, List<ICtrlMetaDataProfile> _profiles);
        [InfraMethodInfo(Description = "Export current profiles", Name = "ExportCurrentProfiles")]
        ReturnCode ExportCurrentProfiles(Guid _parentGuid);
        [InfraMethodInfo(Description = "Update profile", Name = "UpdateProfile")]
        ReturnCode UpdateProfile(Guid _parentGuid, ICtrlMetaDataProfile _Profile);
        [InfraMethodInfo(Description = "Update Log sheet profile", Name = "UpdateLogsheetProfile")]
        ReturnCode UpdateLogsheetProfile(Guid _parentGuid, ICtrlMetaDataLogsheetMetaProfile _Profile);

        /// <summary>
        /// Handlers are typed through IPEvent with this interface first and the payload second;
        /// here the payload is one profile, and the next event does the same for a logsheet meta
        /// profile.
        /// </summary>
        [InfraEventInfo(Description = "New or Modified profile ", Name = "NewOrModifiedProfile")]
        event IPEvent<ICtrlLogicMetaDataSL, ICtrlMetaDataProfile>.IPEventEventHandler eNewOrModifiedProfile;

        [InfraEventInfo(Description = "New or Modified Logsheet profile ", Name = "NewOrModifiedLogsheetProfile")]
        event IPEvent<ICtrlLogicMetaDataSL, ICtrlMetaDataLogsheetMetaProfile>.IPEventEventHandler eNewOrModifiedLogsheetProfile;

        /// <summary>
        /// This event and eDeleteProfiles carry a whole List, so a handler may receive several
        /// profiles in one raise.
        /// </summary>
        [InfraEventInfo(Description = "Modified profiles ", Name = "eModifiedProfiles")]
        event IPEvent<ICtrlLogicMetaDataSL, List<ICtrlMetaDataProfile>>.IPEventEventHandler eModifiedProfiles;

        [InfraEventInfo(Description = "Delete profiles ", Name = "eDeleteProfiles")]
        event IPEvent<ICtrlLogicMetaDataSL, List<ICtrlMetaDataProfile>>.IPEventEventHandler eDeleteProfiles;

        /// <summary>
        /// The IEmpty payload carries no data, so handlers get no profiles with this notice.
        /// </summary>
        [InfraEventInfo(Description = "refresh profiles ", Name = "eRefreshProfiles")]
        event IPEvent<ICtrlLogicMetaDataSL, IEmpty>.IPEventEventHandler eRefreshProfiles;
    }
}
