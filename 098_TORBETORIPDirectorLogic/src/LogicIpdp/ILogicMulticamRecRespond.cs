/*
 * Declares the replies to recorder queries: each method takes a machine ID, an application ID and
 * a ticket, then the recorder data being answered, and returns a ReturnCode.
 */
using System.Net.Sockets;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	interface ILogicMulticamRecRespond
	{
		ReturnCode ReplyGetInfoRec(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, ILogicTimeStamp _TimeStamp, IDAInfoRecorders _InfoRecorders);
		ReturnCode ReplyGetAudioOutputLevel(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, ILogicTimeStamp _TimeStamp, IDARecorderAudioOutputLevels _AudioOutputLevels);
		/// <summary>
		/// Only this reply carries no timestamp.
		/// </summary>
		ReturnCode ReplyGetEventRec(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, IDARecEvent _ILogicRecEvent);
	}
}
