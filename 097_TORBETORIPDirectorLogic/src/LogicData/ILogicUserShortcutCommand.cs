using System;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What UserShortcutCommand offers through this interface.
    /// </summary>
    internal interface ILogicUserShortcutCommand
    {
        int Key { get; set; }
        bool Updated { get; set; }
        LogicShortcutCommand Command { get; set; }
    }
}
