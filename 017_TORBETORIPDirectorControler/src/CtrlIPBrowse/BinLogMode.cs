namespace TORBETOR.IPDirector.Controler.CtrlIPBrowse
{
    /// <summary>
    /// Where the IPBrowse search runs (ICtrlIPBrowse.SearchInBinLogMode); no caller reads a member yet.
    /// </summary>
    internal enum BinLogMode
    {
        None = 0,
    }
}
