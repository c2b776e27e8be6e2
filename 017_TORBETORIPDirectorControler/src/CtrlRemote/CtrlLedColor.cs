/*
 * Lists LED colors; Off is zero and so is the enum's default value, and Unknown comes last.
 */
namespace TORBETOR.IPDirector.Controler.CtrlRemote
{
    internal enum CtrlLedColor
    {
        Off = 0,
        Green = 1,
        Red = 2,
        Unknown = 3,
    }
}
