/*
 * Extends the public keyword panel contract with internal members; the panel also acts as keyword
 * listener, logic-action view and activable exchange object.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlKeywordList
{
    internal interface ICtrlKeywordPanelInternal : ICtrlKeywordPanel, ICtrlExchangeKeywordListener, ICtrlLogicActionView, ICtrlExchangeActivable
    {
        /// <summary>
        /// Settable, so implementers can replace the whole collection; each element is seen through
        /// its exchange, internal and logic keyword types.
        /// </summary>
        ICtrlObservableCollectionInternal<ICtrlExchangeKeyword, ICtrlExchangeKeywordInternal, TORBETOR.IPDirector.Logic.LogicData.ILogicKeyword> Keywords { get; set; }

        bool IsSomeoneInterestedInKeyword { get; }
    }
}
