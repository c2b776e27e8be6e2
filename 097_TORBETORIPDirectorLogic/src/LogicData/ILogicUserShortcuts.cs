using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What UserShortcuts offers through this interface.
    /// </summary>
    internal interface ILogicUserShortcuts
    {
        List<ILogicApplicationShortcuts> Shortcuts { get; set; }
    }
}
