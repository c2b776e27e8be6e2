/*
 * Declares two replies about a timeline operation, each keyed by ticket, IP timeline ID and
 * IDAIpNumOpDB and returning a ReturnCode.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    using System;

	using TORBETOR.IPDirector.DataAccess.DADataObject;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    internal interface ILogicIpClientTimeLineRespond
    {
		ReturnCode ACKTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket, Int32 _IPTimelineID, IDAIpNumOpDB _IPNumOpDB);

		ReturnCode PROCESSINGTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket, Int32 _IPTimelineID, IDAIpNumOpDB _IPNumOpDB);
    }
}
