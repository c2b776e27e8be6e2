/*
 * Extends the action logic interface with one Init method that takes the owning window's Guid.
 */
using System;
using System.Windows.Controls;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlLogicWaitingFormSL
{
    internal interface ICtrlLogicWaitingFormSL : ICtrlLogicActionSL
    {
        //Methods
        void Init(Guid _windowsOwner);
    }
}
