/*
 * Internal contract pairing one channel info with a PLOSD mode and a global OSD mode, both types
 * nested in CtrlLogicUserManagerSF.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlChannelPLOSDMode
    {
        ICtrlChannelInfo ChannelInfo { get; set; }
        CtrlLogicUserManagerSF.CtrlPLOSDMode PLOSDMode { get; set; }
        CtrlLogicUserManagerSF.CtrlGlobalOSDMode GlobalOSDMode { get; set; }
    }
}
