namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DAOrderType
    {
        /// <summary>
        /// inc is 0 for ascending order and desc is 1.
        /// </summary>
        inc,
        desc,
    }
}
