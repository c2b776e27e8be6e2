/*
 * Declares start, stop and status commands for tape derush, aimed at one LSM unit by serial number
 * and at one recorder by byte index. Each returns the request's ticket through an out uint, which
 * C# requires implementations to assign.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicIpClientTapeDerushCommand
    {
        ReturnCode StartDerush(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _lsmSerialNum, byte _recIndex, int _vtrBatchItemID, out uint _Ticket);

        ReturnCode StopDerush(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _lsmSerialNum, byte _recIndex, out uint _Ticket);

        ReturnCode GetStatus(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _lsmSerialNum, byte _recIndex, out uint _Ticket);
    }
}
