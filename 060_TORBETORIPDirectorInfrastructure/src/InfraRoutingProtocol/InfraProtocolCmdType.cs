namespace TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol
{
    /// <summary>
    /// Stored in a byte, so values range from 0 to 255.
    /// </summary>
    public enum InfraProtocolCmdType : byte
    {
        Unknown = 0,
        TimeStamped = 001, 
        eTimeCode = TimeStamped,
        /// <summary>
        /// Data received from serial link, not to be sent back on serial link
        /// </summary>
        FromSerialLink = 002, 
        /// <summary>
        /// OpenPort has no explicit value and follows FromSerialLink, so it is 3.
        /// </summary>
        OpenPort, 
    }

}
