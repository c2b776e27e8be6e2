using System;
using System.CodeDom.Compiler;
using System.ServiceModel;

namespace TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService
{
    internal static class XsquareContract
    {
        public const string Configuration = "http://www.vendor.example/XMLSchema/Xsquare/Configuration/";
        public const string Action = Configuration + "IXsquareProxyService/";
        public const string UserManagement = "http://www.vendor.example/XMLSchema/UserManagement/";
        public const string Advise = "http://www.vendor.example/XMLSchema/Advise/Configuration/";
        public const string Authentication = "http://www.vendor.example/XMLSchema/Authentication/";
        public const string DataContract = "http://schemas.datacontract.org/2004/07/Advise.UserManagement";
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = XsquareContract.Configuration, ConfigurationName = "XsquareProxyService.IXsquareProxyService")]
    public interface IXsquareProxyService
    {
        [OperationContract(Action = XsquareContract.Action + "CreateRole", ReplyAction = XsquareContract.Action + "CreateRoleResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ObjectAlreadyExistsFault), Action = XsquareContract.Action + "CreateRoleObjectAlreadyExistsFaultFault", Name = "ObjectAlreadyExistsFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "CreateRoleUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(LicenseValidationFault), Action = XsquareContract.Action + "CreateRoleLicenseValidationFaultFault", Name = "LicenseValidationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "CreateRoleInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(Fault), Action = XsquareContract.Action + "CreateRoleFaultFault", Name = "Fault", Namespace = XsquareContract.Authentication)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "CreateRoleSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        void CreateRole(string roleName);

        [OperationContract(Action = XsquareContract.Action + "GetEncoderWrapperProfiles", ReplyAction = XsquareContract.Action + "GetEncoderWrapperProfilesResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetEncoderWrapperProfilesSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetEncoderWrapperProfilesUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetEncoderWrapperProfilesConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        EncoderWrapperDto[] GetEncoderWrapperProfiles();

        [OperationContract(Action = XsquareContract.Action + "GetEncoderWrapperList", ReplyAction = XsquareContract.Action + "GetEncoderWrapperListResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetEncoderWrapperListSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetEncoderWrapperListUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetEncoderWrapperListConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        EncoderWrapperLightDto[] GetEncoderWrapperList();

        [OperationContract(Action = XsquareContract.Action + "GetEncoderWrapperProfileById", ReplyAction = XsquareContract.Action + "GetEncoderWrapperProfileByIdResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetEncoderWrapperProfileByIdSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetEncoderWrapperProfileByIdUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetEncoderWrapperProfileByIdConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        EncoderWrapperDto GetEncoderWrapperProfileById(Guid id, bool iswrapper);

        [OperationContract(Action = XsquareContract.Action + "SaveEncoderWrapperProfile", ReplyAction = XsquareContract.Action + "SaveEncoderWrapperProfileResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ConcurrencyFault), Action = XsquareContract.Action + "SaveEncoderWrapperProfileConcurrencyFaultFault", Name = "ConcurrencyFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(CannotSaveFault), Action = XsquareContract.Action + "SaveEncoderWrapperProfileCannotSaveFaultFault", Name = "CannotSaveFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(NameAlreadyExistsFault), Action = XsquareContract.Action + "SaveEncoderWrapperProfileNameAlreadyExistsFaultFault", Name = "NameAlreadyExistsFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(NameCannotBeNullFault), Action = XsquareContract.Action + "SaveEncoderWrapperProfileNameCannotBeNullFaultFault", Name = "NameCannotBeNullFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "SaveEncoderWrapperProfileInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "SaveEncoderWrapperProfileUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "SaveEncoderWrapperProfileConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "SaveEncoderWrapperProfileSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ArgumentNullFault), Action = XsquareContract.Action + "SaveEncoderWrapperProfileArgumentNullFaultFault", Name = "ArgumentNullFault", Namespace = XsquareContract.Advise)]
        EncoderWrapperDto SaveEncoderWrapperProfile(EncoderWrapperDto ew);

        [OperationContract(Action = XsquareContract.Action + "IsEncoderWrapperProfileInUse", ReplyAction = XsquareContract.Action + "IsEncoderWrapperProfileInUseResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "IsEncoderWrapperProfileInUseSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "IsEncoderWrapperProfileInUseConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "IsEncoderWrapperProfileInUseUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        bool IsEncoderWrapperProfileInUse(Guid id, bool iswrapper);

        [OperationContract(Action = XsquareContract.Action + "GetClustersLite", ReplyAction = XsquareContract.Action + "GetClustersLiteResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetClustersLiteConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetClustersLiteSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetClustersLiteUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        ClusterLite[] GetClustersLite();

        [OperationContract(Action = XsquareContract.Action + "SaveClustersLite", ReplyAction = XsquareContract.Action + "SaveClustersLiteResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "SaveClustersLiteUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(NameAlreadyExistsFault), Action = XsquareContract.Action + "SaveClustersLiteNameAlreadyExistsFaultFault", Name = "NameAlreadyExistsFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(NameCannotBeNullFault), Action = XsquareContract.Action + "SaveClustersLiteNameCannotBeNullFaultFault", Name = "NameCannotBeNullFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConcurrencyFault), Action = XsquareContract.Action + "SaveClustersLiteConcurrencyFaultFault", Name = "ConcurrencyFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "SaveClustersLiteConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ArgumentNullFault), Action = XsquareContract.Action + "SaveClustersLiteArgumentNullFaultFault", Name = "ArgumentNullFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "SaveClustersLiteSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        void SaveClustersLite(ClusterLite[] clusters);

        [OperationContract(Action = XsquareContract.Action + "AuthenticateWithVersionCheck", ReplyAction = XsquareContract.Action + "AuthenticateWithVersionCheckResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(VersionMismatchFault), Action = XsquareContract.Action + "AuthenticateWithVersionCheckVersionMismatchFaultFault", Name = "VersionMismatchFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ValidateUserFault), Action = XsquareContract.Action + "AuthenticateWithVersionCheckValidateUserFaultFault", Name = "ValidateUserFault", Namespace = XsquareContract.Authentication)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "AuthenticateWithVersionCheckConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        string AuthenticateWithVersionCheck(string username, string password, string version);

        [OperationContract(Action = XsquareContract.Action + "GetTORBETORMetadatasFields", ReplyAction = XsquareContract.Action + "GetTORBETORMetadatasFieldsResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetTORBETORMetadatasFieldsConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetTORBETORMetadatasFieldsInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetTORBETORMetadatasFieldsUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetTORBETORMetadatasFieldsSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        TORBETORMetadataFieldDescription[] GetTORBETORMetadatasFields();

        [OperationContract(Action = XsquareContract.Action + "GetInfosByHostnames", ReplyAction = XsquareContract.Action + "GetInfosByHostnamesResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetInfosByHostnamesUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetInfosByHostnamesInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetInfosByHostnamesConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetInfosByHostnamesSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        HostnameInfos[] GetInfosByHostnames(string[] Hostnames);

        [OperationContract(Action = XsquareContract.Action + "SaveAndGetTarget", ReplyAction = XsquareContract.Action + "SaveAndGetTargetResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(NameCannotBeNullFault), Action = XsquareContract.Action + "SaveAndGetTargetNameCannotBeNullFaultFault", Name = "NameCannotBeNullFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ArgumentNullFault), Action = XsquareContract.Action + "SaveAndGetTargetArgumentNullFaultFault", Name = "ArgumentNullFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(NameAlreadyExistsFault), Action = XsquareContract.Action + "SaveAndGetTargetNameAlreadyExistsFaultFault", Name = "NameAlreadyExistsFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "SaveAndGetTargetUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "SaveAndGetTargetInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ObjectDoesNotExistFault), Action = XsquareContract.Action + "SaveAndGetTargetObjectDoesNotExistFaultFault", Name = "ObjectDoesNotExistFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "SaveAndGetTargetConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConcurrencyFault), Action = XsquareContract.Action + "SaveAndGetTargetConcurrencyFaultFault", Name = "ConcurrencyFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "SaveAndGetTargetSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        TargetDto SaveAndGetTarget(TargetDto target);

        [OperationContract(Action = XsquareContract.Action + "GetMachines", ReplyAction = XsquareContract.Action + "GetMachinesResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetMachinesSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetMachinesInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetMachinesConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetMachinesUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        RootShareNode[] GetMachines();

        [OperationContract(Action = XsquareContract.Action + "ExploreShare", ReplyAction = XsquareContract.Action + "ExploreShareResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(CannotAccessRemoteFault), Action = XsquareContract.Action + "ExploreShareCannotAccessRemoteFaultFault", Name = "CannotAccessRemoteFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "ExploreShareConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ShareBadNetPathFault), Action = XsquareContract.Action + "ExploreShareShareBadNetPathFaultFault", Name = "ShareBadNetPathFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ShareAccessDeniedFault), Action = XsquareContract.Action + "ExploreShareShareAccessDeniedFaultFault", Name = "ShareAccessDeniedFault", Namespace = XsquareContract.Advise)]
        ExploreShareResult ExploreShare(string path, bool fromRoot, bool showFiles, string username, string password);

        [OperationContract(Action = XsquareContract.Action + "CreateFolder", ReplyAction = XsquareContract.Action + "CreateFolderResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "CreateFolderUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "CreateFolderSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "CreateFolderConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(FolderExistsFault), Action = XsquareContract.Action + "CreateFolderFolderExistsFaultFault", Name = "FolderExistsFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "CreateFolderInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        void CreateFolder(string path, string newFolder);

        [OperationContract(Action = XsquareContract.Action + "DisconnectRemote", ReplyAction = XsquareContract.Action + "DisconnectRemoteResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "DisconnectRemoteConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "DisconnectRemoteInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "DisconnectRemoteUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "DisconnectRemoteSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        void DisconnectRemote(string disconnectPath);

        [OperationContract(Action = XsquareContract.Action + "FillExportedItemsWithEW", ReplyAction = XsquareContract.Action + "FillExportedItemsWithEWResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "FillExportedItemsWithEWSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "FillExportedItemsWithEWInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "FillExportedItemsWithEWConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "FillExportedItemsWithEWUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        ExportedItems FillExportedItemsWithEW(Guid[] encodersIDs, Guid[] wrappersIDs);

        [OperationContract(Action = XsquareContract.Action + "SendExportedItems", ReplyAction = XsquareContract.Action + "SendExportedItemsResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(CannotSaveFault), Action = XsquareContract.Action + "SendExportedItemsCannotSaveFaultFault", Name = "CannotSaveFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "SendExportedItemsConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "SendExportedItemsUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "SendExportedItemsInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "SendExportedItemsSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        ImportResult[] SendExportedItems(ExportedItems[] items);

        [OperationContract(Action = XsquareContract.Action + "DeleteScanFolder", ReplyAction = XsquareContract.Action + "DeleteScanFolderResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "DeleteScanFolderConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "DeleteScanFolderUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(ObjectDoesNotExistFault), Action = XsquareContract.Action + "DeleteScanFolderObjectDoesNotExistFaultFault", Name = "ObjectDoesNotExistFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "DeleteScanFolderSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        void DeleteScanFolder(int scanId);

        [OperationContract(Action = XsquareContract.Action + "StartScan", ReplyAction = XsquareContract.Action + "StartScanResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnvalidProfileFault), Action = XsquareContract.Action + "StartScanUnvalidProfileFaultFault", Name = "UnvalidProfileFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(CredentialConflictFault), Action = XsquareContract.Action + "StartScanCredentialConflictFaultFault", Name = "CredentialConflictFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "StartScanConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ScanPathAlreadyInUseFault), Action = XsquareContract.Action + "StartScanScanPathAlreadyInUseFaultFault", Name = "ScanPathAlreadyInUseFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(DirectoryNotFoundFault), Action = XsquareContract.Action + "StartScanDirectoryNotFoundFaultFault", Name = "DirectoryNotFoundFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(CannotAccessRemoteFault), Action = XsquareContract.Action + "StartScanCannotAccessRemoteFaultFault", Name = "CannotAccessRemoteFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "StartScanSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "StartScanInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ObjectDoesNotExistFault), Action = XsquareContract.Action + "StartScanObjectDoesNotExistFaultFault", Name = "ObjectDoesNotExistFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "StartScanUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(CannotWriteOrDeleteFault), Action = XsquareContract.Action + "StartScanCannotWriteOrDeleteFaultFault", Name = "CannotWriteOrDeleteFault", Namespace = XsquareContract.Advise)]
        void StartScan(int id);

        [OperationContract(Action = XsquareContract.Action + "StopScan", ReplyAction = XsquareContract.Action + "StopScanResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(CannotAccessRemoteFault), Action = XsquareContract.Action + "StopScanCannotAccessRemoteFaultFault", Name = "CannotAccessRemoteFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "StopScanConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ObjectDoesNotExistFault), Action = XsquareContract.Action + "StopScanObjectDoesNotExistFaultFault", Name = "ObjectDoesNotExistFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "StopScanSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ScanPathAlreadyInUseFault), Action = XsquareContract.Action + "StopScanScanPathAlreadyInUseFaultFault", Name = "ScanPathAlreadyInUseFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(DirectoryNotFoundFault), Action = XsquareContract.Action + "StopScanDirectoryNotFoundFaultFault", Name = "DirectoryNotFoundFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "StopScanInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "StopScanUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        void StopScan(int id);

        [OperationContract(Action = XsquareContract.Action + "GetXmlScans", ReplyAction = XsquareContract.Action + "GetXmlScansResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetXmlScansInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetXmlScansUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetXmlScansConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetXmlScansSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        XmlScanDto[] GetXmlScans();

        [OperationContract(Action = XsquareContract.Action + "GetXmlScanById", ReplyAction = XsquareContract.Action + "GetXmlScanByIdResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetXmlScanByIdSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetXmlScanByIdConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetXmlScanByIdInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetXmlScanByIdUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        XmlScanDto GetXmlScanById(int id);

        [OperationContract(Action = XsquareContract.Action + "SaveXmlScan", ReplyAction = XsquareContract.Action + "SaveXmlScanResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "SaveXmlScanSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ObjectDoesNotExistFault), Action = XsquareContract.Action + "SaveXmlScanObjectDoesNotExistFaultFault", Name = "ObjectDoesNotExistFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConcurrencyFault), Action = XsquareContract.Action + "SaveXmlScanConcurrencyFaultFault", Name = "ConcurrencyFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "SaveXmlScanUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "SaveXmlScanConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ArgumentNullFault), Action = XsquareContract.Action + "SaveXmlScanArgumentNullFaultFault", Name = "ArgumentNullFault", Namespace = XsquareContract.Advise)]
        int SaveXmlScan(XmlScanDto scan);

        [OperationContract(Action = XsquareContract.Action + "DeleteXmlScan", ReplyAction = XsquareContract.Action + "DeleteXmlScanResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ObjectDoesNotExistFault), Action = XsquareContract.Action + "DeleteXmlScanObjectDoesNotExistFaultFault", Name = "ObjectDoesNotExistFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "DeleteXmlScanUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "DeleteXmlScanSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "DeleteXmlScanInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "DeleteXmlScanConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        void DeleteXmlScan(int scanId);

        [OperationContract(Action = XsquareContract.Action + "Authenticate", ReplyAction = XsquareContract.Action + "AuthenticateResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ValidateUserFault), Action = XsquareContract.Action + "AuthenticateValidateUserFaultFault", Name = "ValidateUserFault", Namespace = XsquareContract.Authentication)]
        [FaultContract(typeof(Fault), Action = XsquareContract.Action + "AuthenticateFaultFault", Name = "Fault", Namespace = XsquareContract.Authentication)]
        string Authenticate(string username, string password);

        [OperationContract(Action = XsquareContract.Action + "Logout", ReplyAction = XsquareContract.Action + "LogoutResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Fault), Action = XsquareContract.Action + "LogoutFaultFault", Name = "Fault", Namespace = XsquareContract.Authentication)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "LogoutInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "LogoutSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        void Logout(string token);

        [OperationContract(Action = XsquareContract.Action + "GetTargets", ReplyAction = XsquareContract.Action + "GetTargetsResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetTargetsConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetTargetsInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetTargetsSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetTargetsUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        TargetDto[] GetTargets();

        [OperationContract(Action = XsquareContract.Action + "GetTargetById", ReplyAction = XsquareContract.Action + "GetTargetByIdResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetTargetByIdUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetTargetByIdInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetTargetByIdSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetTargetByIdConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        TargetDto GetTargetById(Guid id);

        [OperationContract(Action = XsquareContract.Action + "SaveTarget", ReplyAction = XsquareContract.Action + "SaveTargetResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "SaveTargetUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(ObjectDoesNotExistFault), Action = XsquareContract.Action + "SaveTargetObjectDoesNotExistFaultFault", Name = "ObjectDoesNotExistFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "SaveTargetSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConcurrencyFault), Action = XsquareContract.Action + "SaveTargetConcurrencyFaultFault", Name = "ConcurrencyFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ArgumentNullFault), Action = XsquareContract.Action + "SaveTargetArgumentNullFaultFault", Name = "ArgumentNullFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "SaveTargetConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(NameCannotBeNullFault), Action = XsquareContract.Action + "SaveTargetNameCannotBeNullFaultFault", Name = "NameCannotBeNullFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(NameAlreadyExistsFault), Action = XsquareContract.Action + "SaveTargetNameAlreadyExistsFaultFault", Name = "NameAlreadyExistsFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "SaveTargetInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        Guid SaveTarget(TargetDto target);

        [OperationContract(Action = XsquareContract.Action + "DeleteTarget", ReplyAction = XsquareContract.Action + "DeleteTargetResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "DeleteTargetSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "DeleteTargetUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "DeleteTargetInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "DeleteTargetConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ObjectDoesNotExistFault), Action = XsquareContract.Action + "DeleteTargetObjectDoesNotExistFaultFault", Name = "ObjectDoesNotExistFault", Namespace = XsquareContract.Advise)]
        void DeleteTarget(Guid id);

        [OperationContract(Action = XsquareContract.Action + "GetIcons", ReplyAction = XsquareContract.Action + "GetIconsResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetIconsInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetIconsConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetIconsUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetIconsSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        IconDto[] GetIcons();

        [OperationContract(Action = XsquareContract.Action + "GetIconById", ReplyAction = XsquareContract.Action + "GetIconByIdResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetIconByIdConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetIconByIdSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetIconByIdUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetIconByIdInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        IconDto GetIconById(Guid id);

        [OperationContract(Action = XsquareContract.Action + "SaveIcon", ReplyAction = XsquareContract.Action + "SaveIconResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ConcurrencyFault), Action = XsquareContract.Action + "SaveIconConcurrencyFaultFault", Name = "ConcurrencyFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "SaveIconSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "SaveIconInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ArgumentNullFault), Action = XsquareContract.Action + "SaveIconArgumentNullFaultFault", Name = "ArgumentNullFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "SaveIconUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "SaveIconConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ObjectDoesNotExistFault), Action = XsquareContract.Action + "SaveIconObjectDoesNotExistFaultFault", Name = "ObjectDoesNotExistFault", Namespace = XsquareContract.Advise)]
        Guid SaveIcon(IconDto icon);

        [OperationContract(Action = XsquareContract.Action + "DeleteIcon", ReplyAction = XsquareContract.Action + "DeleteIconResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "DeleteIconUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "DeleteIconInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ObjectDoesNotExistFault), Action = XsquareContract.Action + "DeleteIconObjectDoesNotExistFaultFault", Name = "ObjectDoesNotExistFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "DeleteIconSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "DeleteIconConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        void DeleteIcon(Guid id);

        [OperationContract(Action = XsquareContract.Action + "LinkJobProcessor", ReplyAction = XsquareContract.Action + "LinkJobProcessorResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(LicenseValidationFault), Action = XsquareContract.Action + "LinkJobProcessorLicenseValidationFaultFault", Name = "LicenseValidationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "LinkJobProcessorConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "LinkJobProcessorUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "LinkJobProcessorSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "LinkJobProcessorInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(CannotLinkOrUnlinkJobProcessorFault), Action = XsquareContract.Action + "LinkJobProcessorCannotLinkOrUnlinkJobProcessorFaultFault", Name = "CannotLinkOrUnlinkJobProcessorFault", Namespace = XsquareContract.Advise)]
        void LinkJobProcessor(string id);

        [OperationContract(Action = XsquareContract.Action + "UnLinkJobProcessor", ReplyAction = XsquareContract.Action + "UnLinkJobProcessorResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "UnLinkJobProcessorInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(JobStillInProgressFault), Action = XsquareContract.Action + "UnLinkJobProcessorJobStillInProgressFaultFault", Name = "JobStillInProgressFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "UnLinkJobProcessorSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "UnLinkJobProcessorUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(CannotLinkOrUnlinkJobProcessorFault), Action = XsquareContract.Action + "UnLinkJobProcessorCannotLinkOrUnlinkJobProcessorFaultFault", Name = "CannotLinkOrUnlinkJobProcessorFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "UnLinkJobProcessorConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        void UnLinkJobProcessor(string id);

        [OperationContract(Action = XsquareContract.Action + "CreateUser", ReplyAction = XsquareContract.Action + "CreateUserResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "CreateUserUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(LicenseValidationFault), Action = XsquareContract.Action + "CreateUserLicenseValidationFaultFault", Name = "LicenseValidationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "CreateUserInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "CreateUserSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ObjectAlreadyExistsFault), Action = XsquareContract.Action + "CreateUserObjectAlreadyExistsFaultFault", Name = "ObjectAlreadyExistsFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnknownUserFault), Action = XsquareContract.Action + "CreateUserUnknownUserFaultFault", Name = "UnknownUserFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(Fault), Action = XsquareContract.Action + "CreateUserFaultFault", Name = "Fault", Namespace = XsquareContract.Authentication)]
        void CreateUser(User user, string password);

        [OperationContract(Action = XsquareContract.Action + "UpdateUser", ReplyAction = XsquareContract.Action + "UpdateUserResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "UpdateUserSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(LicenseValidationFault), Action = XsquareContract.Action + "UpdateUserLicenseValidationFaultFault", Name = "LicenseValidationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "UpdateUserInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(Fault), Action = XsquareContract.Action + "UpdateUserFaultFault", Name = "Fault", Namespace = XsquareContract.Authentication)]
        [FaultContract(typeof(UnknownUserFault), Action = XsquareContract.Action + "UpdateUserUnknownUserFaultFault", Name = "UnknownUserFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "UpdateUserUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        void UpdateUser(User user);

        [OperationContract(Action = XsquareContract.Action + "DeleteUser", ReplyAction = XsquareContract.Action + "DeleteUserResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnknownUserFault), Action = XsquareContract.Action + "DeleteUserUnknownUserFaultFault", Name = "UnknownUserFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(Fault), Action = XsquareContract.Action + "DeleteUserFaultFault", Name = "Fault", Namespace = XsquareContract.Authentication)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "DeleteUserUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "DeleteUserSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "DeleteUserInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(LicenseValidationFault), Action = XsquareContract.Action + "DeleteUserLicenseValidationFaultFault", Name = "LicenseValidationFault", Namespace = XsquareContract.Advise)]
        void DeleteUser(string username);

        [OperationContract(Action = XsquareContract.Action + "GetUserByUsername", ReplyAction = XsquareContract.Action + "GetUserByUsernameResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetUserByUsernameSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(LicenseValidationFault), Action = XsquareContract.Action + "GetUserByUsernameLicenseValidationFaultFault", Name = "LicenseValidationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(Fault), Action = XsquareContract.Action + "GetUserByUsernameFaultFault", Name = "Fault", Namespace = XsquareContract.Authentication)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetUserByUsernameInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetUserByUsernameUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(UnknownUserFault), Action = XsquareContract.Action + "GetUserByUsernameUnknownUserFaultFault", Name = "UnknownUserFault", Namespace = XsquareContract.UserManagement)]
        User GetUserByUsername(string username);

        [OperationContract(Action = XsquareContract.Action + "GetUsers", ReplyAction = XsquareContract.Action + "GetUsersResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnknownUserFault), Action = XsquareContract.Action + "GetUsersUnknownUserFaultFault", Name = "UnknownUserFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(LicenseValidationFault), Action = XsquareContract.Action + "GetUsersLicenseValidationFaultFault", Name = "LicenseValidationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetUsersSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(Fault), Action = XsquareContract.Action + "GetUsersFaultFault", Name = "Fault", Namespace = XsquareContract.Authentication)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetUsersInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetUsersUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        User[] GetUsers();

        [OperationContract(Action = XsquareContract.Action + "ChangePassword", ReplyAction = XsquareContract.Action + "ChangePasswordResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "ChangePasswordSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "ChangePasswordInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnknownUserFault), Action = XsquareContract.Action + "ChangePasswordUnknownUserFaultFault", Name = "UnknownUserFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "ChangePasswordUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(Fault), Action = XsquareContract.Action + "ChangePasswordFaultFault", Name = "Fault", Namespace = XsquareContract.Authentication)]
        [FaultContract(typeof(LicenseValidationFault), Action = XsquareContract.Action + "ChangePasswordLicenseValidationFaultFault", Name = "LicenseValidationFault", Namespace = XsquareContract.Advise)]
        void ChangePassword(string username, string newPassword);

        [OperationContract(Action = XsquareContract.Action + "CreateRecoveryUser", ReplyAction = XsquareContract.Action + "CreateRecoveryUserResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Fault), Action = XsquareContract.Action + "CreateRecoveryUserFaultFault", Name = "Fault", Namespace = XsquareContract.Authentication)]
        void CreateRecoveryUser();

        [OperationContract(Action = XsquareContract.Action + "GetUserByToken", ReplyAction = XsquareContract.Action + "GetUserByTokenResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetUserByTokenInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(Fault), Action = XsquareContract.Action + "GetUserByTokenFaultFault", Name = "Fault", Namespace = XsquareContract.Authentication)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetUserByTokenSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnknownUserFault), Action = XsquareContract.Action + "GetUserByTokenUnknownUserFaultFault", Name = "UnknownUserFault", Namespace = XsquareContract.UserManagement)]
        User GetUserByToken(string token);

        [OperationContract(Action = XsquareContract.Action + "GetAllRoles", ReplyAction = XsquareContract.Action + "GetAllRolesResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetAllRolesSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(Fault), Action = XsquareContract.Action + "GetAllRolesFaultFault", Name = "Fault", Namespace = XsquareContract.Authentication)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetAllRolesUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetAllRolesInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        string[] GetAllRoles();

        [OperationContract(Action = XsquareContract.Action + "HasValidLicense", ReplyAction = XsquareContract.Action + "HasValidLicenseResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "HasValidLicenseConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        bool HasValidLicense();

        [OperationContract(Action = XsquareContract.Action + "GetLicenseValidyDateTime", ReplyAction = XsquareContract.Action + "GetLicenseValidyDateTimeResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetLicenseValidyDateTimeConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        GetLicenseValidyDateTimeResponse GetLicenseValidyDateTime(GetLicenseValidyDateTimeRequest request);

        [OperationContract(Action = XsquareContract.Action + "GetXsquareVersion", ReplyAction = XsquareContract.Action + "GetXsquareVersionResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetXsquareVersionConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        string GetXsquareVersion();

        [OperationContract(Action = XsquareContract.Action + "SaveClusters", ReplyAction = XsquareContract.Action + "SaveClustersResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(NameAlreadyExistsFault), Action = XsquareContract.Action + "SaveClustersNameAlreadyExistsFaultFault", Name = "NameAlreadyExistsFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConcurrencyFault), Action = XsquareContract.Action + "SaveClustersConcurrencyFaultFault", Name = "ConcurrencyFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "SaveClustersConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "SaveClustersSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "SaveClustersUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "SaveClustersInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ArgumentNullFault), Action = XsquareContract.Action + "SaveClustersArgumentNullFaultFault", Name = "ArgumentNullFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(NameCannotBeNullFault), Action = XsquareContract.Action + "SaveClustersNameCannotBeNullFaultFault", Name = "NameCannotBeNullFault", Namespace = XsquareContract.Advise)]
        void SaveClusters(ClusterDto[] clusters);

        [OperationContract(Action = XsquareContract.Action + "GetClusters", ReplyAction = XsquareContract.Action + "GetClustersResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetClustersUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetClustersInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetClustersConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetClustersSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        ClusterDto[] GetClusters();

        [OperationContract(Action = XsquareContract.Action + "PublicGetJobProcessors", ReplyAction = XsquareContract.Action + "PublicGetJobProcessorsResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "PublicGetJobProcessorsConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        JobProcessorDto[] PublicGetJobProcessors();

        [OperationContract(Action = XsquareContract.Action + "GetJobProcessors", ReplyAction = XsquareContract.Action + "GetJobProcessorsResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetJobProcessorsInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetJobProcessorsSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetJobProcessorsConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetJobProcessorsUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        JobProcessorDto[] GetJobProcessors();

        [OperationContract(Action = XsquareContract.Action + "GetJobProcessorById", ReplyAction = XsquareContract.Action + "GetJobProcessorByIdResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetJobProcessorByIdUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetJobProcessorByIdSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetJobProcessorByIdInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetJobProcessorByIdConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        JobProcessorDto GetJobProcessorById(int id);

        [OperationContract(Action = XsquareContract.Action + "SaveJobProcessorConfiguration", ReplyAction = XsquareContract.Action + "SaveJobProcessorConfigurationResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ObjectDoesNotExistFault), Action = XsquareContract.Action + "SaveJobProcessorConfigurationObjectDoesNotExistFaultFault", Name = "ObjectDoesNotExistFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConcurrencyFault), Action = XsquareContract.Action + "SaveJobProcessorConfigurationConcurrencyFaultFault", Name = "ConcurrencyFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "SaveJobProcessorConfigurationUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(CannotConfigureJobProcessorFault), Action = XsquareContract.Action + "SaveJobProcessorConfigurationCannotConfigureJobProcessorFaultFault", Name = "CannotConfigureJobProcessorFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "SaveJobProcessorConfigurationConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "SaveJobProcessorConfigurationSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "SaveJobProcessorConfigurationInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        void SaveJobProcessorConfiguration(int jobProcessorId, JobProcessorConfigurationDto config, bool enableJobProcessor);

        [OperationContract(Action = XsquareContract.Action + "GetDefaultProcessorConfiguration", ReplyAction = XsquareContract.Action + "GetDefaultProcessorConfigurationResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetDefaultProcessorConfigurationUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetDefaultProcessorConfigurationConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetDefaultProcessorConfigurationInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetDefaultProcessorConfigurationSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        JobProcessorConfigurationDto GetDefaultProcessorConfiguration();

        [OperationContract(Action = XsquareContract.Action + "GetEncoderProfiles", ReplyAction = XsquareContract.Action + "GetEncoderProfilesResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetEncoderProfilesConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetEncoderProfilesSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetEncoderProfilesUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetEncoderProfilesInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        EncoderProfileDto[] GetEncoderProfiles();

        [OperationContract(Action = XsquareContract.Action + "GetEncoderProfileById", ReplyAction = XsquareContract.Action + "GetEncoderProfileByIdResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetEncoderProfileByIdSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetEncoderProfileByIdInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetEncoderProfileByIdUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetEncoderProfileByIdConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        EncoderProfileDto GetEncoderProfileById(Guid id);

        [OperationContract(Action = XsquareContract.Action + "SaveEncoderProfile", ReplyAction = XsquareContract.Action + "SaveEncoderProfileResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "SaveEncoderProfileInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "SaveEncoderProfileUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(ConcurrencyFault), Action = XsquareContract.Action + "SaveEncoderProfileConcurrencyFaultFault", Name = "ConcurrencyFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ArgumentNullFault), Action = XsquareContract.Action + "SaveEncoderProfileArgumentNullFaultFault", Name = "ArgumentNullFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(NameCannotBeNullFault), Action = XsquareContract.Action + "SaveEncoderProfileNameCannotBeNullFaultFault", Name = "NameCannotBeNullFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(NameAlreadyExistsFault), Action = XsquareContract.Action + "SaveEncoderProfileNameAlreadyExistsFaultFault", Name = "NameAlreadyExistsFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "SaveEncoderProfileSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(CannotSaveFault), Action = XsquareContract.Action + "SaveEncoderProfileCannotSaveFaultFault", Name = "CannotSaveFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "SaveEncoderProfileConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        Guid SaveEncoderProfile(EncoderProfileDto profile);

        [OperationContract(Action = XsquareContract.Action + "DeleteEncoderProfile", ReplyAction = XsquareContract.Action + "DeleteEncoderProfileResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "DeleteEncoderProfileConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "DeleteEncoderProfileSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "DeleteEncoderProfileUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "DeleteEncoderProfileInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ObjectDoesNotExistFault), Action = XsquareContract.Action + "DeleteEncoderProfileObjectDoesNotExistFaultFault", Name = "ObjectDoesNotExistFault", Namespace = XsquareContract.Advise)]
        void DeleteEncoderProfile(Guid id);

        [OperationContract(Action = XsquareContract.Action + "IsEncoderProfileInUse", ReplyAction = XsquareContract.Action + "IsEncoderProfileInUseResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "IsEncoderProfileInUseUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "IsEncoderProfileInUseInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "IsEncoderProfileInUseSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "IsEncoderProfileInUseConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        bool IsEncoderProfileInUse(Guid id);

        [OperationContract(Action = XsquareContract.Action + "GetWrapperProfiles", ReplyAction = XsquareContract.Action + "GetWrapperProfilesResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetWrapperProfilesSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetWrapperProfilesConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetWrapperProfilesInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetWrapperProfilesUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        WrapperProfileDto[] GetWrapperProfiles();

        [OperationContract(Action = XsquareContract.Action + "GetWrapperProfileById", ReplyAction = XsquareContract.Action + "GetWrapperProfileByIdResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetWrapperProfileByIdUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetWrapperProfileByIdConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetWrapperProfileByIdInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetWrapperProfileByIdSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        WrapperProfileDto GetWrapperProfileById(Guid id);

        [OperationContract(Action = XsquareContract.Action + "SaveWrapperProfile", ReplyAction = XsquareContract.Action + "SaveWrapperProfileResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "SaveWrapperProfileUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "SaveWrapperProfileSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(CannotSaveFault), Action = XsquareContract.Action + "SaveWrapperProfileCannotSaveFaultFault", Name = "CannotSaveFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "SaveWrapperProfileInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(NameCannotBeNullFault), Action = XsquareContract.Action + "SaveWrapperProfileNameCannotBeNullFaultFault", Name = "NameCannotBeNullFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConcurrencyFault), Action = XsquareContract.Action + "SaveWrapperProfileConcurrencyFaultFault", Name = "ConcurrencyFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(NameAlreadyExistsFault), Action = XsquareContract.Action + "SaveWrapperProfileNameAlreadyExistsFaultFault", Name = "NameAlreadyExistsFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ArgumentNullFault), Action = XsquareContract.Action + "SaveWrapperProfileArgumentNullFaultFault", Name = "ArgumentNullFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "SaveWrapperProfileConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        Guid SaveWrapperProfile(WrapperProfileDto profile);

        [OperationContract(Action = XsquareContract.Action + "DeleteWrapperProfile", ReplyAction = XsquareContract.Action + "DeleteWrapperProfileResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "DeleteWrapperProfileConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "DeleteWrapperProfileInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "DeleteWrapperProfileUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "DeleteWrapperProfileSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ObjectDoesNotExistFault), Action = XsquareContract.Action + "DeleteWrapperProfileObjectDoesNotExistFaultFault", Name = "ObjectDoesNotExistFault", Namespace = XsquareContract.Advise)]
        void DeleteWrapperProfile(Guid id);

        [OperationContract(Action = XsquareContract.Action + "IsWrapperProfileInUse", ReplyAction = XsquareContract.Action + "IsWrapperProfileInUseResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "IsWrapperProfileInUseConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "IsWrapperProfileInUseSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "IsWrapperProfileInUseInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "IsWrapperProfileInUseUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        bool IsWrapperProfileInUse(Guid id);

        [OperationContract(Action = XsquareContract.Action + "GetJobTemplates", ReplyAction = XsquareContract.Action + "GetJobTemplatesResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetJobTemplatesUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(InvalidXMLFault), Action = XsquareContract.Action + "GetJobTemplatesInvalidXMLFaultFault", Name = "InvalidXMLFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetJobTemplatesSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetJobTemplatesConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetJobTemplatesInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        JobTemplateDto[] GetJobTemplates();

        [OperationContract(Action = XsquareContract.Action + "GetJobTemplateById", ReplyAction = XsquareContract.Action + "GetJobTemplateByIdResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetJobTemplateByIdInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(InvalidXMLFault), Action = XsquareContract.Action + "GetJobTemplateByIdInvalidXMLFaultFault", Name = "InvalidXMLFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetJobTemplateByIdSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetJobTemplateByIdConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetJobTemplateByIdUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        JobTemplateDto GetJobTemplateById(Guid id);

        [OperationContract(Action = XsquareContract.Action + "SaveJobTemplate", ReplyAction = XsquareContract.Action + "SaveJobTemplateResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "SaveJobTemplateInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "SaveJobTemplateConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ObjectDoesNotExistFault), Action = XsquareContract.Action + "SaveJobTemplateObjectDoesNotExistFaultFault", Name = "ObjectDoesNotExistFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(NameCannotBeNullFault), Action = XsquareContract.Action + "SaveJobTemplateNameCannotBeNullFaultFault", Name = "NameCannotBeNullFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConcurrencyFault), Action = XsquareContract.Action + "SaveJobTemplateConcurrencyFaultFault", Name = "ConcurrencyFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(NameAlreadyExistsFault), Action = XsquareContract.Action + "SaveJobTemplateNameAlreadyExistsFaultFault", Name = "NameAlreadyExistsFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "SaveJobTemplateSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "SaveJobTemplateUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(ArgumentNullFault), Action = XsquareContract.Action + "SaveJobTemplateArgumentNullFaultFault", Name = "ArgumentNullFault", Namespace = XsquareContract.Advise)]
        Guid SaveJobTemplate(JobTemplateDto template);

        [OperationContract(Action = XsquareContract.Action + "DeleteJobTemplate", ReplyAction = XsquareContract.Action + "DeleteJobTemplateResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "DeleteJobTemplateUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "DeleteJobTemplateSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ObjectDoesNotExistFault), Action = XsquareContract.Action + "DeleteJobTemplateObjectDoesNotExistFaultFault", Name = "ObjectDoesNotExistFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "DeleteJobTemplateConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "DeleteJobTemplateInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        void DeleteJobTemplate(Guid id);

        [OperationContract(Action = XsquareContract.Action + "IsTemplateInUse", ReplyAction = XsquareContract.Action + "IsTemplateInUseResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "IsTemplateInUseUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "IsTemplateInUseSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "IsTemplateInUseInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "IsTemplateInUseConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        bool IsTemplateInUse(Guid templateId);

        [OperationContract(Action = XsquareContract.Action + "GetScanFolders", ReplyAction = XsquareContract.Action + "GetScanFoldersResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetScanFoldersUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetScanFoldersConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetScanFoldersInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetScanFoldersSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        ScanFolderDto[] GetScanFolders();

        [OperationContract(Action = XsquareContract.Action + "GetScanFolderById", ReplyAction = XsquareContract.Action + "GetScanFolderByIdResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "GetScanFolderByIdUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "GetScanFolderByIdInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "GetScanFolderByIdSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "GetScanFolderByIdConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        ScanFolderDto GetScanFolderById(int id);

        [OperationContract(Action = XsquareContract.Action + "SaveScanFolder", ReplyAction = XsquareContract.Action + "SaveScanFolderResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(InvalidTokenFault), Action = XsquareContract.Action + "SaveScanFolderInvalidTokenFaultFault", Name = "InvalidTokenFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ConfigurationFault), Action = XsquareContract.Action + "SaveScanFolderConfigurationFaultFault", Name = "ConfigurationFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(UnauthorizedOperationFault), Action = XsquareContract.Action + "SaveScanFolderUnauthorizedOperationFaultFault", Name = "UnauthorizedOperationFault", Namespace = XsquareContract.DataContract)]
        [FaultContract(typeof(SessionExpiredFault), Action = XsquareContract.Action + "SaveScanFolderSessionExpiredFaultFault", Name = "SessionExpiredFault", Namespace = XsquareContract.UserManagement)]
        [FaultContract(typeof(ArgumentNullFault), Action = XsquareContract.Action + "SaveScanFolderArgumentNullFaultFault", Name = "ArgumentNullFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ObjectDoesNotExistFault), Action = XsquareContract.Action + "SaveScanFolderObjectDoesNotExistFaultFault", Name = "ObjectDoesNotExistFault", Namespace = XsquareContract.Advise)]
        [FaultContract(typeof(ConcurrencyFault), Action = XsquareContract.Action + "SaveScanFolderConcurrencyFaultFault", Name = "ConcurrencyFault", Namespace = XsquareContract.Advise)]
        int SaveScanFolder(ScanFolderDto scan);
    }
}
