/*
 * Reaches the Xsquare configuration service over WCF. XsquareServiceProxyManager builds an
 * XsquareProxyServiceClient on a BasicHttpBinding for the address in
 * XsquareConfigurationServiceUrl and keeps that one client. It builds a new one when the client is
 * missing, faulted or closed. Each client method calls the operation of the same name on the
 * ClientBase channel with its arguments unchanged, and returns the result where there is one. The
 * empty partial classes and enums give the service's data and fault types a declaration in this
 * namespace, and Common exposes one trace switch for information-level tracing.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;

// The parts of the Xsquare configuration service's proxy that the generated files name and
// do not hold: the client, its data and fault types (opaque to this program, which only hands
// them on), and the enumerations of the generated XML types.
namespace TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService
{
    /// <summary>
    /// WCF client of IXsquareProxyService: every operation goes to the service's channel.
    /// </summary>
    public partial class XsquareProxyServiceClient : ClientBase<IXsquareProxyService>, IXsquareProxyService
    {
        /// <summary>
        /// Takes its endpoint from the application's configuration for the IXsquareProxyService
        /// contract, as ClientBase does when no endpoint name is given.
        /// </summary>
        public XsquareProxyServiceClient() { }
        /// <summary>
        /// Uses the endpoint element with this name in the configuration.
        /// </summary>
        public XsquareProxyServiceClient(string endpointConfigurationName) : base(endpointConfigurationName) { }
        /// <summary>
        /// The caller supplies the binding and address, so no endpoint configuration is read;
        /// XsquareServiceProxyManager builds its clients through this constructor.
        /// </summary>
        public XsquareProxyServiceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }
        /// <summary>
        /// Like every operation method here, it only hands its arguments to the same-named call on
        /// Channel, so a service fault or transport failure leaves this method as an exception and
        /// is not caught in this class.
        /// </summary>
        public void CreateRole(string roleName) { Channel.CreateRole(roleName); }
        public EncoderWrapperDto[] GetEncoderWrapperProfiles() { return Channel.GetEncoderWrapperProfiles(); }
        public EncoderWrapperLightDto[] GetEncoderWrapperList() { return Channel.GetEncoderWrapperList(); }
        /// <summary>
        /// The id and the iswrapper flag go to the service unchanged; nothing here checks that they
        /// belong together.
        /// </summary>
        public EncoderWrapperDto GetEncoderWrapperProfileById(Guid id, bool iswrapper) { return Channel.GetEncoderWrapperProfileById(id, iswrapper); }
        public EncoderWrapperDto SaveEncoderWrapperProfile(EncoderWrapperDto ew) { return Channel.SaveEncoderWrapperProfile(ew); }
        public bool IsEncoderWrapperProfileInUse(Guid id, bool iswrapper) { return Channel.IsEncoderWrapperProfileInUse(id, iswrapper); }
        public ClusterLite[] GetClustersLite() { return Channel.GetClustersLite(); }
        public void SaveClustersLite(ClusterLite[] clusters) { Channel.SaveClustersLite(clusters); }
        /// <summary>
        /// Username, password and version travel together in one call, and the string the service
        /// returns is passed straight back.
        /// </summary>
        public string AuthenticateWithVersionCheck(string username, string password, string version) { return Channel.AuthenticateWithVersionCheck(username, password, version); }
        public TORBETORMetadataFieldDescription[] GetTORBETORMetadatasFields() { return Channel.GetTORBETORMetadatasFields(); }
        public HostnameInfos[] GetInfosByHostnames(string[] Hostnames) { return Channel.GetInfosByHostnames(Hostnames); }
        public TargetDto SaveAndGetTarget(TargetDto target) { return Channel.SaveAndGetTarget(target); }
        public RootShareNode[] GetMachines() { return Channel.GetMachines(); }
        /// <summary>
        /// The username and password are sent again with each ExploreShare call; this class keeps
        /// nothing between calls.
        /// </summary>
        public ExploreShareResult ExploreShare(string path, bool fromRoot, bool showFiles, string username, string password) { return Channel.ExploreShare(path, fromRoot, showFiles, username, password); }
        public void CreateFolder(string path, string newFolder) { Channel.CreateFolder(path, newFolder); }
        public void DisconnectRemote(string disconnectPath) { Channel.DisconnectRemote(disconnectPath); }
        /// <summary>
        /// Both id arrays are sent as they are, with no check here on their length or contents.
        /// </summary>
        public ExportedItems FillExportedItemsWithEW(Guid[] encodersIDs, Guid[] wrappersIDs) { return Channel.FillExportedItemsWithEW(encodersIDs, wrappersIDs); }
        public ImportResult[] SendExportedItems(ExportedItems[] items) { return Channel.SendExportedItems(items); }
        public void DeleteScanFolder(int scanId) { Channel.DeleteScanFolder(scanId); }
        public void StartScan(int id) { Channel.StartScan(id); }
        public void StopScan(int id) { Channel.StopScan(id); }
        public XmlScanDto[] GetXmlScans() { return Channel.GetXmlScans(); }
        public XmlScanDto GetXmlScanById(int id) { return Channel.GetXmlScanById(id); }
        /// <summary>
        /// Returns the int the service gives back for the saved scan; SaveScanFolder does the same
        /// for scan folders.
        /// </summary>
        public int SaveXmlScan(XmlScanDto scan) { return Channel.SaveXmlScan(scan); }
        public void DeleteXmlScan(int scanId) { Channel.DeleteXmlScan(scanId); }
        public string Authenticate(string username, string password) { return Channel.Authenticate(username, password); }
        public void Logout(string token) { Channel.Logout(token); }
        public TargetDto[] GetTargets() { return Channel.GetTargets(); }
        public TargetDto GetTargetById(Guid id) { return Channel.GetTargetById(id); }
        /// <summary>
        /// SaveTarget returns only a Guid, whereas SaveAndGetTarget returns a whole TargetDto.
        /// </summary>
        public Guid SaveTarget(TargetDto target) { return Channel.SaveTarget(target); }
        public void DeleteTarget(Guid id) { Channel.DeleteTarget(id); }
        public IconDto[] GetIcons() { return Channel.GetIcons(); }
        public IconDto GetIconById(Guid id) { return Channel.GetIconById(id); }
        public Guid SaveIcon(IconDto icon) { return Channel.SaveIcon(icon); }
        public void DeleteIcon(Guid id) { Channel.DeleteIcon(id); }
        public void LinkJobProcessor(string id) { Channel.LinkJobProcessor(id); }
        public void UnLinkJobProcessor(string id) { Channel.UnLinkJobProcessor(id); }
        public void CreateUser(User user, string password) { Channel.CreateUser(user, password); }
        public void UpdateUser(User user) { Channel.UpdateUser(user); }
        public void DeleteUser(string username) { Channel.DeleteUser(username); }
        public User GetUserByUsername(string username) { return Channel.GetUserByUsername(username); }
        public User[] GetUsers() { return Channel.GetUsers(); }
        public void ChangePassword(string username, string newPassword) { Channel.ChangePassword(username, newPassword); }
        public void CreateRecoveryUser() { Channel.CreateRecoveryUser(); }
        public User GetUserByToken(string token) { return Channel.GetUserByToken(token); }
        public string[] GetAllRoles() { return Channel.GetAllRoles(); }
        public bool HasValidLicense() { return Channel.HasValidLicense(); }
        /// <summary>
        /// Unlike the other operations, this one takes a request object and returns a response
        /// object rather than plain parameters and values.
        /// </summary>
        public GetLicenseValidyDateTimeResponse GetLicenseValidyDateTime(GetLicenseValidyDateTimeRequest request) { return Channel.GetLicenseValidyDateTime(request); }
        public string GetXsquareVersion() { return Channel.GetXsquareVersion(); }
        public void SaveClusters(ClusterDto[] clusters) { Channel.SaveClusters(clusters); }
        public ClusterDto[] GetClusters() { return Channel.GetClusters(); }
        /// <summary>
        /// A different service operation from GetJobProcessors, although both take no parameters
        /// and return the same type.
        /// </summary>
        public JobProcessorDto[] PublicGetJobProcessors() { return Channel.PublicGetJobProcessors(); }
        public JobProcessorDto[] GetJobProcessors() { return Channel.GetJobProcessors(); }
        public JobProcessorDto GetJobProcessorById(int id) { return Channel.GetJobProcessorById(id); }
        /// <summary>
        /// The enableJobProcessor flag goes in the same call as the configuration, so the service
        /// receives both together.
        /// </summary>
        public void SaveJobProcessorConfiguration(int jobProcessorId, JobProcessorConfigurationDto config, bool enableJobProcessor) { Channel.SaveJobProcessorConfiguration(jobProcessorId, config, enableJobProcessor); }
        public JobProcessorConfigurationDto GetDefaultProcessorConfiguration() { return Channel.GetDefaultProcessorConfiguration(); }
        public EncoderProfileDto[] GetEncoderProfiles() { return Channel.GetEncoderProfiles(); }
        public EncoderProfileDto GetEncoderProfileById(Guid id) { return Channel.GetEncoderProfileById(id); }
        public Guid SaveEncoderProfile(EncoderProfileDto profile) { return Channel.SaveEncoderProfile(profile); }
        public void DeleteEncoderProfile(Guid id) { Channel.DeleteEncoderProfile(id); }
        public bool IsEncoderProfileInUse(Guid id) { return Channel.IsEncoderProfileInUse(id); }
        public WrapperProfileDto[] GetWrapperProfiles() { return Channel.GetWrapperProfiles(); }
        public WrapperProfileDto GetWrapperProfileById(Guid id) { return Channel.GetWrapperProfileById(id); }
        public Guid SaveWrapperProfile(WrapperProfileDto profile) { return Channel.SaveWrapperProfile(profile); }
        public void DeleteWrapperProfile(Guid id) { Channel.DeleteWrapperProfile(id); }
        public bool IsWrapperProfileInUse(Guid id) { return Channel.IsWrapperProfileInUse(id); }
        public JobTemplateDto[] GetJobTemplates() { return Channel.GetJobTemplates(); }
        public JobTemplateDto GetJobTemplateById(Guid id) { return Channel.GetJobTemplateById(id); }
        public Guid SaveJobTemplate(JobTemplateDto template) { return Channel.SaveJobTemplate(template); }
        public void DeleteJobTemplate(Guid id) { Channel.DeleteJobTemplate(id); }
        public bool IsTemplateInUse(Guid templateId) { return Channel.IsTemplateInUse(templateId); }
        public ScanFolderDto[] GetScanFolders() { return Channel.GetScanFolders(); }
        public ScanFolderDto GetScanFolderById(int id) { return Channel.GetScanFolderById(id); }
        public int SaveScanFolder(ScanFolderDto scan) { return Channel.SaveScanFolder(scan); }
    }

    /// <summary>
    /// Hands out the client of the configuration service at XsquareConfigurationServiceUrl.
    /// </summary>
    public class XsquareServiceProxyManager
    {
        /// <summary>
        /// The one client handed out; it stays null until XsquareConfigurationProxy is first read,
        /// and after that it is only ever replaced, never set back to null.
        /// </summary>
        private XsquareProxyServiceClient m_Proxy;

        /// <summary>
        /// Read only when a new client is built. A changed URL therefore reaches callers only after
        /// the cached client is next replaced, not at once.
        /// </summary>
        public string XsquareConfigurationServiceUrl { get; set; }

        /// <summary>
        /// A caller that keeps the returned reference keeps using that client, even after this
        /// property would have swapped it for a new one.
        /// </summary>
        public IXsquareProxyService XsquareConfigurationProxy
        {
            get
            {
                // A client in the Created, Opening, Opened or Closing state is reused; only a
                // missing, Faulted or Closed one is replaced.
                if (m_Proxy == null || m_Proxy.State == CommunicationState.Faulted || m_Proxy.State == CommunicationState.Closed)
                {
                    // EndpointAddress throws if the URL is null or not a valid absolute URI, and
                    // m_Proxy then keeps its earlier value. The new client opens itself on its
                    // first call.
                    m_Proxy = new XsquareProxyServiceClient(new BasicHttpBinding(), new EndpointAddress(XsquareConfigurationServiceUrl));
                }
                return m_Proxy;
            }
        }
    }

    /// <summary>
    /// A scan of an XML folder on the service.
    /// </summary>
    public partial class XmlScanDto
    {
        public string Path { get; set; }
        public bool Enabled { get; set; }
        public JobProfileDto Profile { get; set; }
    }

    public partial class User { }
    public partial class EncoderWrapperDto { }
    public partial class WrapperProfileDto { }
    public partial class ScanFolderDto { }
    public partial class JobTemplateDto { }
    public partial class JobProcessorDto { }
    public partial class IconDto { }
    public partial class EncoderProfileDto { }
    public partial class JobProcessorConfigurationDto { }
    public partial class ExportedItems { }
    public partial class ClusterLite { }
    public partial class ClusterDto { }
    public partial class edlEditTrack { }
    public partial class edlEditEditinfoAudiolayoutAudiotype { }
    public partial class edlEditAuxiliarytrack { }
    public partial class TORBETORMetadataFieldDescription { }
    public partial class RootShareNode { }
    public partial class ProfileCategory { }
    public partial class Options { }
    public partial class ImportResult { }
    public partial class HostnameInfos { }
    public partial class GetLicenseValidyDateTimeResponse { }
    public partial class GetLicenseValidyDateTimeRequest { }
    public partial class FileFormat { }
    public partial class ExploreShareResult { }
    public partial class EncoderWrapperLightDto { }
    public partial class Dests { }
    public partial class DestinationResourceDto { }
    public partial class AutoGrab { }

    public partial class SessionExpiredFault { }
    public partial class UnauthorizedOperationFault { }
    public partial class ConfigurationFault { }
    public partial class InvalidTokenFault { }
    public partial class ObjectDoesNotExistFault { }
    public partial class Fault { }
    public partial class ConcurrencyFault { }
    public partial class ArgumentNullFault { }
    public partial class NameCannotBeNullFault { }
    public partial class NameAlreadyExistsFault { }
    public partial class LicenseValidationFault { }
    public partial class UnknownUserFault { }
    public partial class CannotSaveFault { }
    public partial class CannotAccessRemoteFault { }
    public partial class ValidateUserFault { }
    public partial class ScanPathAlreadyInUseFault { }
    public partial class ObjectAlreadyExistsFault { }
    public partial class InvalidXMLFault { }
    public partial class DirectoryNotFoundFault { }
    public partial class CannotLinkOrUnlinkJobProcessorFault { }
    public partial class VersionMismatchFault { }
    public partial class UnvalidProfileFault { }
    public partial class ShareBadNetPathFault { }
    public partial class ShareAccessDeniedFault { }
    public partial class JobStillInProgressFault { }
    public partial class FolderExistsFault { }
    public partial class CredentialConflictFault { }
    public partial class CannotWriteOrDeleteFault { }
    public partial class CannotConfigureJobProcessorFault { }

    public partial class SourceMediaClip : SourceMediaAbstract { }
    public partial class SourceGraphicalSequence : SourceAbstract { }
    public partial class SourceAudio : SourceAbstract { }
    public partial class MetadataSourcePath : MetadataAbstract { }
    public partial class MetadataSourcePartial : MetadataAbstract { }
    public partial class MetadataNone : MetadataAbstract { }
    public partial class MediaSources : SourceAbstract { }
    public partial class GrabProfile : JobProfile { }

    /// <summary>
    /// This enum and the others declared empty have no named members, so their values are 0 unless
    /// a cast sets another number, and ToString prints that number.
    /// </summary>
    public enum UserTC {  }
    public enum TC_System {  }
    public enum PrimaryTC {  }
    /// <summary>
    /// no is 0 and yes is 1, so default(edlEditReadonly) is no.
    /// </summary>
    public enum edlEditReadonly { no, yes }
    public enum edlEditType {  }
    public enum edlEditEditinfoVideotype {  }
    public enum XFile_File_InfosTypeXT_Video_Aspect_Ratio {  }
    public enum VideoType {  }
    public enum VideoSystem {  }
    public enum VideoStd {  }
    public enum VideoEncodingSystem {  }
    public enum VideoCodec {  }
    public enum SourceMediaAbstractAssetItemMode {  }
    public enum LegacyBoolean {  }
    public enum FillAndKeyType {  }
    public enum FileGrowing {  }
    public enum EncodingDepth {  }
    public enum BackupMode {  }
    public enum AudioCodec {  }
    public enum AspectRatioStr {  }
}

namespace TORBETOR.IPDirector.Logic.LogicConfiguration
{
    /// <summary>
    /// Trace switches of the Xsquare proxy ("XsquareProxyServices" in the application's
    /// system.diagnostics switches; off by default).
    /// </summary>
    internal static class Common
    {
        /// <summary>
        /// Created when Common is first used. Its level comes from the switch named
        /// XsquareProxyServices in the configuration file, and with no such entry it is Off.
        /// </summary>
        private static readonly TraceSwitch s_TraceSwitch = new TraceSwitch("XsquareProxyServices", "Xsquare configuration proxy");

        /// <summary>
        /// True when the switch level is Info or Verbose; at the default Off it returns false until
        /// the configuration raises the level.
        /// </summary>
        public static bool TRACE_INFORMATION { get { return s_TraceSwitch.TraceInfo; } }
    }
}
