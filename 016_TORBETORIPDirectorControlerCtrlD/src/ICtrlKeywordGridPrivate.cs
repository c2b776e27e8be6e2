/*
 * Merges both keyword-grid controller contracts and adds a get-only property returning an
 * ILogicKeywordGrid.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlKeywordGridPrivate : ICtrlKeywordGridInternal, ICtrlKeywordGrid
    {
        ILogicKeywordGrid SourceKeywordGrid { get; }
    }
}
