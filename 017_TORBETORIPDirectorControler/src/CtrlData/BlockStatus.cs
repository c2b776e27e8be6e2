/*
 * Recording states of a block. Unknown is -1, so default(BlockStatus) is Scheduled.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public enum BlockStatus
    {
        Unknown = -1,
        Scheduled,
        Recording,
        Recorded,
        OnError,
        RecordedWithError
    }
}
