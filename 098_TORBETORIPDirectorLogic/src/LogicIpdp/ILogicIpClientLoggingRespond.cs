/*
 * Declares the acknowledgement returned to one machine and application, tagged with the ticket, a
 * byte type and an SQL ID.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicIpClientLoggingRespond
    {
        ReturnCode AckLogging(uint _MachineID, LogicSocketStaticType _ApplicationID,
            uint _Ticket, byte _Type, int _IdSql);

    }
}
