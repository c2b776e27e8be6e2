/*
 * Declares one operation for drawing a remote channel's name.
 */
namespace RemoteManager
{
    public interface IRemoteChannelConfig
    {
        void DrawChannelName();
    }
}
