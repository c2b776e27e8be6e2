/*
 * Save parameters mapping LogicSettings keys to boxed object values, plus FireEvent. The
 * dictionary holds at most one value per setting.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicSaveUserSettingsParams : ILogicActionParamsBase
    {
        Dictionary<LogicSettings, object> Settings { get; set; }
        bool FireEvent { get; set; }
    }
}
