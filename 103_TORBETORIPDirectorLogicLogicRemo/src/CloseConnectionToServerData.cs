namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;

    /// <summary>
    /// Implementation of class  CloseConnectionToServerData
    /// </summary>
    public class CloseConnectionToServerData : ILogicCloseConnectionToServerData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CloseConnectionToServerData"/> class.
        /// </summary>
        public CloseConnectionToServerData()
        {
        }
    }
}
