/*
 * Merges the internal and public keyword list source item contracts and adds a getter for an
 * ILogicKeywordListSourceItem.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlKeywordListSourceItemPrivate: ICtrlKeywordListSourceItemInternal, ICtrlKeywordListSourceItem
    {
        ILogicKeywordListSourceItem SourceKeywordListSourceItem { get; }
    }
}
