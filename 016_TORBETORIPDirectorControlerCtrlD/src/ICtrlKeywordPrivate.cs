/*
 * Unlike most sibling interfaces, this one inherits three contracts, adding
 * ICtrlExchangeKeywordInternal, plus a get-only ILogicKeyword.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlKeywordPrivate : ICtrlKeywordInternal, ICtrlKeyword, ICtrlExchangeKeywordInternal
    {
        ILogicKeyword SourceKeyword { get; }
    }
}
