namespace TORBETOR.IPDirector.Controler.CtrlClipLogging
{
    /// <summary>
    /// Parameters for EventType MakeClipOpNumReceived
    /// </summary>
    class MakeClipOpNumReceivedParams
    {
        /// <summary>
        /// Operation numbers received
        /// </summary>
        public uint[] OperationNumbers { get; set; }

        /// <summary>
        /// Id of the logsheet on which the clip will be linked
        /// </summary>
        public int LogsheetId { get; set; }
    }
}
