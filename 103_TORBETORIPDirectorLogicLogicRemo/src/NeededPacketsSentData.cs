namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;

    /// <summary>
    /// Implementation of class NeededPacketsSentData
    /// </summary>
    public class NeededPacketsSentData : ILogicNeededPacketsSentData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeededPacketsSentData"/> class.
        /// </summary>
        public NeededPacketsSentData()
        {
        }
    }
}
