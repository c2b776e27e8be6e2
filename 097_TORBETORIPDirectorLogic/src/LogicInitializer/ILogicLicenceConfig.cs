/*
 * Configuration section that runs as a background task and holds flags for local and floating
 * licences; Load fills them for a given application.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigSection;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicLicenceConfig : ILogicConfig, ILogicNonGuiWorkingTask
    {
        bool UseLocalLicences { get; set; }
        bool UseFloatingLicences { get; set; }

        ReturnCode Load(LogicApplicationList _appName);
    }
}
