using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// VTR Info Private Methods on Controller-Logic-Relation
    /// </summary>
    internal interface ICtrlVtrInfoPrivate: ICtrlVtrInfoInternal, ICtrlVtrInfo
    {
        /// <summary>
        /// Logic VTR info wrapped here; read-only.
        /// </summary>
        ILogicVtrInfo SourceVtrInfo { get; }
    }
}
