/*
 * Joins ICtrlLogInternal and ICtrlLog and adds a get-only property returning an ILogicLog.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlLogPrivate: ICtrlLogInternal, ICtrlLog
    {
        ILogicLog SourceLog { get; }        
    }
}
