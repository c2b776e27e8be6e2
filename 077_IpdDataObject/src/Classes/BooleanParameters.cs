namespace IpdDataObject.Classes
{
    /// <summary>A yes/no flag sent as one byte in a frame (008's timeline commands send the FIFO flag so).</summary>
    public enum BooleanParameters : byte
    {
        FALSE = 0,
        TRUE = 1,
    }
}
