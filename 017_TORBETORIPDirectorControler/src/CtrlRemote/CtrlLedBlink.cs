/*
 * Lists LED blink modes; None is zero and so is the enum's default value.
 */
namespace TORBETOR.IPDirector.Controler.CtrlRemote
{
    internal enum CtrlLedBlink
    {
        None = 0,
        Slow = 1,
        Fast = 2,
    }
}
