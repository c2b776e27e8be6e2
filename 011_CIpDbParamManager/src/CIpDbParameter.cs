using System;
using System.Collections.Generic;

using IpdDataObject;

using Log.CLog;

namespace CIpDbParamManager
{
    /// <summary>
    /// Holds the parameters of the system in three layers. The dft constants are the defaults, the
    /// key constants are the names used in the IpDirectorParam.ini file, and the m_ fields are the
    /// current values. Setters store the value as given, with no range or null check.
    /// </summary>
    public class CIpDbParameter
    {
        #region default value

        //Boolean
        public const bool dftAutoArchiveProtectMedia = true;				// true : Media is Archive Protected
        public const bool dftAutoAssociatedClipAtStartUp = true;				// true : Indicate the IPD to create auto the edit point to start in automatic
        public const bool dftAutoClipToLog = true;				    			// true : Indicate the ClipID with the User notes
        public const bool dftAutoCreateUser = true;					            // true : Create automatically the user soon as we listen to his IP
        public const bool dftAutoDisconnect = false;					      // true : Disconnect Station IP after Time out
        public const bool dftAutoKeywordsToClip = true;				    		// true : Indicate the ClipID with the User keywords
        public const bool dftAutoLevelToClip = true;					        	// true : Indicate the ClipID with the User level
        public const bool dftAutoRefreshFilter = true;				    		// true : Indicate the IPD to refresh the Filter when user makes Add or Delete
        public const bool dftAutoRefreshTree = true;				    		// true : Indicate the IPD to refresh the Tree View when user makes Add or Delete
        public const bool dftHiLoMode = false;						                // true : Indicate the IPD to use Hi res files
        public const bool dftKeyword64 = false;						              // true : Indicate that the keyword length is 64 (128 either)
        public const bool dftNotifyAssociation = true;				    		// true : Indicate the IPD to notify user for each Out point creations
        public const bool dftUseDefault = true;						              // true : Indicate to use default path for import and export
        public const bool dftUseTextSearchBR = true;                // true : Use Bin Rules display or text search
        //Byte

        //Integer

        public const int dftAutoDisconnectTime = 180;			// Time in second  : before disconnect of a warm Station
        public const int dftMaxClipHistory = 50;				// Number of clip to be displayed in the last clip played
        public const int dftMaxNumberItems = 1000;			// Number of items to be displayed in the Log
        //String

        public const string dftCharCaseForKeywords = "CASE_SENSITIVE";
        /// <summary>
        /// A single semicolon character separates the fields in CSV files.
        /// </summary>
        public const string dftCSVDelimiter = ";";
        /// <summary>
        /// At 0, no IP clients are displayed.
        /// </summary>
        public const int dftNbClientIP = 0;									// Number of IP client to be displayed
        /// <summary>
        /// At 0, no XT units are displayed.
        /// </summary>
        public const int dftNbXT = 0;								  	  	// Number of XT to be displayed
        public const int dftSendToInterval = 15;								// Tempo
        /// <summary>
        /// A percentage from 0 to 100. The three sources (XT, CydaRia, Directory) each have their
        /// own threshold, and all three default to 20.
        /// </summary>
        public const int dftPercentXTToManaged = 20;						// Indicate the % to indicate a branch as managed ( XT )
        public const int dftPercentCydaRiaToManaged = 20; 					// Indicate the % to indicate a branch as managed ( Braveren )
        public const int dftPercentDirectoryToManaged = 20; 				// Indicate the % to indicate a branch ( Directory )
        public const int dftTimePeriod = 125;                                   // Period at which to trigger an event to update the status of the remote units etc...
        public const int dftTimePeriodSynchro = 125;                            // Period at which to trigger an event to update status of the local units
        public const string dftServiceLogin = "dvb"; 				// Login for the service
        /// <summary>
        /// Empty by default, so the service login is used with no password until one is set.
        /// </summary>
        public const string dftServicePassword = ""; 			// Password for the service
        /// <summary>
        /// In a C# literal each doubled backslash is a single one, so the runtime value starts with
        /// two backslashes, as a network share path does.
        /// </summary>
        public const string dftThumbnailsPath = "\\\\127.0.0.1\\thumbnails\\";	// Path to access the Network path
        public const string dftPerformanceCounterPath = "\\\\127.0.0.1\\";			// Path to the folder settings for the HDDs performance counters

        /// <summary>
        /// One default shared by all six custom fields in Reset.
        /// </summary>
        public const string dftCustomField = "";										// default user Custom field
        public const string dftAPIProxyAddress = "";				// default XPlay API Proxy Address
        public const string dftCydaRiaAPIPath = "";								// default CydaRia API Path
        public const string dftCydaRiaPortChan1 = "1111";							// default CydaRia port channel 1
        public const string dftCydaRiaPortChan2 = "1112";							// default CydaRia port channel 2
        public const string dftCydaRiaPortChan3 = "";								// default CydaRia port channel 3
        /// <summary>
        /// A byte like the other multiplicators, so it is limited to 0–255.
        /// </summary>
        public const byte dftMultiplicatorCydaRiaRec = 2;							// default Multiplicator for CydaRia Record items
        public const int dftHourHistory = 48;							// default time in hour we keep the history of unit activity
        public const bool dftSaveHistory = false;									// default value for saving (persistent) history of unit activity

        /// <summary>
        /// The three weights add up to 100 (50 + 35 + 15), so each one reads as a share in percent
        /// of the proxy selection. Keep the sum at 100 if one of them changes, or the shares no
        /// longer read as percentages.
        /// </summary>
        public const int dftAPIProxyCpuPonderation = 50;						// Ponderation of Cpu in the selection of the XPlay API proxy
        public const int dftAPIProxyMemoryPonderation = 35;					// Ponderation of Memory in the selection of the XPlay API proxy
        public const int dftAPIProxyOperationPonderation = 15;				// Ponderation of NbOpration in the selection of the XPlay API proxy

        /// <summary>
        /// The check interval (15 s) is three live bit periods (3 × 5 s). With that gap, a live
        /// service has written its live bit several times before any check looks for dead entries.
        /// If the check were faster than the update, a live entry could look stale.
        /// </summary>
        private const int dftManagingDuplicateCheckerTimerUpdateLiveBit = 5;//seconds between 2 managing duplicates liveBit updates in the database
        /// <summary>
        /// Private, so this value can be read only through Reset and the matching property.
        /// </summary>
        private const int dftManagingDuplicateCheckerTimerCheckManagingDuplicate = 15; //seconds between 2 managing duplicates monitoring DB search ( to cleanup dead ones ) Should be set higher than UpdateLiveBit above

        /// <summary>
        /// At 15 s this equals the check interval, so an entry can reach the timeout by the next
        /// check.
        /// </summary>
        private const int dftManagingDuplicateCheckerTimeoutForOldFiles = 15; // delay ( seconds ) after which a last_available_update file is considered


        public const byte dftMemoryPercentProxySelection = 70;						// Minimal memory in percentage to indicate a jason proxy items to be deletable

