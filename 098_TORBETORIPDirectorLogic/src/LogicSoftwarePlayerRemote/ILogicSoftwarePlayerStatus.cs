/*
 * Player state held as settable properties. Clip in, clip out, media in, media out and media
 * current each appear three times as ulong, with _User, _TOD and _Legacy suffixes. These sit
 * alongside the native player pointer, the state, the speed, an offset and Train_capacity.
 */
namespace TORBETOR.IPDirector.Logic.LogicSoftwarePlayerRemote
{
    internal interface ILogicSoftwarePlayerStatus
    {
        ulong ClipIn_User { get; set; }
        ulong ClipIn_TOD { get; set; }
        ulong ClipIn_Legacy { get; set; }
        ulong ClipOut_User { get; set; }
        ulong ClipOut_TOD { get; set; }
        ulong ClipOut_Legacy { get; set; }
        ulong LSMOffsetTc { get; set; }
        ulong MediaCurrent_User { get; set; }
        ulong MediaCurrent_TOD { get; set; }
        ulong MediaCurrent_Legacy { get; set; }
        ulong MediaIn_User { get; set; }
        ulong MediaIn_TOD { get; set; }
        ulong MediaIn_Legacy { get; set; }
        ulong MediaOut_User { get; set; }
        ulong MediaOut_TOD { get; set; }
        ulong MediaOut_Legacy { get; set; }
        System.IntPtr Player { get; set; }
        ulong PlayerState { get; set; }
        ulong Train_capacity { get; set; }
        double Speed { get; set; }
    }
}
