/*
 * Declares encoder started, stopped and error notices for one source item. Each comes as a
 * targeted form with machine and application and a broadcast form without them; errors travel as a
 * string.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicIpClientCdm2Notify
    {
        ReturnCode EncoderStarted( uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID);
        ReturnCode BroadcastEncoderStarted(int _sourceItemID);

        ReturnCode EncoderStopped( uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID);
        ReturnCode BroadcastEncoderStopped(int _sourceItemID);

        ReturnCode EncoderError(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, string _error);
        ReturnCode BroadcastEncoderError(int _sourceItemID, string _error);

    }
}
