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
        ProductionUpdated,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        eErrorEditNotFinish = 4,
        eOk = 5,
        eState = 6,
    }
}
