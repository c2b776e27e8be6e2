/*
 * Contract for a time made of hours, minutes, seconds and frames, each one byte, converted to and
 * from bytes.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicTimeStamp
    {
        byte                    Frame           { set; get; }
        byte                    Hour            { set; get; }
        byte                    Minute          { set; get; }
        byte                    Seconde         { set; get; }

        byte[]                  ToByte        ();
        int                     FromByte      (params byte[]      _byteData);
        /// <summary>
        /// This overload takes a start index, so the value can be read from inside a larger buffer.
        /// </summary>
        int                     FromByte      (int _startCounterSource, byte[]      _byteData);
    }
}
