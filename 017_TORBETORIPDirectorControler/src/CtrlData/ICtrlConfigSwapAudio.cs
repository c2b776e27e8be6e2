/*
 * Internal contract for a named audio swap configuration string with a mix duration and a user id.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlConfigSwapAudio
    {
        string ConfigName { get; set; }
        string ConfigSwapAudioStr { get; set; }
        int MixDuration { get; set; }
        int UserId { get; set; }
    }
}
