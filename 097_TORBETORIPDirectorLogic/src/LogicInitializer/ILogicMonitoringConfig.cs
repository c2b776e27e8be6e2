/*
 * Monitoring configuration section holding an application, port, login, password and a remoting
 * security switch, filled by Load from the application value and the network configuration data.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicMonitoringConfig : ILogicConfig
    {
        LogicApplicationList Application { get; set; }
        int Port {get; set; }

        string Login {get; set; }

        string Password { get; set; }

        bool EnableRemotingSecurity { get; set; }

        ReturnCode Load(LogicApplicationList _appName, ILogicNetConfigurationData _netConfigData);
    }
}
