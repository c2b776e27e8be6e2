/*
 * Declares the reply that sends a recording status back to one machine and application, tagged
 * with the request's ticket and a timestamp.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicIpClientCydaRiaRespond
    {
        ReturnCode GetEncoderStatusReply(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, ILogicTimeStamp _timeStamp, IDACydaRiaRecStatus _OCRecStatus);
    }
}
