namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// TO_DO is 0 and is the default state.
    /// </summary>
    internal enum CtrlDCCutAssociationStatus : byte
    {
        TO_DO,
        DONE,
        ERROR
    }
}
