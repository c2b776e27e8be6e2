/*
 * Byte kind of clipboard action. Copy is zero and Cut is one.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal enum CtrlClipBoardActionType : byte
    {
        Copy,
        Cut
    }
}
