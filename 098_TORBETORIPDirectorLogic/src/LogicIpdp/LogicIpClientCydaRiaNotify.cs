/*
 * Notification codes saying whether the CydaRia API is managed, or reporting its error.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientCydaRiaNotify
    {
        CMD_CYDARIA_API_IS_MANAGED_V01     = 0x001,
        CMD_CYDARIA_API_ISNT_MANAGED_V01   = 0x002,
        CMD_CYDARIA_ERROR_V1               = 0x003
    }
}
