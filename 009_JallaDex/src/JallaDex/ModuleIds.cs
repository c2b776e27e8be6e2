namespace JallaDex
{
    /// <summary>
    /// Names under which the modules open their database connections (CIpRemoteDb counts its
    /// connections by this name).
    /// </summary>
    public static class TorvoLinNetModule
    {
        public const string DbUtil = "Util";
    }

    /// <summary>
    /// Log types of the modules' start-up code.
    /// </summary>
    public static class CLogManager
    {
        public static class CModuleInit
        {
            /// <summary>
            /// The log type of the 009 utilities (BinaryHeap, TorvoLinSystemColors).
            /// </summary>
            public const int INIT_UTIL = 43;
        }
    }
}
