/*
 * Disposable configuration section for memory dumps: a dump directory plus flags for dumping on an
 * unhandled exception, dumping on quit and reusing one dump file. Load takes the application, the
 * log configuration and an optional settings section.
 */
using System;
using System.IO;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigSection;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicMemoryDump : ILogicConfig, IDisposable
    {
        DirectoryInfo DumpPath { get;set; }
        bool DumpOnUnhandledException { get;set; }
        bool DumpOnQuit { get; set; }
        bool ReuseDumpFile { get; set; }

        ReturnCode Load(LogicApplicationList _appName, ILogicLogConfig _logConfig, SettingsConfigSection _settingsConfig = null);
    }
}
