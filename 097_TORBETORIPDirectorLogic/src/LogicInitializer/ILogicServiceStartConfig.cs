/*
 * Configuration section whose Load takes no arguments and returns a ReturnCode.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicServiceStartConfig : ILogicConfig
    {
        ReturnCode Load();
    }
}