        // Priority multiplicating factors
        public const byte dftMultiplicatorConfig = 4;						// Multiplicator for Config items
        public const byte dftMultiplicatorCleaning = 4;						// Multiplicator for Cleaning items
        public const byte dftMultiplicatorRec = 4;							// Multiplicator for Record items
        public const byte dftMultiplicatorPlay = 1;							// Multiplicator for Play items
        public const byte dftMultiplicatorVtr = 1;							// Multiplicator for VTR items
        public const byte dftMultiplicatorCapacity = 4;						// Multiplicator for Storage space items
        public const byte dftMultiplicatorTimeLine = 2;						// Multiplicator for Timeline items
        public const byte dftMultiplicatorTcIn = 2;							// Multiplicator for TC IN items
        public const byte dftMultiplicatorInfoDB = 80;						// Multiplicator for InfoDB items
        public const byte dftMultiplicatorConfigSynchro = 4;				// Multiplicator for Config Synchro items
        public const byte dftMultiplicatorCleaningSynchro = 4;				// Multiplicator for Cleaning Synchro items
        public const byte dftMultiplicatorRecSynchro = 4;					// Multiplicator for Record items
        public const byte dftMultiplicatorPlaySynchro = 1;					// Multiplicator for Play Synchro items
        public const byte dftMultiplicatorCapacitySynchro = 4;				// Multiplicator for Storage Synchro space items
        public const byte dftMultiplicatorTimeLineSynchro = 2;				// Multiplicator for Timeline Synchro items
        public const byte dftMultiplicatorTcInSynchro = 2;					// Multiplicator for TC IN items
        public const byte dftMultiplicatorInfoDBSynchro = 80;				// Multiplicator for InfoDB Synchro items
        public const byte dftMultiplicatorCdm2ServerStatus = 4;				// Multiplicator for Cdm2 Server Status items
        /// <summary>
        /// When true, the system picks the priorities. When false, the user chooses them.
        /// </summary>
        public const bool dftSystemChoseMultiplicator = true;				// System choose priority False for user choose
        public const byte dftMultiplicatorCdm2EncoderStatus = 4;			// Multiplicator for Cdm2 Encoder Status items
        public const byte dftMultiplicatorXStream = 4;						// Multiplicator for XStream items
        public const byte dftMultiplicatorGpiIn = 8;						// Multiplicator for gpi in items
        public const byte dftMultiplicatorGpiOut = 8;						// Multiplicator for gpi out items
        public const byte dftMultiplicatorIpDirectorZalneVels = 4;		// Multiplicator for ipd info channels items
        public const byte dftMultiplicatorMulticamInformation = 16;			// Multiplicator for multicam information items
        public const int dft_TimeoutBeforeXMLUnitOffline = 30;				// Timeout before an XML Unit ( Lola ) goes Offline if not seeing anything
        public const int dft_MaxClientDB = 4;								// Maximum connections with Oracle makes sense to be defined 
        public const int dft_MaxLogger = 2;									// Maximum number of assigned logger stations 
        public const int dft_ConnectDBTimeOut = 5;							// Delay to timeout on database connection - in seconds
        public const string dft_XMLFileHistoryFolder = "";					// Path where history files are stored
        /// <summary>
        /// With three retries of 200 ms each, about 600 ms of unanswered pings pass before a unit
        /// is treated as failed (3 × 200).
        /// </summary>
        public const int dftPingTimeout = 200;								// Tiemout in ms of ping request
        public const int dftNumberOfPingBeforeFailure = 3;					// Number of ping request retry before considering the unit failed
        /// <summary>
        /// The increment of 300 % and the decrement of 30 % are applied over a nudge that lasts 250
        /// ms, from the duration default below.
        /// </summary>
        public const int dft_TimelineSpeedNudgingSpeedInc = 300;			// Speed increment in %
        public const int dft_TimelineSpeedNudgingSpeedDec = 30;				// Speed decrement in %
        public const int dft_TimelineSpeedNudgingDuration = 250;			// Delay in ms
        /// <summary>
        /// The right steps rise 100, 200, 300, 400, 600, 800, 1000, and each left step is the
        /// negative of the right step with the same number. Changing one side without the other
        /// makes jogging uneven between directions.
        /// </summary>
        public const int dft_BellaJogRight1 = 100;							// Speed Transition percent when jogging to the right1
        public const int dft_BellaJogRight2 = 200;							// Speed Transition percent when jogging to the right2
        public const int dft_BellaJogRight3 = 300;							// Speed Transition percent when jogging to the right3
        public const int dft_BellaJogRight4 = 400;							// Speed Transition percent when jogging to the right4
        public const int dft_BellaJogRight5 = 600;							// Speed Transition percent when jogging to the right5
        public const int dft_BellaJogRight6 = 800;							// Speed Transition percent when jogging to the right6
        public const int dft_BellaJogRight7 = 1000;							// Speed Transition percent when jogging to the right7
        public const int dft_BellaJogLeft1 = -100;							// Speed Transition percent when jogging to the Left1
        public const int dft_BellaJogLeft2 = -200;							// Speed Transition percent when jogging to the Left2
        public const int dft_BellaJogLeft3 = -300;							// Speed Transition percent when jogging to the Left3
        public const int dft_BellaJogLeft4 = -400;							// Speed Transition percent when jogging to the Left4
        public const int dft_BellaJogLeft5 = -600;							// Speed Transition percent when jogging to the Left5
        public const int dft_BellaJogLeft6 = -800;							// Speed Transition percent when jogging to the Left6
        public const int dft_BellaJogLeft7 = -1000;							// Speed Transition percent when jogging to the Left7



        public const int dftBin_MaxBinRules = 20;		// Indicate the number of bin visualisation from
        public const int dftTempo_BinRules = 15;		// Indicate the Tempo ( in seconds ) to refresh the Bin visualiser
        public const int dftTempo_RefreshDB = 5;		// Indicate the Tempo ( in seconds ) to refresh the Stations
        /// <summary>
        /// The comment on keyRoll_IRQDelay gives 4 s for this default.
        /// </summary>
        public const int dftRoll_IRQDelay = 4000;		// Default roll IRQ delay before state change ( in 1/25 of frame )
        /// <summary>
        /// Used only when no registration information is found.
        /// </summary>
        public const int dftDefaultMachineSerialNum = 1410;  // Serial number in case of no registration information found - 1410 is Bella A serial Number

        /// <summary>
        /// Only 0, 1 and 2 are named. The byte type alone does not keep out other values.
        /// </summary>
        public const byte dftAssociationClipElem = 0;       // 0 is CST, 1 is index, 2 RCKeyValueID
        public const int dftTimeStampCommandOffsetInField = 8;   // see xp_proto.h for a better documentation
        public const bool dftExcludeGrowingFilesFromTransfers = false;						//When true files that are in write state won't get imported
        public const int dftPostProcessDelayInSecond = 5;					// Delay in seconds in between 2 postprocess calls (high priority only)
        public const int dftMaxNLToManaged = 10;		// Indicate the number of bin at most to be dynamically assigned to a managed copy
        public const bool dftActivateIngestJobTimeout = true;   // true : Activate a job timeout for ingest jobs that cannot progress during some time.

        #endregion default value

        #region key of IpDirectorParam.ini file

        /// <summary>
        /// Key strings must match the names already written in IpDirectorParam.ini. Renaming one
        /// makes existing files fall back to the default for that setting.
        /// </summary>
        public const string keyAutoArchiveProtectMedia = "AutoArchiveProtectMedia"; //keyAutoArchiveProtectMedia is the key in IpDirectorParam.ini file - it concerns Media archiving for archiving service
        public const string keyAutoAssociatedClipAtStartUp = "AutoAssociatedClipAtStartUp"; //keyAutoAssociatedClipAtStartUp is the key in IpDirectorParam.ini file
        public const string keyAutoClipToLog = "AutoClipToLog";						 	/* Key for the default value */
        public const string keyAutoCreateUser = "AutoCreateUser";							/* Key for the default value */
        public const string keyAutoDisconnect = "AutoDisconnect";							/* Key for the default value */
        public const string keyAutoKeywordsToClip = "AutoKeywordsToClip";				/* Key for the default value */
        public const string keyAutoLevelToClip = "AutoLevelToClip";			  		/* Key for the default value */
        public const string keyAutoRefreshFilter = "AutoRefreshFilter";					/* Key for the default value */
        public const string keyAutoRefreshTree = "AutoRefreshTree";						  /* Key for the default value */
        public const string keyHiLoMode = "HiLoMode";												/* Key for the default value */
        /// <summary>
        /// The file key is the short name kw64, not the property name. Search for this text when
        /// tracing the setting in a file.
        /// </summary>
        public const string keyKeyword64 = "kw64";  												/* Key for the default value */
        public const string keyNotifyAssociation = "NotifyAssociation";			 	/* Key for the default value */
        public const string keyUseDefault = "UseDefault";										/* Key for the default value */
        /// <summary>
        /// The file key is the long name UseTextSearchBinRules, which differs from the constant and
        /// field name.
        /// </summary>
        public const string keyUseTextSearchBR = "UseTextSearchBinRules";
        public const string keyActivatePlaylistLiveBit = "ActivatePlaylistLiveBit";						/* Key for the default value */
        public const string keyPlaylistLiveBitFolder = "PlaylistLiveBitFolder";						/* Key for the default value */
        public const string keyAutoDisconnectTime = "AutoDisconnectTime"; 							/* Key for the default value */
        public const string keyMaxClipHistory = "MaxClipHistory";               /* Key for the default value */
        public const string keyMaxNumberItems = "MaxNumberItems";               /* Key for the default value */
        public const string keyCharCaseForKeywords = "CharCaseForKeywords";							/* Key for the default value */
        public const string keyCSVDelimiter = "CSVDelimiter";							              /* Key for the default value */
        public const string keyNbClientIP = "nbClientIP";												/* Key for the default value */
        public const string keyNbXT = "nbXT";																		/* Key for the default value */
        public const string keyNextClipMSListID = "NextClipMSListID";										/* Key for the default value */
        public const string keySendToInterval = "SendToInterval";							  		/* Key for the default value */
        public const string keyHourHistory = "HourHistory";													/* Key for the default value */
        public const string keySaveHistory = "SaveHistory";													/* Key for the default value */
        public const string keyPercentXTToManaged = "PercentXTToManaged";					// Key for the default value
        public const string keyPercentCydaRiaToManaged = "PercentCydaRiaToManaged";				/* Key for the default value */
        public const string keyPercentDirectoryToManaged = "PercentDirectoryToManaged";			 /* Key for the default value */
        public const string keyTimePeriod = "TimePeriod";								  			/* Key for the default value */
        public const string keyTimePeriodSynchro = "TimePeriodSynchro";									/* Key for the default value */
        public const string keyServiceLogin = "ServiceLogin";				  								/* Key for the default value */
        public const string keyServicePassword = "ServicePassword";				  								/* Key for the default value */
        public const string keyThumbnailsPath = "ThumbnailsPath";							  						/* Key for the default value */
        public const string keyPerformanceCounterPath = "PerformanceCounterPath";			  					/* Key for the default value */
        public const string keyTimeoutBeforeXMLUnitOffline = "TimeoutBeforeXMLUnitOffline";						/* Key for the default value */
        public const string keyMaxClientDB = "MaxClientDB";											   			/* Key for the default value */
        public const string keyMaxLogger = "MaxLogger";											   					/* Key for the default value */
        public const string keyConnectDBTimeOut = "ConnectDBTimeOut";					 						/* Key for the default value */

