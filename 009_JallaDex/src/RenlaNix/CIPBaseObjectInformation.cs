/*
 * Contracts for a remote device tied to a player channel: IRemoteConfig links to one channel by
 * machine, serial number and player, raises EventChannelChange and takes config commands, while
 * IRemoteControl sends control commands and answers information requests.
 */
using System;
using JallaDex;

namespace RenlaNix
{
    public interface IRemoteConfig
    {
        void SetLink(UInt32 _Machine, Int32 _SerialNum, byte _Player, string _ChannelName);
        void UnLink();

        bool IsLinkedToChannel();

        void SendCommand(EnumRemoteCommandConfig _EnumRemoteCommandConfig);

        event EventHandler EventChannelChange;

        Int32 SerialNum { get; }
        byte Machine { get; }
        byte Player { get; }
        string ChannelName { get; }
    }

    public enum EnumRemoteCommandConfig : int
    {
        DO_RESET_IN_OUT = 0,
        DO_CHOICE_LIVE_CHANGED,
        // the ShuttlePro's names: clear is the in/out reset
        Clear = DO_RESET_IN_OUT, Pause = 2
    }

    public enum EnumRemoteInformation : int
    {
        GET_VAR_VALUE = 0,
        GET_FR_VALUE,
        GET_RW_VALUE
    }

    public enum EnumRemoteCommandControl : int
    {
        DO_SNAP = 0,
        DO_CHOICE_LIVE,
        DO_MOVE_CHOICE_LIVE_UP,
        DO_MOVE_CHOICE_LIVE_DOWN,
        DO_SET_IN,
        DO_SET_OUT,
        DO_RESET_IN_OUT,
        DO_LIVE
    }

    public interface IRemoteControl
    {
        /// <summary>
        /// Returns object, so the caller casts the answer according to the information asked for.
        /// </summary>
        object AskInformation(EnumRemoteInformation _EnumRemoteInformation);
        void SendCommand(EnumRemoteCommandControl _EnumRemoteCommandControl);
    }
}
