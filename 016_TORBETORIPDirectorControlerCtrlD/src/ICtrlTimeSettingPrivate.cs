/*
 * Joins ICtrlTimeSettingInternal and ICtrlTimeSetting and adds a member typed on the logic layer.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlTimeSettingPrivate : ICtrlTimeSettingInternal, ICtrlTimeSetting
    {
        /// <summary>
        /// Get-only, so code holding this interface can read the ILogicTimeSetting but not set it.
        /// </summary>
        ILogicTimeSetting SourceTimeSetting { get; }
    }

    
}
