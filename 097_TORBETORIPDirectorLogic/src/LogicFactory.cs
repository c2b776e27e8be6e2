/*
 * Builds the objects of the logic layer through one shared factory instance. Each Create method
 * asks the instance-management object inherited from FactoryBase for an implementation of a named
 * interface. It passes the creator string first and then its own parameters in the order they are
 * declared. The factory keeps no state of its own beyond the singleton reference. Several
 * overloads request the same interface and differ only in what they forward, so only the number
 * and types of those arguments can tell the constructions apart. The generic CreateInstance method
 * forwards any requested class type in the same way.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO.Ports;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic
{
    /// <summary>
    /// Sealed, with only a private constructor, so the static m_Instance is the only LogicFactory
    /// that can exist. No subclass can add another construction path.
    /// </summary>
    internal sealed class LogicFactory : FactoryBase
    {
        #region Factory: management

        /// <summary>
        /// Runs once, when the type is first used. The runtime runs static initializers a single
        /// time, so concurrent first callers of Instance all get the same object. If the
        /// constructor throws, the type fails to initialize, and every later access to LogicFactory
        /// throws TypeInitializationException instead of returning null.
        /// </summary>
        private static LogicFactory m_Instance = new LogicFactory();

        /// <summary>
        /// Returns the already-built field with no lazy check. Type initialization has finished
        /// before this getter can run, so callers never see a partly built factory.
        /// </summary>
        public static LogicFactory Instance { get { return m_Instance; } }

        /// <summary>
        /// Only the static initializer above can call this. It gives the base class
        /// FrameworkList.Logic and the fixed name "LogicFactory". Nothing in this class assigns
        /// m_InstanceManagement, so that object comes from FactoryBase, and it is what every Create
        /// method below relies on.
        /// </summary>
        private LogicFactory()
            : base(FrameworkList.Logic, "LogicFactory")
        {
            
        }
        #endregion

        #region LogicData

        /// <summary>
        /// Sends no construction values besides the creator string. The interface type parameter is
        /// the only thing that selects what gets built, and the many creator-only methods below
        /// follow the same pattern.
        /// </summary>
        internal LogicData.ILogicMulticamInformation CreateILogicMulticamInformation(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMulticamInformation>(_creator);
        }

        /// <summary>
        /// Nothing here caches the result. Two calls with the same creator string make two separate
        /// requests to the instance manager.
        /// </summary>
        internal LogicData.ILogicDebugData CreateILogicDebugData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDebugData>(_creator);
        }

        #endregion

        #region LogicCheckDB

        /// <summary>
        /// The method is internal, like most members of this class, so only code in the same
        /// assembly can get a database-check manager through the factory.
        /// </summary>
        internal LogicCheckDB.ILogicMngtCheckDB CreateILogicMngtCheckDB(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicCheckDB.ILogicMngtCheckDB>(_creator);
        }

        #endregion

        #region LogicAction

        /// <summary>
        /// The Guid is a value type. It is boxed when it joins the argument list, so the instance
        /// manager receives a copy, and later changes to the caller's variable do not reach it.
        /// </summary>
        internal LogicAction.ILogicQuery CreateILogicQuery(string _creator, Guid _guid)
        {
            return m_InstanceManagement.CreateInstance<LogicAction.ILogicQuery>(_creator, _guid);
        }

        /// <summary>
        /// Title comes before description, as in the parameter list. Both are strings, so swapping
        /// them compiles without complaint. A null string is forwarded as a null element, because
        /// nothing here checks for it.
        /// </summary>
        internal LogicAction.ILogicQueryItem CreateILogicQueryItem(string _creator, string _title, string _description)
        {
            return m_InstanceManagement.CreateInstance<LogicAction.ILogicQueryItem>(_creator, _title, _description);
        }

        /// <summary>
        /// Forwards five values after the creator: description, three flags and the Guid. The next
        /// overload forwards six, and that count difference is how the two constructions are told
        /// apart.
        /// </summary>
        internal LogicAction.ILogicAnswerItem CreateILogicAnswerItem(string _creator, string _description, bool _isGraphicalDefault, bool _isGraphicalCancel, bool _isGeneralizable, Guid _guid)
        {
            return m_InstanceManagement.CreateInstance<LogicAction.ILogicAnswerItem>(_creator, _description, _isGraphicalDefault, _isGraphicalCancel, _isGeneralizable, _guid);
        }

        /// <summary>
        /// Adds _isLogicalDefault between the third flag and the Guid. All four flags are bool, so
        /// a caller who swaps two of them still compiles but changes the meaning. Keep the declared
        /// order when calling.
        /// </summary>
        internal LogicAction.ILogicAnswerItem CreateILogicAnswerItem(string _creator, string _description, bool _isGraphicalDefault, bool _isGraphicalCancel, bool _isGeneralizable, bool _isLogicalDefault, Guid _guid)
        {
            return m_InstanceManagement.CreateInstance<LogicAction.ILogicAnswerItem>(_creator, _description, _isGraphicalDefault, _isGraphicalCancel, _isGeneralizable, _isLogicalDefault, _guid);
        }

        #endregion

        #region LogicLicenceManagement

        /// <summary>
        /// Creator-only request for the licence-management interface. The method name differs from
        /// the interface name, so search by the interface when looking for callers.
        /// </summary>
        internal LogicLicenceManagement.ILogicLicenceManagement CreateILicenceManagement(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicLicenceManagement.ILogicLicenceManagement>(_creator);
        }

        #endregion

        #region LogicData

        /// <summary>
        /// The region name LogicData appears many times in this class. Regions here group
        /// neighbouring methods and are not unique labels, so a region name alone does not pick one
        /// place for a new method.
        /// </summary>
        internal LogicData.ILogicPlaylistImportContext CreateILogicPlaylistImportContext(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicPlaylistImportContext>(_creator);
        }

        /// <summary>
        /// Creator-only request. No audio-swap settings are passed at construction, so the object
        /// starts from its own defaults.
        /// </summary>
        internal LogicData.ILogicConfigSwapAudio CreateILogicConfigSwapAudio(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicConfigSwapAudio>(_creator);
        }

        #endregion

        #region LogicPlaylist

        /// <summary>
        /// Forwards the element reference before the playlist Guid. The Guid is boxed, while the
        /// element travels as the same reference the caller holds.
        /// </summary>
        internal LogicPlaylist.ILogicPlaylistElemUpdatedData CreateILogicPlaylistElemUpdatedData(string _creator, LogicData.ILogicIpdBasedPlaylistElem _elem, Guid _plGuid)
        {
            return m_InstanceManagement.CreateInstance<LogicPlaylist.ILogicPlaylistElemUpdatedData>(_creator, _elem, _plGuid);
        }

        /// <summary>
        /// Takes an array of element Guids so that several elements of one playlist can be named at
        /// once. A Guid[] cannot convert to object[], because arrays of value types are not
        /// covariant, so the array always travels as one argument and is never spread out.
        /// </summary>
        internal LogicPlaylist.ILogicPlaylistElemDeletedData CreateILogicPlaylistElemDeletedData(string _creator, Guid[] _elemGuid, Guid _plGuid)
        {
            return m_InstanceManagement.CreateInstance<LogicPlaylist.ILogicPlaylistElemDeletedData>(_creator, _elemGuid, _plGuid);
        }

        #endregion

        #region LogicData

        /// <summary>
        /// The four requests starting here build the item, playlist, element and tag of the
        /// IPD-based playlist family. None receives a parent reference at construction, so this
        /// factory makes no link between them.
        /// </summary>
        internal LogicData.ILogicIpdBasedPlaylistItem CreateILogicIpdBasedPlaylistItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicIpdBasedPlaylistItem>(_creator);
        }

        internal LogicData.ILogicIpdBasedPlaylist CreateILogicIpdBasedPlaylist(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicIpdBasedPlaylist>(_creator);
        }

        /// <summary>
        /// The element interface built here is the type that CreateILogicPlaylistElemUpdatedData
        /// above expects as its _elem argument.
        /// </summary>
        internal LogicData.ILogicIpdBasedPlaylistElem CreateILogicIpdBasedPlaylistElem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicIpdBasedPlaylistElem>(_creator);
        }

        internal LogicData.ILogicIpdBasedPlaylistTag CreateILogicIpdBasedPlaylistTag(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicIpdBasedPlaylistTag>(_creator);
        }

        internal LogicData.ILogicIdentifiantPlaylistElem CreateILogicIdentifiantPlaylistElem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicIdentifiantPlaylistElem>(_creator);
        }

        #endregion

        #region LogicData

        /// <summary>
        /// Creator-only request. The interface built here is also the first data argument of
        /// CreateILogicClipIdChangedData, so its instances can be handed straight to that method.
        /// </summary>
        internal LogicData.ILogicIDLSMEx CreateILogicIDLSMEx(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicIDLSMEx>(_creator);
        }

        internal LogicData.ILogicKeyword CreateILogicKeyword(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicKeyword>(_creator);
        }

        /// <summary>
        /// Creator-only request for an import-notification object. Any notification content has to
        /// be set on the returned object, because none is passed here.
        /// </summary>
        internal LogicData.ILogicImportDictionaryNotify CreateILogicImportDictionaryNotify(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicImportDictionaryNotify>(_creator);
        }

        /// <summary>
        /// Pairs one asset Guid with a List&lt;Guid&gt; of log Guids. The list goes across as a
        /// single reference, so an empty list and null arrive as two different values. The asset
        /// Guid is boxed on the way in.
        /// </summary>
        internal LogicData.ILogicAssetLogGuids CreateILogicAssetLogGuids(string _creator, Guid _asset, List<Guid> _logs)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicAssetLogGuids>(_creator, _asset, _logs);
        }

        #endregion 

        #region LogicData

        /// <summary>
        /// Creator-only request for a logger network element. Address or identity values are not
        /// supplied at construction.
        /// </summary>
        internal LogicData.ILogicLoggerNetworkElem CreateILogicLoggerNetworkElem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLoggerNetworkElem>(_creator);
        }

        #endregion

        #region LogicData

        /// <summary>
        /// The small-config object and the warning object below are created separately. Neither
        /// method takes the other as an argument, so no link between them is made here.
        /// </summary>
        internal LogicData.ILogicSmallConfig CreateILogicSmallConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSmallConfig>(_creator);
        }

        internal LogicData.ILogicSmallConfigWarning CreateILogicSmallConfigWarning(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSmallConfigWarning>(_creator);
        }

        #endregion

        #region LogicData

        /// <summary>
        /// The layout-folder, exchange-object and drag-drop requests that follow all pass only the
        /// creator. Their contents come from later use of the returned objects.
        /// </summary>
        internal LogicData.ILogicLayoutFolder CreateILogicLayoutFolder(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLayoutFolder>(_creator);
        }

        internal LogicData.ILogicExchangeObjects CreateILogicExchangeObjects(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicExchangeObjects>(_creator);
        }

        /// <summary>
        /// The singular exchange object is requested separately from the plural collection above.
        /// The factory does not add one to the other.
        /// </summary>
        internal LogicData.ILogicExchangeObject CreateILogicExchangeObject(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicExchangeObject>(_creator);
        }

        internal LogicData.ILogicDragDropProvider CreateILogicDragDropProvider(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDragDropProvider>(_creator);
        }

        /// <summary>
        /// The comparer is interface-typed like the data objects. Its ordering rule is therefore
        /// defined by whatever implementation the instance manager supplies, not by this class.
        /// </summary>
        internal LogicData.ILogicIpdBasedPlaylistTagComparer CreateILogicIpdBasedPlaylistTagComparer(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicIpdBasedPlaylistTagComparer>(_creator);
        }

        internal LogicData.ILogicRecorderInfos CreateILogicRecorderInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicRecorderInfos>(_creator);
        }

        /// <summary>
        /// The metadata-profile family starts here: profile, combo-field value, UF profile
        /// definition and the profile-UF link. Two of them are inputs to the second
        /// CreateILogicMetaDataProfileUFs overload.
        /// </summary>
        internal LogicData.ILogicMetaDataProfile CreateILogicMetaDataProfile(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMetaDataProfile>(_creator);
        }

        internal LogicData.ILogicMetaDataUFComboFieldValue CreateILogicMetaDataUFComboFieldValue(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMetaDataUFComboFieldValue>(_creator);
        }

        internal LogicData.ILogicMetaDataUFProfileDefinition CreateILogicMetaDataUFProfileDefinition(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMetaDataUFProfileDefinition>(_creator);
        }

        /// <summary>
        /// Creator-only overload of the profile-UF link. The overload right after it fills the
        /// profile and the UF definition at construction instead.
        /// </summary>
        internal LogicData.ILogicMetaDataProfileUFs CreateILogicMetaDataProfileUFs(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMetaDataProfileUFs>(_creator);
        }

        /// <summary>
        /// Forwards the profile first and then the definition. Both types come from
        /// CreateILogicMetaDataProfile and CreateILogicMetaDataUFProfileDefinition above. Passing
        /// null for either reaches the instance manager unchanged.
        /// </summary>
        internal LogicData.ILogicMetaDataProfileUFs CreateILogicMetaDataProfileUFs(string _creator, LogicData.ILogicMetaDataProfile _profile, LogicData.ILogicMetaDataUFProfileDefinition _ufDefinition)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMetaDataProfileUFs>(_creator, _profile, _ufDefinition);
        }

        /// <summary>
        /// Creator-only request for the logsheet metadata profile. It takes no profile argument,
        /// unlike the overload above.
        /// </summary>
        internal LogicData.ILogicMetaDataLogsheetMetaProfile CreateILogicMetaDataLogsheetMetaProfile(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMetaDataLogsheetMetaProfile>(_creator);
        }

        #endregion

        #region LogicTimeline

        /// <summary>
        /// Creator-only timeline. The overload two methods further down supplies five players
        /// instead, so the bare form starts without any player attached at construction.
        /// </summary>
        internal LogicTimeline.ILogicTimeline CreateILogicTimeline(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicTimeline.ILogicTimeline>(_creator);
        }

        /// <summary>
        /// The static timeline interface is a separate type from ILogicTimeline. Requesting one
        /// does not create or affect the other.
        /// </summary>
        internal LogicTimeline.ILogicTimelineStatic CreateILogicTimelineStatic(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicTimeline.ILogicTimelineStatic>(_creator);
        }

        /// <summary>
        /// Forwards four numbered players and then the master player, all typed ILogicPlayer.
        /// Passing them in the wrong order compiles and silently swaps their roles. A null player
        /// is forwarded as null, since nothing here checks for it.
        /// </summary>
        internal LogicTimeline.ILogicTimeline CreateILogicTimeline(string _creator, LogicPlayer.ILogicPlayer _player1, LogicPlayer.ILogicPlayer _player2, LogicPlayer.ILogicPlayer _player3, LogicPlayer.ILogicPlayer _player4, LogicPlayer.ILogicPlayer _playerMaster)
        {
            return m_InstanceManagement.CreateInstance<LogicTimeline.ILogicTimeline>(_creator, _player1, _player2, _player3, _player4, _playerMaster);
        }

        /// <summary>
        /// The data-timeline family starts here: timeline, track, element and tag. Elements and
        /// tags made here are the argument types of many edit commands further down.
        /// </summary>
        internal LogicData.ILogicDataTimeline CreateILogicDataTimeline(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimeline>(_creator);
        }

        internal LogicData.ILogicDataTimelineTrack CreateILogicDataTimelineTrack(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineTrack>(_creator);
        }

        internal LogicData.ILogicDataTimelineElem CreateILogicDataTimelineElem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineElem>(_creator);
        }

        internal LogicData.ILogicDataTimelineTag CreateILogicDataTimelineTag(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineTag>(_creator);
        }

        /// <summary>
        /// Creator-only export parameter. The next overload fills in the key and the destination
        /// path at construction.
        /// </summary>
        internal LogicData.ILogicDataTimelineExportThreadParam CreateILogicDataTimelineExportThreadParam(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineExportThreadParam>(_creator);
        }

        /// <summary>
        /// Forwards _PK as a boxed int and _DestinationFile as a string, two values against none
        /// for the overload above. An empty or null path is passed on as given.
        /// </summary>
        internal LogicData.ILogicDataTimelineExportThreadParam CreateILogicDataTimelineExportThreadParam(string _creator, int _PK, string _DestinationFile)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineExportThreadParam>(_creator, _PK, _DestinationFile);
        }

        internal LogicData.ILogicDataTimelineReplaceTag CreateILogicDataTimelineReplaceTag(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineReplaceTag>(_creator);
        }

        /// <summary>
        /// Clip info is the type the clip-info overloads of CreateITleBlock start from, so blocks
        /// can be built from an instance made here.
        /// </summary>
        internal LogicData.ILogicTimelineClipInfo CreateILogicTimelineClipInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTimelineClipInfo>(_creator);
        }

        /// <summary>
        /// The move item made here is the payload type that CreateITimeLineItemItem wraps together
        /// with track numbers.
        /// </summary>
        internal LogicData.ILogicTimelineMoveItem CreateILogicTimelineMoveItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTimelineMoveItem>(_creator);
        }

        internal LogicData.ILogicDataTimelineToCreate CreateILogicDataTimelineToCreate(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineToCreate>(_creator);
        }

        internal LogicData.ILogicDataTimelineTleMakeClipInfo CreateILogicDataTimelineTleMakeClipInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineTleMakeClipInfo>(_creator);
        }

        /// <summary>
        /// Creator-only request for timeline GC information. It is a separate type from the
        /// player-side ILogicClipInfoForGC made further down.
        /// </summary>
        internal LogicData.ILogicTimelineGCInfo CreateILogicTimelineGCInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTimelineGCInfo>(_creator);
        }

        internal LogicData.ILogicDataTimelineStorage CreateILogicDataTimelineStorage(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineStorage>(_creator);
        }

        internal LogicData.ILogicDataTimelineSourceItem CreateILogicDataTimelineSourceItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineSourceItem>(_creator);
        }

        /// <summary>
        /// The singular GPI-out entry and the plural container below are two separate requests.
        /// Adding one to the other is not done here.
        /// </summary>
        internal LogicData.ILogicDataTimelineInfoGPIOut CreateILogicDataTimelineInfoGPIOut(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineInfoGPIOut>(_creator);
        }

        internal LogicData.ILogicDataTimelineInfoGPIOuts CreateILogicDataTimelineInfoGPIOuts(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineInfoGPIOuts>(_creator);
        }

        #endregion

        #region LogicTimelineEdit

        /// <summary>
        /// Creator-only request for the timeline editor. The IP-edit variant below is requested
        /// through its own interface type and does not share an instance with it.
        /// </summary>
        internal LogicTimelineEdit.ILogicTimelineEdit CreateILogicTimelineEdit(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicTimelineEdit.ILogicTimelineEdit>(_creator);
        }

        internal LogicTimelineEdit.ILogicTimelineEditIpEdit CreateILogicTimelineEditIpEdit(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicTimelineEdit.ILogicTimelineEditIpEdit>(_creator);
        }

        #endregion

        #region LogicData

        /// <summary>
        /// _format is a byte, so any timeline format code must fit in 0 to 255. The same byte-typed
        /// value appears as _TimeLineFormat in the block overloads below.
        /// </summary>
        internal LogicData.ILogicTleTimeline CreateITleTimeline(string _creator, byte _format)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleTimeline>(_creator, _format);
        }

        /// <summary>
        /// Forwards the track number before the owning TLE timeline. The timeline is usually one
        /// built by CreateITleTimeline, and its reference is passed as given.
        /// </summary>
        internal LogicData.ILogicTleTrack CreateITleTrack(string _creator, int _num, LogicData.ILogicTleTimeline _t)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleTrack>(_creator, _num, _t);
        }

        /// <summary>
        /// The CreateITleBlock overloads forward 0, 2, 4, 5, 6 or 7 values after the creator. Three
        /// of them forward six values: element with speed, clip info with time codes, and the
        /// TimeCode/duration form. Only the type of their first argument (timeline element, clip
        /// info or TimeCode) tells those three apart.
        /// </summary>
        internal LogicData.ILogicTleBlock CreateITleBlock(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleBlock>(_creator);
        }

        /// <summary>
        /// _speedN is signed (short, from -32768 to 32767) while _speedD is unsigned (ushort, from
        /// 0 to 65535), so only the numerator can carry a sign. The track is a plain int and comes
        /// before the speed pair.
        /// </summary>
        internal LogicData.ILogicTleBlock CreateITleBlock(string _creator, LogicData.ILogicDataTimelineElem _elem, byte _TimeLineFormat, TimeCode _curTC, int _track, short _speedN, ushort _speedD)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleBlock>(_creator, _elem, _TimeLineFormat, _curTC, _track, _speedN, _speedD);
        }

        /// <summary>
        /// _irqDur is a uint. An int variable needs an explicit cast to call this overload, because
        /// C# converts int to uint implicitly only for non-negative constants.
        /// </summary>
        internal LogicData.ILogicTleBlock CreateITleBlock(string _creator, LogicData.ILogicDataTimelineElem _elem, byte _TimeLineFormat, TimeCode _curTC, int _track, uint _irqDur)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleBlock>(_creator, _elem, _TimeLineFormat, _curTC, _track, _irqDur);
        }

        /// <summary>
        /// Combines the duration of the previous overload with the speed pair of the one before it.
        /// The order is element, format, time code, track, duration, numerator, denominator: seven
        /// values in all.
        /// </summary>
        internal LogicData.ILogicTleBlock CreateITleBlock(string _creator, LogicData.ILogicDataTimelineElem _elem, byte _TimeLineFormat, TimeCode _curTC, int _track, uint _irqDur, short _speedN, ushort _speedD)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleBlock>(_creator, _elem, _TimeLineFormat, _curTC, _track, _irqDur, _speedN, _speedD);
        }
        
        /// <summary>
        /// Starts from clip info instead of a timeline element. _sourceTracks (ushort) is forwarded
        /// before _irqDur (uint). With no time codes this is the four-value clip-info form.
        /// </summary>
        internal LogicData.ILogicTleBlock CreateITleBlock(string _creator, LogicData.ILogicTimelineClipInfo _ci, byte _TimeLineFormat, ushort _sourceTracks, uint _irqDur)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleBlock>(_creator, _ci, _TimeLineFormat, _sourceTracks, _irqDur);
        }

        /// <summary>
        /// Adds in and out time codes after the duration, which makes six values. Its first
        /// argument is clip info, and that keeps it apart from the other six-value overloads.
        /// </summary>
        internal LogicData.ILogicTleBlock CreateITleBlock(string _creator, LogicData.ILogicTimelineClipInfo _ci, byte _TimeLineFormat, ushort _sourceTracks, uint _irqDur, TimeCode _tcIn, TimeCode _tcOut)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleBlock>(_creator, _ci, _TimeLineFormat, _sourceTracks, _irqDur, _tcIn, _tcOut);
        }

        /// <summary>
        /// The only block overload that starts with TimeCode values. _TimeLineFormat comes fourth
        /// here but second in the other overloads, so an argument order copied from them will not
        /// compile or will put values in the wrong places.
        /// </summary>
        internal LogicData.ILogicTleBlock CreateITleBlock(string _creator, TimeCode _elemTC, TimeCode _duration, int _track, byte _TimeLineFormat, LogicData.ILogicDataTimelineTrack _timelinetrackref, bool _isLastBC)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleBlock>(_creator, _elemTC, _duration, _track, _TimeLineFormat, _timelinetrackref, _isLastBC);
        }

        /// <summary>
        /// Forwards an existing block with a format byte: two values after the creator, the
        /// shortest non-empty block form.
        /// </summary>
        internal LogicData.ILogicTleBlock CreateITleBlock(string _creator, LogicData.ILogicTleBlock _block, byte _TimeLineFormat)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleBlock>(_creator, _block, _TimeLineFormat);
        }

        /// <summary>
        /// Forwards the tag before the block. Both are references and go across exactly as the
        /// caller passed them.
        /// </summary>
        internal LogicData.ILogicTleTagSelection CreateITleTagSelection(string _creator, LogicData.ILogicDataTimelineTag _tag, LogicData.ILogicTleBlock _block)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleTagSelection>(_creator, _tag, _block);
        }

        /// <summary>
        /// The owner is typed ILogicTleNode rather than a concrete timeline or track, so any node
        /// implementation can be given as the list's owner.
        /// </summary>
        internal LogicData.ILogicTleBlockList CreateITleBlockList(string _creator, LogicData.ILogicTleNode _owner)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleBlockList>(_creator, _owner);
        }

        /// <summary>
        /// The effect type is a byte, from 0 to 255. The position uses the LogicEffectPosition
        /// enum, while the update-transition commands below pass a ushort position instead.
        /// </summary>
        internal LogicData.ILogicTleEffect CreateITleEffect(string _creator, byte _type, LogicTimeline.LogicEffectPosition _pos, TimeCode _dur)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleEffect>(_creator, _type, _pos, _dur);
        }

        /// <summary>
        /// Forwards the GPI number, its LogicGPIType and the pulse duration as an int, in that
        /// order. Nothing here limits the duration range.
        /// </summary>
        internal LogicData.ILogicTleEffectGPI CreateITleEffectGPI(string _creator, int _num, LogicTimeline.LogicGPIType _gpiType, int _pulseDuration)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleEffectGPI>(_creator, _num, _gpiType, _pulseDuration);
        }

        /// <summary>
        /// _track and _gpiNum are both int and sit next to each other. Swapping them compiles and
        /// builds a clip GPI on the wrong track with the wrong number.
        /// </summary>
        internal LogicData.ILogicTleClipGPI CreateITleClipGPI(string _creator, int _track, int _gpiNum, LogicTimeline.LogicGPIType _gpiType, int _pulseDuration)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleClipGPI>(_creator, _track, _gpiNum, _gpiType, _pulseDuration);
        }

        internal LogicData.ILogicTleReplaceGPI CreateITleReplaceGPI(string _creator, int _num)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleReplaceGPI>(_creator, _num);
        }

        /// <summary>
        /// The CreateITleTransition overloads forward 0, 6, 5 and 2 values after the creator. Their
        /// counts all differ, so each form maps to its own argument count.
        /// </summary>
        internal LogicData.ILogicTleTransition CreateITleTransition(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleTransition>(_creator);
        }

        /// <summary>
        /// Pairs each block with its index: left, right and slide, six values interleaved. A block
        /// reference always comes before its int index.
        /// </summary>
        internal LogicData.ILogicTleTransition CreateITleTransition(string _creator, LogicData.ILogicTleBlock _bLeft, int _indexLeft, LogicData.ILogicTleBlock _bRight, int _indexRight, LogicData.ILogicTleBlock _bSlide, int _indexSlide)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleTransition>(_creator, _bLeft, _indexLeft, _bRight, _indexRight, _bSlide, _indexSlide);
        }

        /// <summary>
        /// Swaps the slide pair of the overload above for a LogicTleTransitionMode. That leaves
        /// five values: two block/index pairs and the mode.
        /// </summary>
        internal LogicData.ILogicTleTransition CreateITleTransition(string _creator, LogicData.ILogicTleBlock _bLeft, int _indexLeft, LogicData.ILogicTleBlock _bRight, int _indexRight, LogicTimeline.LogicTleTransitionMode _mode)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleTransition>(_creator, _bLeft, _indexLeft, _bRight, _indexRight, _mode);
        }

        /// <summary>
        /// The single-block form forwards one block and its index, two values in all, for the
        /// slip/slide case.
        /// </summary>
        internal LogicData.ILogicTleTransition CreateITleTransition(string _creator, LogicData.ILogicTleBlock _bSlipSlide, int _index)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleTransition>(_creator, _bSlipSlide, _index);
        }

        /// <summary>
        /// The three-value form: track and command. The overload below adds _addTrack between them.
        /// Both track values are ushort, from 0 to 65535.
        /// </summary>
        internal LogicData.ILogicTimeLineCommandItem CreateITimeLineCommandItem(string _creator, ushort _track, LogicData.ILogicTimelineCommand _command)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTimeLineCommandItem>(_creator, _track, _command);
        }

        internal LogicData.ILogicTimeLineCommandItem CreateITimeLineCommandItem(string _creator, ushort _track, ushort _addTrack, LogicData.ILogicTimelineCommand _command)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTimeLineCommandItem>(_creator, _track, _addTrack, _command);
        }

        /// <summary>
        /// Same track/payload pattern as the command items above, with a timeline move item as the
        /// payload. The four-value overload below adds _addTrack before the payload.
        /// </summary>
        internal LogicData.ILogicTimeLineItemItem CreateITimeLineItemItem(string _creator, ushort _track, LogicData.ILogicTimelineMoveItem _obj)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTimeLineItemItem>(_creator, _track, _obj);
        }

        internal LogicData.ILogicTimeLineItemItem CreateITimeLineItemItem(string _creator, ushort _track, ushort _addTrack, LogicData.ILogicTimelineMoveItem _obj)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTimeLineItemItem>(_creator, _track, _addTrack, _obj);
        }

        internal LogicData.ILogicTleReplaceSettings CreateITleReplaceSettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleReplaceSettings>(_creator);
        }

        /// <summary>
        /// Creator-only transition-effect parameters. The overloads below fill them from a block,
        /// or from explicit tracks, position, type, duration and the left and right GPIs.
        /// </summary>
        internal LogicData.ILogicTleTransitionEffectParam CreateITleTransitionEffectParam(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleTransitionEffectParam>(_creator);
        }

        internal LogicData.ILogicTleTransitionEffectParam CreateITleTransitionEffectParam(string _creator, LogicData.ILogicTleBlock _block)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleTransitionEffectParam>(_creator, _block);
        }

        /// <summary>
        /// Forwards six values after the creator: the selected-track list, the effect position
        /// enum, the byte effect type, the TimeCode duration, then the left GPI and the right GPI.
        /// Both GPIs share one type, so their order must be kept.
        /// </summary>
        internal LogicData.ILogicTleTransitionEffectParam CreateITleTransitionEffectParam(string _creator, List<int> _selectedTracks, LogicTimeline.LogicEffectPosition _effectPosition, byte _effectType, TimeCode _effectDuration, LogicData.ILogicTleGPI _effectLeftGpi, LogicData.ILogicTleGPI _effectRightGpi)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleTransitionEffectParam>(_creator, _selectedTracks, _effectPosition, _effectType, _effectDuration, _effectLeftGpi, _effectRightGpi);
        }

        /// <summary>
        /// o is already an object[]. If the receiving parameter is a params object array, C# passes
        /// o over as that array itself rather than wrapping it, so the caller's elements become the
        /// construction arguments in the order the caller gave them.
        /// </summary>
        internal LogicData.ILogicTlePlaySteps CreateITlePlaySteps(string _creator, params object[] o)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTlePlaySteps>(_creator, o);
        }

        /// <summary>
        /// Creator-only parameter objects for scroll-bar and button updates. Their values are set
        /// on the returned objects, not here.
        /// </summary>
        internal LogicData.ILogicSetScrollBarAtTCParams CreateILogicSetScrollBarAtTCParams(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSetScrollBarAtTCParams>(_creator);
        }

        internal LogicData.ILogicSetButtonParams CreateILogicSetButtonParams(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSetButtonParams>(_creator);
        }

        /// <summary>
        /// Fills the unspecified values with fixed defaults. For example,
        /// CreateILogicTimelineChangedParams(c, tl, false) forwards (tl, false, true, true, null),
        /// so the E2A refresh and the current-transition refresh are both on, and no transitions
        /// are forced.
        /// </summary>
        internal LogicData.ILogicTimelineChangedParams CreateILogicTimelineChangedParams(string _creator, LogicData.ILogicTleTimeline _tl, bool _refresh)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTimelineChangedParams>(_creator, _tl, _refresh, true, true, null);
        }
        /// <summary>
        /// Like the shortest overload, but the caller chooses _refreshE2A.
        /// CreateILogicTimelineChangedParams(c, tl, true, false) forwards (tl, true, false, true,
        /// null).
        /// </summary>
        internal LogicData.ILogicTimelineChangedParams CreateILogicTimelineChangedParams(string _creator, LogicData.ILogicTleTimeline _tl, bool _refresh, bool _refreshE2A)
        {   
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTimelineChangedParams>(_creator, _tl, _refresh, _refreshE2A, true, null);
        }

        /// <summary>
        /// All three overloads forward six values, so the instance manager receives one argument
        /// shape whichever overload is called. Only this one lets a caller switch off the
        /// current-transition refresh or pass a forced-transition list.
        /// </summary>
        internal LogicData.ILogicTimelineChangedParams CreateILogicTimelineChangedParams(string _creator, LogicData.ILogicTleTimeline _tl, bool _refresh, bool _refreshE2A, bool _refreshCurrentTransitions, List<LogicData.ILogicTleTransition> _ForcedTransitions)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTimelineChangedParams>(_creator, _tl, _refresh, _refreshE2A, _refreshCurrentTransitions, _ForcedTransitions);
        }



        /// <summary>
        /// The shortcut-move, E2A commit-colour, TC-refresh and checksum-diff parameter objects all
        /// pass only the creator. Their fields have to be filled after creation.
        /// </summary>
        internal LogicData.ILogicPerformMoveNLByShortcutParams CreateILogicPerformMoveNLByShortcutParams(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicPerformMoveNLByShortcutParams>(_creator);
        }

        internal LogicData.ILogicE2ASetCommitColorParams CreateILogicE2ASetCommitColorParams(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicE2ASetCommitColorParams>(_creator);
        }

        internal LogicData.ILogicRefreshTCOtherParams CreateILogicRefreshTCOtherParams(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicRefreshTCOtherParams>(_creator);
        }

        internal LogicData.ILogicSetChecksumDiffsParams CreateILogicSetChecksumDiffsParams(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSetChecksumDiffsParams>(_creator);
        }

        /// <summary>
        /// Creator-only requests for the timeline action object, configuration, mode manager, user
        /// colour and zoom objects that follow. None of them receives any of the others at
        /// construction.
        /// </summary>
        internal LogicData.ILogicTleActionObject CreateILogicTleActionObject(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleActionObject>(_creator);
        }

        internal LogicData.ILogicTleConfig CreateILogicTleConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleConfig>(_creator);
        }

        internal LogicData.ILogicTleModeManager CreateILogicTleModeManager(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleModeManager>(_creator);
        }

        internal LogicData.ILogicTleUserColor CreateILogicTleUserColor(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleUserColor>(_creator);
        }

        /// <summary>
        /// The zoom object and the zoom-level object below are separate requests. The level is not
        /// attached to a zoom here.
        /// </summary>
        internal LogicData.ILogicTleZoom CreateILogicTleZoom(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleZoom>(_creator);
        }

        internal LogicData.ILogicTleZoomLevel CreateILogicTleZoomLevel(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleZoomLevel>(_creator);
        }

        /// <summary>
        /// Creator-only new-tag information. Its tag data has to be set afterwards, because it does
        /// not come through the constructor arguments.
        /// </summary>
        internal LogicData.ILogicTleNewTagInfo CreateILogicTleNewTagInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTleNewTagInfo>(_creator);
        }

        #endregion

        #region LogicData

        /// <summary>
        /// Forwards element, mode, time code, index and description. The time code and index are
        /// both int and adjacent, so swapping them compiles. Remove-locator uses the same order,
        /// and update-locator inserts _newTc after _tc.
        /// </summary>
        internal LogicData.ILogicAddLocatorCommand CreateIAddLocatorCommand(string _creator, LogicData.ILogicDataTimelineElem _elt, LogicTimeline.LogicModes _mode, int _tc, int _index, string _description)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicAddLocatorCommand>(_creator, _elt, _mode, _tc, _index, _description);
        }

        /// <summary>
        /// The timeline to append is identified by an int, not by a timeline reference. The
        /// instance manager receives only that number.
        /// </summary>
        internal LogicData.ILogicAppendCommand CreateIAppendCommand(string _creator, int _tlToAppend)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicAppendCommand>(_creator, _tlToAppend);
        }

        /// <summary>
        /// Creator-only command. No timeline position is supplied at construction.
        /// </summary>
        internal LogicData.ILogicMergeBlackCommand CreateIMergeBlackCommand(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMergeBlackCommand>(_creator);
        }

        /// <summary>
        /// _timelineNum is int while _IRQIn and _IRQOut are uint. _level is a byte array forwarded
        /// as one reference; a byte[] cannot convert to object[], so it is never spread out.
        /// _tagType is a byte and _track a ushort.
        /// </summary>
        internal LogicData.ILogicAudioLevelRangeCommand CreateIAudioLevelRangeCommand(string _creator, int _timelineNum, uint _IRQIn, uint _IRQOut, byte[] _level, byte _tagType, ushort _track)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicAudioLevelRangeCommand>(_creator, _timelineNum, _IRQIn, _IRQOut, _level, _tagType, _track);
        }

        /// <summary>
        /// Same shape as the range command without the level array: timeline number, two uint IRQ
        /// bounds, tag type and track. That gives five values against six.
        /// </summary>
        internal LogicData.ILogicAudioLevelRemoveCommand CreateIAudioLevelRemoveCommand(string _creator, int _timelineNum, uint _IRQIn, uint _IRQOut, byte _tagType, ushort _track)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicAudioLevelRemoveCommand>(_creator, _timelineNum, _IRQIn, _IRQOut, _tagType, _track);
        }

        /// <summary>
        /// Identical parameter list to the remove command above. Only the requested interface
        /// differs, so calling the wrong one of the two compiles and builds the other command.
        /// </summary>
        internal LogicData.ILogicAudioLevelResetCommand CreateIAudioLevelResetCommand(string _creator, int _timelineNum, uint _IRQIn, uint _IRQOut, byte _tagType, ushort _track)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicAudioLevelResetCommand>(_creator, _timelineNum, _IRQIn, _IRQOut, _tagType, _track);
        }

        /// <summary>
        /// Here _IRQ is an int, while the move, remove and roll commands take uint IRQ values.
        /// Passing a value from one to the other needs an explicit cast, and a negative int becomes
        /// a large uint under unchecked conversion.
        /// </summary>
        internal LogicData.ILogicCutElemCommand CreateICutElemCommand(string _creator, LogicData.ILogicDataTimelineElem _elt, int _IRQ, LogicTimeline.LogicModes _mode, ushort _tracks)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicCutElemCommand>(_creator, _elt, _IRQ, _mode, _tracks);
        }

        /// <summary>
        /// Creator-only end of a multiple command. The overload below adds _forceInError and
        /// forwards one bool.
        /// </summary>
        internal LogicData.ILogicEndMultipleCommand CreateIEndMultipleCommand(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicEndMultipleCommand>(_creator);
        }

        internal LogicData.ILogicEndMultipleCommand CreateIEndMultipleCommand(string _creator, bool _forceInError)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicEndMultipleCommand>(_creator, _forceInError);
        }

        /// <summary>
        /// Forwards seven values: element, mode, IRQ in, IRQ out, player tracks, timeline tracks
        /// and the drag-drop flag. The two track counts are both ushort and adjacent, so swapping
        /// them compiles.
        /// </summary>
        internal LogicData.ILogicInsertElemCommand CreateIInsertElemCommand(string _creator, LogicData.ILogicDataTimelineElem _elt, LogicTimeline.LogicModes _mode, int _IRQIn, int _IRQOut, ushort _Playertracks, ushort _TLtracks, bool _fromDragDrop)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicInsertElemCommand>(_creator, _elt, _mode, _IRQIn, _IRQOut, _Playertracks, _TLtracks, _fromDragDrop);
        }

        /// <summary>
        /// Forwards the element and then the tag. The remove-tag command further down takes the
        /// same two arguments in the same order.
        /// </summary>
        internal LogicData.ILogicInsertTagCommand CreateIInsertTagCommand(string _creator, LogicData.ILogicDataTimelineElem _elem, LogicData.ILogicDataTimelineTag _tag)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicInsertTagCommand>(_creator, _elem, _tag);
        }

        /// <summary>
        /// The only element command here with no element reference. It works from three uint IRQ
        /// values, the track, a ushort track offset and the mode, six values in all.
        /// </summary>
        internal LogicData.ILogicMoveElemCommand CreateIMoveElemCommand(string _creator, uint _IRQIn, uint _IRQOut, uint _NewIRQIn, ushort _track, ushort _OffsetTrack, LogicTimeline.LogicModes _mode)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMoveElemCommand>(_creator, _IRQIn, _IRQOut, _NewIRQIn, _track, _OffsetTrack, _mode);
        }

        /// <summary>
        /// _offset is a signed int, so a tag can be shifted either way. For example, -10 is
        /// forwarded as is.
        /// </summary>
        internal LogicData.ILogicOffsetTagCommand CreateIOffsetTagCommand(string _creator, LogicData.ILogicDataTimelineElem _elem, LogicData.ILogicDataTimelineTag _tag, int _offset)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicOffsetTagCommand>(_creator, _elem, _tag, _offset);
        }

        /// <summary>
        /// Forwards element, mode, two uint IRQ bounds and track. This puts the mode second,
        /// whereas the move command puts it last.
        /// </summary>
        internal LogicData.ILogicRemoveElemCommand CreateIRemoveElemCommand(string _creator, LogicData.ILogicDataTimelineElem _elt, LogicTimeline.LogicModes _mode, uint _IRQIn, uint _IRQOut, ushort _track)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicRemoveElemCommand>(_creator, _elt, _mode, _IRQIn, _IRQOut, _track);
        }

        internal LogicData.ILogicRemoveLocatorCommand CreateIRemoveLocatorCommand(string _creator, LogicData.ILogicDataTimelineElem _elt, LogicTimeline.LogicModes _mode, int _tc, int _index, string _description)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicRemoveLocatorCommand>(_creator, _elt, _mode, _tc, _index, _description);
        }

        /// <summary>
        /// Same two references as the insert-tag command. Only the requested interface decides
        /// whether the result inserts or removes.
        /// </summary>
        internal LogicData.ILogicRemoveTagCommand CreateIRemoveTagCommand(string _creator, LogicData.ILogicDataTimelineElem _elem, LogicData.ILogicDataTimelineTag _tag)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicRemoveTagCommand>(_creator, _elem, _tag);
        }

        /// <summary>
        /// Forwards ten values. The three adjacent ushort values are pre-roll, post-roll and edit
        /// guard band, each from 0 to 65535. _offsetTC is a List&lt;ushort&gt; and _tags a list of
        /// replace tags. _tracks is a ushort and _muteTracks a byte.
        /// </summary>
        internal LogicData.ILogicReplaceCommand CreateIReplaceCommand(string _creator, LogicTimeline.LogicReplaceMode _mode, uint _inIRQ, uint _outIRQ, ushort _preRoll, ushort _postRoll, ushort _editGuardBand, List<ushort> _offsetTC, List<LogicData.ILogicDataTimelineReplaceTag> _tags, ushort _tracks, byte _muteTracks)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicReplaceCommand>(_creator, _mode, _inIRQ, _outIRQ, _preRoll, _postRoll, _editGuardBand, _offsetTC, _tags, _tracks, _muteTracks);
        }

        /// <summary>
        /// _ExtendType is a byte. _offsetField and _offsetIRQ are signed ints and adjacent, so
        /// swapping them compiles. The mode and track come last.
        /// </summary>
        internal LogicData.ILogicResizeElemCommand CreateIResizeElemCommand(string _creator, LogicData.ILogicDataTimelineElem _elt, byte _ExtendType, int _offsetField, int _offsetIRQ, LogicTimeline.LogicModes _mode, ushort _track)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicResizeElemCommand>(_creator, _elt, _ExtendType, _offsetField, _offsetIRQ, _mode, _track);
        }

        /// <summary>
        /// Forwards two timeline elements, the uint IRQ and the track. The first element comes
        /// before the second, and the two keep their positions.
        /// </summary>
        internal LogicData.ILogicRollCommand CreateIRollCommand(string _creator, LogicData.ILogicDataTimelineElem _elt1, LogicData.ILogicDataTimelineElem _elt2, uint _IRQ, ushort _track)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicRollCommand>(_creator, _elt1, _elt2, _IRQ, _track);
        }

        /// <summary>
        /// The slide command and the slip command below take identical parameters: element, signed
        /// int offset, ushort track. Only the requested interface tells them apart.
        /// </summary>
        internal LogicData.ILogicSlideCommand CreateISlideCommand(string _creator, LogicData.ILogicDataTimelineElem _elem, int _offset, ushort _track)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSlideCommand>(_creator, _elem, _offset, _track);
        }

        internal LogicData.ILogicSlipCommand CreateISlipCommand(string _creator, LogicData.ILogicDataTimelineElem _elem, int _offset, ushort _track)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSlipCommand>(_creator, _elem, _offset, _track);
        }

        /// <summary>
        /// Inserts _newTc after _tc, so a locator update carries both the old and the new time
        /// code. That makes six values against five for the add and remove forms.
        /// </summary>
        internal LogicData.ILogicUpdateLocatorCommand CreateIUpdateLocatorCommand(string _creator, LogicData.ILogicDataTimelineElem _elt, LogicTimeline.LogicModes _mode, int _tc, int _newTc, int _index, string _description)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicUpdateLocatorCommand>(_creator, _elt, _mode, _tc, _newTc, _index, _description);
        }

        /// <summary>
        /// The signed numerator and unsigned denominator follow the same short/ushort split as the
        /// timed block overloads. _tracks is the last value.
        /// </summary>
        internal LogicData.ILogicUpdateSpeedCommand CreateIUpdateSpeedCommand(string _creator, LogicData.ILogicDataTimelineElem _elem, LogicTimeline.LogicModes _mode, short _speedN, ushort _speedD, ushort _tracks)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicUpdateSpeedCommand>(_creator, _elem, _mode, _speedN, _speedD, _tracks);
        }

        /// <summary>
        /// _oldParams is a byte array forwarded as one reference, placed after the element and the
        /// tag.
        /// </summary>
        internal LogicData.ILogicUpdateTagCommand CreateIUpdateTagCommand(string _creator, LogicData.ILogicDataTimelineElem _elem, LogicData.ILogicDataTimelineTag _tag, byte[] _oldParams)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicUpdateTagCommand>(_creator, _elem, _tag, _oldParams);
        }

        /// <summary>
        /// Forwards eight values. The effect duration and position are ushort and the type is a
        /// byte. The speed pair comes before the tracks, and the GPI tags are an array of
        /// ILogicDataTimelineTag passed as one value.
        /// </summary>
        internal LogicData.ILogicUpdateTransitionCommand CreateIUpdateTransitionCommand(string _creator, LogicData.ILogicDataTimelineElem _elem, ushort _EffectDuration, byte _EffectType, ushort _EffectPos, short _speedN, ushort _speedD, ushort _tracks, LogicData.ILogicDataTimelineTag[] _GPIs)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicUpdateTransitionCommand>(_creator, _elem, _EffectDuration, _EffectType, _EffectPos, _speedN, _speedD, _tracks, _GPIs);
        }

        /// <summary>
        /// Leaves out the speed pair and the GPI array, which makes five values: element, duration,
        /// type, position and tracks.
        /// </summary>
        internal LogicData.ILogicUpdateTransitionCommand CreateIUpdateTransitionCommand(string _creator, LogicData.ILogicDataTimelineElem _elem, ushort _EffectDuration, byte _EffectType, ushort _EffectPos, ushort _tracks)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicUpdateTransitionCommand>(_creator, _elem, _EffectDuration, _EffectType, _EffectPos, _tracks);
        }

        internal LogicData.ILogicSetCheckStatusParams CreateILogicSetCheckStatusParams(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSetCheckStatusParams>(_creator);
        }

        /// <summary>
        /// Creator-only replace-state parameters. The overload below sets the start, success and
        /// last-transition flags at construction.
        /// </summary>
        internal LogicData.ILogicSetReplaceStateParams CreateILogicSetReplaceStateParams(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSetReplaceStateParams>(_creator);
        }

        /// <summary>
        /// Forwards three bool values in the order start, success, set-last-transition. Since all
        /// are bool, swapping two of them compiles.
        /// </summary>
        internal LogicData.ILogicSetReplaceStateParams CreateILogicSetReplaceStateParams(string _creator, bool _start, bool _success, bool _setLastTrans)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSetReplaceStateParams>(_creator, _start, _success, _setLastTrans);
        }

        internal LogicData.ILogicSetStateParams CreateILogicSetStateParams(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSetStateParams>(_creator);
        }

        internal LogicData.ILogicShowErrorMessageBoxParams CreateILogicShowErrorMessageBoxParams(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicShowErrorMessageBoxParams>(_creator);
        }

        /// <summary>
        /// The playlist-conversion and master/slave-area parameter objects and the edit object
        /// below pass only the creator.
        /// </summary>
        internal LogicData.ILogicDataTimelineConvertPlaylist CreateILogicDataTimelineConvertPlaylist(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineConvertPlaylist>(_creator);
        }

        internal LogicData.ILogicDataTimelineMasterSlaveArea CreateILogicDataTimelineMasterSlaveArea(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineMasterSlaveArea>(_creator);
        }

        internal LogicData.ILogicEdit CreateILogicEdit(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicEdit>(_creator);
        }
        #endregion 

        #region LogicRouting

        /// <summary>
        /// Forwards nine values: four int ports, the multicast address, the LAN range list, the VPN
        /// address list, the stand-alone flag and the work-group name. The four ports are adjacent
        /// ints, so swapping two of them compiles.
        /// </summary>
        internal LogicRouting.ILogicRouting CreateILogicRouting(string _creator, int _IpdCommPort, int _RoutagePort, int _RoutageUdpServerPort, int _RoutageRemotePort, IPAddress _RoutageMulticastAddress, List<IPAddressRange> _LanRanges, List<IPAddress> _VPNAddresses, bool _standAlone, string _workGroup)
        {
            return m_InstanceManagement.CreateInstance<LogicRouting.ILogicRouting>(_creator, _IpdCommPort, _RoutagePort, _RoutageUdpServerPort, _RoutageRemotePort, _RoutageMulticastAddress, _LanRanges, _VPNAddresses, _standAlone, _workGroup);
        }

        /// <summary>
        /// Leaves out _standAlone and _workGroup. That forwards seven values instead of nine, and
        /// the count is the only difference from the overload above.
        /// </summary>
        internal LogicRouting.ILogicRouting CreateILogicRouting(string _creator, int _IpdCommPort, int _RoutagePort, int _RoutageUdpServerPort, int _RoutageRemotePort, IPAddress _RoutageMulticastAddress, List<IPAddressRange> _LanRanges, List<IPAddress> _VPNAddresses)
        {
            return m_InstanceManagement.CreateInstance<LogicRouting.ILogicRouting>(_creator, _IpdCommPort, _RoutagePort, _RoutageUdpServerPort, _RoutageRemotePort, _RoutageMulticastAddress, _LanRanges, _VPNAddresses);
        }
        #endregion 

        #region LogicVtr

        /// <summary>
        /// Creator-only VTR engine. Unlike the remote-control devices further down, it takes no
        /// connection details at construction.
        /// </summary>
        internal LogicVtr.ILogicVtrEngine CreateILogicVtrEngine(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicVtr.ILogicVtrEngine>(_creator);
        }

        #endregion

        #region LogicConfiguration

        /// <summary>
        /// Creator-only network configuration. It takes no addresses, unlike the routing object
        /// above.
        /// </summary>
        internal LogicNetConfiguration.ILogicNetConfiguration CreateILogicNetConfiguration(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicNetConfiguration.ILogicNetConfiguration>(_creator);
        }
        #endregion 

        #region LogicSynchronization

        /// <summary>
        /// Forwards the database server as an IPAddress and the database name as a string. A host
        /// name cannot be given here without first resolving it to an address.
        /// </summary>
        internal LogicSynchroDB.ILogicSynchroDB CreateILogicSynchroDB(string _creator, IPAddress _databaseServer, string _databaseName)
        {
            return m_InstanceManagement.CreateInstance<LogicSynchroDB.ILogicSynchroDB>(_creator, _databaseServer, _databaseName);
        }
        #endregion 

        #region LogicIPWS

        /// <summary>
        /// The parameter is named _Creator here, but it still goes first like the creator string
        /// everywhere else. It is followed by the starting state, the database configuration
        /// section, the client port and the indexer flag.
        /// </summary>
        internal LogicIPWS.ILogicIPWS CreateILogicIPWS(string _Creator, CIPRemoteConstants.IPWSState _StartingMode, Infrastructure.InfraLibrary.ConfigurationSection.DatabaseConfigSection _DBConfigSection, int _IPWSPortClient, bool _startAutoCompleteIndexer)
        {
            return m_InstanceManagement.CreateInstance<LogicIPWS.ILogicIPWS>(_Creator, _StartingMode, _DBConfigSection, _IPWSPortClient, _startAutoCompleteIndexer);
        }
        #endregion

        #region LogicData

        /// <summary>
        /// The serial-number overload two methods down takes a uint, from 0 to 4294967295. This one
        /// leaves the number to be set later.
        /// </summary>
        internal LogicData.ILogicLsmSerialNum CreateILogicLsmSerialNum(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLsmSerialNum>(_creator);
        }

        internal LogicData.ILogicIDLSM CreateILogicIDLSM(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicIDLSM>(_creator);
        }

        /// <summary>
        /// Forwards the uint serial number. An int variable needs a cast, and a literal above the
        /// int range still fits, for example 3000000000.
        /// </summary>
        internal LogicData.ILogicLsmSerialNum CreateILogicLsmSerialNum(string _creator, uint _lsmSerialNum)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLsmSerialNum>(_creator, _lsmSerialNum);
        }
        #endregion

        #region LogicUndoManager

        /// <summary>
        /// Creator-only undo manager. No command history is given at construction.
        /// </summary>
        internal LogicUndoManager.ILogicUndoManager CreateILogicUndoManager(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicUndoManager.ILogicUndoManager>(_creator);
        }
        #endregion

        #region LogicData

        /// <summary>
        /// The storage family starts here: storage, its extension, target and layout. Each is
        /// requested on its own.
        /// </summary>
        internal LogicData.ILogicStorage CreateILogicStorage(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicStorage>(_creator);
        }

        internal LogicData.ILogicStorageExtend CreateILogicStorageExtend(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicStorageExtend>(_creator);
        }

        internal LogicData.ILogicTarget CreateILogicTarget(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTarget>(_creator);
        }

        /// <summary>
        /// The layout, layout form and layout tag come from separate calls. Nothing here puts a
        /// form or a tag into a layout.
        /// </summary>
        internal LogicData.ILogicLayout CreateILogicLayout(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLayout>(_creator);
        }

        internal LogicData.ILogicLayoutForm CreateILogicLayoutForm(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLayoutForm>(_creator);
        }

        internal LogicData.ILogicLayoutTag CreateILogicLayoutTag(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLayoutTag>(_creator);
        }

        /// <summary>
        /// Forwards an int type and a string named _object. Note that the string is passed as a
        /// string, not as an object reference.
        /// </summary>
        internal LogicData.ILogicLayoutTag CreateILogicLayoutTag(string _creator, int _type, string _object)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLayoutTag>(_creator, _type, _object);
        }

        internal LogicData.ILogicToolBar CreateILogicToolBar(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicToolBar>(_creator);
        }

        internal LogicData.ILogicToolBarItem CreateILogicToolBarItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicToolBarItem>(_creator);
        }

        /// <summary>
        /// The XML unit and the XML unit serial-number object are separate requests, and neither
        /// method takes the other.
        /// </summary>
        internal LogicData.ILogicXMLUnit CreateILogicXMLUnit(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicXMLUnit>(_creator);
        }

        internal LogicData.ILogicXMLUnitSerialNumber CreateILogicXMLUnitSerialNumber(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicXMLUnitSerialNumber>(_creator);
        }

        /// <summary>
        /// Creator-only user object. The same interface is returned by CreateILogicBatchItemGroup
        /// further down.
        /// </summary>
        internal LogicData.ILogicUser CreateILogicUser(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicUser>(_creator);
        }
        #endregion

        #region LogicSoftwarePlayer

        /// <summary>
        /// Creator-only software player. It is a different interface from the
        /// LogicPlayer.ILogicPlayer built further down.
        /// </summary>
        internal LogicSoftwarePlayer.ILogicSoftwarePlayer CreateILogicSoftwarePlayer(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicSoftwarePlayer.ILogicSoftwarePlayer>(_creator);
        }
        #endregion

        #region LogicLocator

        /// <summary>
        /// Forwards an int id and a LogicElementType. The creator-only overload below builds
        /// locators without them.
        /// </summary>
        internal LogicLocators.ILogicLocators CreateILogicLocators(string _creator, int _Id, LogicLocators.LogicElementType _Type)
        {
            return m_InstanceManagement.CreateInstance<LogicLocators.ILogicLocators>(_creator, _Id, _Type);
        }

        internal LogicLocators.ILogicLocators CreateILogicLocators(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicLocators.ILogicLocators>(_creator);
        }

        /// <summary>
        /// The locator data object is requested separately from the locator collection above and is
        /// not added to it here.
        /// </summary>
        internal LogicData.ILogicDataLocatorsLocator CreateILogicDataLocatorsLocator(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataLocatorsLocator>(_creator);
        }
        #endregion

        #region LogicUserManager

        /// <summary>
        /// Creator-only user manager. Bin and logging managers further down can receive an instance
        /// of it at construction.
        /// </summary>
        internal LogicUserManager.ILogicUserManager CreateILogicUserManager(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicUserManager.ILogicUserManager>(_creator);
        }

        /// <summary>
        /// Numerator and denominator are both ushort, so the numerator cannot be negative here.
        /// This differs from the signed speed numerators of the timeline commands. The bool flag
        /// comes last.
        /// </summary>
        internal LogicUserManager.ILogicFFSpeedSetting CreateILogicFFSpeedSetting(string _creator, ushort _num, ushort _den, bool _OnlyPredefinedValue)
        {
            return m_InstanceManagement.CreateInstance<LogicUserManager.ILogicFFSpeedSetting>(_creator, _num, _den, _OnlyPredefinedValue);
        }

        /// <summary>
        /// _defaultValue and _value are typed object, so value types such as int or bool are boxed
        /// on the way in. The flag for a global setting is forwarded last, after the description.
        /// </summary>
        internal LogicUserManager.ILogicSettingBase CreateILogicSettingBase(string _creator, LogicUserManager.LogicSettings _settingID, string _key, string _description, object _defaultValue, object _value, bool _isGlobal)
        {
            return m_InstanceManagement.CreateInstance<LogicUserManager.ILogicSettingBase>(_creator, _settingID, _key, _description,_defaultValue,_value,_isGlobal);
        }
        #endregion

        #region LogicData

        /// <summary>
        /// Creator-only time-stamped settings object. No timestamp is supplied here.
        /// </summary>
        internal LogicData.ILogicTimeStampedSettings CreateILogicTimeStampedSettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTimeStampedSettings>(_creator);
        }

        #endregion

        #region LogicLogSheet

        /// <summary>
        /// The logsheet family starts here: characteristic, logsheet, asset info, log, relevant
        /// media and log asset name. Each is built without references to the others.
        /// </summary>
        internal LogicData.ILogicLogsheetCharacteristic CreateILogicLogsheetCharacteristic(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLogsheetCharacteristic>(_creator);
        }
        internal LogicData.ILogicLogsheet CreateILogicLogsheet(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLogsheet>(_creator);
        }

        internal LogicData.ILogicLogsheetAssetInfo CreateILogicLogsheetAssetInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLogsheetAssetInfo>(_creator);
        }
        internal LogicData.ILogicLog CreateILogicLog(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLog>(_creator);
        }

        internal LogicData.ILogicLogsheetRelevantMedia CreateILogicLogsheetRelevantMedia(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLogsheetRelevantMedia>(_creator);
        }

        internal LogicData.ILogicLogAssetName CreateILogicLogAssetName(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLogAssetName>(_creator);
        }
        #endregion

        #region LogicData

        /// <summary>
        /// Creator-only initialization object. Its contents are set after creation.
        /// </summary>
        internal LogicData.ILogicInit CreateILogicInit(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicInit>(_creator);
        }
        #endregion

        #region LogicRemote

        /// <summary>
        /// _Command is a byte, from 0 to 255, and _Shift records the shift state. The key-released
        /// form below has the same parameters, so only the method chosen decides pressed or
        /// released.
        /// </summary>
        internal LogicData.ILogicRemoteKeyPressed CreateILogicRemoteKeyPressed(string _creator, byte _Command, bool _Shift)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicRemoteKeyPressed>(_creator, _Command, _Shift);
        }

        internal LogicData.ILogicRemoteKeyReleased CreateILogicRemoteKeyReleased(string _creator, byte _Command, bool _Shift)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicRemoteKeyReleased>(_creator, _Command, _Shift);
        }

        /// <summary>
        /// Forwards the command byte alone, without a shift flag.
        /// </summary>
        internal LogicData.ILogicRemotePresence CreateILogicRemotePresence(string _creator, byte _Command)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicRemotePresence>(_creator, _Command);
        }

        /// <summary>
        /// _version is a byte array forwarded as one value. A byte[] cannot convert to object[], so
        /// it is never spread into separate arguments.
        /// </summary>
        internal LogicData.ILogicRemoteVersion CreateILogicRemoteVersion(string _creator, byte[] _version)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicRemoteVersion>(_creator, _version);
        }

        /// <summary>
        /// The position, presence, version and resynchronization requests below pass only the
        /// creator. They carry no payload at construction.
        /// </summary>
        internal LogicData.ILogicRequestCurrentPosition CreateILogicRequestCurrentPosition(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicRequestCurrentPosition>(_creator);
        }

        internal LogicData.ILogicRequestPresence CreateILogicRequestPresence(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicRequestPresence>(_creator);
        }

        internal LogicData.ILogicRequestVersion CreateILogicRequestVersion(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicRequestVersion>(_creator);
        }

        internal LogicData.ILogicResynchronize CreateILogicResynchronize(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicResynchronize>(_creator);
        }

        /// <summary>
        /// Forwards a single byte, so the multiplier is limited to 0 to 255. Larger values need a
        /// cast, which wraps them: casting 300 to byte gives 44.
        /// </summary>
        internal LogicData.ILogicSetBuzzer CreateILogicSetBuzzer(string _creator, byte _25msMultiplicator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSetBuzzer>(_creator, _25msMultiplicator);
        }

        /// <summary>
        /// Forwards three remote enums: the key, the LED colour and the blink setting. Because they
        /// are distinct types, a misordered call does not compile.
        /// </summary>
        internal LogicData.ILogicSetLed CreateILogicSetLed(string _creator, LogicRemote.LogicRemoteKey _RemoteKey, LogicRemote.LogicLedColor _LedColor, LogicRemote.LogicLedBlink _LedBlink)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSetLed>(_creator, _RemoteKey, _LedColor, _LedBlink);
        }

        /// <summary>
        /// Forwards a single LogicWheelBrake value.
        /// </summary>
        internal LogicData.ILogicSetWheelBrake CreateILogicSetWheelBrake(string _creator, LogicRemote.LogicWheelBrake _WheelBrake)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSetWheelBrake>(_creator, _WheelBrake);
        }

        /// <summary>
        /// The wheel mode enum comes before the byte position. The parameter is spelled
        /// _WheelPostion, so callers using named arguments must match that spelling.
        /// </summary>
        internal LogicData.ILogicSetWheelMode CreateILogicSetWheelMode(string _creator, LogicRemote.LogicWheelMode _WheelMode, byte _WheelPostion)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSetWheelMode>(_creator, _WheelMode, _WheelPostion);
        }

        /// <summary>
        /// Jog, shuttle and var requests take identical parameters: position byte, turn byte, shift
        /// flag. The two bytes are adjacent, so swapping them compiles.
        /// </summary>
        internal LogicData.ILogicWheelJog CreateILogicWheelJog(string _creator, byte _WheelPos, byte _WheelTurn, bool _Shift)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicWheelJog>(_creator, _WheelPos, _WheelTurn, _Shift);
        }

        internal LogicData.ILogicWheelShuttle CreateILogicWheelShuttle(string _creator, byte _WheelPos, byte _WheelTurn, bool _Shift)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicWheelShuttle>(_creator, _WheelPos, _WheelTurn, _Shift);
        }

        internal LogicData.ILogicWheelVar CreateILogicWheelVar(string _creator, byte _WheelPos, byte _WheelTurn, bool _Shift)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicWheelVar>(_creator, _WheelPos, _WheelTurn, _Shift);
        }

        /// <summary>
        /// Parity and StopBits are the System.IO.Ports enumerations, which is why that namespace is
        /// imported. The port name and the two UInt32 values are forwarded without any check here.
        /// </summary>
        internal LogicRemote.ILogicRemoteB CreateILogicRemoteB(string _creator, String _Port, UInt32 _BaudRate, UInt32 _DataBits, Parity _Parity, StopBits _StopBits)
        {
            return m_InstanceManagement.CreateInstance<LogicRemote.ILogicRemoteB>(_creator, _Port, _BaudRate, _DataBits, _Parity, _StopBits);
        }

        /// <summary>
        /// Uses vendor and product ids (UInt16) and an instance number (UInt32) instead of a port.
        /// Its count of three values against five separates it from the serial overload.
        /// </summary>
        internal LogicRemote.ILogicRemoteB CreateILogicRemoteB(string _creator, UInt16 _VendorID, UInt16 _ProductID, UInt32 _InstanceNb)
        {
            return m_InstanceManagement.CreateInstance<LogicRemote.ILogicRemoteB>(_creator, _VendorID, _ProductID, _InstanceNb);
        }

        /// <summary>
        /// Creator-only send-to list for the remote. It is not attached to any remote instance
        /// here.
        /// </summary>
        internal LogicData.ILogicRemoteBSendToList CreateILogicRemoteBSendToList(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicRemoteBSendToList>(_creator);
        }

        /// <summary>
        /// Same serial parameters as the B remote above, but it requests ILogicRemoteP. Choosing
        /// the wrong method compiles and opens the other remote type.
        /// </summary>
        internal LogicRemote.ILogicRemoteP CreateILogicRemoteP(string _creator, String _Port, UInt32 _BaudRate, UInt32 _DataBits, Parity _Parity, StopBits _StopBits)
        {
            return m_InstanceManagement.CreateInstance<LogicRemote.ILogicRemoteP>(_creator, _Port, _BaudRate, _DataBits, _Parity, _StopBits);
        }

        /// <summary>
        /// The id-based form for the P remote, with the same vendor/product/instance order as the B
        /// remote.
        /// </summary>
        internal LogicRemote.ILogicRemoteP CreateILogicRemoteP(string _creator, UInt16 _VendorID, UInt16 _ProductID, UInt32 _InstanceNb)
        {
            return m_InstanceManagement.CreateInstance<LogicRemote.ILogicRemoteP>(_creator, _VendorID, _ProductID, _InstanceNb);
        }
        #endregion
        
        #region LogicData

        internal LogicData.ILogicBinRules CreateLogicBinRules(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicBinRules>(_creator);
        }

        internal LogicData.ILogicBin CreateILogicBin(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicBin>(_creator);
        }
        #endregion

        #region LogicBinManager
        
        /// <summary>
        /// Creator-only bin manager. The overloads below add a user manager, and then an
        /// asynchronous-initialization flag, giving 0, 1 and 2 forwarded values.
        /// </summary>
        internal LogicBin.ILogicBinManager CreateLogicBinManager(string _Creator)
        {
            return m_InstanceManagement.CreateInstance<LogicBin.ILogicBinManager>(_Creator);
        }

        internal LogicBin.ILogicBinManager CreateLogicBinManager(string _Creator, LogicUserManager.ILogicUserManager _UserManager)
        {
            return m_InstanceManagement.CreateInstance<LogicBin.ILogicBinManager>(_Creator, _UserManager);
        }

        /// <summary>
        /// The asynchronous-initialization flag is the only difference from the overload above.
        /// Omitting it selects the one-value form, not this one with a default.
        /// </summary>
        internal LogicBin.ILogicBinManager CreateLogicBinManager(string _Creator, LogicUserManager.ILogicUserManager _UserManager, bool _AsyncInit)
        {
            return m_InstanceManagement.CreateInstance<LogicBin.ILogicBinManager>(_Creator, _UserManager, _AsyncInit);
        }
        #endregion

        #region LogicLoggingManager

        /// <summary>
        /// The logging manager follows the bin-manager pattern: creator-only, or with a user
        /// manager as the single extra value.
        /// </summary>
        internal LogicLogging.ILogicLoggingManager CreateLogicLoggingManager(string _Creator)
        {
            return m_InstanceManagement.CreateInstance<LogicLogging.ILogicLoggingManager>(_Creator);
        }

        internal LogicLogging.ILogicLoggingManager CreateLogicLoggingManager(string _Creator, LogicUserManager.ILogicUserManager _UserManager)
        {
            return m_InstanceManagement.CreateInstance<LogicLogging.ILogicLoggingManager>(_Creator, _UserManager);
        }

        #endregion

        #region LogicBinManager

        /// <summary>
        /// Bin id and element id are both Int32 and adjacent, so swapping them compiles. The
        /// element type enum comes last.
        /// </summary>
        internal LogicBin.ILogicBinElemAddedEventData CreateLogicBinElemAddedEventData(string _Creator, Int32 _binID, Int32 _elemID, CIPRemoteConstants.BinElemType _elemType)
        {
            return m_InstanceManagement.CreateInstance<LogicBin.ILogicBinElemAddedEventData>(_Creator, _binID, _elemID, _elemType);
        }

        /// <summary>
        /// Same parameters as the added-event data above. Only the requested interface separates
        /// added from removed.
        /// </summary>
        internal LogicBin.ILogicBinElemRemovedEventData CreateLogicBinElemRemovedEventData(string _Creator, Int32 _binID, Int32 _elemID, CIPRemoteConstants.BinElemType _elemType)
        {
            return m_InstanceManagement.CreateInstance<LogicBin.ILogicBinElemRemovedEventData>(_Creator, _binID, _elemID, _elemType);
        }
        #endregion

        #region LogicData
        /// <summary>
        /// Creator-only directory object. No path is passed here.
        /// </summary>
        internal LogicData.ILogicDirectory CreateILogicDirectory(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDirectory>(_creator);
        }
        #endregion 

        #region LogicData
        /// <summary>
        /// Creator-only network storage. No address or path is supplied at construction.
        /// </summary>
        internal LogicData.ILogicNetworkStorage CreateILogicNetworkStorage(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicNetworkStorage>(_creator);
        }
        #endregion 

        #region LogicData

        /// <summary>
        /// The asset item and the asset itself are separate requests, and neither method takes the
        /// other.
        /// </summary>
        internal LogicData.ILogicAssetItem CreateILogicAssetItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicAssetItem>(_creator);
        }

        internal LogicData.ILogicAsset CreateILogicAsset(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicAsset>(_creator);
        }
        #endregion

        #region LogicPlayer

        /// <summary>
        /// Creator-only clip summary from the player area. It is a separate type from the LogicData
        /// clip below.
        /// </summary>
        internal LogicPlayer.ILogicClipSummary CreateILogicClipSummary(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicPlayer.ILogicClipSummary>(_creator);
        }

        #endregion

        #region LogicData

        /// <summary>
        /// Creator-only clip data object. Its identity and time codes are not supplied here.
        /// </summary>
        internal LogicData.ILogicClip CreateILogicClip(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicClip>(_creator);
        }

        internal LogicData.ILogicSelectedAssetItemsChoice CreateILogicSelectedAssetItemsChoice(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSelectedAssetItemsChoice>(_creator);
        }
        #endregion

        #region LogicClip

        /// <summary>
        /// Creator-only list object for clip operations.
        /// </summary>
        internal LogicClip.ILogicOperationClipLsmList CreateILogicOperationClipLsmList(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicClip.ILogicOperationClipLsmList>(_creator);
        }

        #endregion 

        #region LogicData

        internal LogicData.ILogicIpNumOpDB CreateILogicIpNumOpDB(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicIpNumOpDB>(_creator);
        }

        /// <summary>
        /// Forwards three bool values in the order ID, TC, metadata. All share one type, so
        /// swapping two of them compiles and changes what is updated.
        /// </summary>
        internal LogicData.ILogicClipMAJOperation CreateILogicClipMAJOperation(string _creator, bool _IDMustBeUpdated, bool _TCMustBeUpdated, bool _MetadataMustBeUpdated)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicClipMAJOperation>(_creator, _IDMustBeUpdated, _TCMustBeUpdated, _MetadataMustBeUpdated);
        }

        /// <summary>
        /// Creator-only form of the operation above. It forwards no flags, so their values are
        /// whatever the built object starts with.
        /// </summary>
        internal LogicData.ILogicClipMAJOperation CreateILogicClipMAJOperation(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicClipMAJOperation>(_creator);
        }

        #endregion

        #region LogicClip

        /// <summary>
        /// Creator-only make-clip information. The log-oriented variant below is a separate
        /// interface.
        /// </summary>
        internal LogicClip.ILogicMakeClipInfo CreateILogicMakeClipInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicClip.ILogicMakeClipInfo>(_creator);
        }
        #endregion

        #region LogicLogging

        /// <summary>
        /// The log-oriented make-clip information and the clip-to-create-with-source object are
        /// both creator-only requests.
        /// </summary>
        internal LogicLogging.ILogicMakeClipForLogInfo CreateILogicMakeClipForLogInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicLogging.ILogicMakeClipForLogInfo>(_creator);
        }

        internal LogicLogging.ILogicClipToCreateWithSource CreateILogicClipToCreateWithSource(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicLogging.ILogicClipToCreateWithSource>(_creator);
        }
        #endregion

        #region LogicClip

        /// <summary>
        /// Creator-only clip destination. No target is passed at construction.
        /// </summary>
        internal LogicClip.ILogicClipXtDestination CreateILogicClipXtDestination(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicClip.ILogicClipXtDestination>(_creator);
        }
        #endregion

        #region LogicClip

        /// <summary>
        /// Creator-only date-modification information. No date is passed in.
        /// </summary>
        internal LogicClip.ILogicModifyDateInfo CreateILogicModifyDateInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicClip.ILogicModifyDateInfo>(_creator);
        }
        #endregion

        #region LogicData
        /// <summary>
        /// Creator-only media object.
        /// </summary>
        internal LogicData.ILogicMedia CreateILogicMedia(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMedia>(_creator);
        }

        #endregion

        #region LogicRecorder

        /// <summary>
        /// Forwards two bool values, check-info and then calculate-info. They are adjacent and of
        /// one type, so keep the order.
        /// </summary>
        internal LogicRecorder.ILogicRecorder CreateILogicRecorder(string _creator, bool _checkInfo, bool _calculateInfo)
        {
            return m_InstanceManagement.CreateInstance<LogicRecorder.ILogicRecorder>(_creator, _checkInfo, _calculateInfo);
        }
        #endregion

        #region LogicData

        /// <summary>
        /// Creator-only channel information. It differs from LogicPlayer.ILogicChannelInfos, the
        /// plural type built further down.
        /// </summary>
        internal LogicData.ILogicChannelInfo CreateILogicChannelInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicChannelInfo>(_creator);
        }
        #endregion

        #region LogicChannelManager

        /// <summary>
        /// Creator-only channel manager. No channels are passed in at construction.
        /// </summary>
        internal LogicChannelManager.ILogicChannelManager CreateILogicChannelManager(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicChannelManager.ILogicChannelManager>(_creator);
        }

        #endregion

        #region LogicData

        /// <summary>
        /// The XT server configuration list and its entry type are separate requests.
        /// </summary>
        internal LogicData.ILogicXTServerConfigList CreateILogicXTServerConfigList(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicXTServerConfigList>(_creator);
        }

        internal LogicData.ILogicXTServerConfigInfo CreateILogicXTServerConfigInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicXTServerConfigInfo>(_creator);
        }

        /// <summary>
        /// Forwards twelve values. The serial number and the routing machine number are UInt32.
        /// Five machine and storage fields, plus the SDTI-only access flag, are Byte (0 to 255).
        /// _speedSDTI is a signed Int16, the mode is an enum and the network id an Int32. The
        /// adjacent bytes make swaps compile.
        /// </summary>
        internal LogicData.ILogicXTNode CreateILogicXTNode(string _creator, UInt32 _serialNumber, String _name, Byte _numUser, Byte _state, Byte _typeMachine, Byte _typeStorage, Byte _typeSDTI, Int16 _speedSDTI, Byte _accessOnlyViaSDTI, UInt32 _routageMachineNum, CIPRemoteConstants.Mode _Mode, Int32 _NetworkID)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicXTNode>(_creator, _serialNumber, _name, _numUser, _state, _typeMachine, _typeStorage, _typeSDTI, _speedSDTI, _accessOnlyViaSDTI, _routageMachineNum, _Mode, _NetworkID);
        }

        /// <summary>
        /// Creator-only XT node. Every field is left to be set after creation.
        /// </summary>
        internal LogicData.ILogicXTNode CreateILogicXTNode(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicXTNode>(_creator);
        }

        /// <summary>
        /// Creator-only channel status.
        /// </summary>
        internal LogicData.ILogicChannelStatus CreateILogicChannelStatus(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicChannelStatus>(_creator);
        }
        #endregion

        #region LogicData

        /// <summary>
        /// Creator-only data source and source item. They are not linked here.
        /// </summary>
        internal LogicData.ILogicDataSource CreateILogicDataSource(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataSource>(_creator);
        }

        internal LogicData.ILogicSourceItem CreateILogicSourceItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSourceItem>(_creator);
        }
        #endregion

        #region LogicSource

        /// <summary>
        /// One bool, for the record time code. The overload below adds the recorder-info check, and
        /// the one-value and two-value counts keep them apart.
        /// </summary>
        internal LogicSource.ILogicSource CreateILogicSource(string _creator, bool _needRecTimeCode)
        {
            return m_InstanceManagement.CreateInstance<LogicSource.ILogicSource>(_creator, _needRecTimeCode);
        }
        /// <summary>
        /// Forwards the record-time-code flag first and the recorder-info flag second.
        /// </summary>
        internal LogicSource.ILogicSource CreateILogicSource(string _creator, bool _needRecTimeCode, bool _checkRecorderInfo)
        {
            return m_InstanceManagement.CreateInstance<LogicSource.ILogicSource>(_creator, _needRecTimeCode, _checkRecorderInfo);
        }
        #endregion

        #region LogicData

        /// <summary>
        /// Creator-only source-control item.
        /// </summary>
        internal LogicData.ILogicSourceCtrlSourceItem CreateILogicSourceCtrlSourceItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSourceCtrlSourceItem>(_creator);
        }
        #endregion

        #region LogicPlayer

        /// <summary>
        /// The three player overloads forward 0, 1 and 2 bool values. A call with one bool picks
        /// the second overload. Calling with none builds a player without either setting passed.
        /// </summary>
        internal LogicPlayer.ILogicPlayer CreateILogicPlayer(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicPlayer.ILogicPlayer>(_creator);
        }

        internal LogicPlayer.ILogicPlayer CreateILogicPlayer(string _creator, bool _acceptToReceiveSPView)
        {
            return m_InstanceManagement.CreateInstance<LogicPlayer.ILogicPlayer>(_creator, _acceptToReceiveSPView);
        }

        /// <summary>
        /// The second bool (main SP) follows the receive-SP-view flag, and both are of one type.
        /// </summary>
        internal LogicPlayer.ILogicPlayer CreateILogicPlayer(string _creator, bool _acceptToReceiveSPView, bool _acceptToBeMainSP)
        {
            return m_InstanceManagement.CreateInstance<LogicPlayer.ILogicPlayer>(_creator, _acceptToReceiveSPView, _acceptToBeMainSP);
        }
        #endregion

        #region LogicData

        /// <summary>
        /// The player data object and the player item are separate creator-only requests.
        /// </summary>
        internal LogicData.ILogicDataPlayer CreateILogicDataPlayer(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataPlayer>(_creator);
        }

        internal LogicData.ILogicPlayerItem CreateILogicPlayerItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicPlayerItem>(_creator);
        }
        #endregion

        #region LogicPlayer

        /// <summary>
        /// Creator-only channel information from the player area, in plural form.
        /// </summary>
        internal LogicPlayer.ILogicChannelInfos CreateILogicChannelInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicPlayer.ILogicChannelInfos>(_creator);
        }
        #endregion

        #region LogicPlayer

        /// <summary>
        /// Creator-only clip information for GC from the player area.
        /// </summary>
        internal LogicPlayer.ILogicClipInfoForGC CreateILogicClipInfoForGC(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicPlayer.ILogicClipInfoForGC>(_creator);
        }
        #endregion
        
        #region LogicPlayer

        /// <summary>
        /// Forwards the extended ID object, the user number as a Byte (0 to 255), the clip name and
        /// then the tape id. The two strings are adjacent, so swapping them compiles.
        /// </summary>
        internal LogicPlayer.ILogicClipIdChangedData CreateILogicClipIdChangedData(string _creator, LogicData.ILogicIDLSMEx _IDLSMEx, Byte _NumUser, String _clipName, String _tapeId)
        {
            return m_InstanceManagement.CreateInstance<LogicPlayer.ILogicClipIdChangedData>(_creator, _IDLSMEx, _NumUser, _clipName, _tapeId);
        }        

        /// <summary>
        /// Creator-only object for updatable clip IP information.
        /// </summary>
        internal LogicPlayer.ILogicClipIPInfosUpdatable CreateILogicClipIPInfosUpdatable(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicPlayer.ILogicClipIPInfosUpdatable>(_creator);
        }
        #endregion

        #region LogicDirectory

        /// <summary>
        /// The file engine and the target directory data are separate requests. Neither receives a
        /// path.
        /// </summary>
        internal LogicDirectory.ILogicFileEngine CreateILogicFileEngine(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicDirectory.ILogicFileEngine>(_creator);
        }

        internal LogicDirectory.ILogicTargetDirectoryData CreateILogicTargetDirectoryData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicDirectory.ILogicTargetDirectoryData>(_creator);
        }
        #endregion

        #region LogicFilter
        /// <summary>
        /// The filter manager and the filter data come from separate requests, and the data is not
        /// handed to the manager here.
        /// </summary>
        internal LogicFilter.ILogicFilterManager CreateFilterILogicFilterManager(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicFilter.ILogicFilterManager>(_creator);
        }

        internal LogicData.ILogicFilterData CreateFilterILogicFilterData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicFilterData>(_creator);
        }
        #endregion

        #region LogicData

        /// <summary>
        /// The IP browse column selection, column configuration and small-elements configuration
        /// below pass only the creator.
        /// </summary>
        internal LogicData.ILogicIPBrowseSelectedColumn CreateILogicIPBrowseSelectedColumn(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicIPBrowseSelectedColumn>(_creator);
        }

        internal LogicData.ILogicIPBrowseColumnConfig CreateILogicIPBrowseColumnConfig(string _creator)
        {            
            return m_InstanceManagement.CreateInstance<LogicData.ILogicIPBrowseColumnConfig>(_creator);
        }

        internal LogicData.ILogicIPBrowseConfigSmallElements CreateILogicIPBrowseConfigSmallElements(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicIPBrowseConfigSmallElements>(_creator);
        }
        #endregion

        #region LogicFilter

        /// <summary>
        /// Declared public, but the class itself is internal, so this member cannot be reached
        /// outside the assembly any more than the internal ones can.
        /// </summary>
        public  Logic.LogicData.ILogicChoiceValue CreateFilterILogicChoiceValue(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicChoiceValue>(_creator);
        }

        /// <summary>
        /// Public in an internal class, so its effective reach is the same as the internal methods
        /// around it.
        /// </summary>
        public LogicData.ILogicAssetItemResume CreateFilterILogicAssetItemResume(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicAssetItemResume>(_creator);
        }

        /// <summary>
        /// Creator-only send-to status. Being public changes nothing outside the assembly while the
        /// class is internal.
        /// </summary>
        public LogicData.ILogicSendToStatus CreateFilterILogicSendToStatus(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSendToStatus>(_creator);
        }

        /// <summary>
        /// Creator-only token. The overload below builds it with a type, the original text, a
        /// parsed value, a parent token and an int parameter.
        /// </summary>
        internal LogicFilter.ILogicToken CreateFilterILogicToken(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicFilter.ILogicToken>(_creator);
        }

        /// <summary>
        /// _param defaults to -1 and is always forwarded, so the instance manager receives five
        /// values after the creator even when the caller leaves it out. _father may be another
        /// token built by this same method, which forms a chain of tokens.
        /// </summary>
        internal LogicFilter.ILogicToken CreateFilterILogicToken(string _creator, LogicFilter.LogicDetectFormatType _type, String _originalValue, Object _value, LogicFilter.ILogicToken _father, int _param = -1)
        {
            return m_InstanceManagement.CreateInstance<LogicFilter.ILogicToken>(_creator, _type, _originalValue, _value, _father, _param);
        }
        #endregion

        #region LogicDictionary
        /// <summary>
        /// Returns a keyword-tree object although the method name says dictionary. Search by the
        /// returned interface when changing it.
        /// </summary>
        internal LogicData.ILogicKeywordTree CreateILogicDictionary(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicKeywordTree>(_creator);
        }

        internal LogicData.ILogicKeywordTreeElem CreateILogicDictionaryItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicKeywordTreeElem>(_creator);
        }
        #endregion

        #region LogicGridDictionary
        /// <summary>
        /// The keyword grid element and the grid delete information are separate creator-only
        /// requests.
        /// </summary>
        internal LogicData.ILogicKeywordGridElem CreateILogicKeywordGridElem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicKeywordGridElem>(_creator);
        }

        internal LogicData.ILogicKeywordGridDeleteInfo CreateILogicKeywordGridDeleteInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicKeywordGridDeleteInfo>(_creator);
        }
        #endregion
        
        #region LogicKeywordGrid
        /// <summary>
        /// Creator-only keyword grid. Its tabs are built separately by the method below and are not
        /// attached here.
        /// </summary>
        internal LogicData.ILogicKeywordGrid CreateILogicKeywordGrid(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicKeywordGrid>(_creator);
        }
        #endregion

        #region LogicKeywordGridTab
        internal LogicData.ILogicKeywordGridTab CreateILogicKeywordGridTab(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicKeywordGridTab>(_creator);
        }
        #endregion

        #region LogicData
        /// <summary>
        /// Creator-only keyword list source item.
        /// </summary>
        internal LogicData.ILogicKeywordListSourceItem CreateILogicKeywordListSourceItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicKeywordListSourceItem>(_creator);
        }

        /// <summary>
        /// Forwards the grid, the collection of grid elements and the list-view flag. The
        /// collection is an ICollection reference, so an empty collection and null reach the
        /// instance manager as different values.
        /// </summary>
        internal LogicData.ILogicKeywordGridElemsDragDrop CreateILogicKeywordGridElemsDragDrop(string _creator, Logic.LogicData.ILogicKeywordGrid _grid, ICollection<Logic.LogicData.ILogicKeywordGridElem> _items, Boolean _FromListView)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicKeywordGridElemsDragDrop>(_creator, _grid, _items, _FromListView);
        }
        #endregion

        #region Generic

        /// <summary>
        /// Requests any class type T with the given extra values. The class constraint admits
        /// interface types. A call with no extra values gives _params an empty array, not null,
        /// under C# params rules, and the array is forwarded as one argument.
        /// </summary>
        internal T CreateInstance<T>(string _creator, params object[] _params) where T : class
        {
            return m_InstanceManagement.CreateInstance<T>(_creator, _params);
        }
        #endregion

        #region LogicVTRController

        /// <summary>
        /// Creator-only VTR controller. Connection data is not supplied at construction.
        /// </summary>
        internal LogicVTRController.ILogicVTRController CreateILogicVTRController(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicVTRController.ILogicVTRController>(_creator);
        }
        #endregion

        #region LogicData
        /// <summary>
        /// The batch list, batch item and batch send-to item below are separate creator-only
        /// requests.
        /// </summary>
        internal LogicData.ILogicBatchList CreateILogicBatchList(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicBatchList>(_creator);
        }

        internal LogicData.ILogicBatchItem CreateILogicBatchItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicBatchItem>(_creator);
        }

        internal LogicData.ILogicBatchItemSendTo CreateILogicBatchItemSendTo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicBatchItemSendTo>(_creator);
        }

        internal LogicData.ILogicUser CreateILogicBatchItemGroup(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicUser>(_creator);
        }
        #endregion

        #region LogicCSVProfile

        /// <summary>
        /// Creator-only CSV profile. The VTR device, information and status requests below sit in
        /// the same region but are separate types.
        /// </summary>
        internal LogicData.ILogicCSVProfile CreateILogicCSVProfile(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicCSVProfile>(_creator);
        }

        internal LogicData.ILogicVtrDevice CreateILogicVtrDevice(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicVtrDevice>(_creator);
        }

        internal LogicData.ILogicVtrInfo CreateILogicVtrInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicVtrInfo>(_creator);
        }

        internal LogicData.ILogicVtrStatus CreateILogicVtrStatus(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicVtrStatus>(_creator);
        }
        
        internal LogicData.ILogicCSVFormat CreateILogicCSVFormat(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicCSVFormat>(_creator);
        }

        /// <summary>
        /// Forwards the field type, column name and header. The two strings are adjacent, so
        /// swapping them compiles. The overload below adds a UF id as a fourth value.
        /// </summary>
        internal LogicData.ILogicCSVLogsheetItem CreateILogicCSVLogsheetItem(string _creator, LogicData.LogicFieldType _type, string _ColumnName, string _header)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicCSVLogsheetItem>(_creator, _type, _ColumnName, _header);
        }

        /// <summary>
        /// Adds the Int32 UF id after the header, which makes four values against three. The
        /// creator-only form below forwards none.
        /// </summary>
        internal LogicData.ILogicCSVLogsheetItem CreateILogicCSVLogsheetItem(string _creator, LogicData.LogicFieldType _type, string _ColumnName, string _header, Int32 _UfId)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicCSVLogsheetItem>(_creator, _type, _ColumnName, _header, _UfId);
        }

        internal LogicData.ILogicCSVLogsheetItem CreateILogicCSVLogsheetItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicCSVLogsheetItem>(_creator);
        }

        /// <summary>
        /// Creator-only CSV tree item and column-possibilities object.
        /// </summary>
        internal LogicData.ILogicCSVTreeItem CreateILogicCSVTreeItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicCSVTreeItem>(_creator);
        }

        internal LogicData.ILogicCSVColumnPosibilities CreateILogicCSVColumnPosibilities(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicCSVColumnPosibilities>(_creator);
        }

        /// <summary>
        /// Forwards the field number and the header. The overload below adds _PK as a third value,
        /// and that count is what separates them.
        /// </summary>
        internal LogicData.ILogicCSVBatchItemInfo CreateILogicCSVBatchItemInfo(string _creator, int _biField, string _Header)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicCSVBatchItemInfo>(_creator, _biField, _Header);
        }

        internal LogicData.ILogicCSVBatchItemInfo CreateILogicCSVBatchItemInfo(string _creator, int _biField, string _Header, Int32 _PK)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicCSVBatchItemInfo>(_creator, _biField, _Header, _PK);
        }

        /// <summary>
        /// Creator-only VTR controller information.
        /// </summary>
        internal LogicData.ILogicVTRControllerInfos CreateILogicVTRControllerInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicVTRControllerInfos>(_creator);
        }
        
        /// <summary>
        /// Forwards the playlist column type enum and then the name. The creator-only overload
        /// below leaves both unset.
        /// </summary>
        internal LogicData.ILogicCsvPlaylistItem CreateILogicCsvPlaylistItem(string _creator, Infrastructure.InfraLibrary.CIPRemoteConstants.PlaylistColumnsType _ColumnType, string _name)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicCsvPlaylistItem>(_creator, _ColumnType, _name);
        }

        internal LogicData.ILogicCsvPlaylistItem CreateILogicCsvPlaylistItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicCsvPlaylistItem>(_creator);
        }
        #endregion

        #region Logic WaitingForm ...
        /// <summary>
        /// Forwards the operation type enum before the description string.
        /// </summary>
        internal LogicWaitingForm.ILogicOperation CreateILogicOperation(string _creator, LogicWaitingForm.LogicOperationType _operationType, string _description)
        {
            return m_InstanceManagement.CreateInstance<LogicWaitingForm.ILogicOperation>(_creator, _operationType, _description);
        }
        #endregion

        #region Logic remote Protocol...
        /// <summary>
        /// The remote-protocol configuration objects from here on are mostly creator-only.
        /// Connection, near-line rights, packet and video display add values.
        /// </summary>
        internal LogicRemoteProtocol.ILogicCdm2EncoderConfig CreateILogicCdm2EncoderConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicCdm2EncoderConfig>(_creator);
        }

        internal LogicRemoteProtocol.ILogicChannelInformation CreateILogicChannelInformation(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicChannelInformation>(_creator);
        }

        internal LogicRemoteProtocol.ILogicConnection CreateILogicConnection(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicConnection>(_creator);
        }

        /// <summary>
        /// Forwards the connection type enum and a byte port number. The port number is limited to
        /// 0 to 255.
        /// </summary>
        internal LogicRemoteProtocol.ILogicConnection CreateILogicConnection(string _creator, LogicRemoteProtocol.ConnectionType _Type, byte _NumCom)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicConnection>(_creator, _Type, _NumCom);
        }

        internal LogicRemoteProtocol.ILogicDataBase CreateILogicDataBase(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicDataBase>(_creator);
        }

        internal LogicRemoteProtocol.ILogicHostFileEntry CreateILogicHostFileEntry(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicHostFileEntry>(_creator);
        }

        /// <summary>
        /// The host file entry and its list are separate requests. No entries are added to the list
        /// here.
        /// </summary>
        internal LogicRemoteProtocol.ILogicHostFileEntryList CreateILogicHostFileEntryList(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicHostFileEntryList>(_creator);
        }

        internal LogicRemoteProtocol.ILogicIpAPIConfig CreateILogicIpAPIConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicIpAPIConfig>(_creator);
        }

        internal LogicRemoteProtocol.ILogicIPDirectorConfig CreateILogicIPDirectorConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicIPDirectorConfig>(_creator);
        }

        internal LogicRemoteProtocol.ILogicIPDirectorInfos CreateILogicIPDirectorInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicIPDirectorInfos>(_creator);
        }

        internal LogicRemoteProtocol.ILogicIPDriveConfig CreateILogicIPDriveConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicIPDriveConfig>(_creator);
        }

        internal LogicRemoteProtocol.ILogicIPSchedulerConfig CreateILogicIPSchedulerConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicIPSchedulerConfig>(_creator);
        }

        internal LogicRemoteProtocol.ILogicMulticastPacket CreateILogicMulticastPacket(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicMulticastPacket>(_creator);
        }

        /// <summary>
        /// Forwards the int storage id as the only value after the creator.
        /// </summary>
        internal LogicRemoteProtocol.ILogicNearLineAccessRights CreateILogicNearLineAccessRights(string _creator, int _StorageID)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicNearLineAccessRights>(_creator, _StorageID);
        }

        internal LogicRemoteProtocol.ILogicNearLineAccessRightsEntry CreateILogicNearLineAccessRightsEntry(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicNearLineAccessRightsEntry>(_creator);
        }

        /// <summary>
        /// The rights entry has three forms: creator-only, group name, and group name with read and
        /// write flags. That is 0, 1 or 3 forwarded values.
        /// </summary>
        internal LogicRemoteProtocol.ILogicNearLineAccessRightsEntry CreateILogicNearLineAccessRightsEntry(string _creator, string _GroupName)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicNearLineAccessRightsEntry>(_creator,_GroupName);
        }

        /// <summary>
        /// Forwards the group name, then read, then write. The two flags are adjacent bool values,
        /// so swapping them compiles and reverses the access rights.
        /// </summary>
        internal LogicRemoteProtocol.ILogicNearLineAccessRightsEntry CreateILogicNearLineAccessRightsEntry(string _creator, string _GroupName, bool _Read, bool _Write)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicNearLineAccessRightsEntry>(_creator, _GroupName, _Read, _Write);
        }

        internal LogicRemoteProtocol.ILogicPacket CreateILogicPacket(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicPacket>(_creator);
        }

        /// <summary>
        /// Always forwards five values: the command and four arguments, with missing arguments sent
        /// as null. For example, CreateILogicPacket(c, 5) forwards (5, null, null, null, null). A
        /// call with only the creator picks the overload above, because C# prefers the candidate
        /// that needs no omitted defaults.
        /// </summary>
        internal LogicRemoteProtocol.ILogicPacket CreateILogicPacket(string _creator, UInt16 _Command, Object _arg1 = null, Object _arg2 = null, Object _arg3 = null, Object _arg4 = null)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicPacket>(_creator, _Command, _arg1, _arg2, _arg3, _arg4);
        }

        internal LogicRemoteProtocol.ILogicRemoteConfig CreateILogicRemoteConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicRemoteConfig>(_creator);
        }

        internal LogicRemoteProtocol.ILogicRemoteInstallerInfos CreateILogicRemoteInstallerInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicRemoteInstallerInfos>(_creator);
        }

        /// <summary>
        /// The routing configuration, database-sync configuration and VTR configurations below are
        /// creator-only requests.
        /// </summary>
        internal LogicRemoteProtocol.ILogicRoutageConfig CreateILogicRoutageConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicRoutageConfig>(_creator);
        }

        internal LogicRemoteProtocol.ILogicSynchroDBConfig CreateILogicSynchroDBConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicSynchroDBConfig>(_creator);
        }

        internal LogicRemoteProtocol.ILogicVideoDisplayInformation CreateILogicVideoDisplayInformation(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicVideoDisplayInformation>(_creator);
        }

        /// <summary>
        /// Forwards the display name. The creator-only overload above leaves the name unset.
        /// </summary>
        internal LogicRemoteProtocol.ILogicVideoDisplayInformation CreateILogicVideoDisplayInformation(string _creator, string _Name)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicVideoDisplayInformation>(_creator,_Name);
        }

        internal LogicRemoteProtocol.ILogicVtrEngineConfig CreateILogicVtrEngineConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicVtrEngineConfig>(_creator);
        }

        internal LogicRemoteProtocol.ILogicVtrEntryConfig CreateILogicVtrEntryConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteProtocol.ILogicVtrEntryConfig>(_creator);
        }
        #endregion

        #region LogicRemoteInstaller ...
        
        /// <summary>
        /// Forwards the network configuration, the IP string to use and a loopback flag. The flag
        /// is passed alongside the string and not derived from it here, so the two can disagree if
        /// a caller is careless.
        /// </summary>
        internal LogicRemoteInstaller.ILogicServer CreateILogicServer(string _creator, LogicData.ILogicNetConfigurationData _netConfiguration, String _ipToUse, Boolean _ipToUseIsTheLoopBack)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteInstaller.ILogicServer>(_creator, _netConfiguration, _ipToUse,_ipToUseIsTheLoopBack);
        }

        /// <summary>
        /// Takes the server built by CreateILogicServer above, so the server is normally created
        /// first and then passed in.
        /// </summary>
        internal LogicRemoteInstaller.ILogicRemoteInstaller CreateILogicRemoteInstaller(string _creator,LogicRemoteInstaller.ILogicServer _server)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteInstaller.ILogicRemoteInstaller>(_creator,_server);
        }

        /// <summary>
        /// Forwards the client's Socket reference as given.
        /// </summary>
        internal LogicRemoteInstaller.ILogicRemoteClient CreateILogicRemoteClient(string _creator, System.Net.Sockets.Socket _ClientSocket)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteInstaller.ILogicRemoteClient>(_creator,_ClientSocket);
        }

        /// <summary>
        /// _numBlock is a ushort, so block numbers run from 0 to 65535.
        /// </summary>
        internal LogicRemoteInstaller.ILogicAskForBlockData CreateILogicAskForBlockData(string _creator, ushort _numBlock)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteInstaller.ILogicAskForBlockData>(_creator,_numBlock);
        }

        /// <summary>
        /// The message-data objects from here to the version-received data pass only the creator.
        /// </summary>
        internal LogicRemoteInstaller.ILogicByeData CreateILogicByeData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteInstaller.ILogicByeData>(_creator);
        }

        internal LogicRemoteInstaller.ILogicCloseConnectionToServerData CreateILogicCloseConnectionToServerData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteInstaller.ILogicCloseConnectionToServerData>(_creator);
        }

        internal LogicRemoteInstaller.ILogicNeededPacketsSentData CreateILogicNeededPacketsSentData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteInstaller.ILogicNeededPacketsSentData>(_creator);
        }

        internal LogicRemoteInstaller.ILogicOkForSendVersionData CreateILogicOkForSendVersionData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteInstaller.ILogicOkForSendVersionData>(_creator);
        }

        internal LogicRemoteInstaller.ILogicReceivingVersionData CreateILogicReceivingVersionData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteInstaller.ILogicReceivingVersionData>(_creator);
        }

        internal LogicRemoteInstaller.ILogicResendRIVersionData CreateILogicResendRIVersionData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteInstaller.ILogicResendRIVersionData>(_creator);
        }

        internal LogicRemoteInstaller.ILogicResendVersionData CreateILogicResendVersionData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteInstaller.ILogicResendVersionData>(_creator);
        }

        /// <summary>
        /// The three optional values default to false, 0 and 0 and are always forwarded. For
        /// example, CreateILogicDoingOperationData(c, true) forwards (true, false, 0, 0), which
        /// makes four values every time.
        /// </summary>
        internal LogicRemoteInstaller.ILogicDoingOperationData CreateILogicDoingOperationData(string _creator, Boolean _operationInProgress, Boolean _automode = false, int _value = 0, int _maxValue = 0)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteInstaller.ILogicDoingOperationData>(_creator, _operationInProgress, _automode, _value, _maxValue);
        }

        internal LogicRemoteInstaller.ILogicVersionReceivedData CreateILogicVersionReceivedData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteInstaller.ILogicVersionReceivedData>(_creator);
        }

        /// <summary>
        /// Forwards the machine name, the ZipLogMessageType state and the log path. The two strings
        /// are separated by the enum, so they cannot be swapped by accident.
        /// </summary>
        internal LogicRemoteInstaller.ILogicZipLogsData CreateILogicZipLogsData(string _creator, string _machineName, LogicRemoteProtocol.ZipLogMessageType _state, string _logPath)
        {
            return m_InstanceManagement.CreateInstance<LogicRemoteInstaller.ILogicZipLogsData>(_creator, _machineName, _state,_logPath);
        }
        #endregion

        #region LogicSmallSetupConfigurator

        /// <summary>
        /// Creator-only setup configurator.
        /// </summary>
        internal LogicSmallSetupConfigurator.ILogicSmallSetupConfigurator CreateILogicSmallSetupConfigurator(string _creator)
        {
           return m_InstanceManagement.CreateInstance<LogicSmallSetupConfigurator.ILogicSmallSetupConfigurator>(_creator);
        }
        #endregion

        #region LogicData

        /// <summary>
        /// The overloads of CreateILogicXTClipLocation go from serial number alone up to page,
        /// bank, position and camera. The Byte forms and the Int16 forms differ by type.
        /// </summary>
        internal LogicData.ILogicXTClipLocation CreateILogicXTClipLocation(string _creator, UInt32 _lsmSerialNum)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicXTClipLocation>(_creator, _lsmSerialNum);
        }

        /// <summary>
        /// An int constant within 0 to 255, such as 5, picks this Byte overload over the Int16 one,
        /// because C# prefers byte when it converts implicitly to short. A constant like 300 picks
        /// the Int16 id overload instead.
        /// </summary>
        internal LogicData.ILogicXTClipLocation CreateILogicXTClipLocation(string _creator, UInt32 _lsmSerialNum, Byte _page)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicXTClipLocation>(_creator, _lsmSerialNum, _page);
        }

        internal LogicData.ILogicXTClipLocation CreateILogicXTClipLocation(string _creator, UInt32 _lsmSerialNum, Byte _page, Byte _bank)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicXTClipLocation>(_creator, _lsmSerialNum, _page, _bank);
        }

        /// <summary>
        /// Page, bank and position are adjacent Byte values, so swapping them compiles and
        /// addresses a different location.
        /// </summary>
        internal LogicData.ILogicXTClipLocation CreateILogicXTClipLocation(string _creator, UInt32 _lsmSerialNum, Byte _page, Byte _bank, Byte _position)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicXTClipLocation>(_creator, _lsmSerialNum, _page, _bank, _position);
        }

        /// <summary>
        /// The camera is forwarded as a Char after the three location bytes.
        /// </summary>
        internal LogicData.ILogicXTClipLocation CreateILogicXTClipLocation(string _creator, UInt32 _lsmSerialNum, Byte _page, Byte _bank, Byte _position, Char _camera)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicXTClipLocation>(_creator, _lsmSerialNum, _page, _bank, _position, _camera);
        }

        /// <summary>
        /// The Int16 id takes the place of page, bank and position. Pass a short variable, or an
        /// int constant outside 0 to 255, to reach this overload rather than the Byte one.
        /// </summary>
        internal LogicData.ILogicXTClipLocation CreateILogicXTClipLocation(string _creator, UInt32 _lsmSerialNum, Int16 _lsmID)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicXTClipLocation>(_creator, _lsmSerialNum, _lsmID);
        }

        /// <summary>
        /// The id form with a camera Char, which forwards three values.
        /// </summary>
        internal LogicData.ILogicXTClipLocation CreateILogicXTClipLocation(string _creator, UInt32 _lsmSerialNum, Int16 _lsmID, Char _camera)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicXTClipLocation>(_creator, _lsmSerialNum, _lsmID, _camera);
        }
        #endregion       

        #region LogicData
        /// <summary>
        /// Creator-only job record for target history.
        /// </summary>
        internal LogicData.ILogicTargetHistoryJob CreateILogicTargetHistoryJob(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTargetHistoryJob>(_creator);
        }
        #endregion 

        #region LogicXFile

        /// <summary>
        /// Creator-only move-media data.
        /// </summary>
        internal LogicXFile.ILogicMoveMediaData CreateILogicMoveMediaData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicXFile.ILogicMoveMediaData>(_creator);
        }
        #endregion

        #region LogicData

        /// <summary>
        /// The clip status provider and its cache are separate requests. The cache is not given to
        /// the provider here.
        /// </summary>
        internal LogicData.ILogicClipStatusProvider CreateILogicClipStatusProvider(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicClipStatusProvider>(_creator);
        }

        internal LogicData.ILogicClipStatusProviderCache CreateILogicClipStatusProviderCache(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicClipStatusProviderCache>(_creator);
        }
        #endregion

        #region LogicDataStatusProvider
        /// <summary>
        /// Creator-only data status provider. It is a different type from the clip status provider
        /// above.
        /// </summary>
        internal LogicDataStatusProvider.ILogicDataStatusProvider CreateILogicDataStatusProvider(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicDataStatusProvider.ILogicDataStatusProvider>(_creator);
        }
        #endregion

        #region Logic AVH : Templates et macrocommandes
        /// <summary>
        /// Creator-only AVH template. The command objects below (default transition, effect,
        /// freeze, GPI, replace, start mode, tag and timeline effect) are each requested on their
        /// own.
        /// </summary>
        internal LogicData.ILogicAvhTemplate CreateILogicAvhTemplate(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicAvhTemplate>(_creator);
        }

        internal LogicData.ILogicMacroCommandeDefaultTransition CreateILogicMacroCommandeDefaultTransition(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMacroCommandeDefaultTransition>(_creator);
        }

        internal LogicData.ILogicMacroCommandeEffect CreateILogicMacroCommandeEffect(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMacroCommandeEffect>(_creator);
        }

        internal LogicData.ILogicMacroCommandeFreeze CreateILogicMacroCommandeFreeze(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMacroCommandeFreeze>(_creator);
        }

        internal LogicData.ILogicMacroCommandeGPI CreateILogicMacroCommandeGPI(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMacroCommandeGPI>(_creator);
        }

        /// <summary>
        /// Creator-only replace command object. Its settings are set afterwards, unlike
        /// CreateIReplaceCommand, which takes them all at construction.
        /// </summary>
        internal LogicData.ILogicMacroCommandeReplace CreateILogicMacroCommandeReplace(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMacroCommandeReplace>(_creator);
        }

        internal LogicData.ILogicMacroCommandeStartMode CreateILogicMacroCommandeStartMode(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMacroCommandeStartMode>(_creator);
        }

        internal LogicData.ILogicMacroCommandeTag CreateILogicMacroCommandeTag(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMacroCommandeTag>(_creator);
        }

        internal LogicData.ILogicMacroCommandeTimelineEffect CreateILogicMacroCommandeTimelineEffect(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMacroCommandeTimelineEffect>(_creator);
        }
        #endregion 

        #region LogicAutoCompleteServer
        /// <summary>
        /// Creator-only auto-complete server. The result objects it works with come from
        /// CreateILogicResult below.
        /// </summary>
        internal LogicAutoCompleteServer.ILogicAutoCompleteServer CreateILogicAutoCompleteServer(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicAutoCompleteServer.ILogicAutoCompleteServer>(_creator);
        }

        /// <summary>
        /// Forwards the result type enum and then the string value.
        /// </summary>
        internal LogicData.ILogicAutoCompleteResult CreateILogicResult(string _creator, LogicData.LogicResultType _type, String _value)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicAutoCompleteResult>(_creator, _type,_value);
        }
        #endregion

        #region LogicAutoCompleteClient
        /// <summary>
        /// Creator-only auto-complete client.
        /// </summary>
        internal LogicAutoCompleteClient.ILogicAutoCompleteClient CreateILogicAutoCompleteClient(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicAutoCompleteClient.ILogicAutoCompleteClient>(_creator);
        }
        #endregion

        #region LogicData

        /// <summary>
        /// Creator-only language object.
        /// </summary>
        internal LogicData.ILogicLanguage CreateILogicLanguage(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLanguage>(_creator);
        }
        #endregion

        #region LogicData

        /// <summary>
        /// The GPI-in and GPI-out entries and their plural containers are four separate requests.
        /// Entries are not added to containers here.
        /// </summary>
        internal LogicData.ILogicInfoGPIIn CreateILogicInfoGPIIn(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicInfoGPIIn>(_creator);
        }

        internal LogicData.ILogicInfoGPIIns CreateILogicInfoGPIIns(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicInfoGPIIns>(_creator);
        }

        internal LogicData.ILogicInfoGPIOut CreateILogicInfoGPIOut(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicInfoGPIOut>(_creator);
        }

        internal LogicData.ILogicInfoGPIOuts CreateILogicInfoGPIOuts(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicInfoGPIOuts>(_creator);
        }

        /// <summary>
        /// The OSD configuration and the shortcut objects below are creator-only requests.
        /// </summary>
        internal LogicData.ILogicPLOSDConfig CreateILogicPLOSDConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicPLOSDConfig>(_creator);
        }

        internal LogicData.ILogicUserShortcutCommand CreateILogicUserShortcutCommand(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicUserShortcutCommand>(_creator);
        }

        /// <summary>
        /// User shortcuts and application shortcuts are separate types, and neither is built from
        /// the other here.
        /// </summary>
        internal LogicData.ILogicUserShortcuts CreateILogicUserShortcuts(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicUserShortcuts>(_creator);
        }

        internal LogicData.ILogicApplicationShortcuts CreateILogicApplicationShortcuts(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicApplicationShortcuts>(_creator);
        }
        #endregion
        
        #region LogicTimeSetting

        /// <summary>
        /// Forwards the setting as a string. Any parsing of the time text is left to the built
        /// object.
        /// </summary>
        internal LogicUserManager.ILogicTimeSetting CreateILogicTimeSetting(string _creator, string _value)
        {
            return m_InstanceManagement.CreateInstance<LogicUserManager.ILogicTimeSetting>(_creator, _value);
        }
        #endregion

        #region LogicDurationSetting

        /// <summary>
        /// Takes its value as a string, like the time setting above.
        /// </summary>
        internal LogicUserManager.ILogicDurationSetting CreateILogicDurationSetting(string _creator, string _value)
        {
            return m_InstanceManagement.CreateInstance<LogicUserManager.ILogicDurationSetting>(_creator, _value);
        }
        #endregion

        #region LogicData

        /// <summary>
        /// Returns a column object although the method name mentions a filter column. Search by the
        /// returned interface when looking for callers.
        /// </summary>
        internal LogicData.ILogicColumn CreateILogicFilterColumn(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicColumn>(_creator);
        }
        #endregion

        #region LogicAssetLight

        /// <summary>
        /// Creator-only asset-light manager.
        /// </summary>
        internal LogicAssetLight.ILogicAssetLightManager CreateILogicAssetLightManager(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicAssetLight.ILogicAssetLightManager>(_creator);
        }
        #endregion

        #region Logic Director's cut

        /// <summary>
        /// The requests from here to the video assignment build the audio and video assignments,
        /// cuts, gateway and gateway input, production, settings, takes and targets. Each is built
        /// separately without references to the others.
        /// </summary>
        internal LogicData.ILogicDCAudioAssigment CreateILogicDCAudioAssigment(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCAudioAssigment>(_creator);
        }

        internal LogicData.ILogicDCCut CreateILogicDCCut(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCCut>(_creator);
        }

        /// <summary>
        /// The gateway built here is the argument type of CreateILogicGTP below, so an instance
        /// from this method can be passed there.
        /// </summary>
        internal LogicData.ILogicDCGateway CreateILogicDCGateway(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCGateway>(_creator);
        }

        internal LogicData.ILogicDCGatewayInput CreateILogicDCGatewayInput(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCGatewayInput>(_creator);
        }

        internal LogicData.ILogicDCProduction CreateILogicDCProduction(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCProduction>(_creator);
        }

        internal LogicData.ILogicDCSettings CreateILogicDCSettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCSettings>(_creator);
        }

        internal LogicData.ILogicDCSourceByTake CreateILogicDCSourceByTake(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCSourceByTake>(_creator);
        }

        internal LogicData.ILogicDCTake CreateILogicDCTake(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCTake>(_creator);
        }

        internal LogicData.ILogicDCTarget CreateILogicDCTarget(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCTarget>(_creator);
        }

        internal LogicData.ILogicDCVideoAssigment CreateILogicDCVideoAssigment(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCVideoAssigment>(_creator);
        }

        #endregion

        #region LogicDirectorsCut

        /// <summary>
        /// Creator-only request. No production or settings object is passed at construction.
        /// </summary>
        internal LogicDirectorsCut.ILogicDirectorsCut CreateILogicDirectorsCut(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicDirectorsCut.ILogicDirectorsCut>(_creator);
        }
        #endregion

        #region LogicGTP

        /// <summary>
        /// Forwards the gateway as the only value after the creator. It is normally an object built
        /// by CreateILogicDCGateway above, and a null gateway is passed on unchanged.
        /// </summary>
        internal LogicGTP.ILogicGTP CreateILogicGTP(string _creator, LogicData.ILogicDCGateway _gateway)
        {
            return m_InstanceManagement.CreateInstance<LogicGTP.ILogicGTP>(_creator, _gateway);
        }
        #endregion

        #region LogicGTPEngine

        /// <summary>
        /// Creator-only GTP engine. It is a separate interface from the per-gateway GTP object
        /// above.
        /// </summary>
        internal LogicGTP.ILogicGTPEngine CreateILogicGTPEngine(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicGTP.ILogicGTPEngine>(_creator);
        }      

        #endregion

        #region Logic Ingest

        /// <summary>
        /// The category, block and ingest group below are creator-only requests. Nothing here puts
        /// blocks or categories into a group.
        /// </summary>
        internal LogicData.ILogicCategory CreateILogicCategory(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicCategory>(_creator);
        }

        internal LogicData.ILogicBlock CreateILogicBlock(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicBlock>(_creator);
        }

        internal LogicData.ILogicIngestGroup CreateILogicIngestGroup(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicIngestGroup>(_creator);
        }
        #endregion
    }
}
