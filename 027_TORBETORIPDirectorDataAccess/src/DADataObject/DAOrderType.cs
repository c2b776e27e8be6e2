namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DAOrderType
    {
        /// <summary>
        /// inc is 0 for ascending order and desc is 1.
        /// </summary>
        inc,
        desc,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        ASC = inc,
        DESC = desc,
    }
}
