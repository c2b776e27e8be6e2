/*
 * Declares the view-model contract for a find-blank panel. The panel receives a timeline logic
 * object's Guid through SetCtrlLogicTimelineSFGuid, exposes a read-only Duration, and offers Close
 * and double-click commands.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    interface ICtrlFindBlank : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        #region public Commands

        #region Interface

        System.Windows.Input.ICommand CloseCommand { get; }
        
        void SetCtrlLogicTimelineSFGuid(Guid _CtrlLogicTimelineSFGuid);

        TimeCodeGlobalInfo Duration { get; }

        System.Windows.Input.ICommand DoubleClickCommand { get; }

        #endregion Interface

        #endregion public Commands
    }
}
