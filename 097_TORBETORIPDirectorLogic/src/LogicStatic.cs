/*
 * Exposes the logic layer's services as typed properties on one shared object, reached as
 * LogicStatic.Instance followed by the property name. Each getter hands only its interface type to
 * the inherited m_InstanceManagement, so that type argument alone picks the object returned and
 * the property name has no part in the lookup. The class keeps no service references of its own;
 * its only state is the singleton field. To add a service, add one more property in the same
 * pattern with the interface as both return type and type argument.
 */
namespace TORBETOR.IPDirector.Logic
{
    /// <summary>
    /// Public lookup hub of the logic layer, the counterpart of LogicStaticInternal: each property
    /// resolves its service from the framework instance registry on every read.
    /// </summary>
    internal sealed class LogicStatic : TORBETOR.IPDirector.Infrastructure.StaticBase
    {
        /// <summary>
        /// Created by the field initializer when the type is first used, and the constructor is
        /// private, so outside code cannot make a second LogicStatic.
        /// </summary>
        private static LogicStatic s_Instance = new LogicStatic();

        /// <summary>
        /// Returns the single object built above. Every service property is an instance member, so
        /// callers go through this property to reach them.
        /// </summary>
        public static LogicStatic Instance { get { return s_Instance; } }

        /// <summary>
        /// The property and its type argument name the same interface. If they differed, the getter
        /// would not compile, because GetStaticInstance returns the type it is given.
        /// </summary>
        public LogicUserManager.ILogicUserMacroCommandes UserMacroCommandesStatic
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicUserManager.ILogicUserMacroCommandes>(); }
        }

        /// <summary>
        /// The property name drops the namespace, so callers see Paths although the interface lives
        /// in LogicRemoteProtocol.
        /// </summary>
        public LogicRemoteProtocol.ILogicPaths Paths
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicRemoteProtocol.ILogicPaths>(); }
        }

        public LogicUserManager.ILogicUserManager UserManagerStatic
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicUserManager.ILogicUserManager>(); }
        }

        /// <summary>
        /// ErrorServer and the six error-code properties further down all take their interfaces
        /// from the LogicErrorServer namespace, and each is looked up separately by its own type.
        /// </summary>
        public LogicErrorServer.ILogicErrorServer ErrorServer
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicErrorServer.ILogicErrorServer>(); }
        }

        public LogicLicenceManagement.ILogicLicenceManagement LicenceManagement
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicLicenceManagement.ILogicLicenceManagement>(); }
        }

        public LogicBin.ILogicBinManager BinManager
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicBin.ILogicBinManager>(); }
        }

        public LogicPlaylist.ILogicPlaylistManager PlaylistManager
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicPlaylist.ILogicPlaylistManager>(); }
        }

        public LogicInitializer.ILogicInitializer Initializer
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicInitializer.ILogicInitializer>(); }
        }

        /// <summary>
        /// TleBlock comes from the LogicData namespace, not from a namespace named after the
        /// property.
        /// </summary>
        public LogicData.ILogicTleBlockStatic TleBlock
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicData.ILogicTleBlockStatic>(); }
        }

        public LogicTimelineEdit.ILogicTimelineEditStatic TimelineEdit
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicTimelineEdit.ILogicTimelineEditStatic>(); }
        }

        public LogicClip.ILogicClipManager ClipManager
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicClip.ILogicClipManager>(); }
        }

        /// <summary>
        /// This property covers the client side of status polling. The synchro DB server side is a
        /// different interface, exposed further down.
        /// </summary>
        public LogicStatusPollingClient.ILogicStatusPollingClient StatusPollingClient
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicStatusPollingClient.ILogicStatusPollingClient>(); }
        }

        public LogicMetaData.ILogicMetaDataStatic MetaDataStatic
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicMetaData.ILogicMetaDataStatic>(); }
        }

        /// <summary>
        /// The property has the same name as the LogicConfiguration namespace. In the type
        /// positions here, C# name lookup looks only for types and namespaces, so it still finds
        /// the namespace. Inside an expression in this class, though, the bare name means the
        /// property.
        /// </summary>
        public LogicConfiguration.ILogicConfiguration LogicConfiguration
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicConfiguration.ILogicConfiguration>(); }
        }

        public LogicLogging.ILogicLoggingManager LoggingManager
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicLogging.ILogicLoggingManager>(); }
        }

        public LogicEdl.ILogicEdl Edl
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicEdl.ILogicEdl>(); }
        }

        public LogicXFile.ILogicXFile XFile
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicXFile.ILogicXFile>(); }
        }

        /// <summary>
        /// Returns ILogicTimelineStatic, an interface separate from the ILogicTimeline contract, so
        /// members of one cannot be assumed on the other.
        /// </summary>
        public LogicTimeline.ILogicTimelineStatic Timeline
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicTimeline.ILogicTimelineStatic>(); }
        }

        public LogicNetwork.ILogicNetworkClient NetworkClient
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicNetwork.ILogicNetworkClient>(); }
        }

        public LogicStatusPollingServer.ILogicStatusPollingSynchroDBServerStatic StatusPollingSynchroDBServerStatic
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicStatusPollingServer.ILogicStatusPollingSynchroDBServerStatic>(); }
        }

        public LogicSource.ILogicSourceStatic Source
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicSource.ILogicSourceStatic>(); }
        }

        public LogicKeyword.ILogicKeywordManager KeywordManager
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicKeyword.ILogicKeywordManager>(); }
        }

        public LogicChannelManager.ILogicChannelManager ChannelManager
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicChannelManager.ILogicChannelManager>(); }
        }

        /// <summary>
        /// The name ends in Static, but the interface returned is ILogicDirectorsCut, which has no
        /// Static suffix. The names in this class do not follow a fixed rule, so check the
        /// interface rather than the suffix.
        /// </summary>
        public LogicDirectorsCut.ILogicDirectorsCut DirectorsCutStatic
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicDirectorsCut.ILogicDirectorsCut>(); }
        }

        /// <summary>
        /// FileEngine is taken from the LogicDirectory namespace.
        /// </summary>
        public LogicDirectory.ILogicFileEngine FileEngine
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicDirectory.ILogicFileEngine>(); }
        }

        public LogicVirtualElem.ILogicVirtualElem VirtualElemStatic
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicVirtualElem.ILogicVirtualElem>(); }
        }

        public LogicAutoName.ILogicAutoName AutoName
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicAutoName.ILogicAutoName>(); }
        }

        public LogicErrorServer.ILogicErrorCodeStatic ErrorCodeStatic
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicErrorServer.ILogicErrorCodeStatic>(); }
        }

        public LogicErrorServer.ILogicGeneralErrorCodes GeneralErrorCodes
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicErrorServer.ILogicGeneralErrorCodes>(); }
        }

        public LogicErrorServer.ILogicCodecManagerErrorCodes CodecManagerErrorCodes
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicErrorServer.ILogicCodecManagerErrorCodes>(); }
        }

        public LogicErrorServer.ILogicXFileManagerErrorCodes XFileManagerErrorCodes
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicErrorServer.ILogicXFileManagerErrorCodes>(); }
        }

        public LogicErrorServer.ILogicXMLUnit_LongErrorCodes XMLUnit_LongErrorCodes
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicErrorServer.ILogicXMLUnit_LongErrorCodes>(); }
        }

        public LogicErrorServer.ILogicXMLUnit_ShortErrorCodes XMLUnit_ShortErrorCodes
        {
            get { return m_InstanceManagement.GetStaticInstance<LogicErrorServer.ILogicXMLUnit_ShortErrorCodes>(); }
        }

        /// <summary>
        /// The base receives the framework identifier Logic and the name LogicStatic, which is all
        /// that distinguishes this hub inside StaticBase.
        /// </summary>
        private LogicStatic()
            : base(TORBETOR.IPDirector.Infrastructure.FrameworkList.Logic, "LogicStatic")
        {
        }
    }
}
