/*
 * Byte-sized application kinds. None is zero, followed by ClientDB, ChannelExplorer and Logger.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public enum CtrlApplicationType : byte
    {
        None = 0,
        ClientDB,
        ChannelExplorer,
        Logger
    }
}
