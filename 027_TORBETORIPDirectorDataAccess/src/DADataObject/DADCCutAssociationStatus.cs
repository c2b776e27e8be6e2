namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Implicit values from 0 to 2, with TO_DO as the default.
    /// </summary>
    internal enum DADCCutAssociationStatus:byte
    {
        TO_DO,
        DONE,
        ERROR,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        eASSOCIATED = 3,
        eREGISTERED = 4,
        eUNDEFINED = 5,
    }
}
