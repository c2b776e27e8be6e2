/*
 * Database configuration section that is also a background task and announces when its
 * asynchronous initialization completes. It holds connection settings, a timeout, the expected
 * version and a period, and Load fills them from the database and versions sections.
 * GetConfigSection hands back the database section through an out parameter.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicDatabaseConfig : ILogicConfig, ILogicNonGuiWorkingTask, ILogicAsynchInit
    {
        string ServerName { get; set; }
        string DatabaseName { get; set; }
        string Username { get; set; }
        string Password { get; set; }
        int Timeout { get; set; }
        string DatabaseVersion { get; set; }        
        int IntPeriod { get; set; }
        string ExternalLogType { get; set; }
        bool VerifyIPEngine { get; set; }

        ReturnCode Load(DatabaseConfigSection _dbConfig, VersionsConfigSection _versions);

        ReturnCode GetConfigSection(out DatabaseConfigSection _Section);
    }
}
