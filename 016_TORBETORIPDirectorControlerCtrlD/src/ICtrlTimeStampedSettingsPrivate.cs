/*
 * Merges both time-stamped settings contracts into one interface that code outside this assembly
 * cannot name.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlTimeStampedSettingsPrivate: ICtrlTimeStampedSettingsInternal, ICtrlTimeStampedSettings
    {
        /// <summary>
        /// Read-only access to an ILogicTimeStampedSettings.
        /// </summary>
        ILogicTimeStampedSettings SourceTimeStampedSettings { get; }
    }
}
