/*
 * Plain data holder for a playlist's still mode, start mode, transition timer and start time code,
 * with no behaviour of its own.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class PLStartModeParam: ICtrlPLStartModeParam
    {
        public CIPRemoteConstants.ElemPlsStillMode StillMode {get; set;}
        public CIPRemoteConstants.ElemPlsStartMode StartMode {get; set;}
        public short TransitionTimer { get; set; }
        public TimeCode StartOnTime { get; set; }
    }
}
