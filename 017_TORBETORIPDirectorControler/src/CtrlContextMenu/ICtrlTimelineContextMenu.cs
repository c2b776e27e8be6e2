/*
 * Timeline context menu. The timeline logic object is chosen by Guid and read back get-only, while
 * the caller sets the element type, the current object and the lock flag.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineSF;
using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlTimelineContextMenu : ICtrlContextMenuBase,
                                                  ICtrlLogicActionView
    {

        #region Properties
        ICtrlLogicTimelineSF CtrlLogicTimelineSF { get; }
        CtrlElementType ElementType { get; set; }
        /// <summary>
        /// Typed as object, so any element can be passed; ElementType tells which kind of element
        /// it is.
        /// </summary>
        object CurrentObject { get; set; }
        #endregion Properties

        #region Methods
        void SetCtrlLogicTimelineSF(System.Guid _CtrlLogicTimelineSFGuid);

        #endregion Methods
        
        bool IsLocked { get; set; }
    }
}
