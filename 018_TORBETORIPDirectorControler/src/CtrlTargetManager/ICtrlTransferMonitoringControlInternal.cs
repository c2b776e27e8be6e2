/*
 * Internal extension of ICtrlTransferMonitoringControl that gives controller code a readable and
 * writable list of ILogicLayoutTag objects.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlTargetManager
{
    internal interface ICtrlTransferMonitoringControlInternal : ICtrlTransferMonitoringControl
    {
        List<ILogicLayoutTag> Tags
        {
            get;
            set;
        }
    }
}
