/*
 * Declares subscribe and unsubscribe requests, each keyed by a byte mask, with Broadcast twins
 * that drop the machine and application IDs. SendDeNotification takes its machine ID as a byte
 * rather than a uint, so passing a uint ID needs an explicit cast.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicIpClientRegistrationNotify
    {
        ReturnCode AskForNotification(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _Mask);

        ReturnCode BroadcastAskForNotification(byte _Mask);

        ReturnCode AskForDeNotification(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _Mask);

        ReturnCode BroadcastAskForDeNotification(byte _Mask);

        ReturnCode SendDeNotification(byte _MachineID, LogicSocketStaticType _ApplicationID);

        ReturnCode BroadcastSendDeNotification();

        /// <summary>
        /// No Broadcast form exists for this request; it carries separate play and record masks for
        /// an LSM machine and a passerelle machine.
        /// </summary>
        ReturnCode AskForKeepAskingInfoplay(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _LsmMachineID, uint _PasserelleMachineID, byte _MaskPlay, byte _MaskRec);
    }
}
