using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Input of ResetTimeStampedSettingsAction, which needs none.
    /// </summary>
    internal interface ILogicResetTimeStampedSettingsParams : ILogicActionParamsBase
    {
    }
}
