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
        ProductionUpdated,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        eCtrlDCEDLPermanent = 4,
        eCtrlDCEDLSaved = 5,
        eCtrlDCEDLTemporary = 6,
    }
}
