/*
 * Declares commands sent to one recorder, named by machine ID and application type, to start a
 * recording, stop it or ask its status. Each call returns a ReturnCode and hands back a uint
 * ticket.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicIpClientCydaRiaCommand
    {
        ReturnCode StartRecord(uint _MachineID, LogicSocketStaticType _ApplicationID, int _SourceItemID, IDAClip _Clip, int[] _PlaylistTargetIDs, int[] _BinTargetIDs, out uint _ticket);
        /// <summary>
        /// Same as the overload above, with an ILogicTimeStamp inserted before the source item ID,
        /// which shifts every later argument by one.
        /// </summary>
        ReturnCode StartRecord(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp, int _sourceItemID, IDAClip _Clip, int[] _PlaylistTargetIDs, int[] _BinTargetIDs, out uint _ticket);
        ReturnCode StopRecord(uint _MachineID, LogicSocketStaticType _ApplicationID, int _SourceItemID, out uint _ticket);
        ReturnCode StopRecord(uint _MachineID, LogicSocketStaticType _ApplicationID,ILogicTimeStamp _timeStamp, int _sourceItemID, out uint _ticket);
        /// <summary>
        /// Status requests also take an asset item ID and have no timestamp overload.
        /// </summary>
        ReturnCode GetStatus(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, int _AssetItemID, out uint _ticket);
    }
}
