/*
 * Builds controller objects by asking the m_InstanceManagement field to create an instance of a
 * requested interface from a creator string and any extra constructor arguments. The context-menu
 * and ingest methods also take a parent window Guid. They pass the new instance through
 * ControlerManagement.ControlerManagement.AddInstance before returning it, so those objects are
 * registered centrally. Every method after them returns the created instance directly, with no
 * registration. No method checks or changes its arguments; each forwards them in the order
 * received, so a method's parameter order is the order m_InstanceManagement sees.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlContextMenu;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlIngest;

namespace TORBETOR.IPDirector.Controler
{
    internal sealed partial class CtrlFactory : Infrastructure.FactoryBase
    {
        #region Player
        #region Context menu

        /// <summary>
        /// The inner CreateInstance call runs first, receiving the creator and the parent window
        /// Guid. Only its result is handed to AddInstance, so if creation throws, nothing gets
        /// registered. The caller receives AddInstance's return value, typed as the same
        /// ICtrlRecorderChannelStatusMenu interface.
        /// </summary>
        internal ICtrlRecorderChannelStatusMenu CreateICtrlRecorderChannelStatusMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlRecorderChannelStatusMenu>(m_InstanceManagement.CreateInstance<ICtrlRecorderChannelStatusMenu>(_creator, _ParentWindowGuid));
        }
        
        /// <summary>
        /// Uses the same create-then-register sequence as the method above, but for the plural
        /// ICtrlRecordersChannelStatusMenu interface. A parent window Guid of Guid.Empty is passed
        /// on unchanged, because nothing in this method looks at it.
        /// </summary>
        internal ICtrlRecordersChannelStatusMenu CreateICtrlRecordersChannelStatusMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlRecordersChannelStatusMenu>(m_InstanceManagement.CreateInstance<ICtrlRecordersChannelStatusMenu>(_creator, _ParentWindowGuid));
        }
        
        /// <summary>
        /// Player counterpart of the recorder menu factory. The two arguments go to CreateInstance
        /// in the same order, and the result is registered with AddInstance before it is returned.
        /// </summary>
        internal ICtrlPlayerChannelStatusMenu CreateICtrlPlayerChannelStatusMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlPlayerChannelStatusMenu>(m_InstanceManagement.CreateInstance<ICtrlPlayerChannelStatusMenu>(_creator, _ParentWindowGuid));
        }
        
        /// <summary>
        /// Plural player menu, built and registered exactly like the three context-menu factories
        /// above it.
        /// </summary>
        internal ICtrlPlayersChannelStatusMenu CreateICtrlPlayersChannelStatusMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlPlayersChannelStatusMenu>(m_InstanceManagement.CreateInstance<ICtrlPlayersChannelStatusMenu>(_creator, _ParentWindowGuid));
        }
        #endregion

        #region Ingest
        #region Ingest Ingest

        /// <summary>
        /// Ingest controllers follow the context-menu pattern: each is created with the parent
        /// window Guid and then registered through AddInstance. The data objects further down are
        /// returned without that step.
        /// </summary>
        internal ICtrlAddCategory CreateIngestICtrlAddCategory(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlAddCategory>(m_InstanceManagement.CreateInstance<ICtrlAddCategory>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Registers the ICtrlSetStreamTarget instance right after creation, so the registry holds
        /// it before the caller can use it.
        /// </summary>
        internal ICtrlSetStreamTarget CreateIngestICtrlSetStreamTarget(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSetStreamTarget>(m_InstanceManagement.CreateInstance<ICtrlSetStreamTarget>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Callers must use the lower-case "ingest" in this method name. Apart from that, the body
        /// matches the other ingest factories: create with creator and parent Guid, then register.
        /// </summary>
        internal ICtrlNewIngest CreateingestICtrlNewIngest(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlNewIngest>(m_InstanceManagement.CreateInstance<ICtrlNewIngest>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Carries no "Ingest" prefix in its name, but it is created and registered the same way as
        /// the ingest controllers around it.
        /// </summary>
        internal ICtrlSourceItemSelection CreateICtrlSourceItemSelection(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSourceItemSelection>(m_InstanceManagement.CreateInstance<ICtrlSourceItemSelection>(_creator, _ParentWindowGuid));
        }
        #endregion

            #region Ingest Record

        /// <summary>
        /// Grouped with the ingest record controllers; it uses the same create-then-AddInstance
        /// sequence with creator and parent window Guid.
        /// </summary>
        internal ICtrlCopyMoveIngest CreateIngestICtrlCopyMoveIngest(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCopyMoveIngest>(m_InstanceManagement.CreateInstance<ICtrlCopyMoveIngest>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Same two-step build as the copy/move ingest factory above, for the copy notification
        /// interface.
        /// </summary>
        internal ICtrlCopyNotificationIngest CreateIngestICtrlCopyNotificationIngest(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCopyNotificationIngest>(m_InstanceManagement.CreateInstance<ICtrlCopyNotificationIngest>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Last method that registers its result with AddInstance; every factory below returns
        /// CreateInstance's result directly.
        /// </summary>
        internal ICtrlIngestProperties CreateIngestICtrlIngestProperties(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIngestProperties>(m_InstanceManagement.CreateInstance<ICtrlIngestProperties>(_creator, _ParentWindowGuid));
        }
        #endregion
        #endregion

        #region Data
        
        /// <summary>
        /// From here on, objects are built from the creator string plus any listed arguments and
        /// returned straight from CreateInstance. None of them takes a parent window Guid or passes
        /// through AddInstance.
        /// </summary>
        internal ICtrlPrintParametersData CreateICtrlPrintParametersData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlPrintParametersData>(_creator);
        }
        #region ICtrlColumnSelectionExtend

        /// <summary>
        /// Parameterless variant: only the creator string reaches CreateInstance, so the instance
        /// gets no parent.
        /// </summary>
        internal ICtrlColumnSelectionExtend CreateICtrlColumnSelectionExtend(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlColumnSelectionExtend>(_creator);
        }

        /// <summary>
        /// Passes _Parent as a second constructor argument after the creator. A null parent is
        /// forwarded as is, since this method does not check it.
        /// </summary>
        internal ICtrlColumnSelectionExtend CreateICtrlColumnSelectionExtend(string _creator, ICtrlColumnSelectionExtend _Parent)
        {
            return m_InstanceManagement.CreateInstance<ICtrlColumnSelectionExtend>(_creator, _Parent);
        }
        #endregion
        
        /// <summary>
        /// Built from the creator string only and returned without registration.
        /// </summary>
        internal ICtrlOperationClipLsm CreateICtrlOperationClipLsm(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlOperationClipLsm>(_creator);
        }
        #region ICtrlStorageExtend

        /// <summary>
        /// The parameter is spelled _Creator here, but it is used exactly like _creator in the
        /// other factories.
        /// </summary>
        internal ICtrlStorageExtend CreateICtrlStorageExtend(string _Creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlStorageExtend>(_Creator);
        }
        #endregion
        #region ICtrlChannel
        
        /// <summary>
        /// Produces the same CreateInstance&lt;ICtrlChannelInfo&gt;(_creator) request as
        /// CreateICtrlChannelInfo further down; the two differ only in name.
        /// </summary>
        internal ICtrlChannelInfo CreateControlerChannelInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlChannelInfo>(_creator);
        }

        /// <summary>
        /// Channel and logger network elements are separate interfaces, each requested with the
        /// creator string alone.
        /// </summary>
        internal ICtrlChannelNetworkElem CreateICtrlChannelNetworkElem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlChannelNetworkElem>(_creator);
        }

        internal ICtrlLoggerNetworkElem CreateICtrlLoggerNetworkElem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlLoggerNetworkElem>(_creator);
        }
        #endregion

        #region ICtrlKeyword

        /// <summary>
        /// Keyword grid, element, tab, keyword, list source item and template objects are all built
        /// from the creator string only. Any further setup happens after the caller gets them.
        /// </summary>
        internal ICtrlKeywordGrid CreateICtrlKeywordGrid(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlKeywordGrid>(_creator);
        }

        internal ICtrlKeywordGridElem CreateICtrlKeywordGridElem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlKeywordGridElem>(_creator);
        }

        internal ICtrlKeywordGridTab CreateICtrlKeywordGridTab(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlKeywordGridTab>(_creator);
        }

        internal ICtrlKeyword CreateICtrlKeyword(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlKeyword>(_creator);
        }

        internal ICtrlKeywordListSourceItem CreateICtrlKeywordListSourceItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlKeywordListSourceItem>(_creator);
        }

        /// <summary>
        /// Listed in the keyword group, but it is created the same creator-only way as the keyword
        /// types.
        /// </summary>
        internal ICtrlAvhTemplate CreateICtrlAvhTemplate(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlAvhTemplate>(_creator);
        }
        #endregion
        #region ICtrlCSV

        /// <summary>
        /// The CSV group starts with a directory object, requested like the CSV types below with
        /// just the creator string.
        /// </summary>
        internal ICtrlDirectory CreateICtrlDirectory(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDirectory>(_creator);
        }

        /// <summary>
        /// The method name keeps the interface's own spelling, ICtrlCSVColumnPosibilities.
        /// </summary>
        internal ICtrlCSVColumnPosibilities CreateICtrlCSVColumnPosibilities(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlCSVColumnPosibilities>(_creator);
        }

        internal ICtrlCSVProfile CreateICtrlCSVProfile(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlCSVProfile>(_creator);
        }

        /// <summary>
        /// Logsheet, playlist and tree CSV items are three distinct interfaces, each with its own
        /// creator-only factory.
        /// </summary>
        internal ICtrlCSVLogsheetItem CreateICtrlCSVLogsheetItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlCSVLogsheetItem>(_creator);
        }

        internal ICtrlCSVPlaylistItem CreateICtrlCSVPlaylistItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlCSVPlaylistItem>(_creator);
        }

        internal ICtrlCSVTreeItem CreateICtrlCSVTreeItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlCSVTreeItem>(_creator);
        }
        #endregion
        /// <summary>
        /// The column name, its data type and the raw value are forwarded in that order. _value is
        /// an object, so any type or null reaches CreateInstance unchecked; whether it matches
        /// _dataType is not tested here.
        /// </summary>
        internal ICtrlDataCell CreateICtrlDataCell(string _creator, CtrlColumnName _type, CtrlColumnDataType _dataType, object _value)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataCell>(_creator, _type, _dataType, _value);
        }

        /// <summary>
        /// Same as the overload above, with _header appended as a fifth argument. Callers that pass
        /// no header use the four-argument form instead.
        /// </summary>
        internal ICtrlDataCell CreateICtrlDataCell(string _creator, CtrlColumnName _type, CtrlColumnDataType _dataType, object _value, string _header)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataCell>(_creator, _type, _dataType, _value, _header);
        }

        /// <summary>
        /// Duplicates the request made by CreateControlerChannelInfo; either name yields a new
        /// ICtrlChannelInfo from the creator string.
        /// </summary>
        internal ICtrlChannelInfo CreateICtrlChannelInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlChannelInfo>(_creator);
        }

        /// <summary>
        /// Creates the plural ICtrlChannelInfos object, which is a different interface from the
        /// single ICtrlChannelInfo above.
        /// </summary>
        internal ICtrlChannelInfos CreatePlayerICtrlChannelInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlChannelInfos>(_creator);
        }

        internal ICtrlPlayerItem CreateICtrlPlayerItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlPlayerItem>(_creator);
        }

        internal ICtrlMedia CreateICtrlMedia(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMedia>(_creator);
        }

        /// <summary>
        /// The "Player" prefix appears only in the method name; the instance is requested by
        /// interface type alone.
        /// </summary>
        internal ICtrlClipInfoForGC CreatePlayerICtrlClipInfoForGC(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlClipInfoForGC>(_creator);
        }
        #region ICtrlIDLSM
        
        /// <summary>
        /// The base and Ex variants are requested separately, so a caller needing ICtrlIDLSMEx must
        /// call the second method.
        /// </summary>
        internal ICtrlIDLSM CreateICtrlIDLSM(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlIDLSM>(_creator);
        }

        internal ICtrlIDLSMEx CreateICtrlIDLSMEx(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlIDLSMEx>(_creator);
        }
        #endregion

        internal ICtrlStorage CreateICtrlStorage(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlStorage>(_creator);
        }

        /// <summary>
        /// Built with the creator string only, like the storage object just above.
        /// </summary>
        internal ICtrlClip CreateICtrlClip(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlClip>(_creator);
        }

        /// <summary>
        /// Named with the "Controler" prefix like CreateControlerChannelInfo, but it follows the
        /// same creator-only pattern.
        /// </summary>
        internal ICtrlSelectedAssetItemsChoice CreateControlerSelectedAssetItemsChoice(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlSelectedAssetItemsChoice>(_creator);
        }

        internal ICtrlXTNode CreateICtrlXTNode(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlXTNode>(_creator);
        }

        #region ICtrlAnswerItem

        /// <summary>
        /// The message box result is forwarded as the second argument; no cancel flag is passed in
        /// this overload.
        /// </summary>
        internal ICtrlAnswerItem CreateICtrlAnswerItem(string _creator, CtrlMessageBox.CtrlMessageBoxResult _MessageBoxButton)
        {
            return m_InstanceManagement.CreateInstance<ICtrlAnswerItem>(_creator, _MessageBoxButton);
        }

        /// <summary>
        /// Adds _isCancel as a third argument after the message box result, so the two overloads
        /// reach CreateInstance with different argument counts.
        /// </summary>
        internal ICtrlAnswerItem CreateICtrlAnswerItem(string _creator, CtrlMessageBox.CtrlMessageBoxResult _MessageBoxButton, bool _isCancel)
        {
            return m_InstanceManagement.CreateInstance<ICtrlAnswerItem>(_creator, _MessageBoxButton, _isCancel);
        }
        #endregion
        #region ICtrlTreeNodeLeftComparer

        /// <summary>
        /// Comparer objects are created like data objects, from the creator string only and without
        /// registration.
        /// </summary>
        internal ICtrlTreeNodeLeftComparer CreateICtrlTreeNodeLeftComparer(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTreeNodeLeftComparer>(_creator);
        }
        #endregion

        #region ICtrlPlaylistColumnComparer

        internal ICtrlPlaylistColumnNameComparer CreateICtrlPlaylistColumnNameComparer(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlPlaylistColumnNameComparer>(_creator);
        }

        /// <summary>
        /// The name comparer above and this checked comparer are separate interfaces with separate
        /// factories.
        /// </summary>
        internal ICtrlPlaylistColumnCheckedComparer CreateICtrlPlaylistColumnCheckedComparer(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlPlaylistColumnCheckedComparer>(_creator);
        }
        #endregion

        #region ICtrlXTInfo

        internal ICtrlXTInfoCopyMovePlaylist CreateCtrlXTInfoCopyMovePlaylist(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlXTInfoCopyMovePlaylist>(_creator);
        }
        #endregion
        
        #region ICtrlMetaDataUFComboFieldValue

        /// <summary>
        /// The method name drops the ICtrlMetaData prefix of the interface it creates.
        /// </summary>
        internal ICtrlMetaDataUFComboFieldValue CreateUFComboFieldValue(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMetaDataUFComboFieldValue>(_creator);
        }
        #endregion
        #region ICtrlMetaDataUFProfileDefinition
        /// <summary>
        /// UF profile definitions made here can be passed, together with a metadata profile, to the
        /// three-argument CreateCtrlMetadataProfileUF overload below.
        /// </summary>
        internal ICtrlMetaDataUFProfileDefinition CreateCtrlMetaDataUFProfileDefinition(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMetaDataUFProfileDefinition>(_creator);
        }
        #endregion

        #region ICtrlMetaDataProfile

        /// <summary>
        /// Makes the same request as CreateICtrlMetaDataProfile further down; both return a new
        /// ICtrlMetaDataProfile from the creator string.
        /// </summary>
        internal ICtrlMetaDataProfile CreateCtrlMetaDataProfile(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMetaDataProfile>(_creator);
        }

        internal ICtrlMetaDataLogsheetMetaProfile CreateICtrlMetaDataLogsheetMetaProfile(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMetaDataLogsheetMetaProfile>(_creator);
        }

        /// <summary>
        /// The Extend variant is a separate interface from ICtrlMetaDataLogsheetMetaProfile and has
        /// its own factory.
        /// </summary>
        internal ICtrlMetaDataLogsheetMetaProfileExtend CreateICtrlMetaDataLogsheetMetaProfileExtend(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMetaDataLogsheetMetaProfileExtend>(_creator);
        }

        #endregion

        #region ICtrlMetaDataProfileUF
        /// <summary>
        /// Creator-only overload; the instance receives neither a profile nor a UF definition.
        /// </summary>
        internal ICtrlMetaDataProfileUFs CreateCtrlMetadataProfileUF(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMetaDataProfileUFs>(_creator);
        }
        /// <summary>
        /// Forwards the profile and then the UF definition after the creator, in that order. Null
        /// values are passed through unchecked.
        /// </summary>
        internal ICtrlMetaDataProfileUFs CreateCtrlMetadataProfileUF(string _creator, ICtrlMetaDataProfile _profile, ICtrlMetaDataUFProfileDefinition _ufDefinition)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMetaDataProfileUFs>(_creator, _profile, _ufDefinition);
        }
        #endregion

        #region ICtrlMetaDataProfile

        /// <summary>
        /// Second factory for ICtrlMetaDataProfile under its own region, identical in body to
        /// CreateCtrlMetaDataProfile.
        /// </summary>
        internal ICtrlMetaDataProfile CreateICtrlMetaDataProfile(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMetaDataProfile>(_creator);
        }
        #endregion

        #region ICtrlRemoteClient
        internal ICtrlRemoteClient CreateICtrlRemoteClient(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlRemoteClient>(_creator);
        }
        #endregion
        #region ICtrlDataBase
        internal ICtrlDataBase CreateICtrlDataBase(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataBase>(_creator);
        }
        #endregion
        #region ICtrlConfigParameters

        /// <summary>
        /// Each configuration interface in this group has one factory that passes only the creator
        /// string, so the returned objects start without configuration values from this code.
        /// </summary>
        internal ICtrlIpAPIConfig CreateICtrlIpAPIConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlIpAPIConfig>(_creator);
        }

        internal ICtrlIPDirectorConfig CreateICtrlIPDirectorConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlIPDirectorConfig>(_creator);
        }

        internal ICtrlIPDriveConfig CreateICtrlIPDriveConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlIPDriveConfig>(_creator);
        }

        internal ICtrlIPSchedulerConfig CreateICtrlIPSchedulerConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlIPSchedulerConfig>(_creator);
        }

        internal ICtrlRemoteConfig CreateICtrlRemoteConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlRemoteConfig>(_creator);
        }

        internal ICtrlRemoteInstallerInfos CreateICtrlRemoteInstallerInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlRemoteInstallerInfos>(_creator);
        }

        internal ICtrlRoutageConfig CreateICtrlRoutageConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlRoutageConfig>(_creator);
        }

        internal ICtrlSynchroDBConfig CreateICtrlSynchroDBConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlSynchroDBConfig>(_creator);
        }

        internal ICtrlVtrEngineConfig CreateICtrlVtrEngineConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlVtrEngineConfig>(_creator);
        }

        /// <summary>
        /// The VTR engine and VTR entry configurations are distinct interfaces with separate
        /// factories.
        /// </summary>
        internal ICtrlVtrEntryConfig CreateICtrlVtrEntryConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlVtrEntryConfig>(_creator);
        }
        #endregion
        #endregion
        #region GFXCard

        /// <summary>
        /// The GFX card objects are requested with the creator string only.
        /// </summary>
        internal ICtrlConnection CreateICtrlConnection(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlConnection>(_creator);
        }

        internal ICtrlVideoDisplayInformation CreateICtrlVideoDisplayInformation(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlVideoDisplayInformation>(_creator);
        }
        #endregion

        #region NearLine

        /// <summary>
        /// Only the creator string is passed for the near-line access rights entry.
        /// </summary>
        internal ICtrlNearLineAccessRightsEntry CreateICtrlNearLineAccessRightsEntry(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlNearLineAccessRightsEntry>(_creator);
        }
        #endregion

        #region VDC

        /// <summary>
        /// Creator-only request; the remaining VDC factories below add constructor arguments.
        /// </summary>
        internal ICtrlChannelInformation CreateICtrlChannelInformation(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlChannelInformation>(_creator);
        }

        /// <summary>
        /// Numerator and denominator travel as two separate UInt16 values, each from 0 to 65535.
        /// For example, 1 and 2 stay 1 and 2 and are not divided here, so a zero denominator is not
        /// checked in this method.
        /// </summary>
        internal ICtrlFFSpeedSetting CreateICtrlFFSpeedSetting(string _creator, UInt16 _numerator, UInt16 _denominator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlFFSpeedSetting>(_creator, _numerator, _denominator);
        }

        /// <summary>
        /// The duration arrives as a string and is forwarded without parsing; any format checks
        /// belong to the created object.
        /// </summary>
        internal ICtrlDurationSetting CreateICtrlDurationSetting(string _creator, string _value)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDurationSetting>(_creator, _value);
        }

        /// <summary>
        /// Like the duration setting, the time value is passed through as an unparsed string.
        /// </summary>
        internal ICtrlTimeSetting CreateICtrlTimeSetting(string _creator, string _value)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTimeSetting>(_creator, _value);
        }

        /// <summary>
        /// Forwards the storage object and then the aux clip output config after the creator.
        /// </summary>
        internal ICtrlStorageConfigAuxClipOutput CreateICtrlStorageConfigAuxClipOutput(string _creator, ICtrlStorage _storage, CtrlConfigAuxClipOutput _config)
        {
            return m_InstanceManagement.CreateInstance<ICtrlStorageConfigAuxClipOutput>(_creator, _storage, _config);
        }

        /// <summary>
        /// Passes null in the global-mode slot, so CreateInstance gets the same four-argument
        /// layout as the overload below, only without a global OSD mode.
        /// </summary>
        internal ICtrlChannelPLOSDMode CreateICtrlChannelPLOSDMode(string _creator, ICtrlChannelInfo _channelInfo, CtrlLogicUserManagerSF.CtrlPLOSDMode _plOSDMode)
        {
            return m_InstanceManagement.CreateInstance<ICtrlChannelPLOSDMode>(_creator, _channelInfo, null, _plOSDMode);
        }

        /// <summary>
        /// Fills every slot: creator, channel info, global OSD mode, then PL OSD mode.
        /// </summary>
        internal ICtrlChannelPLOSDMode CreateICtrlChannelPLOSDMode(string _creator, ICtrlChannelInfo _channelInfo, CtrlLogicUserManagerSF.CtrlGlobalOSDMode _globalOSDMode, CtrlLogicUserManagerSF.CtrlPLOSDMode _plOSDMode)
        {
            return m_InstanceManagement.CreateInstance<ICtrlChannelPLOSDMode>(_creator, _channelInfo, _globalOSDMode, _plOSDMode);
        }

        internal ICtrlTimeStampedSettings CreateICtrlTimeStampedSettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTimeStampedSettings>(_creator);
        }
        #endregion

        #region Playlist

        /// <summary>
        /// The index is forwarded as given with no range check, so negative or out-of-range values
        /// reach CreateInstance unchanged.
        /// </summary>
        internal ICtrlMacroCommande CreateICtrlMacroCommande(string _creator, int _Index)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMacroCommande>(_creator, _Index);
        }

        /// <summary>
        /// Transition, effect and freeze macros each take an index and a CtrlPlaylistMacroType
        /// after the creator, in that order.
        /// </summary>
        internal ICtrlMacroCommandeDefaultTransition CreateICtrlMacroCommandeDefaultTransition(string _creator, int _Index, CtrlPlaylistMacroType _Type)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMacroCommandeDefaultTransition>(_creator, _Index, _Type);
        }

        internal ICtrlMacroCommandeEffect CreateICtrlMacroCommandeEffect(string _creator, int _Index, CtrlPlaylistMacroType _Type)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMacroCommandeEffect>(_creator, _Index, _Type);
        }

        internal ICtrlMacroCommandeFreeze CreateICtrlMacroCommandeFreeze(string _creator, int _Index, CtrlPlaylistMacroType _Type)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMacroCommandeFreeze>(_creator, _Index, _Type);
        }
        #endregion
        #endregion
    }
}
