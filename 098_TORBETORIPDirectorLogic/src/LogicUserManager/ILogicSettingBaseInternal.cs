namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// The logic layer's view of a user setting (SettingBase), beside its public ILogicSettingBase.
    /// </summary>
    internal interface ILogicSettingBaseInternal : ILogicSettingBase
    {
    }
}