        public const string keyCustomField1 = "CustomField1";                                           /* Key for the default value */
        public const string keyCustomField2 = "CustomField2";                                           /* Key for the default value */
        public const string keyCustomField3 = "CustomField3";                                           /* Key for the default value */
        public const string keyCustomField4 = "CustomField4";                                           /* Key for the default value */
        public const string keyCustomField5 = "CustomField5";                                           /* Key for the default value */
        public const string keyCustomField6 = "CustomField6";                                           /* Key for the default value */

        public const string keyAPIProxyAddress = "APIProxyAddress";					/* Key for the default value */
        public const string keyCydaRiaAPIPath = "CydaRiaAPIPath";													/* Key for the default value */
        public const string keyCydaRiaPortChan1 = "CydaRiaPortChan1";												/* Key for the default value */
        public const string keyCydaRiaPortChan2 = "CydaRiaPortChan2";												/* Key for the default value */
        public const string keyCydaRiaPortChan3 = "CydaRiaPortChan3";												/* Key for the default value */
        public const string keyMultiplicatorCydaRiaRec = "CydaRiaPortChan4";									/* Key for the default value */
        public const string keyAPIProxyCpuPonderation = "APIProxyCpuPonderation";							/* Key for the integer default value */
        public const string keyAPIProxyMemoryPonderation = "APIProxyMemoryPonderation";				/* Key for the integer default value */
        public const string keyAPIProxyOperationPonderation = "APIProxyOperationPonderation";	/* Key for the integer default value */


        public const string keyTimelineSpeedNudgingSpeedInc = "TimelineSpeedNudgingSpeedInc";		/* Key for the integer default value */
        public const string keyTimelineSpeedNudgingSpeedDec = "TimelineSpeedNudgingSpeedDec";		/* Key for the integer default value */
        public const string keyTimelineSpeedNudgingDuration = "TimelineSpeedNudgingDuration";		/* Key for the integer default value */
        public const string keyMaxNLToManaged = "MaxNLToManaged";		/* Key for the integer default value */
        public const string keyBellaJogRight1 = "BellaJogRight1";		/* Key for the integer default value */
        public const string keyBellaJogRight2 = "BellaJogRight2";		/* Key for the integer default value */
        public const string keyBellaJogRight3 = "BellaJogRight3";		/* Key for the integer default value */
        public const string keyBellaJogRight4 = "BellaJogRight4";		/* Key for the integer default value */
        public const string keyBellaJogRight5 = "BellaJogRight5";		/* Key for the integer default value */
        public const string keyBellaJogRight6 = "BellaJogRight6";		/* Key for the integer default value */
        public const string keyBellaJogRight7 = "BellaJogRight7";		/* Key for the integer default value */
        public const string keyBellaJogLeft1 = "BellaJogLeft1";			/* Key for the integer default value */
        public const string keyBellaJogLeft2 = "BellaJogLeft2";			/* Key for the integer default value */
        public const string keyBellaJogLeft3 = "BellaJogLeft3";			/* Key for the integer default value */
        public const string keyBellaJogLeft4 = "BellaJogLeft4";			/* Key for the integer default value */
        public const string keyBellaJogLeft5 = "BellaJogLeft5";			/* Key for the integer default value */
        public const string keyBellaJogLeft6 = "BellaJogLeft6";			/* Key for the integer default value */
        public const string keyBellaJogLeft7 = "BellaJogLeft7";			/* Key for the integer default value */
        /// <summary>
        /// These three keys go with the private managing-duplicate defaults, so any change to them
        /// must keep the timing relation noted at those defaults.
        /// </summary>
        public const string keyManagingDuplicateCheckerTimerUpdateLiveBit = "ManagingDuplicateCheckerTimerUpdateLiveBit";			/* Key for the integer default value */
        public const string keyManagingDuplicateCheckerTimerCheckManagingDuplicate = "ManagingDuplicateCheckerTimerCheckManagingDuplicate";	/* Key for the integer default value */
        public const string keyManagingDuplicateCheckerTimeoutForOldFiles = "ManagingDuplicateCheckerTimeoutForOldFiles";					/* Key for the integer default value */
        public const string keyMultiplicatorConfig = "MultiplicatorConfig";											/* Key for the default value */
        public const string keyMultiplicatorCleaning = "MultiplicatorCleaning";									/* Key for the default value */
        public const string keyMultiplicatorRec = "MultiplicatorRec";												/* Key for the default value */
        public const string keyMultiplicatorPlay = "MultiplicatorPlay";											/* Key for the default value */
        public const string keyMultiplicatorVtr = "MultiplicatorVtr";												/* Key for the default value */
        public const string keyMultiplicatorCapacity = "MultiplicatorCapacity";									/* Key for the default value */
        public const string keyMultiplicatorTimeLine = "MultiplicatorTimeLine";						/* Key for the default value */
        public const string keyMultiplicatorTcIn = "MultiplicatorTcIn";											/* Key for the default value */
        public const string keyMultiplicatorInfoDB = "MultiplicatorInfoDB";										/* Key for the default value */
        public const string keyMultiplicatorConfigSynchro = "MultiplicatorConfigSynchro";						/* Key for the default value */
        public const string keyMultiplicatorCleaningSynchro = "MultiplicatorCleaningSynchro";					/* Key for the default value */
        public const string keyMultiplicatorRecSynchro = "MultiplicatorRecSynchro";							/* Key for the default value */
        public const string keyMultiplicatorPlaySynchro = "MultiplicatorPlaySynchro";							/* Key for the default value */
        public const string keyMultiplicatorCapacitySynchro = "MultiplicatorCapacitySynchro";	 				/* Key for the default value */
        public const string keyMultiplicatorTimeLineSynchro = "MultiplicatorTimeLineSynchro";				/* Key for the default value */
        public const string keyMultiplicatorTcInSynchro = "MultiplicatorTcInSynchro";							/* Key for the default value */
        public const string keyMultiplicatorInfoDBSynchro = "MultiplicatorInfoDBSynchro";			 			/* Key for the default value */
        public const string keyMultiplicatorCdm2ServerStatus = "MultiplicatorCdm2ServerStatus";				/* Key for the default value */
        public const string keyMultiplicatorCdm2EncoderStatus = "MultiplicatorCdm2EncoderStatus";			/* Key for the default value */
        public const string keyMultiplicatorXStream = "MultiplicatorXStream";							  		/* Key for the default value */
        public const string keyMultiplicatorGpiIn = "MultiplicatorGpiIn";												/* Key for the default value */
        public const string keyMultiplicatorGpiOut = "MultiplicatorGpiOut";												/* Key for the default value */
        public const string keyMultiplicatorIpDirectorZalneVels = "MultiplicatorIpDirectorZalneVels";			/* Key for the default value */
        public const string keyMultiplicatorMulticamInformation = "MultiplicatorMulticamInformation";					/* Key for the default value */
        public const string keySystemChoseMultiplicator = "SystemChoseMultiplicator";							/* Key for the default value */
        public const string keyActivateIngestJobTimeout = "ActivateIngestJobTimeout"; /* Key for the default value */
        public const string keyNet_RemoteInstallerMulticastAddress = "Net_RemoteInstallerMulticastAddress"; /* Key for the default value */
        public const string keyNet_RoutageMulticastAddress = "Net_RoutageMulticastAddress"; /* Key for the default value */
        public const string keyNet_IpdCommPort = "Net_IpdCommPort"; /* Key for the default value */
        public const string keyNet_IpDirectorCloseAppPort = "Net_IpDirctorCloseAppPort"; /* Key for the default value */
        public const string keyNet_IpSchedulerRemotePort = "Net_IpSchedulerRemotePort"; /* Key for the default value */
        public const string keyNet_RemoteInstallerClientPort = "Net_RemoteInstallerClientPort"; /* Key for the default value */
        public const string keyNet_RemoteInstallerServerPort = "Net_RemoteInstallerServerPort"; /* Key for the default value */
        public const string keyNet_RoutagePort = "Net_RoutagePort"; /* Key for the default value */
        public const string keyNet_RoutageRemotePort = "Net_RoutageRemotePort"; /* Key for the default value */
        public const string keyNet_RoutageUdpServerPort = "Net_RoutageUdpServerPort"; /* Key for the default value */
        public const string keyNet_SynchroDBRemotePort = "Net_SynchroDBRemotePort"; /* Key for the default value */
        public const string keyNet_VtrEngineRemotePort = "Net_VtrEngineRemotePort"; /* Key for the default value */
        public const string keyAutomaticExportLog = "AutomaticExportLog";				/* Key for the default value */
        public const string keyDefaultPageForClipRestore = "DefaultPageForClipRestore"; /* Key for the default value */
        public const string keyLoResAutoGenMode = "LoResAutoGenMode"; /* Key for the default value */
        public const string keyLoResAutoGenPath = "LoResAutoGenPath"; /* Key for the default value */
        public const string keyLoResAutoGenProfile = "LoResAutoGenProfile"; /* Key for the default value */
        public const string keyLoResDefaultPath = "LoResDefaultPath"; /* Key for the default value */
        public const string keyLoResDefaultProfile = "LoResDefaultProfile"; /* Key for the default value */
        public const string keyNearLineChanged = "NearLineChanged";             /*Key for the default value */
        public const string keyNet_RemoteInstallerInstallMultiCastAdr = "Net_RemoteInstallerInstallMultiCastAdr";

