/*
 * Declares derush event notifications for an LSM unit, each also handing back a ticket through an
 * out uint that must be assigned before a normal return. Only the control-change event has a
 * Broadcast form. Neither of its two forms takes a record index: they carry only the serial number
 * and a lost-control flag.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicIpClientTapeDerushNotify
    {
        ReturnCode DerushClipCreated(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _lsmSerialNum, byte _recIndex, int _assetItemID, out uint _Ticket);

        ReturnCode DerushError(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _lsmSerialNum, byte _recIndex, ushort _errorID, out uint _Ticket);

        ReturnCode DerushCtrlChanged(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _lsmSerialNum, bool _lostControl, out uint _Ticket);

        ReturnCode BroadcastDerushCtrlChanged(uint _lsmSerialNum, bool _lostControl, out uint _Ticket);

        ReturnCode SynchroNotReady(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _lsmSerialNum, byte _recIndex, out uint _Ticket);
    }
}
