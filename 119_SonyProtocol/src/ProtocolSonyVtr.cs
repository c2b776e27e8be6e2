using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace SonyProtocol
{
    /// <summary>
    /// enum Send Status
    /// </summary>
    public enum SendStatus
    {
        Status,
        TimeCode,
        Command
    }

    /// <summary>
    /// enum Read Status
    /// </summary>
    public enum ReadStatus
    {
        /// <summary>
        /// Receive stages in frame order: two command bytes, then data, then the checksum.
        /// </summary>
        Command1,
        Command2,
        Data,
        CheckSum
    }
}
