/*
 * Parameters that wrap a single ILogicTimeStampedSettings object for a save action.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicSaveTimeStampedSettingsParams : ILogicActionParamsBase
    {
        ILogicTimeStampedSettings Settings { get; set; }
    }
}
