/*
 * Internal side of timeline replace settings, adding a Clone that returns another internal
 * settings object.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlTleReplaceSettingsInternal : ICtrlTleReplaceSettings, ICtrlDataBaseInternal<ILogicTleReplaceSettings>
    {
        ICtrlTleReplaceSettingsInternal Clone();
    }
}
