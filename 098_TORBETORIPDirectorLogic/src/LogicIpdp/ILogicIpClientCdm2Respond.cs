/*
 * Declares the replies to the encoder, Avh and server status queries. Each reply carries the
 * source item ID, a typed status object and a uint ticket. Like the commands, each has a plain
 * overload and one with an ILogicTimeStamp after the application ID. Here the ticket is an
 * ordinary input, of the same uint type the query commands hand out through their out parameters.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicIpClientCdm2Respond
    {
        /// <summary>
        /// The ticket parameter is named plain ticket, without the leading underscore used by the
        /// parameters around it.
        /// </summary>
        ReturnCode GetEncoderStatusReply(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                                 int _sourceItemID, IDACdm2EncoderStatus _status,
                                                 uint ticket);
        ReturnCode GetEncoderStatusReply(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp,
                                                 int _sourceItemID, IDACdm2EncoderStatus _status,
                                                 uint ticket);

        ReturnCode GetAvhStatusReply(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                                 int _sourceItemID, IDACdm2AvhStatus _status,
                                                 uint ticket);
        ReturnCode GetAvhStatusReply(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp,
                                                 int _sourceItemID, IDACdm2AvhStatus _status,
                                                 uint ticket);

        ReturnCode GetServerStatusReply( uint _MachineID, LogicSocketStaticType _ApplicationID,
                                                 int _sourceItemID, IDACdm2ServerStatus _status,
                                                 uint ticket);
        ReturnCode GetServerStatusReply(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp,
                                                 int _sourceItemID, IDACdm2ServerStatus _status,
                                                 uint ticket);
    }
}
