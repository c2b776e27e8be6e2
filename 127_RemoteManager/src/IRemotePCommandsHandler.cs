/*
 * Declares one accessor through which implementers expose a RemotePCommands instance.
 */
namespace RemoteManager
{
    public interface IRemotePCommandsHandler
    {
        RemotePCommands GetRemotePCommands();
    }
}
