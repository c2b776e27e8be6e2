/*
 * How a clip recurs. OneShot is zero, Repeat is one and RepeatEvery is two.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal enum ClipFrequencyEnum
    {
        OneShot,
        Repeat,
        RepeatEvery
    }
}
