/*
 * Result codes of a ping attempt; Success is 0 and every failure is nonzero.
 */
namespace RenlaNix
{
    public enum EnumPingResponse : int
    {
        Success = 0,
        HostNotFound,
        HostNotResponding,
        TimeOut,
        ErrorCreatingPacket,
        CanNotSendPacket,
        Error,
    }
}
