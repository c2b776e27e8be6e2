namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DADCEDLStatusType : byte
    {
        /// <summary>
        /// Zero means the send result is not known yet.
        /// </summary>
        Unknow = 0,
        SuccessfullySent,
        UnsuccessfullySent,
        ProductionUpdated
    }
}