        public const string keySynchroMaximumNonSDTI = "SynchroMaximumNonSDTI"; /* Key for the default value */
        public const string keySynchroMaximumSDTI = "SynchroMaximumSDTI";		/* Key for the default value */
        public const string keySynchroOptimumNonSDTI = "SynchroOptimumNonSDTI"; /* Key for the default value */
        public const string keyXMLFileHistoryFolder = "XMLFileHistoryFolder";	/* Key for the default value */
        public const string keyPingTimeout = "PingTimeout";						/* Key for the default value */
        public const string keyNumberOfPingBeforeFailure = "NbOfPingBeforeFailure";	/* Key for the default value */
        
        public const string keyDB_GUID = "DB_GUID"; /* Key for the default value */
		public const string keyDefaultStreamID = "DefaultStreamID";	/* Key for the default value */
		public const string keyDefaultStreamType = "DefaultStreamType"; /* Key for the default value */
		
	 public const string keyMultiplicatorCapacityo = "MultiplicatorCapacityo";  /* Key for the default value */
	public const string keyNet_DriveDetectorPort = "Net_DriveDetectorPort"; /* Key for the default value */
	public const string keyNet_IPWSServicePort = "Net_IPWSServicePort"; /* Key for the default value */
	public const string keyNet_IPWSServicePortClient = "Net_IPWSServicePortClient"; /* Key for the default value */
	public const string keyNet_MonitoringServerPortEnd = "Net_MonitoringServerPortEnd"; /* Key for the default value */
	public const string keyNet_MonitoringServerPortStart = "Net_MonitoringServerPortStart"; /* Key for the default value */
	public const string keyNet_RemoteInstallerClientInstallPort = "Net_RemoteInstallerClientInstallPort"; /* Key for the default value */
	public const string keyNet_RemoteInstallerServerPortEnd = "Net_RemoteInstallerServerPortEnd"; /* Key for the default value */
	public const string keyNet_RemoteInstallerServerPortStart = "Net_RemoteInstallerServerPortStart"; /* Key for the default value */
    public const string keyNextClipFillAndKeyID = "NextClipFillAndKeyID"; /* Key for the default value */
    public const string keyNextPLMSListFillKeyID = "NextPLMSListFillKeyID"; /* Key for the default value */
	public const string keyNextPLMSListID = "NextPLMSListID"; /* Key for the default value */
	public const string keyRestartIPScheduler = "RestartIPScheduler"; /* Key for the default value */

    public const string keySystemChooseMultiplicator = "SystemChooseMultiplicator"; /* Key for the default value */
    public const string keyXMLUnitHistoryFileFolder = "XMLUnitHistoryFileFolder";	/* Key for the default value */
    public const string keyNet_SoftwarePlayerPort = "Net_SoftwarePlayerPort"; /* Key for the default value */
    public const string keyBin_MaxBinRules = "Bin_MaxBinRules"; /* Key for the default value */
    public const string keyTempo_BinRules = "Tempo_BinRules"; /* Key for the default value */
    public const string keyTempo_RefreshDB = "Tempo_RefreshDB"; /* Key for the default value */
    public const string keyRoll_IRQDelay = "Roll_IRQDelay"; /* Key for the default amount of time allowed for stabilization of lower level components after a change on the Roll Serial line - default 4s */
    public const string keyDefaultMachineSerialNum = "DefaultMachineSerialNum"; /* Key for the defautlt fake serial number value, in case of no registration information */

    public const string keyAssociationClipElemType = "AssociationClipElem"; /* Key for the default value */
    public const string keyTimeStampCommandOffsetInField = "TimeStampCommandOffsetInField"; /* Key for the default value */
    public const string keyExcludeGrowingFilesFromTransfers = "ExcludeGrowingFilesFromTransfers";		/* Key for the default value */
    public const string keyPostProcessDelayInSecond = "PostProcessDelayInSecond";   /* Key for the default value */
    #endregion key of IpDirectorParam.ini file

        #region class variable

        //Boolean
        private bool m_AutoArchiveProtectMedia;		// Indicate if we need to archive protect media file when archiving
        private bool m_AutoAssociatedClipAtStartUp; // indicate the IPD to create auto the edit point to start in automatic
        private bool m_AutoClipToLog; // indicate if we create automatically for a new clipID a user note
        private bool m_AutoCreateUser;  // indicate if we create the user automatically when receive a station ip
        private bool m_AutoDisconnect;  // indicate if we disconect automatically the stations ip or not
        private bool m_AutoKeywordsToClip;  // indicate if we create a new clipid and copy the user keywords during
        // a macro when to play a stop occurs
        private bool m_AutoLevelToClip;  // indicate if we create a new clipid and copy the user level during
        // a macro when to play a stop occurs
        private bool m_AutoRefreshFilter; // inform the IPScheduler server database to refresh the filter table
        private bool m_AutoRefreshTree;     // inform the IPScheduler server database to refresh the tree
        private bool m_HiLoMode;            // indicate if we use hi res files
        private bool m_Keyword64;           // Indicate the length of the keyword field
        private bool m_NotifyAssociation;	// Indicate to notify the message for each Out point push
        private bool m_UseDefault; // Indicate to use default path
        private bool m_useTextSearchBR;
        private bool m_ActivatePlaylistLiveBit;
        /// <summary>
        /// This int field sits in the Boolean group. Reset fills it from dftRoll_IRQDelay.
        /// </summary>
        private int m_Roll_IRQDelay;
        private int m_DefaultMachineSerialNum;
        private bool m_ExcludeGrowingFilesFromTransfers;
        private bool m_ActivateIngestJobTimeout;

        //Integer
        private int m_AutoDisconnectTime;			// Time in second  : before disconnect of a warm Station
        private int m_MaxClipHistory;					// Number of clip to be displayed in the last clip played

        private int m_MaxNumberItems;					// Number of items to be displayed in the Log

