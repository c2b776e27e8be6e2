/*
 * Common shape of a setting: an id, a Type, and both a default and a current value stored as
 * object, plus an IsGlobal flag.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicSettingBase
    {
        object DefaultValue { get; }
        bool IsGlobal { get; }
        Type Type { get; }
        object Value { get; set; }
        LogicSettings SettingID { get; set; }
    }
}
