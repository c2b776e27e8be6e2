namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Name of this controller data library, used as creator and log category by its classes.
    /// </summary>
    internal static class TORBETOR_CONST
    {
        internal const string ASSEMBLY_CTRLDATA = "CtrlData";
    }
}
