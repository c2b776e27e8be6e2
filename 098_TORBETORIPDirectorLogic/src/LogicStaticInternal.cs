/*
 * Gives logic code one shared object through which it reaches the static logic services, each
 * typed to the interface its callers need. Most accessors ask the inherited m_InstanceManagement
 * registry, on every read, for the object registered under an interface type. The get-data notify
 * accessor is the exception: the constructor looks it up once and stores it. One group of
 * accessors reads the matching property of LogicStatic.Instance and narrows it with an as cast to
 * an internal interface. Three others look up a public interface in the registry and narrow it the
 * same way. The single instance is built during type initialization, so the cached get-data notify
 * value is whatever the registry gave at that moment.
 */
namespace TORBETOR.IPDirector.Logic
{
    /// <summary>
    /// The class is sealed and has only a private constructor, so the object in s_Instance is the
    /// only one that can exist. m_InstanceManagement, which nearly every accessor reads, is not
    /// declared in this class, so it comes from StaticBase. The constructor passes StaticBase the
    /// logic framework identifier and this class's name.
    /// </summary>
    internal sealed class LogicStaticInternal : TORBETOR.IPDirector.Infrastructure.StaticBase
    {
        /// <summary>
        /// Holds the get-data notify service that the constructor looks up once; it is the only
        /// registry result this class keeps. Static initializers run in textual order, so this null
        /// assignment happens before s_Instance is built on the next declaration, and the
        /// constructor then overwrites it. If this declaration were moved below s_Instance, the
        /// null would be assigned last and would wipe out the cached service.
        /// </summary>
        private static TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientGetDataNotifyStatic m_ILogicIpClientGetDataNotifyStatic = null;

        /// <summary>
        /// Created eagerly during type initialization, which the runtime performs once and
        /// thread-safely. The first use of any static member of this class therefore builds the
        /// instance and runs the constructor's lookup.
        /// </summary>
        private static LogicStaticInternal s_Instance = new LogicStaticInternal();

        /// <summary>
        /// Liste des instances static des logic (Initialisés dans le class instance management)
        /// </summary>
        public static LogicStaticInternal Instance
        {
            get
            {
                // Returns the same object on every call. It needs no lazy creation or null check,
                // because the static initializer has already finished by the time any code can run
                // this getter.
                return s_Instance;
            }
        }


