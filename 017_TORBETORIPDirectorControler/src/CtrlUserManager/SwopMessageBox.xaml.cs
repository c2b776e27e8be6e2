/*
 * Lists the SwopMsgBoxChoice options as byte values: apply-and-clear 0, swop 1 and cancel 2.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlUserManager
{
    internal enum SwopMsgBoxChoice : byte
    {
        ApplyAndClearOtherCommand = 0,
        SwopCommand = 1,
        CancelCommand = 2
    }
}
