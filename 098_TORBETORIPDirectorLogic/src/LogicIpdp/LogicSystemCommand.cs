namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
/// <summary>
/// Enumeration of command types for 0x10 family (SystemCommand)
/// </summary>
internal enum LogicSystemCommand
{
    /// <summary>System command : opens a port</summary>
    CMD_OPEN_PORT_ASK_V1 = 1,
    /// <summary>System command : Response of CMD_OPEN_PORT_ASK_V1</summary>
    CMD_OPEN_PORT_REPLY_V1,
    //Versioned Ping
    CMD_PING_ASK_V1,
    /// <summary>
    /// Counting on gives 4 here and 5 for CMD_SET_REMOTE_CONFIGURATION, and the explicit 6 then
    /// follows straight on.
    /// </summary>
    CMD_PING_REPLY_V1,
    CMD_SET_REMOTE_CONFIGURATION,
    /// <summary>System command : A xtmanaged ask for a Ping to check if the remote is alive</summary>
    CMD_PING_LSM_ASK_V1 = 6,
    /// <summary>System command : XtManaged response of CMD_PING_LSM_ASK_V1</summary>
    CMD_PING_LSM_REPLY_V1,
    /// <summary>System command : Remote message broadcasts log message to be displayed at the user interface</summary>
    CMD_BROADCAST_SYSTEM_MESSAGE_XT_MANAGED,
    /// <summary>System command : Add system messages (messages encounter management order) to XT Managed messages XT xtmanaged messages</summary>
    CMD_SYSTEM_MESSAGE_XT_MANAGED,
    /// <summary>Tells the client Carmel that the SDTI Network has been modified and that it should update the XMLUnit information </summary>
    CMD_SDTI_NETOWRK_DATAS_CHANGED,
    /// <summary>This command is used as a response to a message sent by the Logic to signify that an error has been encountered</summary>
    CMD_BROADCAST_ERROR,
    /// <summary>
    /// Counting on gives 12 here and 13 for the version command.
    /// </summary>
    CMD_SDTI_NETOWRK_DATAS_REQUIRED,
    CMD_SYSTEM_IPDIRECTOR_VERSION
}
}
