/*
 * Builds controller objects for the clip, print, target, waiting-form, shuttle, software-player,
 * filter, metadata, video-panel, licence and user-management interfaces, with one method per
 * interface. Every method takes a creator string and a parent-window Guid, sometimes with extra
 * arguments, and passes them to m_InstanceManagement.CreateInstance with the interface as the type
 * argument. The created object then goes straight to the static
 * ControlerManagement.ControlerManagement.AddInstance, and whatever that call returns is the
 * method's result. No method keeps state of its own, checks its arguments or catches exceptions,
 * so all validation and failure handling lie in those two calls.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler
{
    internal sealed partial class CtrlFactory : Infrastructure.FactoryBase
    {
        /// <summary>
        /// Creates the make-clip controller. As in every sibling here, the creator string and
        /// parent-window Guid are passed on untouched, so a null creator or Guid.Empty is not
        /// rejected at this level and reaches CreateInstance as given.
        /// </summary>
        internal CtrlClipManager.ICtrlMakeClip CreateClipManagerICtrlMakeClip(String _creator, Guid _ParentWindowGuid)
        {
            // C# fixes the evaluation order: CreateInstance runs first and its result becomes the
            // argument of AddInstance. If CreateInstance throws, AddInstance is never called and
            // nothing is registered. The caller receives the value returned by AddInstance, not
            // the raw CreateInstance result.
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlClipManager.ICtrlMakeClip>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The edit-clip controller follows the same create-then-register path as the make-clip
        /// one; only the interface type argument differs.
        /// </summary>
        internal CtrlClipManager.ICtrlEditClip CreateClipManagerICtrlEditClip(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlClipManager.ICtrlEditClip>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Copy-clip controller, created and registered exactly as above.
        /// </summary>
        internal CtrlClipManager.ICtrlCopyClip CreateClipManagerICtrlCopyClip(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlClipManager.ICtrlCopyClip>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// This ICtrlDate is the CtrlClipManager one. CtrlFilters also has an ICtrlDate (see
        /// CreateFiltersICtrlDate), and only the namespace qualifier tells them apart, so the
        /// qualifier must stay on both the return type and the type argument.
        /// </summary>
        internal CtrlClipManager.ICtrlDate CreateClipManagerICtrlDate(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlClipManager.ICtrlDate>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Move-clip controller, built by the same create-then-register path.
        /// </summary>
        internal CtrlClipManager.ICtrlMoveClip CreateClipManagerICtrlMoveClip(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlClipManager.ICtrlMoveClip>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Asset-item selection controller for the clip group. It is distinct from
        /// CtrlFilters.ICtrlAssetItem further down, which has its own factory method.
        /// </summary>
        internal CtrlClipManager.ICtrlSelectAssetItems CreateClipManagerICtrlSelectAssetItems(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlClipManager.ICtrlSelectAssetItems>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The method name says IPClipManagerStatus while the interface is
        /// CtrlClipManager.ICtrlStatus, so a search by the interface name alone will not match this
        /// method's name.
        /// </summary>
        internal CtrlClipManager.ICtrlStatus CreateClipManagerICtrlIPClipManagerStatus(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlClipManager.ICtrlStatus>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Delete-clip controller, built like the other clip controllers.
        /// </summary>
        internal CtrlClipManager.ICtrlDeleteClip CreateClipManagerICtrlDeleteClip(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlClipManager.ICtrlDeleteClip>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// This is the only method here for the CtrlPrintManager group, and it uses the same
        /// creator-plus-Guid signature.
        /// </summary>
        internal CtrlPrintManager.ICtrlPrintParameters CreateControlerPrintParameters(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlPrintManager.ICtrlPrintParameters>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The target-manager controllers start here. Directory, new-target and remove-target all
        /// share the two-argument form.
        /// </summary>
        internal CtrlTargetManager.ICtrlDirectory CreateTargetManagerICtrlDirectory(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlTargetManager.ICtrlDirectory>(_creator, _ParentWindowGuid));
        }

        internal CtrlTargetManager.ICtrlNewTarget CreateTargetManagerICtrlNewTarget(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlTargetManager.ICtrlNewTarget>(_creator, _ParentWindowGuid));
        }

        internal CtrlTargetManager.ICtrlRemoveTarget CreateTargetManagerICtrlRemoveTarget(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlTargetManager.ICtrlRemoveTarget>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Unlike the other target controllers, this one needs an ICtrlTransferMonitoringControl,
        /// which is passed as the third CreateInstance argument after the creator and Guid. A
        /// caller can get one from CreateTargetManagerICtrlTransferMonitoringControl just below, so
        /// that call comes first when both objects come from this factory.
        /// </summary>
        internal CtrlTargetManager.ICtrlTransferMonitoring CreateTargetManagerICtrlTransferMonitoring(String _creator, Guid _ParentWindowGuid, CtrlTargetManager.ICtrlTransferMonitoringControl _controlControler)
        {
			// The control controller is passed on as given. This method neither checks it for null
			// nor registers it again; only the new monitoring controller goes to AddInstance here.
			return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlTargetManager.ICtrlTransferMonitoring>(_creator, _ParentWindowGuid, _controlControler));
        }

    	/// <summary>
    	/// Produces the control object that CreateTargetManagerICtrlTransferMonitoring takes, and
    	/// registers it through AddInstance on its own.
    	/// </summary>
    	internal CtrlTargetManager.ICtrlTransferMonitoringControl CreateTargetManagerICtrlTransferMonitoringControl(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlTargetManager.ICtrlTransferMonitoringControl>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Uses the string keyword instead of String. Both name the same System.String type, so the
        /// signature matches the other methods.
        /// </summary>
        internal CtrlTargetManager.ICtrlSendToList CreateICtrlSendToList(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlTargetManager.ICtrlSendToList>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Waiting-form group: this controller and the report controller below are built the same
        /// way.
        /// </summary>
        internal CtrlWaitingForm.ICtrlWaitingForm CreateWaitingFormICtrlWaitingForm(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlWaitingForm.ICtrlWaitingForm>(_creator, _ParentWindowGuid));
        }

        internal CtrlWaitingForm.ICtrlReport CreateWaitingFormICtrlReport(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlWaitingForm.ICtrlReport>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The latest-created-clip collection is an extra parameter placed before the Guid in the
        /// signature.
        /// </summary>
        internal CtrlShuttlePro.ICtrlLastClip CreateShuttleProICtrlLastClip(string _creator, CtrlData.ICtrlObservableCollection<CtrlData.ICtrlClipSummary> _LatestCreatedClip, Guid _ParentWindowGuid)
        {
            // Here the Guid is passed third, after the collection, whereas most methods in this
            // class pass it second. The collection reference itself is passed on, so this method
            // makes no copy of the collection.
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlShuttlePro.ICtrlLastClip>(_creator, _LatestCreatedClip, _ParentWindowGuid));
        }

        /// <summary>
        /// The ShuttleProCtrlSelectMode value is passed between the creator and the Guid, in the
        /// same position it has in the parameter list.
        /// </summary>
        internal CtrlShuttlePro.ICtrlSelect CreateShuttleProICtrlSelect(string _creator, CtrlShuttlePro.ShuttleProCtrlSelectMode _shuttleProCtrlSelectMode, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlShuttlePro.ICtrlSelect>(_creator, _shuttleProCtrlSelectMode, _ParentWindowGuid));
        }

        /// <summary>
        /// The XT variant needs no mode argument and uses the plain two-argument form.
        /// </summary>
        internal CtrlShuttlePro.ICtrlSelectXT CreateShuttleProICtrlSelectXT(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlShuttlePro.ICtrlSelectXT>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Software-player controller; the fullscreen variant below takes an additional source
        /// Guid.
        /// </summary>
        internal CtrlSoftwarePlayer.ICtrlSoftwarePlayer CreateCtrlSoftwarePlayer(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlSoftwarePlayer.ICtrlSoftwarePlayer>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Two Guid parameters sit side by side: the parent window and the fullscreen source.
        /// Because both have the same type, swapping them at a call site compiles without error, so
        /// watch the argument order.
        /// </summary>
        internal CtrlSoftwarePlayer.ICtrlFullscreenSoftwarePlayer CreateICtrlFullscreenSoftwarePlayer(String _creator, Guid _ParentWindowGuid, Guid _fullscreenSoftwarePlayerSourceGuid)
        {
            // Both Guids are passed in parameter order, parent window first and then the source.
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlSoftwarePlayer.ICtrlFullscreenSoftwarePlayer>(_creator, _ParentWindowGuid, _fullscreenSoftwarePlayerSourceGuid));
        }

        /// <summary>
        /// The filter controllers begin here. Every one of them (asset item, combo, date, duration,
        /// number, send-to, time code, select columns and keywords) takes only the creator and the
        /// parent-window Guid.
        /// </summary>
        internal CtrlFilters.ICtrlAssetItem CreateFiltersICtrlAssetItem(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlFilters.ICtrlAssetItem>(_creator, _ParentWindowGuid));
        }

        internal CtrlFilters.ICtrlCombo CreateFiltersICtrlCombo(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlFilters.ICtrlCombo>(_creator, _ParentWindowGuid));
        }

        internal CtrlFilters.ICtrlDate CreateFiltersICtrlDate(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlFilters.ICtrlDate>(_creator, _ParentWindowGuid));
        }

        internal CtrlFilters.ICtrlDuration CreateFiltersICtrlDuration(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlFilters.ICtrlDuration>(_creator, _ParentWindowGuid));
        }

        internal CtrlFilters.ICtrlNumber CreateFiltersICtrlNumber(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlFilters.ICtrlNumber>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The send-to filter controller is a different interface from
        /// CtrlTargetManager.ICtrlSendToList, which is created earlier.
        /// </summary>
        internal CtrlFilters.ICtrlSendTo CreateFiltersICtrlSendTo(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlFilters.ICtrlSendTo>(_creator, _ParentWindowGuid));
        }

        internal CtrlFilters.ICtrlTimeCode CreateFiltersICtrlTimeCode(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlFilters.ICtrlTimeCode>(_creator, _ParentWindowGuid));
        }

        internal CtrlFilters.ICtrlSelectColumns CreateFiltersICtrlSelectColumns(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlFilters.ICtrlSelectColumns>(_creator, _ParentWindowGuid));
        }

        internal CtrlFilters.ICtrlKeywords CreateFiltersICtrlKeywords(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlFilters.ICtrlKeywords>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The metadata controllers begin here. Most take only the two standard arguments, while
        /// add-new-combo-value, new-profile and new-UF take extra ones.
        /// </summary>
        internal CtrlMetaData.ICtrlDeleteOption CreateMetadataICtrlDeleteOption(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlMetaData.ICtrlDeleteOption>(_creator, _ParentWindowGuid));
        }

        internal CtrlMetaData.ICtrlConfirmImportProfile CreateMetadataICtrlConfirmImportProfile(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlMetaData.ICtrlConfirmImportProfile>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// List&lt;String&gt; is the reason System.Collections.Generic is imported. The
        /// restricted-values list is passed on as the same reference without any check, so a null
        /// or empty list reaches CreateInstance as is.
        /// </summary>
        internal CtrlMetaData.ICtrlAddNewComboValue CreateMetadataICtrlAddNewComboValue(String _creator, Guid _ParentWindowGuid, List<String> _restrictedValues)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlMetaData.ICtrlAddNewComboValue>(_creator, _ParentWindowGuid, _restrictedValues));
        }

        internal CtrlMetaData.ICtrlImportResult CreateMetadataICtrlImportResult(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlMetaData.ICtrlImportResult>(_creator, _ParentWindowGuid));
        }

        internal CtrlMetaData.ICtrlMetadataValues CreateMetadataICtrlMetadataValues(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlMetaData.ICtrlMetadataValues>(_creator, _ParentWindowGuid));
        }

        internal CtrlMetaData.ICtrlNewName CreateMetadataICtrlNewName(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlMetaData.ICtrlNewName>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The profile object and the _newProfile flag are passed in that order after the Guid.
        /// This method gives the flag no meaning of its own and does not test the profile for null.
        /// </summary>
        internal CtrlMetaData.ICtrlNewProfile CreateMetadataICtrlNewProfile(String _creator, Guid _ParentWindowGuid, CtrlData.ICtrlMetaDataProfile _profile, bool _newProfile)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlMetaData.ICtrlNewProfile>(_creator, _ParentWindowGuid, _profile, _newProfile));
        }

        /// <summary>
        /// Mirrors the new-profile method with a UF object and a _newUF flag, passed in the same
        /// order.
        /// </summary>
        internal CtrlMetaData.ICtrlNewUF CreateMetadataICtrlNewUF(String _creator, Guid _ParentWindowGuid, CtrlData.ICtrlMetaDataProfileUFs _uf, bool _newUF)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlMetaData.ICtrlNewUF>(_creator, _ParentWindowGuid, _uf, _newUF));
        }

        internal CtrlMetaData.ICtrlProfileManagement CreateMetadataICtrlProfileManagement(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlMetaData.ICtrlProfileManagement>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// This is CtrlMetaData.ICtrlChooseColumns, which is separate from
        /// CtrlFilters.ICtrlSelectColumns above, and each has its own factory method.
        /// </summary>
        internal CtrlMetaData.ICtrlChooseColumns CreateMetadataICtrlChooseColumns(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlMetaData.ICtrlChooseColumns>(_creator, _ParentWindowGuid));
        }

        internal CtrlMetaData.ICtrlChooseProfile CreateMetadataICtrlChooseProfile(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlMetaData.ICtrlChooseProfile>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Video-panel group: the panel and the two audio controllers below share the two-argument
        /// form.
        /// </summary>
        internal CtrlVideoPanel.ICtrlVideoPanel CreateVideoPanelICtrlVideoPanel(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlVideoPanel.ICtrlVideoPanel>(_creator, _ParentWindowGuid));
        }

        internal CtrlVideoPanel.ICtrlAudioConfig CreateVideoPanelICtrlAudioConfig(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlVideoPanel.ICtrlAudioConfig>(_creator, _ParentWindowGuid));
        }

        internal CtrlVideoPanel.ICtrlAJAAudioSelect CreateVideoPanelICtrlAJAAudioSelect(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlVideoPanel.ICtrlAJAAudioSelect>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The only licence controller, built the same way as the rest.
        /// </summary>
        internal CtrlLicenceManagement.ICtrlDisplayStatus CreateLicenceICtrlDisplayStatus(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlLicenceManagement.ICtrlDisplayStatus>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The user-manager controllers run from here to the end of the class, and all take only
        /// the creator and the parent-window Guid.
        /// </summary>
        internal CtrlUserManager.ICtrlChangePassword CreateUserManagerICtrlChangePassword(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlUserManager.ICtrlChangePassword>(_creator, _ParentWindowGuid));
        }

        internal CtrlUserManager.ICtrlPublishList CreateUserManagerICtrlPublishList(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlUserManager.ICtrlPublishList>(_creator, _ParentWindowGuid));
        }

        internal CtrlUserManager.ICtrlLogin CreateUserManagerICtrlLogin(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlUserManager.ICtrlLogin>(_creator, _ParentWindowGuid));
        }

        internal CtrlUserManager.ICtrlProperties CreateUserManagerICtrlProperties(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlUserManager.ICtrlProperties>(_creator, _ParentWindowGuid));
        }

        internal CtrlUserManager.ICtrlPublish CreateUserManagerICtrlPublish(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlUserManager.ICtrlPublish>(_creator, _ParentWindowGuid));
        }

        internal CtrlUserManager.ICtrlUserInfo CreateUserManagerICtrlUserInfo(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlUserManager.ICtrlUserInfo>(_creator, _ParentWindowGuid));
        }

        internal CtrlUserManager.ICtrlConfShortcuts CreateUserManagerICtrlConfShortcuts(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlUserManager.ICtrlConfShortcuts>(_creator, _ParentWindowGuid));
        }

        internal CtrlUserManager.ICtrlConfSettings CreateUserManagerICtrlConfSettings(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlUserManager.ICtrlConfSettings>(_creator, _ParentWindowGuid));
        }

        internal CtrlUserManager.ICtrlName CreateUserManagerICtrlName(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlUserManager.ICtrlName>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Last factory method. As in the rest, its only work is the CreateInstance call followed
        /// by AddInstance, so a further controller type fits this same one-line shape with its own
        /// interface as the type argument.
        /// </summary>
        internal CtrlUserManager.ICtrlProfile CreateUserManagerICtrlProfile(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlUserManager.ICtrlProfile>(_creator, _ParentWindowGuid));
        }
    }
}
