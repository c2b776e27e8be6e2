using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Definition des Privat-Controllers für SettingsBase
    /// werden zur zeit die Verbindungen Controller - Logic geführt
    /// </summary>
    internal interface ICtrlSettingBasePrivate<T>: ICtrlSettingBaseInternal<T>, ICtrlSettingBase<T>
    {
        /// <summary>
        /// Logic setting wrapped here, typed as the non-generic base whatever T the controller
        /// uses; read-only.
        /// </summary>
        ILogicSettingBase SourceSettingBase { get; }        
    }    
}
