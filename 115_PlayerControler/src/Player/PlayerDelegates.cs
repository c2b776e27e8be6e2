/*
 * Declares the internal delegate types the player code uses for its events, one signature for each
 * kind of change.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using IpdDataObject;

namespace PlayerControler.Player
{
    internal delegate void ConfigPropertyChanged_CtrlPlayHandler();

    internal delegate void CurrentElemPlUpdateABRolldHandler(XTStateMachine _xtStateMachine, int _elemPlsID);

    internal delegate void CurrentElemPlUpdatedHandler(XTStateMachine _xtStateMachine);

    /// <summary>
    /// Change handlers of this shape receive the previous value and the new value, so a subscriber
    /// can react to the transition itself.
    /// </summary>
    internal delegate void DiffModePlayerChangedHandler(enumDiffModePlayer _OldState, enumDiffModePlayer _NewState);

    /// <summary>
    /// The In and Out pairs come in two forms: a TimeCode, or a raw field count as uint.
    /// </summary>
    internal delegate void InSetByUserHandler(TimeCode _NewTcIn);

    internal delegate void InSetByUserInFieldHandler(uint _NewBorneIn);

    internal delegate void IpDirectorZalneVelChanged_IsPGMOrPRVHandler();

    internal delegate void IpDirectorZalneVelChanged_IsTimelineLockedHandler(XTStateMachine _xtStateMachine);

    internal delegate void NextClipChangedHandler(IDLSMEx _NextClip);

    internal delegate void OutSetByUserHandler(TimeCode _NewTcOut);

    internal delegate void OutSetByUserInFieldHandler(uint _NewBorneOut);

    internal delegate void PlayerOcxDestroyedHandler();

    internal delegate void StatePlayerChangedHandler(enumStatePlayer _OldState, enumStatePlayer _NewState);
}
