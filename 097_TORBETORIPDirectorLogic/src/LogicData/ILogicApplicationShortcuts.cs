/*
 * Groups a list of user shortcut commands under the shortcut application target they belong to.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Logic.LogicUserManager;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicApplicationShortcuts
    {
        LogicShortcutApplicationTarget Application { get; set; }

        List<ILogicUserShortcutCommand> Shortcuts { get; set; }
    }
}
