/*
 * Log configuration section and background task that holds the log directory; Load takes the
 * application and an optional LogConfigSection, which is null when omitted.
 */
using System.IO;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection;
namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicLogConfig : ILogicConfig, ILogicNonGuiWorkingTask
    {
        DirectoryInfo LogPath { get; set; }
        
        ReturnCode Load(LogicApplicationList _appName, LogConfigSection _logConfig = null);
    }
}
