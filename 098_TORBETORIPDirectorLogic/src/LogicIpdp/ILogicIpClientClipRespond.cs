/*
 * Declares the acknowledgement of a clip operation, carrying the ticket, the IDAIpNumOpDB, a byte
 * finished flag, the LSM serial number and the clip ID.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicIpClientClipRespond
    {
        ReturnCode AckClip( uint _MachineID, LogicSocketStaticType _ApplicationID,
                            uint _Ticket, IDAIpNumOpDB _IPNumOpDB,
                            byte    _OpFinished,
                            IDALsmSerialNum _LsmSN,
                            int _IPClipID   );

    }
}
