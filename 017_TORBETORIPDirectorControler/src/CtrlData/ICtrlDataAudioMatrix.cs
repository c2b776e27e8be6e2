/*
 * Internal contract for an audio matrix stored as a flat byte array, with an offset and source and
 * output counts.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDataAudioMatrix
    {
        byte[] Matrix { get; set; }
        int Offset { get; set; }
        int Sources { get; set; }
        int Outputs { get; set; }
    }
}
