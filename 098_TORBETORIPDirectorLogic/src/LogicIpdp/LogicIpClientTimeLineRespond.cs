namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Codes sent by the client back to the server.
    /// </summary>
    internal enum LogicIpClientTimeLineRespond
    {
        //Response (send by client to server)
        //***********************************
        CMD_ACK_TL_V1                       = 0X001,
        /// <summary>
        /// Tells the sender the request is still running, matching ILogicProcessingRespond.
        /// </summary>
        CMD_PROCESSING_TL_V1                = 0X002
    }
}
