/*
 * Joins ICtrlPLOSDConfigInternal and ICtrlPLOSDConfig into one assembly-internal interface.
 */
using System.Windows;
using System.Windows.Ink;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Logic.LogicData;
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Pload Private Interface
    /// </summary>
    internal interface ICtrlPLOSDConfigPrivate: ICtrlPLOSDConfigInternal, ICtrlPLOSDConfig
    {
        /// <summary>
        /// Only a getter is declared, so the ILogicPLOSDConfig can be read but not reassigned
        /// through this interface.
        /// </summary>
        ILogicPLOSDConfig SourcePLOSDConfig { get; }
    }
}
