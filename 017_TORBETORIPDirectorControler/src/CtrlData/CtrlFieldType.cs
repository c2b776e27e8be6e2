namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Logsheet is 0, and the rest follow in order.
    /// </summary>
    internal enum CtrlFieldType : int
    {
        Logsheet = 0,
        Log,
        UserField,
        AutomaticKeyword
    }
}
