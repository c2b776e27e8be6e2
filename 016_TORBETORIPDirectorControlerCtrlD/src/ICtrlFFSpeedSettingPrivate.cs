/*
 * Joins both fast-forward speed setting contracts and adds read-only access to an
 * ILogicFFSpeedSetting.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlFFSpeedSettingPrivate : ICtrlFFSpeedSettingInternal, ICtrlFFSpeedSetting
    {
        ILogicFFSpeedSetting SourceFFSpeedSetting { get; }
    }
}