        /// <summary>
        /// This is the pattern most accessors below follow. The generic type argument is both the
        /// key passed to the registry and the return type. The lookup is repeated on every read
        /// rather than stored, so each caller gets whatever the registry holds at that moment. What
        /// comes back when nothing is registered under the key depends on GetStaticInstance.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicFilter.ILogicDataManadementBaseStatic FilterDataManadementBaseStatic
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicFilter.ILogicDataManadementBaseStatic>();
            }
        }

        /// <summary>
        /// Starts the enum conversion accessors, each keyed by its own interface from LogicData.
        /// They share no state in this class, so each has to be registered under its exact
        /// interface type for its lookup to find it.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicData.ILogicBinEnumConversionStatic BinEnumConversion
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicData.ILogicBinEnumConversionStatic>();
            }
        }

        public TORBETOR.IPDirector.Logic.LogicData.ILogicClipEnumConversionStatic ClipEnumConversion
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicData.ILogicClipEnumConversionStatic>();
            }
        }

        public TORBETOR.IPDirector.Logic.LogicData.ILogicFilterEnumConversionStatic FilterEnumConversion
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicData.ILogicFilterEnumConversionStatic>();
            }
        }

        public TORBETOR.IPDirector.Logic.LogicData.ILogicSourceEnumConversionStatic SourceEnumConversion
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicData.ILogicSourceEnumConversionStatic>();
            }
        }

        public TORBETOR.IPDirector.Logic.LogicData.ILogicPlaylistEnumConversionStatic PlaylistEnumConversion
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicData.ILogicPlaylistEnumConversionStatic>();
            }
        }

		/// <summary>
		/// Same per-read registry lookup as the enum conversions above. This one and the two after
		/// it carry a Static suffix in the property name, but the key is still only the interface
		/// named in the generic argument.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicData.ILogicUserManagerEnumConversionStatic UserManagerEnumConversionStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicData.ILogicUserManagerEnumConversionStatic>();
			}
		}

        public TORBETOR.IPDirector.Logic.LogicData.ILogicLicenceEnumConversionStatic LicenceEnumConversionStatic
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicData.ILogicLicenceEnumConversionStatic>();
            }
        }

        public TORBETOR.IPDirector.Logic.LogicData.ILogicDirectorsCutEnumConversionStatic DirectorsCutEnumConversionStatic
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicData.ILogicDirectorsCutEnumConversionStatic>();
            }
        }
        
		/// <summary>
		/// Begins the accessors for the LogicIpdp namespace. The command, notify and respond
		/// variants of one topic, such as these two take accessors, are distinct interfaces and so
		/// distinct registry keys. Nothing here ties them together; each is looked up on its own.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientDCTakeCommandStatic IpClientDCTakeCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientDCTakeCommandStatic>();
			}
		}

		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientDCTakeNotifyStatic IpClientDCTakeNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientDCTakeNotifyStatic>();
			}
		}
        /// <summary>
        /// This accessor is keyed by the general Ipdp interface rather than a per-topic command,
        /// notify or respond interface, but it uses the same uncached lookup.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpdpStatic IpdpStatic
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpdpStatic>();
            }
        }
        
		public TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata.ILogicThirdPartyMetadataInternal ThirdPartyMetadata
		{
			get
			{
				// Looks up the public ILogicThirdPartyMetadata key, then narrows the result with
				// as to the internal interface. as yields null instead of throwing when the
				// registered object does not implement ILogicThirdPartyMetadataInternal. Callers
				// that need internal members must therefore handle null even when the public
				// service is registered.
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata.ILogicThirdPartyMetadata>() as TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata.ILogicThirdPartyMetadataInternal;
			}
		}

		/// <summary>
		/// ACK here, and EndProcessing, NACK and Processing further down, are respond accessors not
		/// tied to one topic. Each is a separate key, looked up again on every read.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicACKRespondStatic ACKRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicACKRespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicEndProcessingRespondStatic EndProcessingRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicEndProcessingRespondStatic>();
			}
		}
		
		/// <summary>
		/// Asset item, auto-complete, bin, API and the other IpClient accessors that follow are
		/// plain registry lookups. Their values are never stored in this class, so a caller that
		/// reads one twice makes two lookups.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientAssetItemNotifyStatic IpClientAssetItemNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientAssetItemNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientAutoCompleteNotifyStatic IpClientAutoCompleteNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientAutoCompleteNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientBinCommandStatic IpClientBinCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientBinCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientBinNotifyStatic IpClientBinNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientBinNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientAPINotifyStatic IpClientAPINotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientAPINotifyStatic>();
			}
		}
		
		/// <summary>
		/// Cdm2 has three accessors, for command, notify and respond, and each is resolved
		/// independently. A reference to one gives no access to the others.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientCdm2CommandStatic IpClientCdm2CommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientCdm2CommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientCdm2NotifyStatic IpClientCdm2NotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientCdm2NotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientCdm2RespondStatic IpClientCdm2RespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientCdm2RespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientChannelNotifyStatic IpClientChannelNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientChannelNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientClipCommandStatic IpClientClipCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientClipCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientClipRespondStatic IpClientClipRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientClipRespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientDirectoryCommandStatic IpClientDirectoryCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientDirectoryCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientDirectoryNotifyStatic IpClientDirectoryNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientDirectoryNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientEditNotifyStatic IpClientEditNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientEditNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientProductionNotifyStatic IpClientProductionNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientProductionNotifyStatic>();
			}
		}
		
		/// <summary>
		/// The interface name is spelled Evnetro in both the property and the generic argument. The
		/// key must match the declared interface exactly, so renaming one without the other would
		/// look up a different type.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientEvnetroNotifyStatic IpClientEvnetroNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientEvnetroNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientFileCommandStatic IpClientFileCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientFileCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientFileNotifyStatic IpClientFileNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientFileNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientGetDataCommandStatic IpClientGetDataCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientGetDataCommandStatic>();
			}
		}
		
		/// <summary>
		/// This is the only accessor that does not consult the registry when read; it returns the
		/// field the constructor filled.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientGetDataNotifyStatic IpClientGetDataNotifyStatic
		{
			get
			{
                // Returns whatever the constructor's single lookup produced. If the service is
                // registered or replaced after this class is first used, this getter keeps
                // returning the earlier value. The get-data command and respond getters next to it
                // see such a change on their next read.
                return m_ILogicIpClientGetDataNotifyStatic;
			}
		}
		
		/// <summary>
		/// A live registry lookup again. The get-data respond service is therefore resolved at read
		/// time, while its notify partner just above was resolved at type initialization.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientGetDataRespondStatic IpClientGetDataRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientGetDataRespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientKeywordNotifyStatic IpClientKeywordNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientKeywordNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientLoggingCommandStatic IpClientLoggingCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientLoggingCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientLoggingNotifyStatic IpClientLoggingNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientLoggingNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientLoggingRespondStatic IpClientLoggingRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientLoggingRespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientMetadataNotifyStatic IpClientMetadataNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientMetadataNotifyStatic>();
			}
		}
		
		/// <summary>
		/// CydaRia has command, notify and respond accessors, with the DCutEngine notify accessor
		/// placed between notify and respond. The order has no effect, because each getter stands
		/// alone.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientCydaRiaCommandStatic IpClientCydaRiaCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientCydaRiaCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientCydaRiaNotifyStatic IpClientCydaRiaNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientCydaRiaNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientDCutEngineNotifyStatic IpClientDCutEngineNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientDCutEngineNotifyStatic>();
			}
		}

		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientCydaRiaRespondStatic IpClientCydaRiaRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientCydaRiaRespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientPlayCommandStatic IpClientPlayCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientPlayCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientPlaylistCommandStatic IpClientPlaylistCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientPlaylistCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientPlaylistNotifyStatic IpClientPlaylistNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientPlaylistNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientPlaylistRespondStatic IpClientPlaylistRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientPlaylistRespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientRegistrationNotifyStatic IpClientRegistrationNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientRegistrationNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientTargetHistoryJobNotifyStatic IpClientTargetHistoryJobNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientTargetHistoryJobNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientTimeLineCommandStatic IpClientTimeLineCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientTimeLineCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientTimeLineNotifyStatic IpClientTimeLineNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientTimeLineNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientTimeLineRespondStatic IpClientTimeLineRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientTimeLineRespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientUserNotifyStatic IpClientUserNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientUserNotifyStatic>();
			}
		}
		
		/// <summary>
		/// The Virtuel spelling belongs to the interface name and is kept as written; the generic
		/// argument and the interface must match exactly for the lookup to use the intended key.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientVirtuelPlaylistElemCommandStatic IpClientVirtuelPlaylistElemCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientVirtuelPlaylistElemCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientVtrCommandStatic IpClientVtrCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientVtrCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientVtrNotifyStatic IpClientVtrNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientVtrNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientXMLUnitNotifyStatic IpClientXMLUnitNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientXMLUnitNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientTapeDerushCommandStatic IpClientTapeDerushCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientTapeDerushCommandStatic>();
			}
		}

		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientTapeDerushNotifyStatic IpClientTapeDerushNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientTapeDerushNotifyStatic>();
			}
		}
		
		/// <summary>
		/// Keyed by its own interface like the IpClient accessors above. The Lsm and Multicam
		/// accessors that follow share no state with those accessors.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicLsmManagementCommandStatic LsmManagementCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicLsmManagementCommandStatic>();
			}
		}
		
		/// <summary>
		/// The Multicam accessors cover the config, DB clip, GPI, net, play, playlist, record,
		/// system and timeline topics, each with its own command, respond or notify interfaces.
		/// Every one of them is a plain per-read registry lookup.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamConfigCommandStatic MulticamConfigCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamConfigCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamConfigRespondStatic MulticamConfigRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamConfigRespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamConfigNotifyStatic MulticamConfigNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamConfigNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamDBClipCommandStatic MulticamDBClipCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamDBClipCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamDBClipNotifyStatic MulticamDBClipNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamDBClipNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamDBClipRespondStatic MulticamDBClipRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamDBClipRespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamGPICommandStatic MulticamGPICommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamGPICommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamGPIRespondStatic MulticamGPIRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamGPIRespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamNetCommandStatic MulticamNetCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamNetCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamNetNotifyStatic MulticamNetNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamNetNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamNetRespondStatic MulticamNetRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamNetRespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamPlayCommandStatic MulticamPlayCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamPlayCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamPlaylistCommandStatic MulticamPlaylistCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamPlaylistCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamPlaylistNotifyStatic MulticamPlaylistNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamPlaylistNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamPlaylistRespondStatic MulticamPlaylistRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamPlaylistRespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamPlayRespondStatic MulticamPlayRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamPlayRespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamPlayNotifyStatic MulticamPlayNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamPlayNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamRecCommandStatic MulticamRecCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamRecCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamRecRespondStatic MulticamRecRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamRecRespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamRecNotifyStatic MulticamRecNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamRecNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamSystemCommandStatic MulticamSystemCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamSystemCommandStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamSystemRespondStatic MulticamSystemRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamSystemRespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamSystemNotifyStatic MulticamSystemNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamSystemNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamTimeLineCommandStatic MulticamTimeLineCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamTimeLineCommandStatic>();
			}
		}
		
		/// <summary>
		/// The timeline command interface is spelled TimeLine, but its notify and respond
		/// interfaces are spelled Timeline. The generic argument must name the exact type, because
		/// a differently spelled interface is a different key.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamTimelineNotifyStatic MulticamTimelineNotifyStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamTimelineNotifyStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamTimelineRespondStatic MulticamTimelineRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicMulticamTimelineRespondStatic>();
			}
		}
		
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicNACKRespondStatic NACKRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicNACKRespondStatic>();
			}
		}
		
		/// <summary>
		/// Processing, like ACK, NACK and EndProcessing, is a respond accessor not bound to a
		/// topic. These four are unrelated lookups in this class, and none depends on another
		/// having been read first.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicProcessingRespondStatic ProcessingRespondStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicProcessingRespondStatic>();
			}
		}
		
		/// <summary>
		/// The general LogicIpdp system command interface is a different key from the one used by
		/// MulticamSystemCommandStatic above, so the two accessors resolve separate registrations.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicIpdp.ILogicSystemCommandStatic SystemCommandStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicSystemCommandStatic>();
			}
		}

        public TORBETOR.IPDirector.Logic.LogicNetwork.ILogicNetworkClientInternal NetworkClient
        {
            get
            {
                // Does not use the registry. It reads NetworkClient from the public LogicStatic
                // facade and narrows it with as to the internal interface, which gives internal
                // callers extra members on the same object. The result is null when the facade
                // returns null or returns an object that does not implement
                // ILogicNetworkClientInternal.
                return LogicStatic.Instance.NetworkClient as TORBETOR.IPDirector.Logic.LogicNetwork.ILogicNetworkClientInternal;
            }
        }

        /// <summary>
        /// A registry lookup again. From here to the end the two resolution styles are mixed, so
        /// read the getter body, not the property name, to know where a value comes from.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicSonyVtrProtocol.ILogicSonyStatic  SonyStatic
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicSonyVtrProtocol.ILogicSonyStatic>();
            }
        }
        
        
        public TORBETOR.IPDirector.Logic.LogicSoftwarePlayer.ILogicSoftwarePlayerStatic SoftwarePlayerStatic
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicSoftwarePlayer.ILogicSoftwarePlayerStatic>();
            }
        }
        
        
        /// <summary>
        /// Declared internal while its neighbours are public. The class itself is internal, so both
        /// are reachable only inside this assembly, and the difference does not change who can call
        /// it.
        /// </summary>
        internal TORBETOR.IPDirector.Logic.LogicSoftwarePlayerRemote.ILogicSoftwarePlayerHoster SoftwarePlayerHoster
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicSoftwarePlayerRemote.ILogicSoftwarePlayerHoster>();
            }
        }
        
        
        /// <summary>
        /// The logging association comes from the registry, while LoggingManager further down comes
        /// from the LogicStatic facade. The two are resolved through different paths.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicLogging.ILogicLoggingAssociation LoggingAssociation
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicLogging.ILogicLoggingAssociation>();
            }
        }

        public TORBETOR.IPDirector.Logic.LogicStatusPollingClient.ILogicStatusPollingClientInternal StatusPollingClient
        {
            get
            {
                // Same facade-and-narrow path as NetworkClient: the public status polling client
                // is cast with as to the internal interface, and the result is null if that
                // interface is not implemented.
                return LogicStatic.Instance.StatusPollingClient as TORBETOR.IPDirector.Logic.LogicStatusPollingClient.ILogicStatusPollingClientInternal;
            }
        }

        public TORBETOR.IPDirector.Logic.LogicBin.ILogicInternalBinManager Bin
        {
            get
            {
                // Bin and BinManagerStatic below evaluate the same expression. Both return the
                // same object as long as LogicStatic.Instance.BinManager gives the same object
                // between the two reads.
                return LogicStatic.Instance.BinManager as TORBETOR.IPDirector.Logic.LogicBin.ILogicInternalBinManager;
            }
        }

        /// <summary>
        /// ClipManager narrows the facade's clip manager, while Clip below is a registry lookup of
        /// ILogicClipStatic. The names are close, but the sources and interfaces differ.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicClip.ILogicClipManagerInternal ClipManager
        {
            get
            {
                return LogicStatic.Instance.ClipManager as TORBETOR.IPDirector.Logic.LogicClip.ILogicClipManagerInternal;
            }
        }
                
        public TORBETOR.IPDirector.Logic.LogicUserManager.ILogicUserManagerInternal UserManagerStatic
        {
            get
            {
                // The property name ends in Static, but the value comes from the facade's
                // UserManagerStatic property, narrowed to the internal user manager interface, not
                // from the registry.
                return LogicStatic.Instance.UserManagerStatic as TORBETOR.IPDirector.Logic.LogicUserManager.ILogicUserManagerInternal;
            }
        }
		
		/// <summary>
		/// Timestamp command settings sit in the LogicUserManager namespace but are still a
		/// registry lookup, unrelated to the facade path used by UserManagerStatic just above.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.ILogicTimeStampCommandSettingsStatic TimeStampCommandSettingsStatic
		{
			get
			{
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicUserManager.ILogicTimeStampCommandSettingsStatic>();
			}
		}

        /// <summary>
        /// AssetItem and Clip return the registry's objects under their LogicData interfaces with
        /// no narrowing. They are independent of the asset item notify and clip command accessors
        /// higher up.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicData.ILogicAssetItemStatic AssetItem
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicData.ILogicAssetItemStatic>();
            }
        }

        public TORBETOR.IPDirector.Logic.LogicData.ILogicClipStatic Clip
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicData.ILogicClipStatic>();
            }
        }

        public TORBETOR.IPDirector.Logic.LogicChannelManager.ILogicChannelManagerInternal ChannelManager
        {
            get
            {
                // Looks up the public ILogicChannelManager key and narrows the result to
                // ILogicChannelManagerInternal, in the same way as ThirdPartyMetadata. The result
                // is null if the registered object lacks the internal interface.
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicChannelManager.ILogicChannelManager>() as TORBETOR.IPDirector.Logic.LogicChannelManager.ILogicChannelManagerInternal;
            }
        }

        public TORBETOR.IPDirector.Logic.LogicSource.ILogicSourceStaticInternal SourceStatic
        {
            get
            {
                // Reads the facade's Source property, not a property named SourceStatic, and
                // narrows it to the internal source interface.
                return LogicStatic.Instance.Source as TORBETOR.IPDirector.Logic.LogicSource.ILogicSourceStaticInternal;
            }
        }

        /// <summary>
        /// This accessor and every one through VirtualElemStatic, except XTPlaylist, follow the
        /// facade-and-narrow path. Each can return null through the as cast even when the facade
        /// itself holds a value.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicMetaData.ILogicInternalMetaDataStatic MetaDataStatic
        {
            get
            {
                return LogicStatic.Instance.MetaDataStatic as TORBETOR.IPDirector.Logic.LogicMetaData.ILogicInternalMetaDataStatic;
            }
        }

        public TORBETOR.IPDirector.Logic.LogicBin.ILogicInternalBinManager BinManagerStatic
        {
            get
            {
                return LogicStatic.Instance.BinManager as TORBETOR.IPDirector.Logic.LogicBin.ILogicInternalBinManager;
            }
        }

        public TORBETOR.IPDirector.Logic.LogicPlaylist.ILogicPlaylistManagerInternal PlaylistManagerStatic
        {
            get
            {
                return LogicStatic.Instance.PlaylistManager as TORBETOR.IPDirector.Logic.LogicPlaylist.ILogicPlaylistManagerInternal;
            }
        }

        /// <summary>
        /// A registry lookup returned as the public interface with no narrowing, unlike
        /// PlaylistManagerStatic just above, which narrows a facade value.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicXTPlaylist.ILogicXTPlaylist XTPlaylist
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicXTPlaylist.ILogicXTPlaylist>();
            }
        }

        public TORBETOR.IPDirector.Logic.LogicEdl.ILogicEdlInternal Edl
        {
            get
            {
                return LogicStatic.Instance.Edl as TORBETOR.IPDirector.Logic.LogicEdl.ILogicEdlInternal;
            }
        }

        public TORBETOR.IPDirector.Logic.LogicLogging.ILogicInternalLoggingManager LoggingManager
        {
            get
            {
                return LogicStatic.Instance.LoggingManager as TORBETOR.IPDirector.Logic.LogicLogging.ILogicInternalLoggingManager;
            }
        }

        public TORBETOR.IPDirector.Logic.LogicKeyword.ILogicKeywordManagerInternal KeywordManager
        {
            get
            {
                return LogicStatic.Instance.KeywordManager as TORBETOR.IPDirector.Logic.LogicKeyword.ILogicKeywordManagerInternal;
            }
        }

        public TORBETOR.IPDirector.Logic.LogicXFile.ILogicXFileInternal XFile
        {
            get
            {
                return LogicStatic.Instance.XFile as TORBETOR.IPDirector.Logic.LogicXFile.ILogicXFileInternal;
            }
        }

        public TORBETOR.IPDirector.Logic.LogicAutoName.ILogicAutoNameInternal AutoName
        {
            get
            {
                return LogicStatic.Instance.AutoName as TORBETOR.IPDirector.Logic.LogicAutoName.ILogicAutoNameInternal;
            }
        }

        public TORBETOR.IPDirector.Logic.LogicVirtualElem.ILogicVirtualElemInternal VirtualElemStatic
        {
            get
            {
                return LogicStatic.Instance.VirtualElemStatic as TORBETOR.IPDirector.Logic.LogicVirtualElem.ILogicVirtualElemInternal;
            }
        }

        public TORBETOR.IPDirector.Logic.LogicRollManager.ILogicRollManagerStatic RollManagerStatic
        {
            get
            {
                // The as cast targets the same interface that the lookup already returns, so the
                // value is exactly what the registry gives for ILogicRollManagerStatic.
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicRollManager.ILogicRollManagerStatic>() as TORBETOR.IPDirector.Logic.LogicRollManager.ILogicRollManagerStatic;
            }
        }

		public TORBETOR.IPDirector.Logic.LogicAutoCompleteServer.ILogicLocalAutoCompleteServerInternal LocalAutoCompleteServerStatic
		{
			get
			{
				// The last accessor that looks up a public interface,
				// ILogicLocalAutoCompleteServer, and narrows it to the internal one. It returns
				// null when the registered server lacks ILogicLocalAutoCompleteServerInternal.
				return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicAutoCompleteServer.ILogicLocalAutoCompleteServer>() as TORBETOR.IPDirector.Logic.LogicAutoCompleteServer.ILogicLocalAutoCompleteServerInternal;
			}
		}

        /// <summary>
        /// Constructeur.
        /// </summary>
        private LogicStaticInternal()
            : base(TORBETOR.IPDirector.Infrastructure.FrameworkList.LogicFramework, "LogicStaticInternal")
        {
            // Runs once, during the type initialization that builds s_Instance, and fills the
            // static field read by IpClientGetDataNotifyStatic. The base constructor runs before
            // this body. Whatever this single lookup returns is what that accessor keeps
            // returning, because nothing else assigns the field. If this lookup or the base
            // constructor throws, the runtime raises a TypeInitializationException, and every
            // later use of the class fails the same way.
            m_ILogicIpClientGetDataNotifyStatic = (TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientGetDataNotifyStatic) m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientGetDataNotifyStatic>();
        }

    }
}
