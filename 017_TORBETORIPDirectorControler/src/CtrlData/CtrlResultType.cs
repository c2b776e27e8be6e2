namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// MySearch is 0.
    /// </summary>
    internal enum CtrlResultType : int
    {
        MySearch,
        Search,
        Word,
        Keyword,
        Participant
    }
}
