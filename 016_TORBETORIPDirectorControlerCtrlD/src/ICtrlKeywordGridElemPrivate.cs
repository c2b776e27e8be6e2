/*
 * Joins the internal and public keyword-grid element contracts and adds read-only access to an
 * ILogicKeywordGridElem.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlKeywordGridElemPrivate : ICtrlKeywordGridElemInternal, ICtrlKeywordGridElem
    {
        ILogicKeywordGridElem SourceKeywordGridItem { get; }
    }
}
