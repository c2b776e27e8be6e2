/*
 * Defines two int-backed option enums with explicit values: a GigE copy type and a bin send mode.
 */
namespace TORBETOR.IPDirector.Controler.CtrlContextMenu {
    internal enum CtrlCopyGigEType : int {
        CopyByGigE = 0,
        FlattenToXT = 1,
    }

    public enum CtrlSendBinMode : int {
        Normal = 0,
        SendOnlyClips = 1,
        CreateAndSendEDL = 2,
    }
}
