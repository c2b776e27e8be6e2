/*
 * Declares an internal list of exchange objects that pairs with a logic-layer exchange collection
 * and records the window, component and controller the drag-drop started from.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlExchangeObjectsInternal : IList<ICtrlExchangeObjectInternal>,
                                                       ICtrlDataBaseInternal<ILogicExchangeObjects>
    {
        Guid SourceWindow { get; set; }
        CtrlDragDropComponent SourceComponent { get; set; }
        ICtrlDragDropProvider SourceController { get; set; }
    }
}
