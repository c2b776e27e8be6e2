/*
 * Declares the LSM management requests. Each comes in a targeted form addressed by machine ID and
 * application socket type and a Broadcast form that drops those two. Every request takes an LSM
 * serial number and returns both a ReturnCode and a ticket through an out parameter. The requests
 * pair up as request and abort for the managed and notify modes, plus a managing call and a quit.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicLsmManagementCommand
    {
        ReturnCode RequestManagedLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _LsmSerialNum,out uint _Ticket);
        ReturnCode BroadcastRequestManagedLsm(uint _LsmSerialNum, out uint _Ticket);

        ReturnCode AbortManagedLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _LsmSerialNum, out uint _Ticket);
        ReturnCode BroadcastAbortManagedLsm(uint _LsmSerialNum, out uint _Ticket);

        ReturnCode ManagingManagedLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _LsmSerialNum, out uint _Ticket);
        ReturnCode BroadcastManagingManagedLsm(uint _LsmSerialNum, out uint _Ticket);



        ReturnCode RequestNotifyLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _LsmSerialNum, out uint _Ticket);
        ReturnCode BroadcastRequestNotifyLsm(uint _LsmSerialNum, out uint _Ticket);

        ReturnCode AbortNotifyLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _LsmSerialNum, out uint _Ticket);
        ReturnCode BroadcastAbortNotifyLsm(uint _LsmSerialNum, out uint _Ticket);


        ReturnCode QuitManaging(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _LsmSerialNum, out uint _Ticket);
        ReturnCode BroadcastQuitManaging(uint _LsmSerialNum, out uint _Ticket);

    }
}