        //String
        private string m_CharCaseForKeywords;
        private string m_CSVDelimiter;
        private int m_NbClientIP;							// Number of IP client to be displayed
        private int m_NbXT;                   // Number of XT to be displayed
        private int m_SendToInterval;						// Tempo
        private int m_HourHistory;							// time in hour we keep the history of unit activity - default dftHourHistory
        /// <summary>
        /// Read together with m_HourHistory. At the default of 48, the history covers two days of
        /// unit activity.
        /// </summary>
        private bool m_SaveHistory;							// Save the history in a persistent file when Unit Broker quits - default = dftSaveHistory
        private int m_PercentXTToManaged;						// Indicate the % to indicate a piece of network as managed ( XT )
        private int m_PercentCydaRiaToManaged;						// Indicate the % to indicate a piece of network as managed ( Braveren )
        private int m_PercentDirectoryToManaged;						// Indicate the % to indicate a paiece of network ( Directory )
        private int m_TimePeriod;// indicate the tempo from the flyto function
        private int m_TimePeriodSynchro;	// indicate the tempo for stations ip synchro  ( Wharf up and down )
        private string m_ServiceLogin; // The login to access the services
        private string m_ServicePassword;			/* The password to access this service */
        private string m_ThumbnailsPath;					// path to access network
        private string m_PerformanceCounterPath;			// path to folder settings for HDDs performance counters
        private string m_PlaylistLiveBitFolder;
        private int m_TimeoutBeforeXMLUnitOffline;		// Timeout before an XML Unit ( Lola ) goes Offline if not seeing anything
        private int m_MaxClientDB;						// Number of max connections allowed with Oracle
        private int m_MaxLogger;						// number of max logger stations in the system
        private int m_ConnectDBTimeOut;
        private string m_XMLFileHistoryFolder;
        private int m_PingTimeout;
        private int m_NumberOfPingBeforeFailure;

        private int m_Bin_MaxBinRules;		// Indicate the number of bin visualisation from
        private int m_Tempo_BinRules;		// Indicate the Tempo ( in seconds ) to refresh the Bin visualiser
        private int m_Tempo_RefreshDB;		// Indicate the Tempo ( in seconds ) to refresh the Stations


        private string m_CustomField1;		/* User Custom field 1 */
        private string m_CustomField2;		/* User Custom field 2 */
        private string m_CustomField3;		/* User Custom field 3 */
        private string m_CustomField4;		/* User Custom field 4 */
        private string m_CustomField5;		/* User Custom field 5 */
        private string m_CustomField6;		/* User Custom field 6 */
        private string m_APIProxyAddress;           /* API Proxy Address */
        private string m_CydaRiaPortChan1;        /* CydaRia port channel 1 */
        private string m_CydaRiaPortChan2;         /* CydaRia port channel 2 */
        private string m_CydaRiaPortChan3;         /* CydaRia port channel 3 */
        private byte m_MultiplicatorCydaRiaRec;                    /* Multiplicator for CydaRia Record */
        private string m_CydaRiaAPIPath;           /* CydaRia API Path */
        private int m_APIProxyCpuPonderation;      /* Ponderation of CPU in the selection of the API proxy */
        private int m_APIProxyMemoryPonderation;  /* Ponderation of Memory in the selection of the API proxy */
        private int m_APIProxyOperationPonderation; /* Ponderation of Operations in the selection of the API proxy */


        // Define the continuous update of the liveBit variable in the managingDuplicate database.
        // It is supposed to be a sign of life of the IpDirector managingDuplicate Service
        private int m_ManagingDuplicateCheckerTimerUpdateLiveBit; // update the liveBit at each interval
        private int m_ManagingDuplicateCheckerTimerCheckManagingDuplicate; // Check automatically a ManagingDuplicate if exist in the database

        private int m_ManagingDuplicateCheckerTimeoutForOldFiles; // timeout parameter used for last_available_update file detection

        //Byte
        // Priority multiplicating factors
        private bool m_SystemChoseMultiplicator;		// System choose priority False for user choose

        private byte m_MultiplicatorCdm2ServerStatus;   // cdm2 server multiplicator
        private byte m_MultiplicatorCdm2EncoderStatus;  // cdm2 encoder multiplicator
        private byte m_MultiplicatorXStream;            // xstream unit multiplicator
        private byte m_MultiplicatorIpDirectorZalneVels; // ipd info channels multiplicator
        private byte m_MultiplicatorGpiIn;              // gpi in multiplicator
        private byte m_MultiplicatorGpiOut;             // gpi out multiplicator
        private byte m_MultiplicatorInfoDB;				// InfoDB Multiplicator

        private byte m_MultiplicatorConfig;				// Multiplicator for Config items
        private byte m_MultiplicatorRec;					// Multiplicator for Record items
        private byte m_MultiplicatorPlay;					// Multiplicator for Play items
        private byte m_MultiplicatorVtr;					// Multiplicator for VTR items
        private byte m_MultiplicatorCapacity;					// Multiplicator for Storage space items
        private byte m_MultiplicatorTimeLine;				// Multiplicator for Timeline items
        private byte m_MultiplicatorTcIn;						// Multiplicator for TC IN items
        private byte m_MultiplicatorMulticamInformation;    // Multiplicator for multicam information items

        /// <summary>
        /// Takes its default from dftAssociationClipElem, whose constant name differs from this
        /// field.
        /// </summary>
        private byte m_AssociationClipElemType;         // value used to get the clipElem (0 is CST, 1 is index, 2 RCKeyValueId)
        private int m_TimeStampCommandOffsetInField;       // see xp_proto.h for a better documentation
        /// <summary>
        /// Maps a byte key to a list of storage priorities. It stays null until it is assigned
        /// through the property.
        /// </summary>
        private System.Collections.Generic.Dictionary<byte, System.Collections.Generic.List<StoragePriority>> m_PriorityDictionnary; // Collection of priorities for the client

        #endregion class variable
        /// <summary>
        /// Declared after the class variable region ends, but Reset assigns it like any other
        /// field.
        /// </summary>
        private int m_PostProcessDelayInSecond;				// Delay in seconds in between 2 postprocess calls (high priority only)
        private int m_TimelineSpeedNudgingSpeedInc;			// Speed increment in %
        private int m_TimelineSpeedNudgingSpeedDec;			// Speed decrement in %
        private int m_TimelineSpeedNudgingDuration;			// Delay in ms
        private int m_BellaJogRight1;						// Speed Transition percent when jogging to the right1
        private int m_BellaJogRight2;						// Speed Transition percent when jogging to the right2
        private int m_BellaJogRight3;						// Speed Transition percent when jogging to the right3
        private int m_BellaJogRight4;						// Speed Transition percent when jogging to the right4
        private int m_BellaJogRight5;						// Speed Transition percent when jogging to the right5
        private int m_BellaJogRight6;						// Speed Transition percent when jogging to the right6
        private int m_BellaJogRight7;						// Speed Transition percent when jogging to the right7
        private int m_BellaJogLeft1;						// Speed Transition percent when jogging to the Left1
        private int m_BellaJogLeft2;						// Speed Transition percent when jogging to the Left2
        private int m_BellaJogLeft3;						// Speed Transition percent when jogging to the Left3
        private int m_BellaJogLeft4;						// Speed Transition percent when jogging to the Left4
        private int m_BellaJogLeft5;						// Speed Transition percent when jogging to the Left5
        private int m_BellaJogLeft6;						// Speed Transition percent when jogging to the Left6
        private int m_BellaJogLeft7;						// Speed Transition percent when jogging to the Left7
        private int m_MaxNLToManaged;	//	Indicate the number of bin at most to be dynamically assigned to a managed copy


        #region Properties

        //Boolean
        public bool AutoArchiveProtectMedia
        {
            set { m_AutoArchiveProtectMedia = value; }
            get { return m_AutoArchiveProtectMedia; }
        }

        public bool AutoAssociatedClipAtStartUp
        {
            set { m_AutoAssociatedClipAtStartUp = value; }
            get { return m_AutoAssociatedClipAtStartUp; }
        }

        public bool AutoClipToLog
        {
            set { m_AutoClipToLog = value; }
            get { return m_AutoClipToLog; }
        }

        public bool AutoCreateUser
        {
            set { m_AutoCreateUser = value; }					/* label by left value */
            get { return m_AutoCreateUser; }					/* Label to display as 'keyAutoCreateUser' */
        }

        public bool AutoDisconnect
        {
            set { m_AutoDisconnect = value; }
            get { return m_AutoDisconnect; }
        }

        public bool AutoKeywordsToClip
        {
            set { m_AutoKeywordsToClip = value; }
            get { return m_AutoKeywordsToClip; }
        }

        public bool AutoLevelToClip
        {
            set { m_AutoLevelToClip = value; }
            get { return m_AutoLevelToClip; }
        }

        public bool AutoRefreshFilter
        {
            set { m_AutoRefreshFilter = value; }
            get { return m_AutoRefreshFilter; }
        }

        public bool AutoRefreshTree
        {
            set { m_AutoRefreshTree = value; }
            get { return m_AutoRefreshTree; }
        }

        public bool HiLoMode
        {
            set { m_HiLoMode = value; }
            get { return m_HiLoMode; }
        }

        public bool Keyword64
        {
            set { m_Keyword64 = value; }
            get { return m_Keyword64; }
        }

        public bool NotifyAssociation
        {
            set { m_NotifyAssociation = value; }
            get { return m_NotifyAssociation; }
        }

