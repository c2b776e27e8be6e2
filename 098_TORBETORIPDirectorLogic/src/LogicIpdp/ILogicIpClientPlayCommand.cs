/*
 * Declares play-control commands aimed at one machine, application and roll group. None yields a
 * ticket and none has a timestamp overload, unlike the playlist commands.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicIpClientPlayCommand
    {
		/// <summary>
		/// The roll group is a byte, so only 0 to 255 can be addressed, and _All is a byte rather
		/// than a bool.
		/// </summary>
		ReturnCode Cue(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _RollGroupID, int _PlaylistElemNum, byte _All, bool _PreloadAndPlay, bool _ripple);
		ReturnCode Next(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _RollGroupID, int _PlaylistElemNum);
		ReturnCode Check(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _RollGroupID, int _PlaylistElemNum );
		ReturnCode Reset(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _RollGroupID);
		ReturnCode Ripple(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _RollGroupID, int _PlaylistElemNum, bool _reset);
		ReturnCode PreloadPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _RollGroupID, short _LsmPlaylistNum);
	}
}
