/*
 * Internal VTR item that is also an internal XT node tied to ILogicXTNode, with a Set method
 * taking another ICtrlVTRItem.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlVTRItemInternal : ICtrlVTRItem, ICtrlXTNodeInternal, ICtrlDataBaseInternal<ICtrlXTNodeInternal, ILogicXTNode>, IEquatable<ILogicXTNode>, ICtrlDataBaseInternal<ILogicXTNode>    
    {
        void Set(ICtrlVTRItem _obj);
    }
}
