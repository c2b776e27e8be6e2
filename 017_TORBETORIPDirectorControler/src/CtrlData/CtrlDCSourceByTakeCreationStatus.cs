namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// TO_CREATE is 0, the default for a new item.
    /// </summary>
    internal enum CtrlDCSourceByTakeCreationStatus : byte
    {
        TO_CREATE = 0,
        CREATED,
        ERROR
    }
}
