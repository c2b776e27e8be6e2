/*
 * Network configuration section that holds a database server, database name and credentials filled
 * by Load from a database section, and that announces when its asynchronous initialization
 * completes.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{

    interface ILogicNetConfigurationConfig : ILogicConfig, ILogicAsynchInit
    {
        string ServerName { get; set; }
        string DatabaseName { get; set; }
        string Username { get; set; }
        string Password { get; set; }

        ReturnCode Load(DatabaseConfigSection _dbConfig);
    }
}
