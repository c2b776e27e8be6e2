/*
 * Translates shortcut commands between two parallel enums, the logic-layer LogicShortcutCommand
 * and the controller-layer ShortcutCommand, in both directions. Each method runs one large switch
 * with one case per known member and writes the matching member of the other enum into a local
 * that starts out as a sentinel, the enum cast of int.MinValue. Input with no case falls to the
 * default branch and comes back as that sentinel, so callers must test for it rather than assume a
 * real command. Any exception inside a switch is logged under this class's log tag and the method
 * still returns its local. The two switches mirror each other, so a member converted one way and
 * then back returns as the same member.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.CtrlUserManager;
using ShortcutCommand = TORBETOR.IPDirector.Controler.CtrlUserManager.ShortcutCommand;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Implements the controller-side conversion interface with two stateless methods and no
	/// explicit constructor, so the compiler-supplied parameterless one is used. Instances hold
	/// only the log tag below, which the methods read but never change, so one instance can serve
	/// any number of conversions in either direction.
	/// </summary>
	internal class ShortcutCommandEnumConversionInternalStatic : ICtrlShortcutCommandEnumConversionInternalStatic
	{
	#region Attributes
		/// <summary>
		/// Category string passed to the exception logger by both conversion methods, so failures
		/// from either direction show up under the same tag. It is protected and not readonly, so a
		/// derived class may replace it before any conversion is run.
		/// </summary>
		protected string m_LogType = "ShortcutCommandInternalStatic";
	#endregion

	#region Constructor

	#endregion

    #region ICtrlShortcutCommandEnumConversionInternalStatic Members

        /// <summary>
        /// Convert LogicShortcutCommand to ShortcutCommand
        /// </summary>
        /// <param name="_shortcutCommand">LogicShortcutCommand</param>
        /// <returns>ShortcutCommand</returns>
        public ShortcutCommand ConvertLogicShortcutCommand(LogicShortcutCommand _shortcutCommand)
        {
            // Preset to the sentinel before the try block, so the value returned is still defined
            // if the switch never assigns or an exception skips the assignment. The cast does not
            // need int.MinValue to be a named member: C# allows any value of the underlying type
            // in an enum variable.
            ShortcutCommand shortcutCmd = (ShortcutCommand)int.MinValue;
            // The try covers only the switch; whatever is caught is logged and swallowed, so this
            // method does not pass exceptions to its caller and signals failure only through the
            // sentinel result.
            try
            {//new LogicShortcutCommand must be written in ShortcutCommand
                // Conversion goes by member name through explicit cases, not by casting the
                // number, so the two enums need not give the same numeric value to matching
                // members. C# rejects duplicate case labels, so the fact that this switch compiles
                // shows that every LogicShortcutCommand member listed here has its own distinct
                // numeric value. Each case ends in break, as C# does not allow fall-through from a
                // non-empty case.
                switch (_shortcutCommand)
                {
                    // The modify and display mode pair keep the same name on both sides; example:
                    // EVOSDisplayMode in gives ShortcutCommand.EVOSDisplayMode out, and the
                    // reverse switch takes it back to LogicShortcutCommand.EVOSDisplayMode.
                    case LogicShortcutCommand.EVOSModifyMode:
                        shortcutCmd = ShortcutCommand.EVOSModifyMode;
                        break;
                    case LogicShortcutCommand.EVOSDisplayMode:
                        shortcutCmd = ShortcutCommand.EVOSDisplayMode;
                        break;
                    // The on and off pair are separate members with separate cases, not one
                    // toggled value, so each must be present in both enums and in both switches.
                    case LogicShortcutCommand.OnAirOn:
                        shortcutCmd = ShortcutCommand.OnAirOn;
                        break;
                    case LogicShortcutCommand.OnAirOff:
                        shortcutCmd = ShortcutCommand.OnAirOff;
                        break;
                    // AirClose, AirReview and AdvisedEvent are one-to-one, same-name mappings;
                    // their position in the switch has no effect on the result, because exactly
                    // one case label can match a given value.
                    case LogicShortcutCommand.AirClose:
                        shortcutCmd = ShortcutCommand.AirClose;
                        break;
                    case LogicShortcutCommand.AirReview:
                        shortcutCmd = ShortcutCommand.AirReview;
                        break;
                    case LogicShortcutCommand.AdvisedEvent:
                        shortcutCmd = ShortcutCommand.AdvisedEvent;
                        break;
                    // Mode and jog members map by identical name; a mismatch in spelling between
                    // the two enums would be a compile error here, which keeps this table honest
                    // about which members exist on each side.
                    case LogicShortcutCommand.JogMode:
                        shortcutCmd = ShortcutCommand.JogMode;
                        break;
                    case LogicShortcutCommand.SPSEdition:
                        shortcutCmd = ShortcutCommand.SPSEdition;
                        break;
                    case LogicShortcutCommand.EPSJog:
                        shortcutCmd = ShortcutCommand.EPSJog;
                        break;
                    // LoggingMode and the two clip modify-mode members are copied name for name;
                    // the reverse method has the mirror cases, so each of them round-trips
                    // unchanged.
                    case LogicShortcutCommand.LoggingMode:
                        shortcutCmd = ShortcutCommand.LoggingMode;
                        break;
                    case LogicShortcutCommand.ClipInModifyMode:
                        shortcutCmd = ShortcutCommand.ClipInModifyMode;
                        break;
                    case LogicShortcutCommand.ClipOutModifyMode:
                        shortcutCmd = ShortcutCommand.ClipOutModifyMode;
                        break;
                    // The three network-view members are listed as a block; leaving any one of
                    // them out would send it to the default branch and return the sentinel instead
                    // of a command.
                    case LogicShortcutCommand.NetViewOn:
                        shortcutCmd = ShortcutCommand.NetViewOn;
                        break;
                    case LogicShortcutCommand.NetViewOff:
                        shortcutCmd = ShortcutCommand.NetViewOff;
                        break;
                    case LogicShortcutCommand.NetViewStop:
                        shortcutCmd = ShortcutCommand.NetViewStop;
                        break;
                    // The first renamed pair: LogicShortcutCommand.PlayerAdd becomes
                    // ShortcutCommand.PlayerAddingMode. A name-based lookup or a plain cast would
                    // not make this jump, which is one reason the mapping is spelled out case by
                    // case.
                    case LogicShortcutCommand.PlayerAdd:
                        shortcutCmd = ShortcutCommand.PlayerAddingMode;
                        break;
                    // Second renamed pair, PlayerRemove to PlayerRemovingMode; the reverse method
                    // maps PlayerRemovingMode back to PlayerRemove, so a round trip returns the
                    // original member.
                    case LogicShortcutCommand.PlayerRemove:
                        shortcutCmd = ShortcutCommand.PlayerRemovingMode;
                        break;
                    // Clear and Swap are single-name mappings with no renaming; each is converted
                    // on its own, with no dependency on any other case.
                    case LogicShortcutCommand.Clear:
                        shortcutCmd = ShortcutCommand.Clear;
                        break;
                    case LogicShortcutCommand.Swap:
                        shortcutCmd = ShortcutCommand.Swap;
                        break;
                    // Both information members keep their names; AudioInfo and Info are distinct
                    // cases and are not merged, so each has its own counterpart on the controller
                    // side.
                    case LogicShortcutCommand.AudioInfo:
                        shortcutCmd = ShortcutCommand.AudioInfo;
                        break;
                    case LogicShortcutCommand.Info:
                        shortcutCmd = ShortcutCommand.Info;
                        break;
                    // Transport members from Play through Eject carry over unchanged by name.
                    // Example trace: Pause in, the local starts as the sentinel, this block
                    // assigns ShortcutCommand.Pause, break leaves the switch, the catch is skipped
                    // and Pause is returned.
                    case LogicShortcutCommand.Play:
                        shortcutCmd = ShortcutCommand.Play;
                        break;
                    case LogicShortcutCommand.Pause:
                        shortcutCmd = ShortcutCommand.Pause;
                        break;
                    case LogicShortcutCommand.Stop:
                        shortcutCmd = ShortcutCommand.Stop;
                        break;
                    case LogicShortcutCommand.Tape:
                        shortcutCmd = ShortcutCommand.Tape;
                        break;
                    // EPSRemove sits among the transport cases rather than with the other EPS
                    // members further down; placement has no effect, only the existence of the
                    // case matters.
                    case LogicShortcutCommand.EPSRemove:
                        shortcutCmd = ShortcutCommand.EPSRemove;
                        break;
                    case LogicShortcutCommand.Eject:
                        shortcutCmd = ShortcutCommand.Eject;
                        break;
                    // ClipOut and ClipIn map by identical name; they are distinct from
                    // ClipOutModifyMode and ClipInModifyMode above, which have their own cases.
                    case LogicShortcutCommand.ClipOut:
                        shortcutCmd = ShortcutCommand.ClipOut;
                        break;
                    case LogicShortcutCommand.ClipIn:
                        shortcutCmd = ShortcutCommand.ClipIn;
                        break;
                    // EditorSelection is a one-to-one mapping with no renaming on either side.
                    case LogicShortcutCommand.EditorSelection:
                        shortcutCmd = ShortcutCommand.EditorSelection;
                        break;
                    // Renamed pair: the logic member Speed becomes AudioSpeed on the controller
                    // side. Example: Speed in yields AudioSpeed, and
                    // ConvertCtrlShortcutCommand(AudioSpeed) yields Speed again.
                    case LogicShortcutCommand.Speed:
                        shortcutCmd = ShortcutCommand.AudioSpeed;
                        break;
                    // Renamed pair: Check becomes AudioCheck; the controller enum carries a longer
                    // name here while the logic enum does not, and only this explicit case bridges
                    // them.
                    case LogicShortcutCommand.Check:
                        shortcutCmd = ShortcutCommand.AudioCheck;
                        break;
                    // Channel and web-location up and down members map by identical name, two
                    // cases per direction pair, each converted independently.
                    case LogicShortcutCommand.ChannelUp:
                        shortcutCmd = ShortcutCommand.ChannelUp;
                        break;
                    case LogicShortcutCommand.ChannelDown:
                        shortcutCmd = ShortcutCommand.ChannelDown;
                        break;
                    case LogicShortcutCommand.WebLocationUp:
                        shortcutCmd = ShortcutCommand.WebLocationUp;
                        break;
                    case LogicShortcutCommand.WebLocationDown:
                        shortcutCmd = ShortcutCommand.WebLocationDown;
                        break;
                    // Four directional audio members copy across by name; each direction is a
                    // separate case, so none of them is derived from another.
                    case LogicShortcutCommand.AudioLeft:
                        shortcutCmd = ShortcutCommand.AudioLeft;
                        break;
                    case LogicShortcutCommand.AudioRight:
                        shortcutCmd = ShortcutCommand.AudioRight;
                        break;
                    case LogicShortcutCommand.AudioUp:
                        shortcutCmd = ShortcutCommand.AudioUp;
                        break;
                    case LogicShortcutCommand.AudioDown:
                        shortcutCmd = ShortcutCommand.AudioDown;
                        break;
                    // SelectPlayer1 through SelectPlayer6 are six same-name cases; the number in
                    // each name is kept, so SelectPlayer3 in gives SelectPlayer3 out, and a
                    // seventh member would need new cases in both methods.
                    case LogicShortcutCommand.SelectPlayer1:
                        shortcutCmd = ShortcutCommand.SelectPlayer1;
                        break;
                    case LogicShortcutCommand.SelectPlayer2:
                        shortcutCmd = ShortcutCommand.SelectPlayer2;
                        break;
                    case LogicShortcutCommand.SelectPlayer3:
                        shortcutCmd = ShortcutCommand.SelectPlayer3;
                        break;
                    case LogicShortcutCommand.SelectPlayer4:
                        shortcutCmd = ShortcutCommand.SelectPlayer4;
                        break;
                    case LogicShortcutCommand.SelectPlayer5:
                        shortcutCmd = ShortcutCommand.SelectPlayer5;
                        break;
                    case LogicShortcutCommand.SelectPlayer6:
                        shortcutCmd = ShortcutCommand.SelectPlayer6;
                        break;
                    // EPS add, remove, in-out and eject members map name for name; note
                    // EPSAddRmvMode and EPSAdd are separate members with separate cases.
                    case LogicShortcutCommand.EPSAddRmvMode:
                        shortcutCmd = ShortcutCommand.EPSAddRmvMode;
                        break;
                    case LogicShortcutCommand.EPSAdd:
                        shortcutCmd = ShortcutCommand.EPSAdd;
                        break;
                    case LogicShortcutCommand.EPSInOutMode:
                        shortcutCmd = ShortcutCommand.EPSInOutMode;
                        break;
                    case LogicShortcutCommand.EPSInOutLevelMode:
                        shortcutCmd = ShortcutCommand.EPSInOutLevelMode;
                        break;
                    case LogicShortcutCommand.EPSEject:
                        shortcutCmd = ShortcutCommand.EPSEject;
                        break;
                    case LogicShortcutCommand.EPSRemoveAll:
                        shortcutCmd = ShortcutCommand.EPSRemoveAll;
                        break;
                    // The EPS playlist members, bloc, forward and backward, are copied by
                    // identical name.
                    case LogicShortcutCommand.EPSPlaylistBloc:
                        shortcutCmd = ShortcutCommand.EPSPlaylistBloc;
                        break;
                    case LogicShortcutCommand.EPSPlaylistForward:
                        shortcutCmd = ShortcutCommand.EPSPlaylistForward;
                        break;
                    case LogicShortcutCommand.EPSPlaylistBackward:
                        shortcutCmd = ShortcutCommand.EPSPlaylistBackward;
                        break;
                    // EPSSave and EPSSaveAs are distinct cases and are not folded into each other.
                    case LogicShortcutCommand.EPSSave:
                        shortcutCmd = ShortcutCommand.EPSSave;
                        break;
                    case LogicShortcutCommand.EPSSaveAs:
                        shortcutCmd = ShortcutCommand.EPSSaveAs;
                        break;
                    // The two EPS assign members keep their names; like every case here they set
                    // the local and break, leaving the return statement to hand the value back.
                    case LogicShortcutCommand.EPSAssignComplete:
                        shortcutCmd = ShortcutCommand.EPSAssignComplete;
                        break;
                    case LogicShortcutCommand.EPSAssignLists:
                        shortcutCmd = ShortcutCommand.EPSAssignLists;
                        break;
                    // PML addition and removal members map by identical name, starting the largest
                    // run of same-name PML cases in this switch.
                    case LogicShortcutCommand.PMLAddition:
                        shortcutCmd = ShortcutCommand.PMLAddition;
                        break;
                    case LogicShortcutCommand.PMLRemove:
                        shortcutCmd = ShortcutCommand.PMLRemove;
                        break;
                    case LogicShortcutCommand.PMLRemoveAll:
                        shortcutCmd = ShortcutCommand.PMLRemoveAll;
                        break;
                    // Launch and pending send members are separate cases; a launch member does not
                    // convert into its pending counterpart or the reverse.
                    case LogicShortcutCommand.PMLLaunchSend:
                        shortcutCmd = ShortcutCommand.PMLLaunchSend;
                        break;
                    case LogicShortcutCommand.PMLPendingSend:
                        shortcutCmd = ShortcutCommand.PMLPendingSend;
                        break;
                    // The PML launch members from play through stop map one to one; PMLLaunchEject
                    // is listed further down, after the mode members, with no effect on its
                    // result.
                    case LogicShortcutCommand.PMLLaunchPlay:
                        shortcutCmd = ShortcutCommand.PMLLaunchPlay;
                        break;
                    case LogicShortcutCommand.PMLLaunchPause:
                        shortcutCmd = ShortcutCommand.PMLLaunchPause;
                        break;
                    case LogicShortcutCommand.PMLLaunchResync:
                        shortcutCmd = ShortcutCommand.PMLLaunchResync;
                        break;
                    case LogicShortcutCommand.PMLLaunchBreak:
                        shortcutCmd = ShortcutCommand.PMLLaunchBreak;
                        break;
                    case LogicShortcutCommand.PMLLaunchStop:
                        shortcutCmd = ShortcutCommand.PMLLaunchStop;
                        break;
                    // Pending resync, break and remove members copy by name and are kept distinct
                    // from the launch members with the same suffixes.
                    case LogicShortcutCommand.PMLPendingResync:
                        shortcutCmd = ShortcutCommand.PMLPendingResync;
                        break;
                    case LogicShortcutCommand.PMLPendingBreak:
                        shortcutCmd = ShortcutCommand.PMLPendingBreak;
                        break;
                    case LogicShortcutCommand.PMLPendingRemove:
                        shortcutCmd = ShortcutCommand.PMLPendingRemove;
                        break;
                    // List and element mode members map by identical name.
                    case LogicShortcutCommand.PMLListMode:
                        shortcutCmd = ShortcutCommand.PMLListMode;
                        break;
                    case LogicShortcutCommand.PMLElementMode:
                        shortcutCmd = ShortcutCommand.PMLElementMode;
                        break;
                    // PMLLaunchEject is listed apart from the other launch members; switch order
                    // does not matter, so it converts the same as if it were grouped with them.
                    case LogicShortcutCommand.PMLLaunchEject:
                        shortcutCmd = ShortcutCommand.PMLLaunchEject;
                        break;
                    // The PML bloc members, play, remove, goto play and pause, edit, property and
                    // filter, all map by identical name.
                    case LogicShortcutCommand.PMLBlocPlay:
                        shortcutCmd = ShortcutCommand.PMLBlocPlay;
                        break;
                    case LogicShortcutCommand.PMLBlocRemove:
                        shortcutCmd = ShortcutCommand.PMLBlocRemove;
                        break;
                    case LogicShortcutCommand.PMLBlocGotoPlay:
                        shortcutCmd = ShortcutCommand.PMLBlocGotoPlay;
                        break;
                    case LogicShortcutCommand.PMLBlocGotoPause:
                        shortcutCmd = ShortcutCommand.PMLBlocGotoPause;
                        break;
                    case LogicShortcutCommand.PMLBlocEdit:
                        shortcutCmd = ShortcutCommand.PMLBlocEdit;
                        break;
                    case LogicShortcutCommand.PMLBlocProperty:
                        shortcutCmd = ShortcutCommand.PMLBlocProperty;
                        break;
                    case LogicShortcutCommand.PMLBlocFilter:
                        shortcutCmd = ShortcutCommand.PMLBlocFilter;
                        break;
                    // The four top-level mode members, AirMode, WorkspaceMode, ClipMode and
                    // WebMode, map one to one by name.
                    case LogicShortcutCommand.AirMode:
                        shortcutCmd = ShortcutCommand.AirMode;
                        break;
                    case LogicShortcutCommand.WorkspaceMode:
                        shortcutCmd = ShortcutCommand.WorkspaceMode;
                        break;
                    case LogicShortcutCommand.ClipMode:
                        shortcutCmd = ShortcutCommand.ClipMode;
                        break;
                    case LogicShortcutCommand.WebMode:
                        shortcutCmd = ShortcutCommand.WebMode;
                        break;
                    // Clip in and out removal members keep their names and are separate from
                    // ClipIn and ClipOut.
                    case LogicShortcutCommand.ClipInRmv:
                        shortcutCmd = ShortcutCommand.ClipInRmv;
                        break;
                    case LogicShortcutCommand.ClipOutRmv:
                        shortcutCmd = ShortcutCommand.ClipOutRmv;
                        break;
                    // Clip play, eject, go-to and save members copy across by name; ClipPlay is
                    // distinct from the plain Play member earlier in the switch.
                    case LogicShortcutCommand.ClipPlay:
                        shortcutCmd = ShortcutCommand.ClipPlay;
                        break;
                    case LogicShortcutCommand.ClipEject:
                        shortcutCmd = ShortcutCommand.ClipEject;
                        break;
                    case LogicShortcutCommand.ClipGoTo:
                        shortcutCmd = ShortcutCommand.ClipGoTo;
                        break;
                    case LogicShortcutCommand.ClipSave:
                        shortcutCmd = ShortcutCommand.ClipSave;
                        break;
                    // Clip playlist forward and backward copy by name, parallel to the EPS
                    // playlist cases above but with their own members.
                    case LogicShortcutCommand.ClipPlaylistForward:
                        shortcutCmd = ShortcutCommand.ClipPlaylistForward;
                        break;
                    case LogicShortcutCommand.ClipPlaylistBackward:
                        shortcutCmd = ShortcutCommand.ClipPlaylistBackward;
                        break;
                    // FLESetting is a single same-name mapping.
                    case LogicShortcutCommand.FLESetting:
                        shortcutCmd = ShortcutCommand.FLESetting;
                        break;
                    // The PFL members from here through PFLRemoveAll map by identical name, with
                    // the same launch and pending split as the PML block above; each has its own
                    // case in both methods.
                    case LogicShortcutCommand.PFLAddSendMode:
                        shortcutCmd = ShortcutCommand.PFLAddSendMode;
                        break;
                    case LogicShortcutCommand.PFLPendingPreview:
                        shortcutCmd = ShortcutCommand.PFLPendingPreview;
                        break;
                    case LogicShortcutCommand.PFLPendingExcitation:
                        shortcutCmd = ShortcutCommand.PFLPendingExcitation;
                        break;
                    // PFLAdd, PFLPlay and PFLPause are distinct from PFLAddSendMode and the
                    // pending members above; each needs its own case.
                    case LogicShortcutCommand.PFLAdd:
                        shortcutCmd = ShortcutCommand.PFLAdd;
                        break;
                    case LogicShortcutCommand.PFLPlay:
                        shortcutCmd = ShortcutCommand.PFLPlay;
                        break;
                    case LogicShortcutCommand.PFLPause:
                        shortcutCmd = ShortcutCommand.PFLPause;
                        break;
                    // The PFL launch members map by name; PFLLaunchExcitation has no PML
                    // counterpart in this switch.
                    case LogicShortcutCommand.PFLLaunchExcitation:
                        shortcutCmd = ShortcutCommand.PFLLaunchExcitation;
                        break;
                    case LogicShortcutCommand.PFLLaunchResync:
                        shortcutCmd = ShortcutCommand.PFLLaunchResync;
                        break;
                    case LogicShortcutCommand.PFLLaunchBreak:
                        shortcutCmd = ShortcutCommand.PFLLaunchBreak;
                        break;
                    case LogicShortcutCommand.PFLLaunchStop:
                        shortcutCmd = ShortcutCommand.PFLLaunchStop;
                        break;
                    // The PFL pending resync, break and remove members mirror the PML pending
                    // group but are separate enum members.
                    case LogicShortcutCommand.PFLPendingResync:
                        shortcutCmd = ShortcutCommand.PFLPendingResync;
                        break;
                    case LogicShortcutCommand.PFLPendingBreak:
                        shortcutCmd = ShortcutCommand.PFLPendingBreak;
                        break;
                    case LogicShortcutCommand.PFLPendingRemove:
                        shortcutCmd = ShortcutCommand.PFLPendingRemove;
                        break;
                    // PFLRemove and PFLRemoveAll are separate cases; neither is treated as the
                    // other.
                    case LogicShortcutCommand.PFLRemove:
                        shortcutCmd = ShortcutCommand.PFLRemove;
                        break;
                    case LogicShortcutCommand.PFLRemoveAll:
                        shortcutCmd = ShortcutCommand.PFLRemoveAll;
                        break;
                    // HotKey1 through HotKey12 are twelve same-name cases; the number in each name
                    // is carried over, so HotKey7 in gives HotKey7 out. A thirteenth hot key would
                    // need cases added in both methods.
                    case LogicShortcutCommand.HotKey1:
                        shortcutCmd = ShortcutCommand.HotKey1;
                        break;
                    case LogicShortcutCommand.HotKey2:
                        shortcutCmd = ShortcutCommand.HotKey2;
                        break;
                    case LogicShortcutCommand.HotKey3:
                        shortcutCmd = ShortcutCommand.HotKey3;
                        break;
                    case LogicShortcutCommand.HotKey4:
                        shortcutCmd = ShortcutCommand.HotKey4;
                        break;
                    case LogicShortcutCommand.HotKey5:
                        shortcutCmd = ShortcutCommand.HotKey5;
                        break;
                    case LogicShortcutCommand.HotKey6:
                        shortcutCmd = ShortcutCommand.HotKey6;
                        break;
                    case LogicShortcutCommand.HotKey7:
                        shortcutCmd = ShortcutCommand.HotKey7;
                        break;
                    case LogicShortcutCommand.HotKey8:
                        shortcutCmd = ShortcutCommand.HotKey8;
                        break;
                    case LogicShortcutCommand.HotKey9:
                        shortcutCmd = ShortcutCommand.HotKey9;
                        break;
                    case LogicShortcutCommand.HotKey10:
                        shortcutCmd = ShortcutCommand.HotKey10;
                        break;
                    case LogicShortcutCommand.HotKey11:
                        shortcutCmd = ShortcutCommand.HotKey11;
                        break;
                    case LogicShortcutCommand.HotKey12:
                        shortcutCmd = ShortcutCommand.HotKey12;
                        break;
                    // DockLayout1 through DockLayout4 appear here, and DockLayout5 to DockLayout9
                    // further down; the split has no effect on results, since each value is
                    // matched by its own label.
                    case LogicShortcutCommand.DockLayout1:
                        shortcutCmd = ShortcutCommand.DockLayout1;
                        break;
                    case LogicShortcutCommand.DockLayout2:
                        shortcutCmd = ShortcutCommand.DockLayout2;
                        break;
                    case LogicShortcutCommand.DockLayout3:
                        shortcutCmd = ShortcutCommand.DockLayout3;
                        break;
                    case LogicShortcutCommand.DockLayout4:
                        shortcutCmd = ShortcutCommand.DockLayout4;
                        break;
                    // WorkspaceMgt maps by name and is distinct from WorkspaceMode above.
                    case LogicShortcutCommand.WorkspaceMgt:
                        shortcutCmd = ShortcutCommand.WorkspaceMgt;
                        break;
                    // The PML and PFL time-code members are separate cases and are not shared
                    // between the two groups.
                    case LogicShortcutCommand.PMLTimeCode:
                        shortcutCmd = ShortcutCommand.PMLTimeCode;
                        break;
                    case LogicShortcutCommand.PFLTimeCode:
                        shortcutCmd = ShortcutCommand.PFLTimeCode;
                        break;
                    // GlobalRefresh, PFLDurationType, ClipLive and WebPFLMode are single same-name
                    // mappings, placed after the time-code cases.
                    case LogicShortcutCommand.GlobalRefresh:
                        shortcutCmd = ShortcutCommand.GlobalRefresh;
                        break;
                    case LogicShortcutCommand.PFLDurationType:
                        shortcutCmd = ShortcutCommand.PFLDurationType;
                        break;
                    case LogicShortcutCommand.ClipLive:
                        shortcutCmd = ShortcutCommand.ClipLive;
                        break;
                    case LogicShortcutCommand.WebPFLMode:
                        shortcutCmd = ShortcutCommand.WebPFLMode;
                        break;
                    // Help maps by identical name.
                    case LogicShortcutCommand.Help:
                        shortcutCmd = ShortcutCommand.Help;
                        break;
                    // DockLayout5 through DockLayout9 complete the nine dock layouts; together
                    // with the four above they give nine same-name cases, each converted by its
                    // own number.
                    case LogicShortcutCommand.DockLayout5:
                        shortcutCmd = ShortcutCommand.DockLayout5;
                        break;
                    case LogicShortcutCommand.DockLayout6:
                        shortcutCmd = ShortcutCommand.DockLayout6;
                        break;
                    case LogicShortcutCommand.DockLayout7:
                        shortcutCmd = ShortcutCommand.DockLayout7;
                        break;
                    case LogicShortcutCommand.DockLayout8:
                        shortcutCmd = ShortcutCommand.DockLayout8;
                        break;
                    case LogicShortcutCommand.DockLayout9:
                        shortcutCmd = ShortcutCommand.DockLayout9;
                        break;
                    // From here on, every Button member of the logic enum maps to a controller
                    // member with the suffix Command added, for example ButtonAView becomes
                    // ButtonAViewCommand. This renaming is why the controller names cannot be
                    // found by simply reusing the logic names.
                    case LogicShortcutCommand.ButtonAView:
                        shortcutCmd = ShortcutCommand.ButtonAViewCommand;
                        break;
                    case LogicShortcutCommand.ButtonSView:
                        shortcutCmd = ShortcutCommand.ButtonSViewCommand;
                        break;
                    case LogicShortcutCommand.ButtonFView:
                        shortcutCmd = ShortcutCommand.ButtonFViewCommand;
                        break;
                    case LogicShortcutCommand.ButtonAClip:
                        shortcutCmd = ShortcutCommand.ButtonAClipCommand;
                        break;
                    case LogicShortcutCommand.ButtonSClip:
                        shortcutCmd = ShortcutCommand.ButtonSClipCommand;
                        break;
                    case LogicShortcutCommand.ButtonSEGY:
                        shortcutCmd = ShortcutCommand.ButtonSEGYCommand;
                        break;
                    // ButtonMult and ButtonMCast follow the same suffix rule; ButtonMult and the
                    // later ButtonMulticam are distinct members with separate cases.
                    case LogicShortcutCommand.ButtonMult:
                        shortcutCmd = ShortcutCommand.ButtonMultCommand;
                        break;
                    case LogicShortcutCommand.ButtonMCast:
                        shortcutCmd = ShortcutCommand.ButtonMCastCommand;
                        break;
                    case LogicShortcutCommand.ButtonLSim:
                        shortcutCmd = ShortcutCommand.ButtonLSimCommand;
                        break;
                    case LogicShortcutCommand.ButtonPoly:
                        shortcutCmd = ShortcutCommand.ButtonPolyCommand;
                        break;
                    // The master, full-zap, routing and monitoring buttons follow the same suffix
                    // rule, each with its own case.
                    case LogicShortcutCommand.ButtonMaster:
                        shortcutCmd = ShortcutCommand.ButtonMasterCommand;
                        break;
                    case LogicShortcutCommand.ButtonFullZap:
                        shortcutCmd = ShortcutCommand.ButtonFullZapCommand;
                        break;
                    case LogicShortcutCommand.ButtonRouting:
                        shortcutCmd = ShortcutCommand.ButtonRoutingCommand;
                        break;
                    case LogicShortcutCommand.ButtonMonitoring:
                        shortcutCmd = ShortcutCommand.ButtonMonitoringCommand;
                        break;
                    // The taker, processing and graphic buttons gain the Command suffix like the
                    // rest; the reverse switch strips it again.
                    case LogicShortcutCommand.ButtonATaker:
                        shortcutCmd = ShortcutCommand.ButtonATakerCommand;
                        break;
                    case LogicShortcutCommand.ButtonAProcessing:
                        shortcutCmd = ShortcutCommand.ButtonAProcessingCommand;
                        break;
                    case LogicShortcutCommand.ButtonAGraphic:
                        shortcutCmd = ShortcutCommand.ButtonAGraphicCommand;
                        break;
                    // Logger, dubber, video wall, replay and share buttons all map with the added
                    // Command suffix.
                    case LogicShortcutCommand.ButtonLogger:
                        shortcutCmd = ShortcutCommand.ButtonLoggerCommand;
                        break;
                    case LogicShortcutCommand.ButtonDubber:
                        shortcutCmd = ShortcutCommand.ButtonDubberCommand;
                        break;
                    case LogicShortcutCommand.ButtonVideoWall:
                        shortcutCmd = ShortcutCommand.ButtonVideoWallCommand;
                        break;
                    case LogicShortcutCommand.ButtonReplay:
                        shortcutCmd = ShortcutCommand.ButtonReplayCommand;
                        break;
                    case LogicShortcutCommand.ButtonShare:
                        shortcutCmd = ShortcutCommand.ButtonShareCommand;
                        break;
                    // The FLE, playlist, EPS, PML and web buttons map with the suffix; these are
                    // buttons, separate from the mode and feature members of similar names above.
                    case LogicShortcutCommand.ButtonFLE:
                        shortcutCmd = ShortcutCommand.ButtonFLECommand;
                        break;
                    case LogicShortcutCommand.ButtonPlaylist:
                        shortcutCmd = ShortcutCommand.ButtonPlaylistCommand;
                        break;
                    case LogicShortcutCommand.ButtonEPS:
                        shortcutCmd = ShortcutCommand.ButtonEPSCommand;
                        break;
                    case LogicShortcutCommand.ButtonPML:
                        shortcutCmd = ShortcutCommand.ButtonPMLCommand;
                        break;
                    case LogicShortcutCommand.ButtonWeb:
                        shortcutCmd = ShortcutCommand.ButtonWebCommand;
                        break;
                    // The live clip, PFL, live PFL and OFL buttons gain the suffix; ButtonPFL and
                    // ButtonLivePFL are distinct members.
                    case LogicShortcutCommand.ButtonLiveClip:
                        shortcutCmd = ShortcutCommand.ButtonLiveClipCommand;
                        break;
                    case LogicShortcutCommand.ButtonPFL:
                        shortcutCmd = ShortcutCommand.ButtonPFLCommand;
                        break;
                    case LogicShortcutCommand.ButtonLivePFL:
                        shortcutCmd = ShortcutCommand.ButtonLivePFLCommand;
                        break;
                    case LogicShortcutCommand.ButtonOFL:
                        shortcutCmd = ShortcutCommand.ButtonOFLCommand;
                        break;
                    case LogicShortcutCommand.ButtonESearch:
                        shortcutCmd = ShortcutCommand.ButtonESearchCommand;
                        break;
                    case LogicShortcutCommand.ButtonDVA:
                        shortcutCmd = ShortcutCommand.ButtonDVACommand;
                        break;
                    // ButtonMulticam is the last explicit case; any logic member declared after it
                    // without a case here falls to the default branch.
                    case LogicShortcutCommand.ButtonMulticam:
                        shortcutCmd = ShortcutCommand.ButtonMulticamCommand;
                        break;
                    // Reached by any value with no case above: a logic member that has not been
                    // added here, or an integer cast to LogicShortcutCommand that matches no
                    // listed member. Example: a member missing from this switch returns the
                    // sentinel, and the caller sees no exception, only that value.
                    default:
                        // Nothing do
                        shortcutCmd = (ShortcutCommand)int.MinValue;
                        // Resets the local to the same sentinel it was given at declaration, so
                        // the default result equals the result of a path that assigned nothing.
                        break;
                }
            }
            catch (Exception f_Exc)
            {
                // Logs through the shared infrastructure logger using the class tag; the exception
                // is not rethrown, so control continues to the return below with whatever value
                // the local held.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, f_Exc);
            }

            // Single exit point: a matched command, the sentinel from the default branch, or the
            // value held when an exception was caught.
            return shortcutCmd;
        }

        /// <summary>
        /// Convert ShortcutCommand to LogicShortcutCommand
        /// </summary>
        /// <param name="_shortcutCommand">ShortcutCommand</param>
        /// <returns>LogicShortcutCommand</returns>
        public LogicShortcutCommand ConvertCtrlShortcutCommand(ShortcutCommand _shortcutCommand)
        {
            // Same sentinel scheme in the reverse direction, here the int.MinValue cast of
            // LogicShortcutCommand, returned for any controller value that has no case below.
            LogicShortcutCommand shortcutCmd = (LogicShortcutCommand)int.MinValue;
            // As in the forward method, the try covers only the switch and failures are logged,
            // not rethrown, so callers learn of trouble only through the sentinel result.
            try
            {//new ShortcutCommand must be written in LogicShortcutCommand
                // Mirrors the forward switch case by case and in the same order, so for every
                // member listed in both, the two methods are inverses: converting a command and
                // converting the result back returns the original. Duplicate labels would not
                // compile, so the listed ShortcutCommand members have distinct numeric values too.
                switch (_shortcutCommand)
                {
                    // The mode pair maps back by identical name, undoing the forward cases for
                    // these members.
                    case ShortcutCommand.EVOSModifyMode:
                        shortcutCmd = LogicShortcutCommand.EVOSModifyMode;
                        break;
                    case ShortcutCommand.EVOSDisplayMode:
                        shortcutCmd = LogicShortcutCommand.EVOSDisplayMode;
                        break;
                    // On and off members return to their separate logic counterparts.
                    case ShortcutCommand.OnAirOn:
                        shortcutCmd = LogicShortcutCommand.OnAirOn;
                        break;
                    case ShortcutCommand.OnAirOff:
                        shortcutCmd = LogicShortcutCommand.OnAirOff;
                        break;
                    // Air close, air review and advised event map back by identical name.
                    case ShortcutCommand.AirClose:
                        shortcutCmd = LogicShortcutCommand.AirClose;
                        break;
                    case ShortcutCommand.AirReview:
                        shortcutCmd = LogicShortcutCommand.AirReview;
                        break;
                    case ShortcutCommand.AdvisedEvent:
                        shortcutCmd = LogicShortcutCommand.AdvisedEvent;
                        break;
                    // Jog, SPS, EPS jog, logging and clip modify modes map back name for name.
                    case ShortcutCommand.JogMode:
                        shortcutCmd = LogicShortcutCommand.JogMode;
                        break;
                    case ShortcutCommand.SPSEdition:
                        shortcutCmd = LogicShortcutCommand.SPSEdition;
                        break;
                    case ShortcutCommand.EPSJog:
                        shortcutCmd = LogicShortcutCommand.EPSJog;
                        break;
                    case ShortcutCommand.LoggingMode:
                        shortcutCmd = LogicShortcutCommand.LoggingMode;
                        break;
                    case ShortcutCommand.ClipInModifyMode:
                        shortcutCmd = LogicShortcutCommand.ClipInModifyMode;
                        break;
                    case ShortcutCommand.ClipOutModifyMode:
                        shortcutCmd = LogicShortcutCommand.ClipOutModifyMode;
                        break;
                    // The network-view members map back one to one.
                    case ShortcutCommand.NetViewOn:
                        shortcutCmd = LogicShortcutCommand.NetViewOn;
                        break;
                    case ShortcutCommand.NetViewOff:
                        shortcutCmd = LogicShortcutCommand.NetViewOff;
                        break;
                    case ShortcutCommand.NetViewStop:
                        shortcutCmd = LogicShortcutCommand.NetViewStop;
                        break;
                    // Reverses the first rename: PlayerAddingMode comes back as PlayerAdd. Example
                    // round trip: PlayerAdd to PlayerAddingMode in the forward method, then back
                    // to PlayerAdd here.
                    case ShortcutCommand.PlayerAddingMode:
                        shortcutCmd = LogicShortcutCommand.PlayerAdd;
                        break;
                    // Reverses the second rename, PlayerRemovingMode back to PlayerRemove.
                    case ShortcutCommand.PlayerRemovingMode:
                        shortcutCmd = LogicShortcutCommand.PlayerRemove;
                        break;
                    // Clear, Swap, the info members and the transport members from Play to Eject
                    // map back by identical name.
                    case ShortcutCommand.Clear:
                        shortcutCmd = LogicShortcutCommand.Clear;
                        break;
                    case ShortcutCommand.Swap:
                        shortcutCmd = LogicShortcutCommand.Swap;
                        break;
                    case ShortcutCommand.AudioInfo:
                        shortcutCmd = LogicShortcutCommand.AudioInfo;
                        break;
                    case ShortcutCommand.Info:
                        shortcutCmd = LogicShortcutCommand.Info;
                        break;
                    case ShortcutCommand.Play:
                        shortcutCmd = LogicShortcutCommand.Play;
                        break;
                    case ShortcutCommand.Pause:
                        shortcutCmd = LogicShortcutCommand.Pause;
                        break;
                    case ShortcutCommand.Stop:
                        shortcutCmd = LogicShortcutCommand.Stop;
                        break;
                    case ShortcutCommand.Tape:
                        shortcutCmd = LogicShortcutCommand.Tape;
                        break;
                    case ShortcutCommand.EPSRemove:
                        shortcutCmd = LogicShortcutCommand.EPSRemove;
                        break;
                    case ShortcutCommand.Eject:
                        shortcutCmd = LogicShortcutCommand.Eject;
                        break;
                    // ClipOut, ClipIn and EditorSelection map back unchanged.
                    case ShortcutCommand.ClipOut:
                        shortcutCmd = LogicShortcutCommand.ClipOut;
                        break;
                    case ShortcutCommand.ClipIn:
                        shortcutCmd = LogicShortcutCommand.ClipIn;
                        break;
                    case ShortcutCommand.EditorSelection:
                        shortcutCmd = LogicShortcutCommand.EditorSelection;
                        break;
                    // Reverses a rename: AudioSpeed on the controller side becomes the logic
                    // member Speed.
                    case ShortcutCommand.AudioSpeed:
                        shortcutCmd = LogicShortcutCommand.Speed;
                        break;
                    // Reverses a rename: AudioCheck becomes the logic member Check.
                    case ShortcutCommand.AudioCheck:
                        shortcutCmd = LogicShortcutCommand.Check;
                        break;
                    // Channel, web-location and directional audio members map back by name, one
                    // case each.
                    case ShortcutCommand.ChannelUp:
                        shortcutCmd = LogicShortcutCommand.ChannelUp;
                        break;
                    case ShortcutCommand.ChannelDown:
                        shortcutCmd = LogicShortcutCommand.ChannelDown;
                        break;
                    case ShortcutCommand.WebLocationUp:
                        shortcutCmd = LogicShortcutCommand.WebLocationUp;
                        break;
                    case ShortcutCommand.WebLocationDown:
                        shortcutCmd = LogicShortcutCommand.WebLocationDown;
                        break;
                    case ShortcutCommand.AudioLeft:
                        shortcutCmd = LogicShortcutCommand.AudioLeft;
                        break;
                    case ShortcutCommand.AudioRight:
                        shortcutCmd = LogicShortcutCommand.AudioRight;
                        break;
                    case ShortcutCommand.AudioUp:
                        shortcutCmd = LogicShortcutCommand.AudioUp;
                        break;
                    case ShortcutCommand.AudioDown:
                        shortcutCmd = LogicShortcutCommand.AudioDown;
                        break;
                    // SelectPlayer1 through SelectPlayer6 map back with the same number each.
                    case ShortcutCommand.SelectPlayer1:
                        shortcutCmd = LogicShortcutCommand.SelectPlayer1;
                        break;
                    case ShortcutCommand.SelectPlayer2:
                        shortcutCmd = LogicShortcutCommand.SelectPlayer2;
                        break;
                    case ShortcutCommand.SelectPlayer3:
                        shortcutCmd = LogicShortcutCommand.SelectPlayer3;
                        break;
                    case ShortcutCommand.SelectPlayer4:
                        shortcutCmd = LogicShortcutCommand.SelectPlayer4;
                        break;
                    case ShortcutCommand.SelectPlayer5:
                        shortcutCmd = LogicShortcutCommand.SelectPlayer5;
                        break;
                    case ShortcutCommand.SelectPlayer6:
                        shortcutCmd = LogicShortcutCommand.SelectPlayer6;
                        break;
                    // The EPS members from EPSAddRmvMode through EPSAssignLists map back by
                    // identical name, matching the forward block member for member.
                    case ShortcutCommand.EPSAddRmvMode:
                        shortcutCmd = LogicShortcutCommand.EPSAddRmvMode;
                        break;
                    case ShortcutCommand.EPSAdd:
                        shortcutCmd = LogicShortcutCommand.EPSAdd;
                        break;
                    case ShortcutCommand.EPSInOutMode:
                        shortcutCmd = LogicShortcutCommand.EPSInOutMode;
                        break;
                    case ShortcutCommand.EPSInOutLevelMode:
                        shortcutCmd = LogicShortcutCommand.EPSInOutLevelMode;
                        break;
                    case ShortcutCommand.EPSEject:
                        shortcutCmd = LogicShortcutCommand.EPSEject;
                        break;
                    case ShortcutCommand.EPSRemoveAll:
                        shortcutCmd = LogicShortcutCommand.EPSRemoveAll;
                        break;
                    case ShortcutCommand.EPSPlaylistBloc:
                        shortcutCmd = LogicShortcutCommand.EPSPlaylistBloc;
                        break;
                    case ShortcutCommand.EPSPlaylistForward:
                        shortcutCmd = LogicShortcutCommand.EPSPlaylistForward;
                        break;
                    case ShortcutCommand.EPSPlaylistBackward:
                        shortcutCmd = LogicShortcutCommand.EPSPlaylistBackward;
                        break;
                    case ShortcutCommand.EPSSave:
                        shortcutCmd = LogicShortcutCommand.EPSSave;
                        break;
                    case ShortcutCommand.EPSSaveAs:
                        shortcutCmd = LogicShortcutCommand.EPSSaveAs;
                        break;
                    case ShortcutCommand.EPSAssignComplete:
                        shortcutCmd = LogicShortcutCommand.EPSAssignComplete;
                        break;
                    case ShortcutCommand.EPSAssignLists:
                        shortcutCmd = LogicShortcutCommand.EPSAssignLists;
                        break;
                    // The PML members, including the launch, pending, mode and bloc groups, map
                    // back by identical name.
                    case ShortcutCommand.PMLAddition:
                        shortcutCmd = LogicShortcutCommand.PMLAddition;
                        break;
                    case ShortcutCommand.PMLRemove:
                        shortcutCmd = LogicShortcutCommand.PMLRemove;
                        break;
                    case ShortcutCommand.PMLRemoveAll:
                        shortcutCmd = LogicShortcutCommand.PMLRemoveAll;
                        break;
                    case ShortcutCommand.PMLLaunchSend:
                        shortcutCmd = LogicShortcutCommand.PMLLaunchSend;
                        break;
                    case ShortcutCommand.PMLPendingSend:
                        shortcutCmd = LogicShortcutCommand.PMLPendingSend;
                        break;
                    case ShortcutCommand.PMLLaunchPlay:
                        shortcutCmd = LogicShortcutCommand.PMLLaunchPlay;
                        break;
                    case ShortcutCommand.PMLLaunchPause:
                        shortcutCmd = LogicShortcutCommand.PMLLaunchPause;
                        break;
                    case ShortcutCommand.PMLLaunchResync:
                        shortcutCmd = LogicShortcutCommand.PMLLaunchResync;
                        break;
                    case ShortcutCommand.PMLLaunchBreak:
                        shortcutCmd = LogicShortcutCommand.PMLLaunchBreak;
                        break;
                    case ShortcutCommand.PMLLaunchStop:
                        shortcutCmd = LogicShortcutCommand.PMLLaunchStop;
                        break;
                    case ShortcutCommand.PMLPendingResync:
                        shortcutCmd = LogicShortcutCommand.PMLPendingResync;
                        break;
                    case ShortcutCommand.PMLPendingBreak:
                        shortcutCmd = LogicShortcutCommand.PMLPendingBreak;
                        break;
                    case ShortcutCommand.PMLPendingRemove:
                        shortcutCmd = LogicShortcutCommand.PMLPendingRemove;
                        break;
                    case ShortcutCommand.PMLListMode:
                        shortcutCmd = LogicShortcutCommand.PMLListMode;
                        break;
                    case ShortcutCommand.PMLElementMode:
                        shortcutCmd = LogicShortcutCommand.PMLElementMode;
                        break;
                    case ShortcutCommand.PMLLaunchEject:
                        shortcutCmd = LogicShortcutCommand.PMLLaunchEject;
                        break;
                    case ShortcutCommand.PMLBlocPlay:
                        shortcutCmd = LogicShortcutCommand.PMLBlocPlay;
                        break;
                    case ShortcutCommand.PMLBlocRemove:
                        shortcutCmd = LogicShortcutCommand.PMLBlocRemove;
                        break;
                    case ShortcutCommand.PMLBlocGotoPlay:
                        shortcutCmd = LogicShortcutCommand.PMLBlocGotoPlay;
                        break;
                    case ShortcutCommand.PMLBlocGotoPause:
                        shortcutCmd = LogicShortcutCommand.PMLBlocGotoPause;
                        break;
                    case ShortcutCommand.PMLBlocEdit:
                        shortcutCmd = LogicShortcutCommand.PMLBlocEdit;
                        break;
                    case ShortcutCommand.PMLBlocProperty:
                        shortcutCmd = LogicShortcutCommand.PMLBlocProperty;
                        break;
                    case ShortcutCommand.PMLBlocFilter:
                        shortcutCmd = LogicShortcutCommand.PMLBlocFilter;
                        break;
                    // The four mode members and the clip members through ClipPlaylistBackward map
                    // back by name.
                    case ShortcutCommand.AirMode:
                        shortcutCmd = LogicShortcutCommand.AirMode;
                        break;
                    case ShortcutCommand.WorkspaceMode:
                        shortcutCmd = LogicShortcutCommand.WorkspaceMode;
                        break;
                    case ShortcutCommand.ClipMode:
                        shortcutCmd = LogicShortcutCommand.ClipMode;
                        break;
                    case ShortcutCommand.WebMode:
                        shortcutCmd = LogicShortcutCommand.WebMode;
                        break;
                    case ShortcutCommand.ClipInRmv:
                        shortcutCmd = LogicShortcutCommand.ClipInRmv;
                        break;
                    case ShortcutCommand.ClipOutRmv:
                        shortcutCmd = LogicShortcutCommand.ClipOutRmv;
                        break;
                    case ShortcutCommand.ClipPlay:
                        shortcutCmd = LogicShortcutCommand.ClipPlay;
                        break;
                    case ShortcutCommand.ClipEject:
                        shortcutCmd = LogicShortcutCommand.ClipEject;
                        break;
                    case ShortcutCommand.ClipGoTo:
                        shortcutCmd = LogicShortcutCommand.ClipGoTo;
                        break;
                    case ShortcutCommand.ClipSave:
                        shortcutCmd = LogicShortcutCommand.ClipSave;
                        break;
                    case ShortcutCommand.ClipPlaylistForward:
                        shortcutCmd = LogicShortcutCommand.ClipPlaylistForward;
                        break;
                    case ShortcutCommand.ClipPlaylistBackward:
                        shortcutCmd = LogicShortcutCommand.ClipPlaylistBackward;
                        break;
                    // FLESetting and the PFL group through PFLRemoveAll map back name for name,
                    // keeping launch and pending members apart.
                    case ShortcutCommand.FLESetting:
                        shortcutCmd = LogicShortcutCommand.FLESetting;
                        break;
                    case ShortcutCommand.PFLAddSendMode:
                        shortcutCmd = LogicShortcutCommand.PFLAddSendMode;
                        break;
                    case ShortcutCommand.PFLPendingPreview:
                        shortcutCmd = LogicShortcutCommand.PFLPendingPreview;
                        break;
                    case ShortcutCommand.PFLPendingExcitation:
                        shortcutCmd = LogicShortcutCommand.PFLPendingExcitation;
                        break;
                    case ShortcutCommand.PFLAdd:
                        shortcutCmd = LogicShortcutCommand.PFLAdd;
                        break;
                    case ShortcutCommand.PFLPlay:
                        shortcutCmd = LogicShortcutCommand.PFLPlay;
                        break;
                    case ShortcutCommand.PFLPause:
                        shortcutCmd = LogicShortcutCommand.PFLPause;
                        break;
                    case ShortcutCommand.PFLLaunchExcitation:
                        shortcutCmd = LogicShortcutCommand.PFLLaunchExcitation;
                        break;
                    case ShortcutCommand.PFLLaunchResync:
                        shortcutCmd = LogicShortcutCommand.PFLLaunchResync;
                        break;
                    case ShortcutCommand.PFLLaunchBreak:
                        shortcutCmd = LogicShortcutCommand.PFLLaunchBreak;
                        break;
                    case ShortcutCommand.PFLLaunchStop:
                        shortcutCmd = LogicShortcutCommand.PFLLaunchStop;
                        break;
                    case ShortcutCommand.PFLPendingResync:
                        shortcutCmd = LogicShortcutCommand.PFLPendingResync;
                        break;
                    case ShortcutCommand.PFLPendingBreak:
                        shortcutCmd = LogicShortcutCommand.PFLPendingBreak;
                        break;
                    case ShortcutCommand.PFLPendingRemove:
                        shortcutCmd = LogicShortcutCommand.PFLPendingRemove;
                        break;
                    case ShortcutCommand.PFLRemove:
                        shortcutCmd = LogicShortcutCommand.PFLRemove;
                        break;
                    case ShortcutCommand.PFLRemoveAll:
                        shortcutCmd = LogicShortcutCommand.PFLRemoveAll;
                        break;
                    // HotKey1 through HotKey12 map back with the same number, twelve cases in all.
                    case ShortcutCommand.HotKey1:
                        shortcutCmd = LogicShortcutCommand.HotKey1;
                        break;
                    case ShortcutCommand.HotKey2:
                        shortcutCmd = LogicShortcutCommand.HotKey2;
                        break;
                    case ShortcutCommand.HotKey3:
                        shortcutCmd = LogicShortcutCommand.HotKey3;
                        break;
                    case ShortcutCommand.HotKey4:
                        shortcutCmd = LogicShortcutCommand.HotKey4;
                        break;
                    case ShortcutCommand.HotKey5:
                        shortcutCmd = LogicShortcutCommand.HotKey5;
                        break;
                    case ShortcutCommand.HotKey6:
                        shortcutCmd = LogicShortcutCommand.HotKey6;
                        break;
                    case ShortcutCommand.HotKey7:
                        shortcutCmd = LogicShortcutCommand.HotKey7;
                        break;
                    case ShortcutCommand.HotKey8:
                        shortcutCmd = LogicShortcutCommand.HotKey8;
                        break;
                    case ShortcutCommand.HotKey9:
                        shortcutCmd = LogicShortcutCommand.HotKey9;
                        break;
                    case ShortcutCommand.HotKey10:
                        shortcutCmd = LogicShortcutCommand.HotKey10;
                        break;
                    case ShortcutCommand.HotKey11:
                        shortcutCmd = LogicShortcutCommand.HotKey11;
                        break;
                    case ShortcutCommand.HotKey12:
                        shortcutCmd = LogicShortcutCommand.HotKey12;
                        break;
                    // DockLayout1 through DockLayout4 and the single-name members that follow map
                    // back unchanged; DockLayout5 to DockLayout9 appear after Help, as in the
                    // forward method.
                    case ShortcutCommand.DockLayout1:
                        shortcutCmd = LogicShortcutCommand.DockLayout1;
                        break;
                    case ShortcutCommand.DockLayout2:
                        shortcutCmd = LogicShortcutCommand.DockLayout2;
                        break;
                    case ShortcutCommand.DockLayout3:
                        shortcutCmd = LogicShortcutCommand.DockLayout3;
                        break;
                    case ShortcutCommand.DockLayout4:
                        shortcutCmd = LogicShortcutCommand.DockLayout4;
                        break;
                    case ShortcutCommand.WorkspaceMgt:
                        shortcutCmd = LogicShortcutCommand.WorkspaceMgt;
                        break;
                    case ShortcutCommand.PMLTimeCode:
                        shortcutCmd = LogicShortcutCommand.PMLTimeCode;
                        break;
                    case ShortcutCommand.PFLTimeCode:
                        shortcutCmd = LogicShortcutCommand.PFLTimeCode;
                        break;
                    case ShortcutCommand.GlobalRefresh:
                        shortcutCmd = LogicShortcutCommand.GlobalRefresh;
                        break;
                    case ShortcutCommand.PFLDurationType:
                        shortcutCmd = LogicShortcutCommand.PFLDurationType;
                        break;
                    case ShortcutCommand.ClipLive:
                        shortcutCmd = LogicShortcutCommand.ClipLive;
                        break;
                    case ShortcutCommand.WebPFLMode:
                        shortcutCmd = LogicShortcutCommand.WebPFLMode;
                        break;
                    case ShortcutCommand.Help:
                        shortcutCmd = LogicShortcutCommand.Help;
                        break;
                    case ShortcutCommand.DockLayout5:
                        shortcutCmd = LogicShortcutCommand.DockLayout5;
                        break;
                    case ShortcutCommand.DockLayout6:
                        shortcutCmd = LogicShortcutCommand.DockLayout6;
                        break;
                    case ShortcutCommand.DockLayout7:
                        shortcutCmd = LogicShortcutCommand.DockLayout7;
                        break;
                    case ShortcutCommand.DockLayout8:
                        shortcutCmd = LogicShortcutCommand.DockLayout8;
                        break;
                    case ShortcutCommand.DockLayout9:
                        shortcutCmd = LogicShortcutCommand.DockLayout9;
                        break;
                    // From here the Command suffix is dropped: ButtonAViewCommand becomes
                    // ButtonAView, and likewise for every Button case below, undoing the forward
                    // renaming.
                    case ShortcutCommand.ButtonAViewCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonAView;
                        break;
                    case ShortcutCommand.ButtonSViewCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonSView;
                        break;
                    case ShortcutCommand.ButtonFViewCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonFView;
                        break;
                    case ShortcutCommand.ButtonAClipCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonAClip;
                        break;
                    case ShortcutCommand.ButtonSClipCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonSClip;
                        break;
                    case ShortcutCommand.ButtonSEGYCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonSEGY;
                        break;
                    // ButtonMultCommand and ButtonMCastCommand map back to ButtonMult and
                    // ButtonMCast with the suffix removed.
                    case ShortcutCommand.ButtonMultCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonMult;
                        break;
                    case ShortcutCommand.ButtonMCastCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonMCast;
                        break;
                    case ShortcutCommand.ButtonLSimCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonLSim;
                        break;
                    case ShortcutCommand.ButtonPolyCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonPoly;
                        break;
                    case ShortcutCommand.ButtonMasterCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonMaster;
                        break;
                    case ShortcutCommand.ButtonFullZapCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonFullZap;
                        break;
                    case ShortcutCommand.ButtonRoutingCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonRouting;
                        break;
                    case ShortcutCommand.ButtonMonitoringCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonMonitoring;
                        break;
                    // The taker, processing, graphic, logger and dubber buttons lose the suffix on
                    // the way back.
                    case ShortcutCommand.ButtonATakerCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonATaker;
                        break;
                    case ShortcutCommand.ButtonAProcessingCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonAProcessing;
                        break;
                    case ShortcutCommand.ButtonAGraphicCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonAGraphic;
                        break;
                    case ShortcutCommand.ButtonLoggerCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonLogger;
                        break;
                    case ShortcutCommand.ButtonDubberCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonDubber;
                        break;
                    case ShortcutCommand.ButtonVideoWallCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonVideoWall;
                        break;
                    case ShortcutCommand.ButtonReplayCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonReplay;
                        break;
                    case ShortcutCommand.ButtonShareCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonShare;
                        break;
                    // The FLE, playlist, EPS, PML, web, live clip, PFL and OFL buttons map back
                    // with the suffix removed.
                    case ShortcutCommand.ButtonFLECommand:
                        shortcutCmd = LogicShortcutCommand.ButtonFLE;
                        break;
                    case ShortcutCommand.ButtonPlaylistCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonPlaylist;
                        break;
                    case ShortcutCommand.ButtonEPSCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonEPS;
                        break;
                    case ShortcutCommand.ButtonPMLCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonPML;
                        break;
                    case ShortcutCommand.ButtonWebCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonWeb;
                        break;
                    case ShortcutCommand.ButtonLiveClipCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonLiveClip;
                        break;
                    case ShortcutCommand.ButtonPFLCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonPFL;
                        break;
                    case ShortcutCommand.ButtonLivePFLCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonLivePFL;
                        break;
                    case ShortcutCommand.ButtonOFLCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonOFL;
                        break;
                    case ShortcutCommand.ButtonESearchCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonESearch;
                        break;
                    case ShortcutCommand.ButtonDVACommand:
                        shortcutCmd = LogicShortcutCommand.ButtonDVA;
                        break;
                    // ButtonMulticamCommand is the last explicit case; a controller member
                    // declared without a case here reaches the default branch and returns the
                    // logic sentinel.
                    case ShortcutCommand.ButtonMulticamCommand:
                        shortcutCmd = LogicShortcutCommand.ButtonMulticam;
                        break;
                    // Catches any controller value without a case, including the forward method's
                    // own sentinel unless some listed member shares its numeric value, so a failed
                    // forward conversion passed back in gives the logic sentinel.
                    default:
                        // Nothing do
                        shortcutCmd = (LogicShortcutCommand)int.MinValue;
                        break;
                }
            }
            catch (Exception f_Exc)
            {
                // Logs under the same tag as the forward method and swallows the exception,
                // letting execution reach the return below.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, f_Exc);
            }

            // Returns a matched logic command, the sentinel from the default branch, or the value
            // held when an exception was caught.
            return shortcutCmd;
        }
    #endregion
	}
}
