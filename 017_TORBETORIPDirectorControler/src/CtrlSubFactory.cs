/*
 * Provides two singleton entry points for the controller layer. CtrlFactory's create methods each
 * hand a creator string, plus any extra arguments, to the inherited
 * m_InstanceManagement.CreateInstance<T>. The interface in the generic argument selects what is
 * built, and that choice is made there, not in this class. CtrlStatic exposes read-only properties
 * that call m_InstanceManagement.GetStaticInstance<T>() on every read and keep no reference of
 * their own. Both classes are sealed. CtrlStatic's private constructor is called only by its own
 * static field initializer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.Controler
{
    //  summary: 
    // Class that implements a factory pattern for ControlerLayer.
    // This factory sets automatycally the Host, Variant and
    // Framework keys for all instances created.
    // 
    // It must be used by other managaement classes that need to
    // expose product to higher level for easy instanciation.
 
    internal sealed partial class CtrlFactory : FactoryBase
    {
        /// <summary>
        /// Singleton instance of CtrlFactory
        /// </summary>
        private static CtrlFactory m_Instance = new CtrlFactory();
        #region TimelineEdit
        /// <summary>
        /// Forwards the creator and then both TimeCode values unchanged, zoom interval before
        /// graduation interval; nothing is validated or converted here, so any TimeCode value
        /// reaches CreateInstance as given.
        /// </summary>
        internal CtrlData.ICtrlTleZoomLevel CreateTimelineEditICtrlTleZoomLevel(string _creator, TimeCode _zoomInterval, TimeCode _gradInterval)
        {
            // The generic argument picks the interface to build; the arguments after the creator
            // follow in the same order as this method's parameters.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleZoomLevel>(_creator,_zoomInterval, _gradInterval);
        }
        /// <summary>
        /// Creator-only overload: CreateInstance receives one argument here and three in the
        /// overload below, so two argument shapes reach the same interface type.
        /// </summary>
        internal CtrlData.ICtrlTleUserColor CreateTimelineEditICtrlTleUserColor(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleUserColor>(_creator);
        }
        /// <summary>
        /// Passes the back colour before the fore colour; System.Drawing.Color is a struct, so
        /// copies of both values are handed on.
        /// </summary>
        internal CtrlData.ICtrlTleUserColor CreateTimelineEditICtrlTleUserColor(string _creator, Color _back, Color _fore)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleUserColor>(_creator,_back, _fore);
        }
        /// <summary>
        /// Forwards six values after the creator, in parameter order: two uints, a short level, the
        /// X and Y floats and the source block, which is passed on without a null check.
        /// </summary>
        internal CtrlData.ICtrlTleNewTagInfo CreateTimelineEditICtrlTleNewTagInfo(string _creator, uint _Irq, uint _Offset, Int16 _level, float _X, float _Y, CtrlData.ICtrlTleBlock _sourceBlock)
        {
            // For example, a call with (c, 10, 20, 1, 0.5f, 0.25f, b) reaches CreateInstance as
            // (c, 10, 20, 1, 0.5f, 0.25f, b), with no reordering or conversion.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleNewTagInfo>(_creator,_Irq, _Offset, _level, _X, _Y, _sourceBlock);
        }
        #endregion
        #region IpdBasedPlaylist
        /// <summary>
        /// Each playlist data object in this region is requested with the creator string as its
        /// only argument; no other data is supplied at creation.
        /// </summary>
        internal CtrlData.ICtrlIpdBasedPlaylist CreateCtrlIpdBasedPlaylist(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlIpdBasedPlaylist>(_creator);
        }
        /// <summary>
        /// The returned object is typed by the interface, never by a concrete class, like every
        /// other create method in this factory.
        /// </summary>
        internal CtrlData.ICtrlPlaylistChannelInfos CreateCtrlPlaylistChannelInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlPlaylistChannelInfos>(_creator);
        }
        /// <summary>
        /// Item, element and tag objects are each created independently; none of these methods
        /// links the new object to a playlist.
        /// </summary>
        internal CtrlData.ICtrlIpdBasedPlaylistItem CreateCtrlIpdBasedPlaylistItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlIpdBasedPlaylistItem>(_creator);
        }
        internal CtrlData.ICtrlIpdBasedPlaylistElem CreateCtrlIpdBasedPlaylistElem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlIpdBasedPlaylistElem>(_creator);
        }
        /// <summary>
        /// Tag, tag edit and tag info are three separate interface types, each resolved through its
        /// own CreateInstance&lt;T&gt; call.
        /// </summary>
        internal CtrlData.ICtrlIpdBasedPlaylistTag CreateCtrlIpdBasedPlaylistTag(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlIpdBasedPlaylistTag>(_creator);
        }
        internal CtrlData.ICtrlIpdBasedPlaylistTagEdit CreateCtrlIpdBasedPlaylistTagEdit(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlIpdBasedPlaylistTagEdit>(_creator);
        }
        internal CtrlData.ICtrlIpdBasedPlaylistTagInfo CreateCtrlIpdBasedPlaylistTagInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlIpdBasedPlaylistTagInfo>(_creator);
        }
        #endregion
        #region SlowConfig
        /// <summary>
        /// Each configuration object in this region is requested with the creator string as its
        /// sole argument.
        /// </summary>
        internal CtrlData.ICtrlSmallConfig CreateICtrlSmallConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlSmallConfig>(_creator);
        }
        /// <summary>
        /// Like its neighbours, this remote client port object is built without any port value
        /// supplied by this method.
        /// </summary>
        internal CtrlData.ICtrlRemoteClientPort CreateICtrlRemoteClientPort(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlRemoteClientPort>(_creator);
        }
        internal CtrlData.ICtrlSmallConfigWarning CreateICtrlSmallConfigWarning(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlSmallConfigWarning>(_creator);
        }
        internal CtrlData.ICtrlLayoutFolder CreateICtrlLayoutFolder(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlLayoutFolder>(_creator);
        }
        #endregion
        #region ApplyProgressStatus
        /// <summary>
        /// Only the creator is passed; this method neither tracks nor updates any progress itself.
        /// </summary>
        internal CtrlData.ICtrlApplyProgressStatus CreateICtrlApplyProgressStatus(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlApplyProgressStatus>(_creator);
        }
        #endregion
        #region Clip
        /// <summary>
        /// Takes one clip Guid and a list of log Guids and forwards them in that order; the list
        /// reference is handed on as received, with no copy, null check or empty check, so an empty
        /// list goes through unchanged.
        /// </summary>
        internal CtrlData.ICtrlLogGuids CreateICtrlLogGuids(string _creator, Guid _clip, List<Guid> _logs)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlLogGuids>(_creator, _clip, _logs);
        }
        /// <summary>
        /// Same shape as the method above: the gang Guid, then the list of clip Guids, passed on
        /// without a copy or check.
        /// </summary>
        internal CtrlData.ICtrlGangGuids CreateICtrlGangGuids(string _creator, Guid _gang, List<Guid> _clips)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlGangGuids>(_creator, _gang, _clips);
        }
        #endregion
        #region Language
        internal CtrlData.ICtrlLanguage CreateICtrlLanguage(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlLanguage>(_creator);
        }
        #endregion
        #region GPIEditForm
        /// <summary>
        /// GPI inputs and outputs each have a plural-named and a singular-named type, created by
        /// four separate creator-only methods.
        /// </summary>
        internal CtrlData.ICtrlInfoGPIIns CreateICtrlInfoGPIIns(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlInfoGPIIns>(_creator);
        }
        internal CtrlData.ICtrlInfoGPIIn CreateICtrlInfoGPIIn(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlInfoGPIIn>(_creator);
        }
        internal CtrlData.ICtrlInfoGPIOuts CreateICtrlInfoGPIOuts(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlInfoGPIOuts>(_creator);
        }
        internal CtrlData.ICtrlInfoGPIOut CreateICtrlInfoGPIOut(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlInfoGPIOut>(_creator);
        }
        #endregion
        #region EditClipAndRelated
        internal CtrlData.ICtrlPLOSDConfig CreateICtrlPLOSDConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlPLOSDConfig>(_creator);
        }
        #endregion
        #region UserPreferences
        /// <summary>
        /// The shortcut set and the single shortcut command are distinct types; creating one
        /// neither creates nor attaches the other.
        /// </summary>
        internal CtrlData.ICtrlUserShortcuts CreateICtrlUserShortcuts(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlUserShortcuts>(_creator);
        }
        internal CtrlData.ICtrlUserShortcutCommand CreateICtrlUserShortcutCommand(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlUserShortcutCommand>(_creator);
        }
        #endregion
        #region ApplicationShortcuts
        internal CtrlData.ICtrlApplicationShortcuts CreateICtrlApplicationShortcuts(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlApplicationShortcuts>(_creator);
        }
        #endregion
        #region OperationManagement
        internal CtrlData.ICtrlOperation CreateICtrlOperation(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlOperation>(_creator);
        }
        #endregion
        #region Edit
        internal CtrlData.ICtrlEdit CreateICtrlEdit(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlEdit>(_creator);
        }
        #endregion
        #region IPColumnConfig
        internal CtrlData.ICtrlIPBrowseColumnConfig CreateICtrlIPBrowseColumnConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlIPBrowseColumnConfig>(_creator);
        }
        #endregion
        #region DCCore
        /// <summary>
        /// The DC region creates seven independent types: video and audio assignments, gateway
        /// input, target, take, settings and production, each from the creator only.
        /// </summary>
        internal CtrlData.ICtrlDCVideoAssigment CreateICtrlDCVideoAssigment(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDCVideoAssigment>(_creator);
        }
        internal CtrlData.ICtrlDCGatewayInput CreateICtrlDCGatewayInput(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDCGatewayInput>(_creator);
        }
        internal CtrlData.ICtrlDCAudioAssigment CreateICtrlDCAudioAssigment(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDCAudioAssigment>(_creator);
        }
        internal CtrlData.ICtrlDCTarget CreateICtrlDCTarget(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDCTarget>(_creator);
        }
        internal CtrlData.ICtrlDCTake CreateICtrlDCTake(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDCTake>(_creator);
        }
        internal CtrlData.ICtrlDCSettings CreateICtrlDCSettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDCSettings>(_creator);
        }
        internal CtrlData.ICtrlDCProduction CreateICtrlDCProduction(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDCProduction>(_creator);
        }
        #endregion
        #region Category
        internal CtrlData.ICtrlCategory CreateCtrlCategory(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlCategory>(_creator);
        }

        #endregion
        #region Day
        /// <summary>
        /// Besides the creator, forwards the Guid of the parent window; no check is made here, so
        /// Guid.Empty is passed on unchanged.
        /// </summary>
        internal CtrlData.ICtrlDay CreateCtrlDay(string _creator, Guid _parentWindowsGuid)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDay>(_creator, _parentWindowsGuid);
        }
        #endregion
        #region Block
        internal CtrlData.ICtrlBlock CreateCtrlBlock(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlBlock>(_creator);
        }
        #endregion
        #region NewIngestObject
        /// <summary>
        /// Same two-argument shape as the day method above: the creator, then the parent window
        /// Guid.
        /// </summary>
        internal CtrlData.ICtrlNewIngestObject CreateCtrlNewIngestObject(string _creator, Guid _parentWindowsGuid)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlNewIngestObject>(_creator, _parentWindowsGuid);
        }
        #endregion
        #region NewSourceCtrl
        internal CtrlData.ICtrlSourceCtrlSourceItem CreateCtrlSourceCtrlSourceItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlSourceCtrlSourceItem>(_creator);
        }
        #endregion
        #region TleTrackInstance
        internal CtrlData.ICtrlTleTrackInstance CreateCtrlTleTrackInstance(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleTrackInstance>(_creator);
        }
        #endregion
        #region IngestGroup
        internal CtrlData.ICtrlIngestGroup CreateCtrlIngestGroup(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlIngestGroup>(_creator);
        }
        #endregion
        #region Asset
        /// <summary>
        /// Asset and asset item are created by separate calls; neither method relates the two
        /// objects.
        /// </summary>
        internal CtrlData.ICtrlAsset CreateCtrlAsset(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlAsset>(_creator);
        }
        #endregion
        #region AssetItem
        internal CtrlData.ICtrlAssetItem CreateCtrlAssetItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlAssetItem>(_creator);
        }
        #endregion
        #region Lsms
        /// <summary>
        /// Like most methods in this factory, this one forwards only the creator string; seven
        /// methods pass extra arguments.
        /// </summary>
        internal CtrlData.ICtrlLsmItem CreateICtrlLsmItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlLsmItem>(_creator);
        }
        #endregion
    }



    /// <summary>
    /// This class is responsible to give access to all static instances managed by IDP
    /// </summary>
    internal sealed class CtrlStatic : StaticBase
    {
        /// <summary>
        /// Provide a singleton instance of CtrlStatic
        /// </summary>
        private static CtrlStatic s_Instance = new CtrlStatic();

        /// <summary>
        /// Gives access to static instance of CtrlStatic (singleton)
        /// </summary>
        public static CtrlStatic Instance { get {return s_Instance;} }



        #region SoftwarePlayerStatic
        /// <summary>
        /// Public, unlike most accessors here; each read calls GetStaticInstance again and nothing
        /// is cached in this class.
        /// </summary>
        public CtrlSoftwarePlayer.ICtrlSoftwarePlayerStatic SoftwarePlayerStatic { get { return m_InstanceManagement.GetStaticInstance<CtrlSoftwarePlayer.ICtrlSoftwarePlayerStatic>(); } }
        #endregion

        #region LogicLoggingSL
        /// <summary>
        /// Every accessor below has this same body and differs only in the interface passed to
        /// GetStaticInstance and in its visibility; internal ones are reachable only inside this
        /// assembly.
        /// </summary>
        internal CtrlLogicLoggingSL.ICtrlLogicLoggingSL CtrlLogicLoggingSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicLoggingSL.ICtrlLogicLoggingSL>(); } }
        #endregion

        #region CtrlLogicBinSL
        internal CtrlLogicBinSL.ICtrlLogicBinSL CtrlLogicBinSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicBinSL.ICtrlLogicBinSL>(); } }
        #endregion

        #region CtrlOSD
        internal CtrlOSD.ICtrlOSD CtrlOSD { get { return m_InstanceManagement.GetStaticInstance<CtrlOSD.ICtrlOSD>(); } }
        #endregion

        #region LogicMetaDataSL
        internal CtrlLogicMetaDataSL.ICtrlLogicMetaDataSL CtrlLogicMetaDataSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicMetaDataSL.ICtrlLogicMetaDataSL>(); } }
        #endregion

        #region LogicClipSL
        /// <summary>
        /// One of the five public accessors, readable from outside the assembly.
        /// </summary>
        public CtrlLogicClipSL.ICtrlLogicClipSL CtrlLogicClipSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicClipSL.ICtrlLogicClipSL>(); } }
        #endregion
        #region IDLSMExStatic
        /// <summary>
        /// Public accessor whose interface comes from CtrlData rather than from a namespace of its
        /// own.
        /// </summary>
        public CtrlData.ICtrlIDLSMExStatic IDLSMExStatic { get { return m_InstanceManagement.GetStaticInstance<CtrlData.ICtrlIDLSMExStatic>(); } }
        #endregion

        #region LogicKeywordSL
        public CtrlLogicKeywordSL.ICtrlLogicKeywordSL CtrlLogicKeywordSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicKeywordSL.ICtrlLogicKeywordSL>(); } }
        #endregion

        #region CtrlTimelineEditStatic
        /// <summary>
        /// Public accessor for the timeline edit static instance; reading it twice makes two
        /// GetStaticInstance calls.
        /// </summary>
        public CtrlTimelineEdit.ICtrlTimelineEditStatic CtrlTimelineEditStatic { get { return m_InstanceManagement.GetStaticInstance<CtrlTimelineEdit.ICtrlTimelineEditStatic>(); } }
        #endregion

        #region LogicChannelManagerSL
        internal CtrlLogicChannelManagerSL.ICtrlLogicChannelManagerSL CtrlLogicChannelManagerSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicChannelManagerSL.ICtrlLogicChannelManagerSL>(); } }
        #endregion

        #region LogicPlaylistSL
        internal CtrlLogicPlaylistSL.ICtrlLogicPlaylistSL CtrlLogicPlaylistSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicPlaylistSL.ICtrlLogicPlaylistSL>(); } }
        #endregion

        #region LogicRollSL
        internal CtrlLogicRollSL.ICtrlLogicRollSL CtrlLogicRollSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicRollSL.ICtrlLogicRollSL>(); } }

        #endregion

        #region LogicNetworkSL
        internal CtrlLogicNetworkSL.ICtrlLogicNetworkSL CtrlLogicNetworkSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicNetworkSL.ICtrlLogicNetworkSL>(); } }

        #endregion

        #region LogicXFileSL
        internal CtrlLogicXFileSL.ICtrlLogicXFileSL CtrlLogicXFileSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicXFileSL.ICtrlLogicXFileSL>(); } }
        #endregion

        #region LogicDBActiveXSL
        internal CtrlLogicDBActiveXSL.ICtrlLogicDBActiveXSL CtrlLogicDBActiveXSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicDBActiveXSL.ICtrlLogicDBActiveXSL>(); } }
        #endregion

        #region LogicUserManagerSF
        internal CtrlLogicUserManagerSF.ICtrlLogicUserManagerSF CtrlLogicUserManagerSF { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicUserManagerSF.ICtrlLogicUserManagerSF>(); } }

        #endregion

        #region CtrlInputDispatcher
        /// <summary>
        /// The exchange-remote accessor further down asks for a different interface from this same
        /// dispatcher namespace, so the two are resolved separately.
        /// </summary>
        internal CtrlInputDispatcher.ICtrlInputDispatcher CtrlInputDispatcher { get { return m_InstanceManagement.GetStaticInstance<CtrlInputDispatcher.ICtrlInputDispatcher>(); } }
        #endregion

        #region CtrlRemote
        internal CtrlLogicRemoteSF.ICtrlRemoteManager CtrlRemoteManager { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicRemoteSF.ICtrlRemoteManager>(); } }
        #endregion

        #region CtrlLogicLayoutSL
        internal CtrlLogicLayoutSL.ICtrlLogicLayoutSL CtrlLogicLayoutSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicLayoutSL.ICtrlLogicLayoutSL>(); } }
        #endregion

        #region DirectorsCutSL
        internal CtrlLogicDirectorsCutSL.ICtrlLogicDirectorsCutSL CtrlLogicDirectorsCutSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicDirectorsCutSL.ICtrlLogicDirectorsCutSL>(); } }
        #endregion

        #region ThirdPartyMetadataManager

        internal CtrlLogicThirdPartyMetadataSL.ICtrlLogicThirdPartyMetadataSL CtrlLogicThirdPartyMetadataSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicThirdPartyMetadataSL.ICtrlLogicThirdPartyMetadataSL>(); } }

        #endregion

        #region CtrlLogicAutoCompleteSL
        internal CtrlLogicAutoCompleteSL.ICtrlLogicAutoCompleteSL CtrlLogicAutoCompleteSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicAutoCompleteSL.ICtrlLogicAutoCompleteSL>(); } }
        #endregion

        #region LogicEdlSL
        internal CtrlLogicEdlSL.ICtrlLogicEdlSL CtrlLogicEdlSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicEdlSL.ICtrlLogicEdlSL>(); } }
        #endregion


        #region LogicTimeline
        internal CtrlLogicTimelineSL.ICtrlLogicTimelineSL CtrlLogicTimelineSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicTimelineSL.ICtrlLogicTimelineSL>(); } }
        #endregion

        #region CtrlCom
        /// <summary>
        /// Internal accessor; like the others, it passes no arguments and leaves resolution
        /// entirely to the instance manager.
        /// </summary>
        internal CtrlCom.ICtrlCom CtrlCom { get { return m_InstanceManagement.GetStaticInstance<CtrlCom.ICtrlCom>(); } }
        #endregion

        #region ExchangeRemote
        /// <summary>
        /// Shares its namespace with the input dispatcher accessor above but requests
        /// ICtrlExchangeRemote, a separate interface.
        /// </summary>
        internal CtrlInputDispatcher.ICtrlExchangeRemote CtrlExchangeRemote { get { return m_InstanceManagement.GetStaticInstance<CtrlInputDispatcher.ICtrlExchangeRemote>(); } }
        #endregion

        #region CtrlLogicWaitingFormSF
        /// <summary>
        /// The SF and SL waiting-form accessors ask for two distinct interfaces and are resolved
        /// independently of each other.
        /// </summary>
        internal CtrlLogicWaitingFormSF.ICtrlLogicWaitingFormSF CtrlLogicWaitingFormSF { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicWaitingFormSF.ICtrlLogicWaitingFormSF>(); } }
        #endregion

        #region CtrlLogicWaitingFormSL
        internal CtrlLogicWaitingFormSL.ICtrlLogicWaitingFormSL CtrlLogicWaitingFormSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicWaitingFormSL.ICtrlLogicWaitingFormSL>(); } }
        #endregion

        #region CtrlLogicConfigurationSL
        internal CtrlLogicConfigurationSL.ICtrlLogicConfigurationSL CtrlLogicConfigurationSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicConfigurationSL.ICtrlLogicConfigurationSL>(); } }
        /// <summary>
        /// Second accessor in this region: it requests a different interface from the same
        /// configuration namespace as the line above.
        /// </summary>
        internal CtrlLogicConfigurationSL.ICtrlLogicIPBrowseConfigurationSL CtrlLogicIPBrowseConfigurationSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicConfigurationSL.ICtrlLogicIPBrowseConfigurationSL>(); } }
        #endregion

        #region LicenceManagementStatic
        internal CtrlLicenceManagement.ICtrlLicenceManagementStatic CtrlLicenceManagementStatic { get { return m_InstanceManagement.GetStaticInstance<CtrlLicenceManagement.ICtrlLicenceManagementStatic>(); } }
        #endregion

        #region ChannelExplorer
        /// <summary>
        /// Internal accessor typed by a channel explorer interface, resolved on each read like the
        /// logic accessors around it.
        /// </summary>
        internal CtrlChannelExplorer.ICtrlRecorderStatusBar CtrlRecorderStatusBar { get { return m_InstanceManagement.GetStaticInstance<CtrlChannelExplorer.ICtrlRecorderStatusBar>(); } }
        #endregion


        #region LogicIngestSL
        /// <summary>
        /// Last accessor. No property is read by the constructor, which only passes
        /// FrameworkList.Controler and the name to StaticBase, so this class asks for each instance
        /// only when a property is read.
        /// </summary>
        internal CtrlLogicIngestSL.ICtrlLogicIngestSL CtrlLogicIngestSL { get { return m_InstanceManagement.GetStaticInstance<CtrlLogicIngestSL.ICtrlLogicIngestSL>(); } }
        #endregion

        /// <summary>
        /// Disable initialization : this class will be singleton instance of *Factory
        /// </summary>
        private CtrlStatic()
            : base(FrameworkList.Controler, "CtrlStatic")
        {
        }
    }
}