        public bool UseDefault
        {
            set { m_UseDefault = value; }
            get { return m_UseDefault; }

        }

        public bool UseTextSearchBinRules
        {
            set { m_useTextSearchBR = value; }
            get { return m_useTextSearchBR; }

        }

        public bool ActivatePlaylistLiveBit
        {
            set { m_ActivatePlaylistLiveBit = value; }
            get { return m_ActivatePlaylistLiveBit; }
        }

        //Integer
        public int Roll_IRQDelay
        {
            get
            {
                return m_Roll_IRQDelay;
            }
            set
            {
                m_Roll_IRQDelay = value;
            }
        }

        public int DefaultMachineSerialNum
        {
            set { m_DefaultMachineSerialNum = value; }
            get { return m_DefaultMachineSerialNum; }
        }

        public bool ExcludeGrowingFilesFromTransfers
        {
            set { m_ExcludeGrowingFilesFromTransfers = value; }
            get { return m_ExcludeGrowingFilesFromTransfers; }
        }

        public bool ActivateIngestJobTimeout
        {
            get { return m_ActivateIngestJobTimeout; }
            set { m_ActivateIngestJobTimeout = value; }
        }

        public int AutoDisconnectTime
        {
            set { m_AutoDisconnectTime = value; }
            get { return m_AutoDisconnectTime; }
        }

        public int MaxClipHistory
        {
            set { m_MaxClipHistory = value; }
            get { return m_MaxClipHistory; }
        }

        public int MaxNumberItems
        {
            set { m_MaxNumberItems = value; }
            get { return m_MaxNumberItems; }
        }

        //String
        public string CharCaseForKeywords
        {
            set { m_CharCaseForKeywords = value; }
            get { return m_CharCaseForKeywords; }
        }

        public string CSVDelimiter
        {
            set { m_CSVDelimiter = value; }
            get { return m_CSVDelimiter; }
        }

        public int NbClientIP
        {
            set { m_NbClientIP = value; }
            get { return m_NbClientIP; }
        }

        public int NbXT
        {
            set { m_NbXT = value; }
            get { return m_NbXT; }
        }

        public int SendToInterval
        {
            set { m_SendToInterval = value; }
            get { return m_SendToInterval; }
        }

        public int HourHistory
        {
            set { m_HourHistory = value; }
            get { return m_HourHistory; }
        }

        public bool SaveHistory
        {
            set { m_SaveHistory = value; }
            get { return m_SaveHistory; }
        }

        public int PercentXTToManaged
        {
            set { m_PercentXTToManaged = value; }
            get { return m_PercentXTToManaged; }
        }

        public int PercentCydaRiaToManaged
        {
            set { m_PercentCydaRiaToManaged = value; }
            get { return m_PercentCydaRiaToManaged; }
        }

        public int PercentDirectoryToManaged
        {
            set { m_PercentDirectoryToManaged = value; }
            get { return m_PercentDirectoryToManaged; }
        }

        public int TimePeriod
        {
            set { m_TimePeriod = value; }								/* label by left value */
            get { return m_TimePeriod; }								/* Label to display as 'keyTimePeriod' */
        }

        public int TimePeriodSynchro
        {
            set { m_TimePeriodSynchro = value; }
            get { return m_TimePeriodSynchro; }
        }

        public string ServiceLogin
        {
            set { m_ServiceLogin = value; }
            get { return m_ServiceLogin; }
        }

        public string ServicePassword
        {
            get { return m_ServicePassword; }
            set { m_ServicePassword = value; }
        }

        public string ThumbnailsPath
        {
            set { m_ThumbnailsPath = value; }
            get { return m_ThumbnailsPath; }

        }

        public string PerformanceCounterPath
        {
            set { m_PerformanceCounterPath = value; }
            get { return m_PerformanceCounterPath; }

        }

        public string PlaylistLiveBitFolder
        {
            get { return m_PlaylistLiveBitFolder; }
            set { m_PlaylistLiveBitFolder = value; }
        }

        public int TimeoutBeforeXMLUnitOffline
        {
            set { m_TimeoutBeforeXMLUnitOffline = value; }
            get { return m_TimeoutBeforeXMLUnitOffline; }
        }

        public int MaxClientDB
        {
            set { m_MaxClientDB = value; }
            get { return m_MaxClientDB; }
        }

        public int MaxLogger
        {
            set { m_MaxLogger = value; }
            get { return m_MaxLogger; }
        }

        public int ConnectDBTimeOut
        {
            set { m_ConnectDBTimeOut = value; }
            get { return m_ConnectDBTimeOut; }
        }

        public string XMLFileHistoryFolder
        {
            set { m_XMLFileHistoryFolder = value; }
            get { return m_XMLFileHistoryFolder; }
        }

        public int PingTimeout
        {
            set { m_PingTimeout = value; }
            get { return m_PingTimeout; }
        }

        public int NumberOfPingBeforeFailure
        {
            set { m_NumberOfPingBeforeFailure = value; }
            get { return m_NumberOfPingBeforeFailure; }
        }

        public int Bin_MaxBinRules
        {
            set { m_Bin_MaxBinRules = value; }
            get { return m_Bin_MaxBinRules; }
        }

        public int Tempo_BinRules
        {
            set { m_Tempo_BinRules = value; }
            get { return m_Tempo_BinRules; }
        }

        public int Tempo_RefreshDB
        {
            set { m_Tempo_RefreshDB = value; }
            get { return m_Tempo_RefreshDB; }
        }

        public string CustomField1
        {
            get { return m_CustomField1; }
            set { m_CustomField1 = value; }
        }

        public string CustomField2
        {
            get { return m_CustomField2; }
            set { m_CustomField2 = value; }
        }

        public string CustomField3
        {
            get { return m_CustomField3; }
            set { m_CustomField3 = value; }
        }

        public string CustomField4
        {
            get { return m_CustomField4; }
            set { m_CustomField4 = value; }
        }

        public string CustomField5
        {
            get { return m_CustomField5; }
            set { m_CustomField5 = value; }
        }

        public string CustomField6
        {
            get { return m_CustomField6; }
            set { m_CustomField6 = value; }
        }

        public string APIProxyAddress
        {
            get { return m_APIProxyAddress; }
            set { m_APIProxyAddress = value; }
        }

        public string CydaRiaPortChan1
        {
            get { return m_CydaRiaPortChan1; }
            set { m_CydaRiaPortChan1 = value; }
        }

        public string CydaRiaPortChan2
        {
            get { return m_CydaRiaPortChan2; }
            set { m_CydaRiaPortChan2 = value; }
        }

        public string CydaRiaPortChan3
        {
            get { return m_CydaRiaPortChan3; }
            set { m_CydaRiaPortChan3 = value; }
        }

        public byte MultiplicatorCydaRiaRec
        {
            get { return m_MultiplicatorCydaRiaRec; }
            set { m_MultiplicatorCydaRiaRec = value; }
        }

        public string CydaRiaAPIPath
        {
            get { return m_CydaRiaAPIPath; }
            set { m_CydaRiaAPIPath = value; }
        }

        public int APIProxyCpuPonderation
        {
            set { m_APIProxyCpuPonderation = value; }						/* label by left value */
            get { return m_APIProxyCpuPonderation; }					/* Label to display as 'keyAPIProxyCpuPonderation' */
        }

        public int APIProxyMemoryPonderation
        {
            set { m_APIProxyMemoryPonderation = value; }					/* label by left value */
            get { return m_APIProxyMemoryPonderation; }					/* Label to display as 'keyAPIProxyMemoryPonderation' */
        }

        public int APIProxyOperationPonderation
        {
            set { m_APIProxyOperationPonderation = value; }		/* label by left value */
            get { return m_APIProxyOperationPonderation; }
        }

        public int ManagingDuplicateCheckerTimerUpdateLiveBit
        {
            set { m_ManagingDuplicateCheckerTimerUpdateLiveBit = value; }
            get { return m_ManagingDuplicateCheckerTimerUpdateLiveBit; }
        }

        public int ManagingDuplicateCheckerTimerCheckManagingDuplicate
        {
            set { m_ManagingDuplicateCheckerTimerCheckManagingDuplicate = value; }
            get { return m_ManagingDuplicateCheckerTimerCheckManagingDuplicate; }
        }

        public int ManagingDuplicateCheckerTimeoutForOldFiles
        {
            set { m_ManagingDuplicateCheckerTimeoutForOldFiles = value; }
            get { return m_ManagingDuplicateCheckerTimeoutForOldFiles; }
        }

        public int PostProcessDelayInSecond
        {
            set { m_PostProcessDelayInSecond = value; }
            get { return m_PostProcessDelayInSecond; }
        }

