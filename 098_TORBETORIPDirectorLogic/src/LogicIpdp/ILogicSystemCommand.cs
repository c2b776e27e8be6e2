/*
 * Contract for system-level exchanges with a machine and application pair. The ask-style calls
 * hand back a ticket through an out parameter, and the reply-style calls take the ticket of the
 * request they answer, so a ping started with PingAsk is matched by a PingReply carrying the same
 * value. The broadcast variants take only the payload, with no machine or application target.
 * Every member returns a ReturnCode for the caller to check.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicSystemCommand
    {
        //ACTION
        ReturnCode		                OpenPortAsk             (uint _MachineID, LogicSocketStaticType _ApplicationID, out UInt32 _Ticket);
        ReturnCode		                PingAsk                 (uint _MachineID, LogicSocketStaticType _ApplicationID, out UInt32 _Ticket);
        ReturnCode		                PingReply               (uint _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket);
        ReturnCode		                PingLSMAsk              (uint _MachineID, LogicSocketStaticType _ApplicationID, out UInt32 _Ticket);
        ReturnCode		                PingLSMReply            (uint _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket);
		/// <summary>
		/// The machine and player values are single bytes, so each is limited to 0..255.
		/// </summary>
		ReturnCode                      SetRemoteConfiguration  (uint _MachineID, LogicSocketStaticType _ApplicationID, byte _Machine, byte _Player, out UInt32 _Ticket);
        ReturnCode		                BroadCastSystemMessageXtManaged(int _errCode, byte _lsmUserNetNbr, string _lsmName, uint _machineID);
		ReturnCode		                BroadCastSdtiNetworkDatasChanged(IDASdtiNetworkDatas _SdtiNetworkDatas);
		ReturnCode		                SdtiNetworkDatasChanged (uint _MachineID, LogicSocketStaticType _ApplicationID, IDASdtiNetworkDatas _SdtiNetworkDatas);
        /// <summary>
        /// Unlike the ask calls above, this one yields no ticket to match a reply against.
        /// </summary>
        ReturnCode                      AskFromSdtiNetworkData(uint _MachineID, LogicSocketStaticType _ApplicationID);

        ReturnCode		                SendError(uint _MachineID, LogicSocketStaticType _ApplicationID, int _errCode, UInt64 _errDate, string[] _Param);
        ReturnCode		                BroadCastError(int _errCode, UInt64 _errDate, string[] _Param);
        ReturnCode                      SetIpDirectorVersion(uint _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Version);
    }
}
