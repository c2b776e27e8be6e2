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
    }
}
