/*
 * Holds an audio matrix as a byte array together with an offset and counts of outputs and sources.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class DataAudioMatrix : ICtrlDataAudioMatrix
    {
        public byte[] Matrix { get; set; }
        public int Offset { get; set; }
        public int Outputs { get; set; }
        public int Sources { get; set; }
    }
}
