namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DADCProductionType : byte
    {
        /// <summary>
        /// Zero means no production type.
        /// </summary>
        None = 0,
        Production,
        Directory
    }
}
