using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What TimeStampedSettings offers through this interface.
    /// </summary>
    internal interface ILogicTimeStampedSettingsInternal : ILogicTimeStampedSettings
    {
        Dictionary<LogicTimeStampCommandSettingsType, uint> Settings { get; set; }
    }
}
