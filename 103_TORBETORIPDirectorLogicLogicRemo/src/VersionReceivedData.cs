namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;

    /// <summary>
    /// Implementation of class VersionReceivedData
    /// </summary>
    public class VersionReceivedData : ILogicVersionReceivedData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VersionReceivedData"/> class.
        /// </summary>
        public VersionReceivedData()
        {
        }
    }
}
