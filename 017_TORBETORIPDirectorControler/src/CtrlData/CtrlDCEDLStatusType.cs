namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Unknow is 0 and is the default before any send result is known.
    /// </summary>
    internal enum CtrlDCEDLStatusType : byte
    {
        Unknow,
        SuccessfullySent,
        UnsuccessfullySent,
        ProductionUpdated
    }
}
