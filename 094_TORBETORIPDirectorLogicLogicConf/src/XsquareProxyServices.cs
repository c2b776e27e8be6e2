/*
 * Implements the Xsquare configuration service contract by forwarding every call, except
 * CreateRecoveryUser, to the XsquareConfigurationProxy of a single XsquareServiceProxyManager.
 * That manager is stored in a static field, so all instances of this class share it, and it is
 * built lazily on first use with its service URL read from the XsquareConfigurationServiceUrl app
 * setting. Methods pass their arguments through unchanged and return the proxy's result as is.
 * None of them catches anything, so faults raised by the remote service reach the caller directly.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService;
using TORBETOR.IPDirector.Logic.LogicAction;
using System.Reflection;

namespace TORBETOR.IPDirector.Logic.LogicConfiguration
{
    /// <summary>
    /// Because this class implements IXsquareProxyService itself, it can be used wherever that
    /// interface is expected, and callers cannot tell it apart from a direct proxy.
    /// </summary>
    public class XsquareProxyServices : IXsquareProxyService
    {
        /// <summary>
        /// Shared by every instance of the class. It stays null until the property below is first
        /// read, or until the setter assigns null.
        /// </summary>
        private static XsquareServiceProxyManager xsquareServiceProxyManager = null;

        /// <summary>
        /// Every forwarding method reads this property on each call, so whichever method runs first
        /// triggers creation of the manager.
        /// </summary>
        private XsquareServiceProxyManager XsquareServiceProxyManager 
        {
            get 
            {
                // This is true on the first read, and again after the setter has stored null; in
                // both cases a new manager is built from the current configuration.
                if (xsquareServiceProxyManager == null)
                {
                    xsquareServiceProxyManager = new XsquareServiceProxyManager();
                    
                    // AppSettings returns null when the key is absent, and that null is assigned
                    // as is, since no check is made here.
                    xsquareServiceProxyManager.XsquareConfigurationServiceUrl = ConfigurationManager.AppSettings["XsquareConfigurationServiceUrl"];
                    // Inside this getter, GetCurrentMethod resolves to the property's get
                    // accessor. The trace category therefore becomes the reflected type name plus
                    // that accessor name.
                    MethodBase m = MethodBase.GetCurrentMethod();
                    // WriteLineIf writes the message only when Common.TRACE_INFORMATION is true;
                    // creation itself happens either way.
                    Trace.WriteLineIf(Common.TRACE_INFORMATION, "Creating new instance of XsquareServiceProxyManager.", m.ReflectedType.Name + " " + m.Name);                    
                }
                return xsquareServiceProxyManager;
            }
            // Assigning here replaces the manager for all instances at once, because the backing
            // field is static.
            set {xsquareServiceProxyManager=value;}
        }
    #region IXsquareProxyService Members

        public void CreateRole(string roleName)
        {
            // No value is returned. Any fault listed on the contract for CreateRole propagates out
            // of this method unchanged.
            XsquareServiceProxyManager.XsquareConfigurationProxy.CreateRole(roleName);
        }

        public EncoderWrapperDto[] GetEncoderWrapperProfiles()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetEncoderWrapperProfiles();
        }

        public EncoderWrapperLightDto[] GetEncoderWrapperList()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetEncoderWrapperList();
        }

        public EncoderWrapperDto GetEncoderWrapperProfileById(Guid id, bool iswrapper)
        {
            // The id and the iswrapper flag are forwarded in the same order, and the service's
            // result is returned as is.
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetEncoderWrapperProfileById(id, iswrapper);
        }

        public EncoderWrapperDto SaveEncoderWrapperProfile(EncoderWrapperDto ew)
        {
            // The DTO returned is the one the service sends back, not the ew argument that was
            // passed in.
            return XsquareServiceProxyManager.XsquareConfigurationProxy.SaveEncoderWrapperProfile(ew);
        }

        public bool IsEncoderWrapperProfileInUse(Guid id, bool iswrapper)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.IsEncoderWrapperProfileInUse(id, iswrapper);
        }

        public ClusterLite[] GetClustersLite()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetClustersLite();
        }

        public void SaveClustersLite(ClusterLite[] clusters)
        {
            // The whole array is sent in a single call; this method neither checks it for null nor
            // splits it up.
            XsquareServiceProxyManager.XsquareConfigurationProxy.SaveClustersLite(clusters);
        }

        public string AuthenticateWithVersionCheck(string username, string password, string version)
        {
            // Username, password and version go to the service untouched, and its string reply is
            // returned directly.
            return XsquareServiceProxyManager.XsquareConfigurationProxy.AuthenticateWithVersionCheck(username, password, version);
        }

        public TORBETORMetadataFieldDescription[] GetTORBETORMetadatasFields()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetTORBETORMetadatasFields();
        }

        public HostnameInfos[] GetInfosByHostnames(string[] hostnames)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetInfosByHostnames(hostnames);
        }

        public TargetDto SaveAndGetTarget(TargetDto target)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.SaveAndGetTarget(target);
        }

        public RootShareNode[] GetMachines()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetMachines();
        }

        public ExploreShareResult ExploreShare(string path, bool fromRoot, bool showFiles, string username, string password)
        {
            // The path, both flags and the credentials are all forwarded in the same order as the
            // contract declares them.
            return XsquareServiceProxyManager.XsquareConfigurationProxy.ExploreShare(path, fromRoot, showFiles, username, password);
        }

        public void CreateFolder(string path, string newFolder)
        {
            XsquareServiceProxyManager.XsquareConfigurationProxy.CreateFolder(path, newFolder);
        }

        public void DisconnectRemote(string disconnectPath)
        {
            XsquareServiceProxyManager.XsquareConfigurationProxy.DisconnectRemote(disconnectPath);
        }

        public ExportedItems FillExportedItemsWithEW(Guid[] encodersIDs, Guid[] wrappersIDs)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.FillExportedItemsWithEW(encodersIDs, wrappersIDs);
        }

        public ImportResult[] SendExportedItems(ExportedItems[] items)
        {
            // The ImportResult array comes straight from the service, one call carrying every
            // ExportedItems entry.
            return XsquareServiceProxyManager.XsquareConfigurationProxy.SendExportedItems(items);
        }

        public void DeleteScanFolder(int scanId)
        {
            XsquareServiceProxyManager.XsquareConfigurationProxy.DeleteScanFolder(scanId);
        }

        public void StartScan(int id)
        {
            // StartScan and StopScan take the same int id and each forwards it unchanged.
            XsquareServiceProxyManager.XsquareConfigurationProxy.StartScan(id);
        }

        public void StopScan(int id)
        {
            XsquareServiceProxyManager.XsquareConfigurationProxy.StopScan(id);
        }

        public XmlScanDto[] GetXmlScans()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetXmlScans();
        }

        public XmlScanDto GetXmlScanById(int id)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetXmlScanById(id);
        }

        public int SaveXmlScan(XmlScanDto scan)
        {
            // The int returned is the value the service produces for the saved scan.
            return XsquareServiceProxyManager.XsquareConfigurationProxy.SaveXmlScan(scan);
        }

        public void DeleteXmlScan(int scanId)
        {
            XsquareServiceProxyManager.XsquareConfigurationProxy.DeleteXmlScan(scanId);
        }

        public string Authenticate(string username, string password)
        {
            // The string returned is whatever the service replies, with no caching or checking in
            // this class.
            return XsquareServiceProxyManager.XsquareConfigurationProxy.Authenticate(username, password);
        }

        public void Logout(string token)
        {
            // The token is sent as given. A fault such as InvalidTokenFault comes back from the
            // service, not from this method.
            XsquareServiceProxyManager.XsquareConfigurationProxy.Logout(token);
        }

        public TargetDto[] GetTargets()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetTargets();
        }

        public TargetDto GetTargetById(Guid id)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetTargetById(id);
        }

        public Guid SaveTarget(TargetDto target)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.SaveTarget(target);
        }

        public void DeleteTarget(Guid id)
        {
            XsquareServiceProxyManager.XsquareConfigurationProxy.DeleteTarget(id);
        }

        public IconDto[] GetIcons()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetIcons();
        }

        public IconDto GetIconById(Guid id)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetIconById(id);
        }

        public Guid SaveIcon(IconDto icon)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.SaveIcon(icon);
        }

        public void DeleteIcon(Guid id)
        {
            XsquareServiceProxyManager.XsquareConfigurationProxy.DeleteIcon(id);
        }

        public void LinkJobProcessor(string id)
        {
            XsquareServiceProxyManager.XsquareConfigurationProxy.LinkJobProcessor(id);
        }

        public void UnLinkJobProcessor(string id)
        {
            XsquareServiceProxyManager.XsquareConfigurationProxy.UnLinkJobProcessor(id);
        }

        public void CreateUser(User user, string password)
        {
            // The User object and the password are forwarded together in a single call.
            XsquareServiceProxyManager.XsquareConfigurationProxy.CreateUser(user, password);
        }

        public void UpdateUser(User user)
        {
            XsquareServiceProxyManager.XsquareConfigurationProxy.UpdateUser(user);
        }

        public void DeleteUser(string username)
        {
            XsquareServiceProxyManager.XsquareConfigurationProxy.DeleteUser(username);
        }

        public User GetUserByUsername(string username)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetUserByUsername(username);
        }

        public User[] GetUsers()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetUsers();
        }

        public void ChangePassword(string username, string newPassword)
        {
            XsquareServiceProxyManager.XsquareConfigurationProxy.ChangePassword(username, newPassword);
        }

        /// <summary>
        /// Unlike every other member, this one never reads the XsquareServiceProxyManager property,
        /// so calling it neither contacts the service nor creates the manager.
        /// </summary>
        public void CreateRecoveryUser()
        {
            // don't forward the call !
        }

        public User GetUserByToken(string token)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetUserByToken(token);
        }

        public string[] GetAllRoles()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetAllRoles();
        }

        /// <summary>
        /// Check if the license is Valid
        /// </summary>
        public bool HasValidLicense()
        {
            // The yes-or-no answer comes entirely from the remote service.
            return XsquareServiceProxyManager.XsquareConfigurationProxy.HasValidLicense();
        }

        public GetLicenseValidyDateTimeResponse GetLicenseValidyDateTime(GetLicenseValidyDateTimeRequest request)
        {
            // The request and response wrapper types defined by the contract pass through
            // unchanged.
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetLicenseValidyDateTime(request);
        }

        public string GetXsquareVersion()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetXsquareVersion();
        }

        public void SaveClusters(ClusterDto[] clusters)
        {
            // SaveClusters takes ClusterDto while SaveClustersLite takes ClusterLite, and each
            // forwards to its own contract operation.
            XsquareServiceProxyManager.XsquareConfigurationProxy.SaveClusters(clusters);
        }

        public ClusterDto[] GetClusters()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetClusters();
        }

        public JobProcessorDto[] PublicGetJobProcessors()
        {
            // This operation and GetJobProcessors below return the same DTO type but call two
            // different remote operations.
            return XsquareServiceProxyManager.XsquareConfigurationProxy.PublicGetJobProcessors();
        }

        public JobProcessorDto[] GetJobProcessors()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetJobProcessors();
        }

        public JobProcessorDto GetJobProcessorById(int id)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetJobProcessorById(id);
        }

        public void SaveJobProcessorConfiguration(int jobProcessorId, JobProcessorConfigurationDto config, bool enableJobProcessor)
        {
            // All three arguments, including the enable flag, are forwarded in the declared order.
            XsquareServiceProxyManager.XsquareConfigurationProxy.SaveJobProcessorConfiguration(jobProcessorId, config, enableJobProcessor);
        }

        public JobProcessorConfigurationDto GetDefaultProcessorConfiguration()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetDefaultProcessorConfiguration();
        }

        public EncoderProfileDto[] GetEncoderProfiles()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetEncoderProfiles();
        }

        public EncoderProfileDto GetEncoderProfileById(Guid id)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetEncoderProfileById(id);
        }

        public Guid SaveEncoderProfile(EncoderProfileDto profile)
        {
            // The Guid returned is produced by the service, not generated here.
            return XsquareServiceProxyManager.XsquareConfigurationProxy.SaveEncoderProfile(profile);
        }

        public void DeleteEncoderProfile(Guid id)
        {
            XsquareServiceProxyManager.XsquareConfigurationProxy.DeleteEncoderProfile(id);
        }

        public bool IsEncoderProfileInUse(Guid id)
        {
            // Only the Guid is forwarded; unlike IsEncoderWrapperProfileInUse, this call takes no
            // wrapper flag.
            return XsquareServiceProxyManager.XsquareConfigurationProxy.IsEncoderProfileInUse(id);
        }

        public WrapperProfileDto[] GetWrapperProfiles()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetWrapperProfiles();
        }

        public WrapperProfileDto GetWrapperProfileById(Guid id)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetWrapperProfileById(id);
        }

        public Guid SaveWrapperProfile(WrapperProfileDto profile)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.SaveWrapperProfile(profile);
        }

        public void DeleteWrapperProfile(Guid id)
        {
            XsquareServiceProxyManager.XsquareConfigurationProxy.DeleteWrapperProfile(id);
        }

        public bool IsWrapperProfileInUse(Guid id)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.IsWrapperProfileInUse(id);
        }

        public JobTemplateDto[] GetJobTemplates()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetJobTemplates();
        }

        public JobTemplateDto GetJobTemplateById(Guid id)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetJobTemplateById(id);
        }

        public Guid SaveJobTemplate(JobTemplateDto template)
        {
            // As with the other Save methods returning Guid, the identifier comes back from the
            // service.
            return XsquareServiceProxyManager.XsquareConfigurationProxy.SaveJobTemplate(template);
        }

        public void DeleteJobTemplate(Guid id)
        {
            XsquareServiceProxyManager.XsquareConfigurationProxy.DeleteJobTemplate(id);
        }

        public bool IsTemplateInUse(Guid templateId)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.IsTemplateInUse(templateId);
        }

        public ScanFolderDto[] GetScanFolders()
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetScanFolders();
        }

        public ScanFolderDto GetScanFolderById(int id)
        {
            return XsquareServiceProxyManager.XsquareConfigurationProxy.GetScanFolderById(id);
        }

        public int SaveScanFolder(ScanFolderDto scan)
        {
            // Returns the service's int result for the saved scan folder, the last forwarded
            // operation in the contract.
            return XsquareServiceProxyManager.XsquareConfigurationProxy.SaveScanFolder(scan);
        }
    #endregion
    }
}
