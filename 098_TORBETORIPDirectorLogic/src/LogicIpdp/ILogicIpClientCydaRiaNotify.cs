using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicIpClientCydaRiaNotify
    {
        /// <summary>
        /// Each state has a targeted form, addressed to one machine and application, and a
        /// Broadcast form sent to all clients.
        /// </summary>
        ReturnCode CydaRiaISManaged(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, int _StorageID);
        ReturnCode BroadcastCydaRiaISManaged(int _sourceItemID, int _StorageID);
        ReturnCode CydaRiaIsntManaged(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, int _StorageID);
        ReturnCode BroadcastCydaRiaIsntManaged(int _sourceItemID, int _StorageID);
        ReturnCode CydaRiaError(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, string _error);
        /// <summary>
        /// The broadcast form names the encoder, while the targeted form above reports it as an
        /// CydaRia error.
        /// </summary>
        ReturnCode BroadcastEncoderError(int _sourceItemID, string _error);
    }
}
