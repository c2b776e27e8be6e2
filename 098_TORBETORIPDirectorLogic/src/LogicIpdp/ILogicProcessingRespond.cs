/*
 * Contract for reporting that a ticketed request from a machine and application is still in
 * progress.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicProcessingRespond
    {
        ReturnCode                      Processing(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket);
    }
}