        //Byte

        public byte MultiplicatorCdm2ServerStatus
        {
            get { return m_MultiplicatorCdm2ServerStatus; }
            set { m_MultiplicatorCdm2ServerStatus = value; }
        }

        /// <summary>
        /// The spelling Chose matches keySystemChoseMultiplicator. The key file also has
        /// keySystemChooseMultiplicator, and the two are separate strings.
        /// </summary>
        public bool SystemChoseMultiplicator
        {
            set { m_SystemChoseMultiplicator = value; }
            get { return m_SystemChoseMultiplicator; }

        }

        public byte MultiplicatorCdm2EncoderStatus
        {
            get { return m_MultiplicatorCdm2EncoderStatus; }
            set { m_MultiplicatorCdm2EncoderStatus = value; }
        }

        public byte MultiplicatorXStream
        {
            get { return m_MultiplicatorXStream; }
            set { m_MultiplicatorXStream = value; }
        }

        public byte MultiplicatorIpDirectorZalneVels
        {
            get { return m_MultiplicatorIpDirectorZalneVels; }
            set { m_MultiplicatorIpDirectorZalneVels = value; }
        }

        public byte MultiplicatorGpiIn
        {
            get { return m_MultiplicatorGpiIn; }
            set { m_MultiplicatorGpiIn = value; }
        }

        public byte MultiplicatorGpiOut
        {
            get { return m_MultiplicatorGpiOut; }
            set { m_MultiplicatorGpiOut = value; }
        }

        public byte MultiplicatorInfoDB
        {
            set { m_MultiplicatorInfoDB = value; }					/* label by left value */
            get { return m_MultiplicatorInfoDB; }					/* Label to display as 'keyMultiplicatorInfoDB' */

        }

        public byte MultiplicatorConfig
        {
            set { m_MultiplicatorConfig = value; }					/* label by left value */
            get { return m_MultiplicatorConfig; }					/* Label to display as 'keyMultiplicatorConfig' */
        }

        public byte MultiplicatorRec
        {
            set { m_MultiplicatorRec = value; }						/* label by left value */
            get { return m_MultiplicatorRec; }						/* Label to display as 'keyMultiplicatorRec' */
        }

        public byte MultiplicatorPlay
        {
            set { m_MultiplicatorPlay = value; }						/* label by left value */
            get { return m_MultiplicatorPlay; }						/* Label to display as 'keyMultiplicatorPlay' */
        }

        public byte MultiplicatorVtr
        {
            set { m_MultiplicatorVtr = value; }							/* label by left value */
            get { return m_MultiplicatorVtr; }							/* Label to display as 'keyMultiplicatorVtr' */
        }

        public byte MultiplicatorCapacity
        {
            get { return m_MultiplicatorCapacity; }	/* Label to display as 'keyMultiplicatorCapacity' */
            set { m_MultiplicatorCapacity = value; }					/* label by left value */
        }

        public byte MultiplicatorTimeLine
        {
            set { m_MultiplicatorTimeLine = value; }				/* label by left value */
            get { return m_MultiplicatorTimeLine; }					/* Label to display as 'keyMultiplicatorTimeLine' */
        }

        public byte MultiplicatorTcIn
        {
            set { m_MultiplicatorTcIn = value; }							/* label by left value */
            get { return m_MultiplicatorTcIn; }					/* Label to display as 'keyMultiplicatorTcIn' */
        }

        public byte MultiplicatorMulticamInformation
        {
            get { return m_MultiplicatorMulticamInformation; }
            set { m_MultiplicatorMulticamInformation = value; }
        }

        public byte AssociationClipElemType
        {
            set { m_AssociationClipElemType = value; }                      /* label by left value */
            get { return m_AssociationClipElemType; }                       /* Label to display as 'keyAssociationClipElem' */
        }

        public int TimeStampCommandOffsetInField
        {
            set { m_TimeStampCommandOffsetInField = value; }                      /* label by left value */
            get { return m_TimeStampCommandOffsetInField; }                       /* Label to display as 'keyTimeStampCommandOffsetInField' */
        }

        /// <summary>
        /// Returns the stored dictionary itself, so changes made by the caller show up here too.
        /// </summary>
        public Dictionary<byte, List<StoragePriority>> PriorityDictionnary //StorPro
        {
            set { m_PriorityDictionnary = value; }                      /* label by left value */
            get { return m_PriorityDictionnary; }                       /* Label to display as 'PriorityDictionnary' */
        }

        public int TimelineSpeedNudgingSpeedInc
        {
            set { m_TimelineSpeedNudgingSpeedInc = value; }				/* label by left value */
            get { return m_TimelineSpeedNudgingSpeedInc; }					/* Label to display as 'keyTimelineSpeedNudgingSpeedInc' */
        }

        public int TimelineSpeedNudgingSpeedDec
        {
            set { m_TimelineSpeedNudgingSpeedDec = value; }				/* label by left value */
            get { return m_TimelineSpeedNudgingSpeedDec; }					/* Label to display as 'keyTimelineSpeedNudgingSpeedDec' */
        }

        public int TimelineSpeedNudgingDuration
        {
            set { m_TimelineSpeedNudgingDuration = value; }				/* label by left value */
            get { return m_TimelineSpeedNudgingDuration; }					/* Label to display as 'keyTimelineSpeedNudgingDuration' */
        }

        public int BellaJogRight1
        {
            set { m_BellaJogRight1 = value; }										/* label by left value */
            get { return m_BellaJogRight1; }										/* Label to display as 'keyBellaJogRight1' */
        }

        public int BellaJogRight2
        {
            set { m_BellaJogRight2 = value; }										/* label by left value */
            get { return m_BellaJogRight2; }										/* Label to display as 'keyBellaJogRight2' */
        }

        public int BellaJogRight3
        {
            set { m_BellaJogRight3 = value; }										/* label by left value */
            get { return m_BellaJogRight3; }										/* Label to display as 'keyBellaJogRight3' */
        }

        public int BellaJogRight4
        {
            set { m_BellaJogRight4 = value; }										/* label by left value */
            get { return m_BellaJogRight4; }										/* Label to display as 'keyBellaJogRight4' */
        }

        public int BellaJogRight5
        {
            set { m_BellaJogRight5 = value; }										/* label by left value */
            get { return m_BellaJogRight5; }										/* Label to display as 'keyBellaJogRight5' */
        }

        public int BellaJogRight6
        {
            set { m_BellaJogRight6 = value; }										/* label by left value */
            get { return m_BellaJogRight6; }										/* Label to display as 'keyBellaJogRight6' */
        }

        public int BellaJogRight7
        {
            set { m_BellaJogRight7 = value; }										/* label by left value */
            get { return m_BellaJogRight7; }										/* Label to display as 'keyBellaJogRight7' */
        }

        public int BellaJogLeft1
        {
            set { m_BellaJogLeft1 = value; }									/* label by left value */
            get { return m_BellaJogLeft1; }										/* Label to display as 'keyBellaJogLeft1' */
        }

        public int BellaJogLeft2
        {
            set { m_BellaJogLeft2 = value; }									/* label by left value */
            get { return m_BellaJogLeft2; }										/* Label to display as 'keyBellaJogLeft2' */
        }

        public int BellaJogLeft3
        {
            set { m_BellaJogLeft3 = value; }									/* label by left value */
            get { return m_BellaJogLeft3; }										/* Label to display as 'keyBellaJogLeft3' */
        }

        public int BellaJogLeft4
        {
            set { m_BellaJogLeft4 = value; }									/* label by left value */
            get { return m_BellaJogLeft4; }										/* Label to display as 'keyBellaJogLeft4' */
        }

        public int BellaJogLeft5
        {
            set { m_BellaJogLeft5 = value; }									/* label by left value */
            get { return m_BellaJogLeft5; }										/* Label to display as 'keyBellaJogLeft5' */
        }

        public int BellaJogLeft6
        {
            set { m_BellaJogLeft6 = value; }									/* label by left value */
            get { return m_BellaJogLeft6; }										/* Label to display as 'keyBellaJogLeft6' */
        }

        public int BellaJogLeft7
        {
            set { m_BellaJogLeft7 = value; }									/* label by left value */
            get { return m_BellaJogLeft7; }										/* Label to display as 'keyBellaJogLeft7' */
        }

        public int MaxNLToManaged
        {
            set { m_MaxNLToManaged = value; }									/* label by left value */
            get { return m_MaxNLToManaged; }										/* Label to display as 'keyMaxNLToManaged' */
        }

        #endregion Properties


