/*
 * Exposes three read-only values: two ints and a raw byte array.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAIrqInOffsetParam
    {
        int IrqIn { get; }
        int Offset { get; }
        byte[] Param { get; }
    }
}
