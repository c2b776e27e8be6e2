namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;

    /// <summary>
    /// zipping logs data class
    /// </summary>
    internal class ZipLogsData : ILogicZipLogsData
    {
        /// <summary>
        /// Gets or sets the machine name
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        /// Gets or sets the state
        /// </summary>
        public ZipLogMessageType State { get; set; }

        /// <summary>
        /// Gets or sets the log path
        /// </summary>
        public string LogPath { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ZipLogsData" /> class.
        /// </summary>
        /// <param name="_machineName">machine name</param>
        /// <param name="_state">state</param>
        /// <param name="_logPath">The log path.</param>
        public ZipLogsData(string _machineName, ZipLogMessageType _state, string _logPath)
        {
            // The machine name, state and log path are stored exactly as passed in. Null or empty
            // strings are not rejected here.
            this.MachineName = _machineName;
            this.State = _state;
            // LogPath has no default, so a caller that has no path yet must pass one explicitly.
            this.LogPath = _logPath;
        }
    }
}
