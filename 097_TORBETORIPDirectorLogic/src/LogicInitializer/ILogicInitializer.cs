/*
 * Contract for the object that initializes an application's infrastructure and logic layers and
 * reports on them. Events signal when the infrastructure is initialized and when the IPDP,
 * database or application list state changes, and read-only flags report each connection.
 * InitializeInfrastructure and InitializeLogic both take the application name, which AppName
 * exposes. The monitoring properties give queue lengths and database instance counts, and
 * GetNotConnectedErrorMessageWithDetail returns a message key paired with its arguments.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigSection;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicInitializer
    {
        event IPEvent<ILogicInitializer, bool>.IPEventEventHandler eInfrastructureInitialized;
        event IPEvent<ILogicInitializer, bool>.IPEventEventHandler eIPDPConnectedChanged;
        event IPEvent<ILogicInitializer, bool>.IPEventEventHandler eDBConnectedChanged;
        event IPEvent<ILogicInitializer, bool>.IPEventEventHandler eApplicationListChanged;

        Int32 Monitoring_DataBufferInQueueLenght { get; }
        Int32 Monitoring_DataBufferInQueueHighPriorityLenght { get; }
        Int32 Monitoring_DataBufferOutQueueLenght { get; }
        Int32 Monitoring_DataBufferOutArrayLenght { get; }
        Int32 Monitoring_DB_NbInstance { get; }
        Int32 Monitoring_DB_MaxConnection { get; }

        /// <summary>
        /// Keyed by section type; PerformanceCouter and PerformanceCounter share the value 4, so
        /// both names reach the same entry.
        /// </summary>
        Dictionary<LogicConfigSectionType, ILogicConfig> Configurations { get; }

        ILogicNetConfigurationData NetConfigurationData { get; }

        SettingsConfigSection SettingsSection { get; }

        Boolean LoadCDBColumnFromIPBrowseSelectedColumnTable { get; }
        Boolean IsIPDPConnected { get; }

        Boolean IsDBConnected { get; }

        Boolean IsConnectedToSynchro { get; }

        Boolean IsConnectedToIPScheduler { get; }

        Boolean IsConnectedToVTR { get; }

        Boolean IsConnectedToXT { get; }

        /// <summary>
        /// This is an int rather than a bool, so it can carry more than two states; each bool after
        /// it switches one module.
        /// </summary>
        int IsLicenceValid { get; set; }
        bool ControlPanel { get; set; }
        bool DBExplorer { get; set; }
        bool IngestScheduler { get; set; }
        bool IPLogger { get; set; }
        bool IPTimeline { get; set; }
        bool KeywordGrid { get; set; }
        bool KeywordList { get; set; }
        bool Keywords { get; set; }
        bool RecorderPanel { get; set; }
        bool VTRCtrlPanel { get; set; }

        LogicApplicationList AppName { get; }

        ReturnCode InitializeInfrastructure(LogicApplicationList _appName);

        ReturnCode InitializeLogic(LogicApplicationList _appName);

        Boolean RegisterMonitoring();

        ReturnCodeGeneric<KeyValuePair<String, Object[]>> GetNotConnectedErrorMessageWithDetail();

        Boolean DragDropIntoBinCreatesSubClip { get; }

        Boolean AvoidDragDropGrowingClipsIntoBin { get; }

        Boolean RemoveElemFromBinDeletesElem { get; }
    }
}
