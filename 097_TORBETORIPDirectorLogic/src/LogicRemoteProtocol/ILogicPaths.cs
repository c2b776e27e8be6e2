using System.IO;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    /// <summary>
    /// all directories where application are stored
    /// to avoid finding again every object that might use this path
    /// </summary>
    internal interface ILogicPaths
    {
        /// <summary>
        /// Main directory for torbetor's programs
        /// </summary>
        DirectoryInfo BaseDir { get; set; }
        /// <summary>
        /// Cdm2Encoder's program directory
        /// </summary>
        DirectoryInfo Cdm2EncoderDir { get; set; }
        /// <summary>
        /// Databse's program directory
        /// </summary>
        DirectoryInfo DBDir { get; set; }
        /// <summary>
        /// Ip Api's program directory
        /// </summary>
        DirectoryInfo IpAPIDir { get; set; }
        /// <summary>
        /// IPDirector's program directory
        /// </summary>
        DirectoryInfo IPDirectorDir { get; set; }
        /// <summary>
        /// IPDirector's Service Manager program directory
        /// </summary>
        DirectoryInfo IPDirectorServiceManagerDir { get; set; }
        /// <summary>
        /// IPDrive's program directory
        /// </summary>
        DirectoryInfo IPDriveDir { get; set; }
        /// <summary>
        /// IPScheduler user part's directory
        /// </summary>
        DirectoryInfo IPSchedulerAgentDir { get; set; }
        /// <summary>
        /// ipschduler's program directory
        /// </summary>
        DirectoryInfo IPSchedulerDir { get; set; }
        /// <summary>
        /// IP Api's plugins directory
        /// </summary>
        DirectoryInfo PluginsDir { get; set; }
        /// <summary>
        /// Routage's user part program directory
        /// </summary>
        DirectoryInfo RoutageAgentDir { get; set; }
        /// <summary>
        /// Routage's program directory
        /// </summary>
        DirectoryInfo RoutageDir { get; set; }
        /// <summary>
        /// IPScheduler's scripts directory
        /// </summary>
        DirectoryInfo ScriptDir { get; set; }
        /// <summary>
        /// Remot Installer's setups directory
        /// </summary>
        DirectoryInfo SetupsDir { get; set; }
        /// <summary>
        /// IPDrive's Shuttle Config directory
        /// </summary>
        DirectoryInfo ShuttleDir { get; set; }
        /// <summary>
        /// SQL Database Sripts directory
        /// </summary>
        DirectoryInfo SQLDir { get; set; }
        /// <summary>
        /// SynchroDB Agent's directory
        /// </summary>
        DirectoryInfo SynchroDBAgentDir { get; set; }
        /// <summary>
        /// synchrodb's program directory
        /// </summary>
        DirectoryInfo SynchroDBDir { get; set; }
        /// <summary>
        /// Vtr Engine Agent user part program directory
        /// </summary>
        DirectoryInfo VtrEngineAgentDir { get; set; }
        /// <summary>
        /// Vtrr Engine's program directory
        /// </summary>
        DirectoryInfo VtrEngineDir { get; set; }
        /// <summary>
        /// RemoteInstaller's program directory
        /// </summary>
        DirectoryInfo RemoteInstallerDir { get; set; }
        /// <summary>
        /// Easy Setup's directory
        /// </summary>
        DirectoryInfo EasySetupConfiguratorDir { get; set; }
        /// <summary>
        /// User Manager's program directory
        /// </summary>
        DirectoryInfo UserManagerDir { get; set; }
        /// <summary>
        /// Looks up a directory or file by the _search name under _base.
        /// </summary>
        DirectoryInfo GetDirectory(DirectoryInfo _base, string _search);
        FileInfo GetFile(DirectoryInfo _base, string _search);
    }
}
