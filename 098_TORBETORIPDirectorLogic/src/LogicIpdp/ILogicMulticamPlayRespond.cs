/*
 * Declares two reply methods. Each receives, rather than returns, a uint ticket and an
 * ILogicTimeStamp, together with a player-info or audio-level result object, and gives back a
 * ReturnCode.
 */
using System.ServiceModel;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicMulticamPlayRespond
    {
        ReturnCode ReplyGetInfoPlay(uint _MachineID,LogicSocketStaticType _ApplicationID,uint _Ticket,ILogicTimeStamp _TimeStamp,IDAInfoPlayers _InfoPlayers);
        ReturnCode ReplyGetAudioOutputLevel(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket,ILogicTimeStamp _TimeStamp, IDAPlayerAudioOutputLevels _AudioOutputLevels);
    }
}
