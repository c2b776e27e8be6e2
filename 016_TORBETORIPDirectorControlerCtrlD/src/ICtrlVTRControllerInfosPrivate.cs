/*
 * Combines the internal and public VTR controller info contracts into one interface visible only
 * inside this assembly.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Prvat Controller / Logic Relation
    /// </summary>
    internal interface ICtrlVTRControllerInfosPrivate: ICtrlVTRControllerInfosInternal, ICtrlVTRControllerInfos
    {
        /// <summary>
        /// The returned type is ILogicVTRControllerInfos, and only a getter is declared.
        /// </summary>
        ILogicVTRControllerInfos SourceVTRController { get; }
    }
}
