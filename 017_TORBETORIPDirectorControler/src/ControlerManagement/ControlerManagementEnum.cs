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
        /// <summary>
        /// Item is registered and may be disposed once its origins release it
        /// </summary>
        ReadyForDispose = 0x00000010,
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
        // Origins named by the views (146, 147), the setup controllers (022) and the dispatcher (023).
        FromGUI = View, CreatedByView = View, STATIC_VIEW = View, FrameWork = View,
        FROM_LAUNCHER = Controler, CONTROLEROTHERGUIDSENDMESSAGE = Controler,
        DEFAULT = All,
        VIEW = View, CONTROLLER = Controler, ORIGIN_CONTROL_DISPATCHER = Controler, ControlerManagement = Controler,
    }
}
