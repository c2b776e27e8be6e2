namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DADCProductionType : byte
    {
        /// <summary>
        /// Zero means no production type.
        /// </summary>
        None = 0,
        Production,
        Directory,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        DCRoot = Directory,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        eDCEAFULL = 3,
        eDREAFULL = 4,
        eUNKNOWN = 5,
    }
}
