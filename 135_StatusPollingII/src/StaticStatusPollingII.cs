namespace StatusPollingII
{
    /// <summary>Values of the XT server's status that the polled objects carry as plain numbers.</summary>
    public static class StaticStatusPollingII
    {
        /// <summary>The action of a GPI input (InfoGPIIn.Action): 12 and 13 set and reset the loop of the playlist on air.</summary>
        public enum ActionType
        {
            ACT_LOOP_SET = 12,
            ACT_LOOP_RESET = 13
        }
    }
}
