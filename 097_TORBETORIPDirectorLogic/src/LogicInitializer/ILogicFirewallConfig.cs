/*
 * Configuration section that holds an application name, filled by Load from the application list
 * value.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigSection;
namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicFirewallConfig : ILogicConfig
    {
        string AppName {get; set;}

        ReturnCode Load(LogicApplicationList _appName);
    }
}