        /// <summary>
        /// A field initializer runs before the constructor body, so this value is already 90 when
        /// the constructor's Reset logs an exception.
        /// </summary>
        private int m_LogType = 90;	// To define the log type for this object

        #region CIpDbParameter
        /// <summary>
        /// Builds a parameter set that holds every default. Reset does the work. An exception from
        /// it is logged and swallowed, so the caller still gets an instance, possibly only partly
        /// filled.
        /// </summary>
        public CIpDbParameter()
        {
            /*---------------------------------------------------------------------
            Constructor
            ---------------------------------------------------------------------*/
            try
            {
                this.Reset();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion CIpDbParameter


        #region Reset
        /// <summary>
        /// Puts the defaults back over the current values. Settings read from the parameter file
        /// are lost, so any reload has to run after this call, not before it. An exception is only
        /// logged, so fields assigned before the failure keep their defaults and the rest keep
        /// their old values.
        /// </summary>
        public void Reset()
        {
            try
            {
                //Boolean
                m_AutoArchiveProtectMedia = dftAutoArchiveProtectMedia;
                m_AutoAssociatedClipAtStartUp = dftAutoAssociatedClipAtStartUp;
                m_AutoClipToLog = dftAutoClipToLog;
                m_AutoCreateUser = dftAutoCreateUser;
                m_AutoDisconnect = dftAutoDisconnect;
                m_AutoKeywordsToClip = dftAutoKeywordsToClip;
                m_AutoLevelToClip = dftAutoLevelToClip;
                m_AutoRefreshFilter = dftAutoRefreshFilter;
                m_AutoRefreshTree = dftAutoRefreshTree;
                m_HiLoMode = dftHiLoMode;
                m_Keyword64 = dftKeyword64;
                m_NotifyAssociation = dftNotifyAssociation;
                m_UseDefault = dftUseDefault;
                m_useTextSearchBR = dftUseTextSearchBR;
                //Integer
                m_AutoDisconnectTime = dftAutoDisconnectTime;
                m_MaxClipHistory = dftMaxClipHistory;
                m_MaxNumberItems = dftMaxNumberItems;
                //String
                m_CharCaseForKeywords = dftCharCaseForKeywords;
                m_CSVDelimiter = dftCSVDelimiter;
                m_ServiceLogin = dftServiceLogin;
                m_ServicePassword = dftServicePassword;
                m_ThumbnailsPath = dftThumbnailsPath;
                m_PerformanceCounterPath = dftPerformanceCounterPath;
                m_CustomField1 = dftCustomField;
                m_CustomField2 = dftCustomField;
                m_CustomField3 = dftCustomField;
                m_CustomField4 = dftCustomField;
                m_CustomField5 = dftCustomField;
                m_CustomField6 = dftCustomField;
                m_APIProxyAddress = dftAPIProxyAddress;
                m_CydaRiaAPIPath = dftCydaRiaAPIPath;
                m_CydaRiaPortChan1 = dftCydaRiaPortChan1;
                m_CydaRiaPortChan2 = dftCydaRiaPortChan2;
                m_CydaRiaPortChan3 = dftCydaRiaPortChan3;
                m_MultiplicatorCydaRiaRec = dftMultiplicatorCydaRiaRec;
                m_APIProxyCpuPonderation = dftAPIProxyCpuPonderation;
                m_APIProxyMemoryPonderation = dftAPIProxyMemoryPonderation;
                m_APIProxyOperationPonderation = dftAPIProxyOperationPonderation;
                // managingDuplicate timings-information in seconds
                m_ManagingDuplicateCheckerTimerUpdateLiveBit = dftManagingDuplicateCheckerTimerUpdateLiveBit;
                m_ManagingDuplicateCheckerTimerCheckManagingDuplicate = dftManagingDuplicateCheckerTimerCheckManagingDuplicate;
                m_ManagingDuplicateCheckerTimeoutForOldFiles = dftManagingDuplicateCheckerTimeoutForOldFiles;

                // Priority multiplicating factors
                m_MultiplicatorConfig = dftMultiplicatorConfig;
                m_MultiplicatorRec = dftMultiplicatorRec;
                m_MultiplicatorPlay = dftMultiplicatorPlay;
                m_MultiplicatorVtr = dftMultiplicatorVtr;
                m_MultiplicatorCapacity = dftMultiplicatorCapacity;
                m_MultiplicatorTimeLine = dftMultiplicatorTimeLine;
                m_MultiplicatorTcIn = dftMultiplicatorTcIn;
                m_MultiplicatorInfoDB = dftMultiplicatorInfoDB;

                m_MultiplicatorCdm2ServerStatus = dftMultiplicatorCdm2ServerStatus;
                m_SystemChoseMultiplicator = dftSystemChoseMultiplicator;
                m_MultiplicatorCdm2EncoderStatus = dftMultiplicatorCdm2EncoderStatus;
                m_MultiplicatorXStream = dftMultiplicatorXStream;
                m_MultiplicatorGpiIn = dftMultiplicatorGpiIn;
                m_MultiplicatorGpiOut = dftMultiplicatorGpiOut;
                m_MultiplicatorMulticamInformation = dftMultiplicatorMulticamInformation;
                m_MultiplicatorIpDirectorZalneVels = dftMultiplicatorIpDirectorZalneVels;
                m_NbClientIP = dftNbClientIP;
                m_NbXT = dftNbXT;
                m_SendToInterval = dftSendToInterval;
                m_PercentXTToManaged = dftPercentXTToManaged;
                m_PercentCydaRiaToManaged = dftPercentCydaRiaToManaged;
                m_PercentDirectoryToManaged = dftPercentDirectoryToManaged;
                m_TimePeriod = dftTimePeriod;
                m_TimePeriodSynchro = dftTimePeriodSynchro;
                m_HourHistory = dftHourHistory;
                m_SaveHistory = dftSaveHistory;
                m_TimeoutBeforeXMLUnitOffline = dft_TimeoutBeforeXMLUnitOffline;
                m_MaxClientDB = dft_MaxClientDB;
                m_MaxLogger = dft_MaxLogger;
                m_ConnectDBTimeOut = dft_ConnectDBTimeOut;
                m_XMLFileHistoryFolder = dft_XMLFileHistoryFolder;
                m_PingTimeout = dftPingTimeout;
                m_NumberOfPingBeforeFailure = dftNumberOfPingBeforeFailure;

                m_Bin_MaxBinRules = dftBin_MaxBinRules;
                m_Tempo_BinRules = dftTempo_BinRules;
                m_Tempo_RefreshDB = dftTempo_RefreshDB;
                m_Roll_IRQDelay = dftRoll_IRQDelay;
                m_DefaultMachineSerialNum = dftDefaultMachineSerialNum;

                m_AssociationClipElemType = dftAssociationClipElem;
                m_TimeStampCommandOffsetInField = dftTimeStampCommandOffsetInField;
                m_ExcludeGrowingFilesFromTransfers = dftExcludeGrowingFilesFromTransfers;
                m_PostProcessDelayInSecond = dftPostProcessDelayInSecond;
                m_ActivateIngestJobTimeout = dftActivateIngestJobTimeout;

                m_TimelineSpeedNudgingDuration = dft_TimelineSpeedNudgingDuration;
                m_TimelineSpeedNudgingSpeedDec = dft_TimelineSpeedNudgingSpeedDec;
                m_TimelineSpeedNudgingSpeedInc = dft_TimelineSpeedNudgingSpeedInc;
                m_BellaJogLeft1 = dft_BellaJogLeft1;
                m_BellaJogLeft2 = dft_BellaJogLeft2;
                m_BellaJogLeft3 = dft_BellaJogLeft3;
                m_BellaJogLeft4 = dft_BellaJogLeft4;
                m_BellaJogLeft5 = dft_BellaJogLeft5;
                m_BellaJogLeft6 = dft_BellaJogLeft6;
                m_BellaJogLeft7 = dft_BellaJogLeft7;
                m_BellaJogRight1 = dft_BellaJogRight1;
                m_BellaJogRight2 = dft_BellaJogRight2;
                m_BellaJogRight3 = dft_BellaJogRight3;
                m_BellaJogRight4 = dft_BellaJogRight4;
                m_BellaJogRight5 = dft_BellaJogRight5;
                m_BellaJogRight6 = dft_BellaJogRight6;
                m_BellaJogRight7 = dft_BellaJogRight7;

                // Reset never assigns m_PriorityDictionnary, m_PlaylistLiveBitFolder,
                // m_ActivatePlaylistLiveBit or the MultiplicatorCleaning and Synchro defaults.
                // Those fields keep whatever was last set, which after construction is null, false
                // or 0.
                m_MaxNLToManaged = dftMaxNLToManaged;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion Reset

    }
}
