/*
 * Declares one notice that the DC take with the given ID was updated.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicIpClientDCTakeCommand
    {
        ReturnCode TakeUpdated(int _DCTakeID);
    }
}
