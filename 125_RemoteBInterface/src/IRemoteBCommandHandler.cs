/*
 * Declares a contract for any type that hands out a RemoteBCommand when asked.
 */
namespace RemoteBInterface
{
    public interface IRemoteBCommandHandler
    {
        RemoteBCommand GetRemoteBCommand();       
    }
}
