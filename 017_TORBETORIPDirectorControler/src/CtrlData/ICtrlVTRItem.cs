using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicChannelManagerSL;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Interface ICtrlVTRItem
    /// </summary>
    internal interface ICtrlVTRItem : ICtrlXTNode, ICtrlCETreeNode, IComparable  
    {
        /// <summary>
        /// Attribut du VTRItem Lock
        /// </summary>
        CtrlLockType Lock
        {
            // A tape deck item is also a server tree node and a content tree node; Lock gives its
            // lock state.
            get;
            set;
        }
    }
}
