/*
 * Declares the replies to five ILogicMulticamSystemCommand requests (status, capacity, version,
 * log and TC in); each reply takes a uint ticket, the same type those requests give back through
 * out, plus the answered data.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	interface ILogicMulticamSystemRespond
	{
		ReturnCode ReplySystemStatusRequest(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, ILogicTimeStamp _TimeStamp, IDAMulticamStatut _ILogicMulticamStatut);
		ReturnCode ReplyGetCapacity(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, IDAMulticamCapacity _ILogicMulticamCapacity);
		/// <summary>
		/// The version arrives as three separate bytes rather than as one object.
		/// </summary>
		ReturnCode ReplyGetVersion(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, byte _Revision, byte _Major, byte _Minor);
        ReturnCode ReplyGetLog(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, int _mask);
        ReturnCode ReplyGetTcIn(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, TimeCode _TcIn);
    }
}
