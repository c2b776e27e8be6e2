/*
 * Translates one CtrlSettings identifier into its LogicSettings counterpart with a single switch.
 * The cases are grouped by the prefix after CS_, and each group sits between Begin Group and End
 * Group markers. Apart from the parameter and a local result, the method touches only the shared
 * log, under m_LogType, when something fails, so calls need no particular order. The CtrlSettings
 * alias declared inside the namespace refers to the CtrlLogicUserManagerSF enum. The result type
 * is written out with its full namespace every time, because that namespace is not imported.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using CtrlSettings = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlSettings;
    partial class LogicUserManagerSFEnumConversionInternalStatic : ICtrlLogicUserManagerSFEnumConversionInternalStatic
    {
        /// <summary>
        /// Maps a controller-layer setting identifier to the business-logic identifier of the same
        /// name. The mapping goes by member name, not by numeric value, so the two enums may number
        /// their members differently without affecting the result. Any identifier that has no case
        /// below comes back as Settings_NULL. Callers therefore cannot tell an unmapped setting
        /// from a deliberate Settings_NULL request.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings ConvertCtrlSettings(CtrlSettings _Settings)
        {
            // Settings_NULL is the result whenever no case assigns a value. That covers a
            // CtrlSettings member with no case here, a numeric value cast into CtrlSettings that
            // matches no member, and a failure caught below. Keep this initialisation ahead of the
            // try, so the return after the catch always has a defined value.
            TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.Settings_NULL;
            // The try holds only the switch. The return comes after the catch, so the normal path
            // and the logged-failure path leave through the same return.
            try
            {
                // There is no default branch, so an unmatched value falls through silently. When a
                // member is added to CtrlSettings, add the matching case here as well. Otherwise
                // that setting quietly reaches the logic layer as Settings_NULL, and nothing is
                // logged.
                switch (_Settings)
                {
                    //Begin Group CS_User
                    case CtrlSettings.CS_User_EnableRights:
                        {
                            // Each case assigns the logic member of the same name and breaks. Keep
                            // the names paired one to one, because a mismatched pair here changes
                            // which setting the logic layer reads or writes, and the compiler will
                            // not catch it.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_User_EnableRights;
                            // C# does not let control run from one non-empty case into the next,
                            // so every case here ends with break. Leaving one out is a compile
                            // error, not a silent fall-through.
                            break;
                        }
                    // Both enums are matched name for name, letter for letter. Renaming
                    // CS_User_AutoRetriveRights in only one enum stops this case or its assignment
                    // from compiling.
                    case CtrlSettings.CS_User_AutoRetriveRights:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_User_AutoRetriveRights;
                            break;
                        }
                    // DefaultTemplateMosaic and DefaultTemplateMosaicId are two separate members
                    // with two separate cases, so asking for the Id setting returns the Id
                    // counterpart and never the plain one.
                    case CtrlSettings.CS_User_DefaultTemplateMosaic:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_User_DefaultTemplateMosaic;
                            break;
                        }
                    case CtrlSettings.CS_User_DefaultTemplateMosaicId:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_User_DefaultTemplateMosaicId;
                            break;
                        }
                    // The desktop pair follows the same plain-then-Id order as the mosaic pair.
                    // Crossing the two pairs would make the desktop identifiers read or write
                    // mosaic settings.
                    case CtrlSettings.CS_User_DefaultTemplateDesktop:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_User_DefaultTemplateDesktop;
                            break;
                        }
                    case CtrlSettings.CS_User_DefaultTemplateDesktopId:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_User_DefaultTemplateDesktopId;
                            break;
                        }
                    // AcceptPing and ShowUIOnPing are two independent identifiers, and each maps
                    // only to its own logic member.
                    case CtrlSettings.CS_User_AcceptPing:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_User_AcceptPing;
                            break;
                        }
                    case CtrlSettings.CS_User_ShowUIOnPing:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_User_ShowUIOnPing;
                            break;
                        }
                    // The switch checks no rights. It only picks which identifier the logic layer
                    // receives for CS_User_Admin.
                    case CtrlSettings.CS_User_Admin:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_User_Admin;
                            break;
                        }
                    // HTTP_Login and HTTP_Password are separate from CS_User_Login and
                    // CS_User_Password below. The four cases go to four different logic members.
                    case CtrlSettings.CS_User_HTTP_Login:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_User_HTTP_Login;
                            break;
                        }
                    case CtrlSettings.CS_User_HTTP_Password:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_User_HTTP_Password;
                            break;
                        }
                    // Login and Password are the last members of the CS_User group, and a new
                    // CS_User case belongs before the End Group marker after them.
                    case CtrlSettings.CS_User_Login:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_User_Login;
                            break;
                        }
                    case CtrlSettings.CS_User_Password:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_User_Password;
                            break;
                        }
                    //End Group

                    //Begin Group CS_Persistent_Data
                    case CtrlSettings.CS_Persistent_Data_Password:
                        {
                            // Each group below keeps the case order of its group prefix. When a
                            // group is extended, add the new case inside the matching Begin Group
                            // and End Group block, so the coverage can still be checked against
                            // the enum group by group.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Persistent_Data_Password;
                            break;
                        }
                    //End Group

                    //Begin Group CS_ADC_Administration
                    case CtrlSettings.CS_ADC_Administration_AuthorizationLevelNumber:
                        {
                            // AuthorizationLevelNumber ends three members: this one,
                            // GPI_Administration and IPDirector_Administration. Only the group
                            // prefix tells them apart, so searching on the suffix finds all three.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ADC_Administration_AuthorizationLevelNumber;
                            break;
                        }
                    //End Group

                    //Begin Group CS_TORBETOR_License
                    case CtrlSettings.CS_TORBETOR_License_ConfigurationPortCtrlS:
                        {
                            // A group with one member. The converter maps the identifier and never
                            // reads what the setting holds.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_TORBETOR_License_ConfigurationPortCtrlS;
                            break;
                        }
                    //End Group

                    //Begin Group CS_StorageStatusEnable           
                    case CtrlSettings.CS_StorageStatusEnable_DeleteRush:
                        {
                            // The only member of CS_StorageStatusEnable, mapped to its namesake.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_StorageStatusEnable_DeleteRush;
                            break;
                        }
                    //End Group

                    //Begin Group CS_EnableGPI
                    case CtrlSettings.CS_EnableGPI_ConfigurationGPI:
                        {
                            // CS_EnableGPI has two members, ConfigurationGPI and ActivatesGPIPort,
                            // and both come before the GPI_Administration group.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_EnableGPI_ConfigurationGPI;
                            break;
                        }
                    case CtrlSettings.CS_EnableGPI_ActivatesGPIPort:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_EnableGPI_ActivatesGPIPort;
                            break;
                        }
                    //End Group

                    //Begin Group CS_GPI_Administration
                    case CtrlSettings.CS_GPI_Administration_AuthorizationLevelNumber:
                        {
                            // The second of the three AuthorizationLevelNumber members, mapped
                            // only to its GPI_Administration counterpart.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_GPI_Administration_AuthorizationLevelNumber;
                            break;
                        }
                    // RemoteGPIOnDeviceEnable belongs to GPI_Administration, not to CS_EnableGPI,
                    // although both prefixes contain GPI.
                    case CtrlSettings.CS_GPI_Administration_RemoteGPIOnDeviceEnable:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_GPI_Administration_RemoteGPIOnDeviceEnable;
                            break;
                        }
                    //End Group

                    //Begin Group CS_Paths
                    case CtrlSettings.CS_Paths_AccessPath:
                        {
                            // CS_Paths has six members. Three of them begin with Operator_ and
                            // differ only in what follows, so each needs an exact match of its
                            // own.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Paths_AccessPath;
                            break;
                        }
                    case CtrlSettings.CS_Paths_Operator_Selective_Material_Restore:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Paths_Operator_Selective_Material_Restore;
                            break;
                        }
                    // A case matches a whole value, not a prefix, so
                    // CS_Paths_Operator_Selective_Material_Restore never catches the longer
                    // Remote_Impersonated member; that member has this case of its own.
                    case CtrlSettings.CS_Paths_Operator_Selective_Material_Restore_Remote_Impersonated:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Paths_Operator_Selective_Material_Restore_Remote_Impersonated;
                            break;
                        }
                    case CtrlSettings.CS_Paths_Operator_OnTheFly_Restore:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Paths_Operator_OnTheFly_Restore;
                            break;
                        }
                    // UserProfile_Backup and OperatorSupport are the last two members of the
                    // CS_Paths group.
                    case CtrlSettings.CS_Paths_UserProfile_Backup:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Paths_UserProfile_Backup;
                            break;
                        }
                    case CtrlSettings.CS_Paths_OperatorSupport:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Paths_OperatorSupport;
                            break;
                        }
                    //End Group

                    //Begin Group CS_IPDirector_Administration
                    case CtrlSettings.CS_IPDirector_Administration_AuthorizationLevelNumber:
                        {
                            // The third AuthorizationLevelNumber member. The AuthorizationLevel_
                            // members after it have no Number suffix and are separate identifiers.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_IPDirector_Administration_AuthorizationLevelNumber;
                            break;
                        }
                    // PersistentData, Library, Storages, Gpi, Live3 and Vid100 each map to the
                    // logic member with the same suffix, and none of them falls back to
                    // AuthorizationLevelNumber.
                    case CtrlSettings.CS_IPDirector_Administration_AuthorizationLevel_PersistentData:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_IPDirector_Administration_AuthorizationLevel_PersistentData;
                            break;
                        }
                    case CtrlSettings.CS_IPDirector_Administration_AuthorizationLevel_Library:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_IPDirector_Administration_AuthorizationLevel_Library;
                            break;
                        }
                    case CtrlSettings.CS_IPDirector_Administration_AuthorizationLevel_Storages:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_IPDirector_Administration_AuthorizationLevel_Storages;
                            break;
                        }
                    // AuthorizationLevel_Gpi here is a different identifier from the
                    // GPI_Administration members above.
                    case CtrlSettings.CS_IPDirector_Administration_AuthorizationLevel_Gpi:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_IPDirector_Administration_AuthorizationLevel_Gpi;
                            break;
                        }
                    // This switch has an AuthorizationLevel_Live3 case but none ending in Live4,
                    // even though a CS_Live4_Devices group appears further down.
                    case CtrlSettings.CS_IPDirector_Administration_AuthorizationLevel_Live3:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_IPDirector_Administration_AuthorizationLevel_Live3;
                            break;
                        }
                    case CtrlSettings.CS_IPDirector_Administration_AuthorizationLevel_Vid100:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_IPDirector_Administration_AuthorizationLevel_Vid100;
                            break;
                        }
                    // The last member of the group and the only one that is not an
                    // AuthorizationLevel member.
                    case CtrlSettings.CS_IPDirector_Administration_SpecificVirtualAppliAlias:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_IPDirector_Administration_SpecificVirtualAppliAlias;
                            // The blank line before the closing brace does not change the
                            // behaviour of this case.
                            break;

                        }
                    //End Group

                    //Begin Group CS_XnetDevice
                    case CtrlSettings.CS_XnetDevice_ConfigurationConfigPortXnet:
                        {
                            // CS_XnetDevice, with no underscore inside the prefix, is a separate
                            // group from CS_Xnet_Devices below, and their members do not overlap.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_XnetDevice_ConfigurationConfigPortXnet;
                            break;
                        }
                    //End Group

                    //Begin Group CS_GPI_VirtualAppli
                    case CtrlSettings.CS_GPI_VirtualAppli_VirtualAlias:
                        {
                            // This VirtualAlias is separate from CS_VirtualAppliDevice_Alias and
                            // from the VirtualAlias of the Mapping group below.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_GPI_VirtualAppli_VirtualAlias;
                            break;
                        }
                    //End Group

                    //Begin Group CS_ViewControlLicense
                    case CtrlSettings.CS_ViewControlLicense_LicenseType:
                        {
                            // LicenseType and QuotationKey are the two members of
                            // CS_ViewControlLicense.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ViewControlLicense_LicenseType;
                            break;
                        }
                    case CtrlSettings.CS_ViewControlLicense_QuotationKey:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ViewControlLicense_QuotationKey;
                            break;
                        }
                    //End Group

                    //Begin Group CS_ViewControlLiveSourceDevice
                    case CtrlSettings.CS_ViewControlLiveSourceDevice_LiveSourceName:
                        {
                            // This group has three LiveSource members and two Device members. Its
                            // DeviceName is not CS_GPI_Devices_DeviceName or
                            // CS_Xnet_Devices_DeviceName.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ViewControlLiveSourceDevice_LiveSourceName;
                            break;
                        }
                    case CtrlSettings.CS_ViewControlLiveSourceDevice_LiveSourcePath:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ViewControlLiveSourceDevice_LiveSourcePath;
                            break;
                        }
                    case CtrlSettings.CS_ViewControlLiveSourceDevice_LiveSourceEnabled:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ViewControlLiveSourceDevice_LiveSourceEnabled;
                            break;
                        }
                    case CtrlSettings.CS_ViewControlLiveSourceDevice_DeviceName:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ViewControlLiveSourceDevice_DeviceName;
                            break;
                        }
                    case CtrlSettings.CS_ViewControlLiveSourceDevice_DeviceAlias:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ViewControlLiveSourceDevice_DeviceAlias;
                            break;
                        }
                    //End Group

                    //Begin Group CS_ViewControlSetup
                    case CtrlSettings.CS_ViewControlSetup_AuthorisationTO20:
                        {
                            // The CS_ViewControlSetup members are spelt with Authorisation, while
                            // the administration groups above use Authorization, so a text search
                            // on one spelling misses the other.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ViewControlSetup_AuthorisationTO20;
                            break;
                        }
                    // The numbered variants are separate identifiers. Each maps to its own
                    // counterpart and is never folded into the unnumbered one.
                    case CtrlSettings.CS_ViewControlSetup_AuthorisationTO20v2:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ViewControlSetup_AuthorisationTO20v2;
                            break;
                        }
                    case CtrlSettings.CS_ViewControlSetup_AuthorisationTO20v3:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ViewControlSetup_AuthorisationTO20v3;
                            break;
                        }
                    case CtrlSettings.CS_ViewControlSetup_AuthorisationTO20v4:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ViewControlSetup_AuthorisationTO20v4;
                            break;
                        }
                    case CtrlSettings.CS_ViewControlSetup_AuthorisationTO20v5:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ViewControlSetup_AuthorisationTO20v5;
                            break;
                        }
                    // AuthorisationTO100 is a member of its own, not a numbered variant of TO20.
                    case CtrlSettings.CS_ViewControlSetup_AuthorisationTO100:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ViewControlSetup_AuthorisationTO100;
                            break;
                        }
                    //End Group

                    //Begin Group CS_GPI_ActionMapping
                    case CtrlSettings.CS_GPI_ActionMapping_ActionMapping:
                        {
                            // The word ActionMapping appears twice in this member name, and the
                            // full name is the identifier the two enums share.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_GPI_ActionMapping_ActionMapping;
                            break;
                        }
                    //End Group

                    //Begin Group CS_GPI_VirtualAppli_Mapping
                    case CtrlSettings.CS_GPI_VirtualAppli_Mapping_VirtualAlias:
                        {
                            // These are distinct from CS_GPI_VirtualAppli_VirtualAlias above, even
                            // though the member names end the same way. Both must keep their own
                            // cases.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_GPI_VirtualAppli_Mapping_VirtualAlias;
                            break;
                        }
                    // MappingAlias and VirtualAlias are the two members of the Mapping group.
                    case CtrlSettings.CS_GPI_VirtualAppli_Mapping_MappingAlias:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_GPI_VirtualAppli_Mapping_MappingAlias;
                            break;
                        }
                    //End Group

                    //Begin Group CS_DOctive
                    case CtrlSettings.CS_DOctive_DOLabel:
                        {
                            // The only member of CS_DOctive.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_DOctive_DOLabel;
                            break;
                        }
                    //End Group

                    //Begin Group CS_GPI_Devices
                    case CtrlSettings.CS_GPI_Devices_DeviceName:
                        {
                            // CS_GPI_Devices holds DeviceName, Enable, Type and Info. Enable also
                            // ends members of the Xnet, 5250, Live3, Live4 and VIA device groups,
                            // and each of those is a separate identifier.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_GPI_Devices_DeviceName;
                            break;
                        }
                    case CtrlSettings.CS_GPI_Devices_Enable:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_GPI_Devices_Enable;
                            break;
                        }
                    case CtrlSettings.CS_GPI_Devices_Type:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_GPI_Devices_Type;
                            break;
                        }
                    case CtrlSettings.CS_GPI_Devices_Info:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_GPI_Devices_Info;
                            break;
                        }
                    //End Group

                    //Begin Group CS_Xnet_Devices
                    case CtrlSettings.CS_Xnet_Devices_DeviceName:
                        {
                            // CS_Xnet_Devices has five members. Its DeviceName and Enable have the
                            // same endings as those in GPI_Devices but map to the Xnet members.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Xnet_Devices_DeviceName;
                            break;
                        }
                    case CtrlSettings.CS_Xnet_Devices_Value:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Xnet_Devices_Value;
                            break;
                        }
                    case CtrlSettings.CS_Xnet_Devices_IP:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Xnet_Devices_IP;
                            break;
                        }
                    case CtrlSettings.CS_Xnet_Devices_XnetType:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Xnet_Devices_XnetType;
                            break;
                        }
                    case CtrlSettings.CS_Xnet_Devices_Enable:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Xnet_Devices_Enable;
                            break;
                        }
                    //End Group	

                    //Begin Group CS_5250_Devices
                    case CtrlSettings.CS_5250_Devices_Alias:
                        {
                            // CS_5250_Devices has five members, and HTTPS appears in no other
                            // device group in this switch.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_5250_Devices_Alias;
                            break;
                        }
                    case CtrlSettings.CS_5250_Devices_Address:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_5250_Devices_Address;
                            break;
                        }
                    case CtrlSettings.CS_5250_Devices_Enable:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_5250_Devices_Enable;
                            break;
                        }
                    case CtrlSettings.CS_5250_Devices_Protocol:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_5250_Devices_Protocol;
                            break;
                        }
                    case CtrlSettings.CS_5250_Devices_HTTPS:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_5250_Devices_HTTPS;
                            break;
                        }
                    //End Group

                    //Begin Group CS_Live3_Devices
                    case CtrlSettings.CS_Live3_Devices_Alias:
                        {
                            // The Live3 group has Alias, Address, Enable and Channel, in the same
                            // order that the Live4 group uses.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Live3_Devices_Alias;
                            break;
                        }
                    case CtrlSettings.CS_Live3_Devices_Address:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Live3_Devices_Address;
                            break;
                        }
                    case CtrlSettings.CS_Live3_Devices_Enable:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Live3_Devices_Enable;
                            break;
                        }
                    case CtrlSettings.CS_Live3_Devices_Channel:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Live3_Devices_Channel;
                            break;
                        }
                    //End Group

                    //Begin Group CS_Live4_Devices
                    case CtrlSettings.CS_Live4_Devices_Alias:
                        {
                            // This group mirrors the CS_Live3_Devices group member for member. A
                            // change to one group is not carried over to the other.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Live4_Devices_Alias;
                            break;
                        }
                    case CtrlSettings.CS_Live4_Devices_Address:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Live4_Devices_Address;
                            break;
                        }
                    case CtrlSettings.CS_Live4_Devices_Enable:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Live4_Devices_Enable;
                            break;
                        }
                    case CtrlSettings.CS_Live4_Devices_Channel:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Live4_Devices_Channel;
                            break;
                        }
                    //End Group

                    //Begin Group CS_VIA_Devices
                    case CtrlSettings.CS_VIA_Devices_Alias:
                        {
                            // CS_VIA_Devices has Alias, Address and Enable but no Channel member.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_VIA_Devices_Alias;
                            break;
                        }
                    case CtrlSettings.CS_VIA_Devices_Address:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_VIA_Devices_Address;
                            break;
                        }
                    case CtrlSettings.CS_VIA_Devices_Enable:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_VIA_Devices_Enable;
                            break;
                        }
                    //End Group

                    //Begin Group CS_VIA_Async
                    case CtrlSettings.CS_VIA_Async_Address:
                        {
                            // CS_VIA_Async_Address is a different identifier from
                            // CS_VIA_Devices_Address above.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_VIA_Async_Address;
                            break;
                        }
                    //End Group

                    //Begin Group CS_Channel
                    case CtrlSettings.CS_Channel_Alias:
                        {
                            // CS_Channel_Direction belongs to the Channel group. The CS_Direction
                            // group below is a separate set of identifiers, and this switch does
                            // not relate the two.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Channel_Alias;
                            break;
                        }
                    case CtrlSettings.CS_Channel_Direction:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Channel_Direction;
                            break;
                        }
                    //End Group

                    //Begin Group CS_Direction
                    case CtrlSettings.CS_Direction_Incoming:
                        {
                            // Only the identifier is converted; no direction value passes through
                            // this method.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Direction_Incoming;
                            break;
                        }
                    case CtrlSettings.CS_Direction_Outgoing:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Direction_Outgoing;
                            break;
                        }
                    //End Group

                    //Begin Group CS_ListBox
                    case CtrlSettings.CS_ListBox_Name:
                        {
                            // The ListBox group has three members: Name, Key and Value.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ListBox_Name;
                            break;
                        }
                    case CtrlSettings.CS_ListBox_Key:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ListBox_Key;
                            break;
                        }
                    case CtrlSettings.CS_ListBox_Value:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ListBox_Value;
                            break;
                        }
                    //End Group

                    //Begin Group CS_Input
                    case CtrlSettings.CS_Input_Name:
                        {
                            // The Input group has two members, Name and Position.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Input_Name;
                            break;
                        }
                    case CtrlSettings.CS_Input_Position:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Input_Position;
                            break;
                        }
                    //End Group

                    //Begin Group CS_3state
                    case CtrlSettings.CS_3state_State:
                        {
                            // State and Name make up the CS_3state group. Name also ends members
                            // of ListBox, Input, List, Profile and others, and each maps
                            // separately.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_3state_State;
                            break;
                        }
                    case CtrlSettings.CS_3state_Name:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_3state_Name;
                            break;
                        }
                    //End Group

                    //Begin Group CS_GPOtrigger
                    case CtrlSettings.CS_GPOtrigger_Index:
                        {
                            // CS_GPOtrigger_Index and CS_OutputTrigger_Index below share a suffix
                            // but are different members.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_GPOtrigger_Index;
                            break;
                        }
                    case CtrlSettings.CS_GPOtrigger_Source:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_GPOtrigger_Source;
                            break;
                        }
                    //End Group	

                    //Begin Group CS_Multicast
                    case CtrlSettings.CS_Multicast_GroupIP:
                        {
                            // Multicast has six members. Case order does not matter, since each
                            // case is matched by value.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Multicast_GroupIP;
                            break;
                        }
                    case CtrlSettings.CS_Multicast_VideoPort:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Multicast_VideoPort;
                            break;
                        }
                    case CtrlSettings.CS_Multicast_AudioPort:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Multicast_AudioPort;
                            break;
                        }
                    case CtrlSettings.CS_Multicast_IteratorCount:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Multicast_IteratorCount;
                            break;
                        }
                    case CtrlSettings.CS_Multicast_Factor:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Multicast_Factor;
                            break;
                        }
                    case CtrlSettings.CS_Multicast_IteratorStep:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Multicast_IteratorStep;
                            break;
                        }
                    //End Group

                    //Begin Group CS_OutputTrigger
                    case CtrlSettings.CS_OutputTrigger_Index:
                        {
                            // The OutputTrigger group has three members: Index, TimeCodePosition
                            // and SyncOffset.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_OutputTrigger_Index;
                            break;
                        }
                    case CtrlSettings.CS_OutputTrigger_TimeCodePosition:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_OutputTrigger_TimeCodePosition;
                            break;
                        }
                    case CtrlSettings.CS_OutputTrigger_SyncOffset:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_OutputTrigger_SyncOffset;
                            break;
                        }
                    //End Group

                    //Begin Group CS_OnZAppli_OnConnection_OnDisconnection
                    case CtrlSettings.CS_OnZAppli_OnConnection_OnDisconnection_DelayBeforeRetry:
                        {
                            // The only member of its group. The group prefix and the member name
                            // together make one long identifier.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_OnZAppli_OnConnection_OnDisconnection_DelayBeforeRetry;
                            break;
                        }
                    //End Group

                    //Begin Group CS_LogParams
                    case CtrlSettings.CS_LogParams_Level:
                        {
                            // The four CS_LogParams members are here. CS_LogParams_Layout_ members
                            // sit in the Layout group below, and ErrorCode_ErrorCode sits in a
                            // group of its own after that.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_LogParams_Level;
                            break;
                        }
                    case CtrlSettings.CS_LogParams_File:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_LogParams_File;
                            break;
                        }
                    case CtrlSettings.CS_LogParams_MaxSize:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_LogParams_MaxSize;
                            break;
                        }
                    case CtrlSettings.CS_LogParams_PathList:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_LogParams_PathList;
                            break;
                        }
                    //End Group

                    //Begin Group CS_LogParams_Layout
                    case CtrlSettings.CS_LogParams_Layout_AlarmLevel:
                        {
                            // The Layout group has four members: AlarmLevel, EmergencyEnable,
                            // LogLevel and LogType.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_LogParams_Layout_AlarmLevel;
                            break;
                        }
                    case CtrlSettings.CS_LogParams_Layout_EmergencyEnable:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_LogParams_Layout_EmergencyEnable;
                            break;
                        }
                    case CtrlSettings.CS_LogParams_Layout_LogLevel:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_LogParams_Layout_LogLevel;
                            break;
                        }
                    case CtrlSettings.CS_LogParams_Layout_LogType:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_LogParams_Layout_LogType;
                            break;
                        }
                    //End Group

                    //Begin Group CS_LogParams_Layout_ErrorCode
                    case CtrlSettings.CS_LogParams_Layout_ErrorCode_ErrorCode:
                        {
                            // The only member of the ErrorCode group, whose name repeats
                            // ErrorCode.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_LogParams_Layout_ErrorCode_ErrorCode;
                            break;
                        }
                    //End Group

                    //Begin Group CS_List
                    case CtrlSettings.CS_List_Name:
                        {
                            // CS_List_Name and CS_ListBox_Name are different members, even though
                            // one name begins like the other.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_List_Name;
                            break;
                        }
                    //End Group

                    //Begin Group CS_AvailableEquipmentItem
                    case CtrlSettings.CS_AvailableEquipmentItem_Type:
                        {
                            // AvailableEquipmentItem has five members: Type, Name, API, Url and
                            // IsCustomVersion.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_AvailableEquipmentItem_Type;
                            break;
                        }
                    case CtrlSettings.CS_AvailableEquipmentItem_Name:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_AvailableEquipmentItem_Name;
                            break;
                        }
                    case CtrlSettings.CS_AvailableEquipmentItem_API:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_AvailableEquipmentItem_API;
                            break;
                        }
                    case CtrlSettings.CS_AvailableEquipmentItem_Url:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_AvailableEquipmentItem_Url;
                            break;
                        }
                    case CtrlSettings.CS_AvailableEquipmentItem_IsCustomVersion:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_AvailableEquipmentItem_IsCustomVersion;
                            break;
                        }
                    //End Group

                    //Begin Group CS_ControlDevice
                    case CtrlSettings.CS_ControlDevice_Type:
                        {
                            // ControlDevice has Type, Name and Id, and VirtualAppliDevice below
                            // has Type, Name and Alias. The suffixes match, but the identifiers
                            // are different.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ControlDevice_Type;
                            break;
                        }
                    case CtrlSettings.CS_ControlDevice_Name:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ControlDevice_Name;
                            break;
                        }
                    case CtrlSettings.CS_ControlDevice_Id:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ControlDevice_Id;
                            break;
                        }
                    //End Group

                    //Begin Group CS_VirtualAppliDevice
                    case CtrlSettings.CS_VirtualAppliDevice_Type:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_VirtualAppliDevice_Type;
                            break;
                        }
                    case CtrlSettings.CS_VirtualAppliDevice_Name:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_VirtualAppliDevice_Name;
                            break;
                        }
                    case CtrlSettings.CS_VirtualAppliDevice_Alias:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_VirtualAppliDevice_Alias;
                            break;
                        }
                    //End Group

                    //Begin Group CS_Profile
                    case CtrlSettings.CS_Profile_Name:
                        {
                            // The only member of CS_Profile.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Profile_Name;
                            break;
                        }
                    //End Group

                    //Begin Group CS_Interface
                    case CtrlSettings.CS_Interface_Index:
                        {
                            // Index also ends members of GPOtrigger, OutputTrigger and
                            // SFLUMPersistentData, and each of those maps separately.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Interface_Index;
                            break;
                        }
                    //End Group

                    //Begin Group CS_ScheduleAction
                    case CtrlSettings.CS_ScheduleAction_Action:
                        {
                            // ScheduleAction has five members. Date and Time are separate
                            // identifiers, and no date or time value goes through here.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ScheduleAction_Action;
                            break;
                        }
                    case CtrlSettings.CS_ScheduleAction_Enabled:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ScheduleAction_Enabled;
                            break;
                        }
                    case CtrlSettings.CS_ScheduleAction_Date:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ScheduleAction_Date;
                            break;
                        }
                    case CtrlSettings.CS_ScheduleAction_Time:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ScheduleAction_Time;
                            break;
                        }
                    case CtrlSettings.CS_ScheduleAction_Frequency:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ScheduleAction_Frequency;
                            break;
                        }
                    //End Group

                    //Begin Group CS_Capacities
                    case CtrlSettings.CS_Capacities_SupportsScheduling:
                        {
                            // The only member of CS_Capacities.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Capacities_SupportsScheduling;
                            break;
                        }
                    //End Group

                    //Begin Group CS_SFLnodeMapping
                    case CtrlSettings.CS_SFLnodeMapping_Name:
                        {
                            // SFLnodeMapping has three members: Name, SFLnode and NormalCamera.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_SFLnodeMapping_Name;
                            break;
                        }
                    case CtrlSettings.CS_SFLnodeMapping_SFLnode:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_SFLnodeMapping_SFLnode;
                            break;
                        }
                    case CtrlSettings.CS_SFLnodeMapping_NormalCamera:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_SFLnodeMapping_NormalCamera;
                            break;
                        }
                    //End Group

                    //Begin Group CS_Ptz
                    case CtrlSettings.CS_Ptz_Left:
                        {
                            // Ptz and Focus both have Left and Right members. Keep each pair
                            // inside its own group, because a Focus case assigning a Ptz member
                            // would send the logic layer a different setting.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Ptz_Left;
                            break;
                        }
                    case CtrlSettings.CS_Ptz_Right:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Ptz_Right;
                            break;
                        }
                    //End Group

                    //Begin Group CS_Focus
                    case CtrlSettings.CS_Focus_Left:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Focus_Left;
                            break;
                        }
                    case CtrlSettings.CS_Focus_Right:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_Focus_Right;
                            break;
                        }
                    //End Group

                    //Begin Group CS_ReportEvent
                    case CtrlSettings.CS_ReportEvent_Filter:
                        {
                            // The only member of CS_ReportEvent.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_ReportEvent_Filter;
                            break;
                        }
                    //End Group

                    //Begin Group CS_SFLUMPersistentData
                    case CtrlSettings.CS_SFLUMPersistentData_Index:
                        {
                            // The only member of CS_SFLUMPersistentData.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_SFLUMPersistentData_Index;
                            break;
                        }
                    //End Group

                    //Begin Group CS_SFLMachineIdentifierMapping
                    case CtrlSettings.CS_SFLMachineIdentifierMapping_MachineName:
                        {
                            // The words in SFLMachineIdentifierMapping_MachineName and
                            // SFLMachineName_Identifier appear in crossed order. Swapping their
                            // two assignments would send each one to the other's logic setting.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_SFLMachineIdentifierMapping_MachineName;
                            break;
                        }
                    //End Group

                    //Begin Group CS_SFLMachineName
                    case CtrlSettings.CS_SFLMachineName_Identifier:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_SFLMachineName_Identifier;
                            break;
                        }
                    //End Group

                    //Begin Group CS_SFLRoleMapping
                    case CtrlSettings.CS_SFLRoleMapping_SFLRoleName:
                        {
                            // SFLRoleMapping has two members, SFLRoleName and NormalRoleName.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_SFLRoleMapping_SFLRoleName;
                            break;
                        }
                    case CtrlSettings.CS_SFLRoleMapping_NormalRoleName:
                        {
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_SFLRoleMapping_NormalRoleName;
                            break;
                        }
                    //End Group

                    //Begin Group CS_UM_EVENTMANAGEMENT_SOURCE
                    case CtrlSettings.CS_UM_EVENTMANAGEMENT_SOURCE_EventData:
                        {
                            // Case order has no effect on matching, so a new group can go anywhere
                            // in the switch. The compiler rejects two case labels with the same
                            // value, including two CtrlSettings members that share a number.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.CS_UM_EVENTMANAGEMENT_SOURCE_EventData;
                            break;
                        }
                    //End Group

                    case CtrlSettings.Settings_NULL:
                        {
                            // Maps the empty identifier explicitly. The result is the same as the
                            // initial default, but an explicit case keeps the round trip visible
                            // when the cases are compared with the enum.
                            _LogicSettings = TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings.Settings_NULL;
                            break;
                        }
                }

            } //End Try
            catch (Exception e1)
            {
                // A failure is only logged under this class's log type and is not rethrown. The
                // method then returns whatever was assigned before the failure, which is
                // Settings_NULL if no case was reached.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e1);
            }
            //End Catch
            return _LogicSettings;
        }
    }
}
