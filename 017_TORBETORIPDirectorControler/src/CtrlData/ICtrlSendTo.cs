namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Ctrl_API interface for SendTo item
    /// </summary>
    public interface ICtrlSendTo
    {
        /// <summary>
        /// Identifier and display name shared by every send-to destination, including targets.
        /// </summary>
        int     ID      { get; set; }
        string  Name    { get; set; }
    }
}
