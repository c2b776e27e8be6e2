using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    /// <summary>
    /// Shortcut settings; which application gets the global shortcuts.
    /// </summary>
    interface ILogicShortcutsConfig : ILogicConfig
    {
        /// <summary>
        /// Gets or sets the global shortcut application target
        /// </summary>
        LogicShortcutApplicationTarget GlobalShortcutApplicationTarget { get; set; }

        /// <summary>
        /// Loads the configuration
        /// </summary>
        /// <param name="_appName">Application number</param>
        /// <returns>ReturnCode</returns>
        ReturnCode Load(LogicApplicationList _appName);
    }
}
