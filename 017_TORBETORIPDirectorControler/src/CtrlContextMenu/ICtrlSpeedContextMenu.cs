/*
 * Speed context menu that can work with a timeline logic object or a VTR controller logic object.
 * Each one is selected by its own Guid setter and read back through a get-only property.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

using TORBETOR.IPDirector.Controler.CtrlLogicVTRControllerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineSF;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlSpeedContextMenu : ICtrlContextMenuBase,
                                               ICtrlLogicActionView
    {

        #region Properties
        ICtrlLogicTimelineSF CtrlLogicTimelineSF { get; }
        ICtrlLogicVTRControllerSF CtrlLogicVTRControllerSF { get; }
        /// <summary>
        /// Callers can set this directly, unlike the two logic properties above, which change only
        /// through the Set methods.
        /// </summary>
        bool NegativeSpeeds { get; set; }

        #endregion Properties

        #region Methods
        void SetCtrlLogicTimelineSF(System.Guid _CtrlLogicTimelineSFGuid);
        void SetCtrlLogicVTRControllerSF(System.Guid _CtrlLogicVTRControllerSF);

        #endregion Methods


        #region Commands
        ICommand SpeedCommand { get; }
        ICommand CustomSpeedCommand { get; }
        #endregion Commands
    }
}
