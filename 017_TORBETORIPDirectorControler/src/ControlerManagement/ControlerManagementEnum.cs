using System;
using System.Linq;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.ControlerManagement
{
    /// <summary>
    /// States of an item
    /// </summary>
    enum ControlerManagementItemState
    {
        /// <summary>
        /// No specific state
        /// </summary>
        None = 0,
        /// <summary>
        /// Item is in construction
        /// </summary>
        Initializing = 0x00000001,
        /// <summary>
        /// Item is created
        /// </summary>
        Initialized = 0x00000002,
        /// <summary>
        /// Only applicable for ILogicProcessController
        /// </summary>
        Sleeping = 0x00000004,
        /// <summary>
        /// Item is disposed
        /// </summary>
        Disposed = 0x00000008,
    }
    /// <summary>
    /// Origin of a call to an item
    /// </summary>
    [Flags]
    enum ControlerManagementItemOrigin
    {
        /// <summary>
        /// Called from neither VIEW nor LogicLayer
        /// </summary>
        None = 0x00000000,
        /// <summary>
        /// Called from View
        /// </summary>
        View = 0x00000001,
        /// <summary>
        /// Called from LogicLayer
        /// </summary>
        Controler = 0x00000002,
        /// <summary>
        /// Called from both View and LogicLayer
        /// </summary>
        All = View | Controler,
    }
}
