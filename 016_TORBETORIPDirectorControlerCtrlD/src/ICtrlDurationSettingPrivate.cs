/*
 * Merges the internal and public duration-setting controller contracts and adds a getter for an
 * ILogicDurationSetting, so code inside this assembly can reach the logic object.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDurationSettingPrivate : ICtrlDurationSettingInternal, ICtrlDurationSetting
    {
        ILogicDurationSetting SourceDurationSetting { get; }
    }
}
