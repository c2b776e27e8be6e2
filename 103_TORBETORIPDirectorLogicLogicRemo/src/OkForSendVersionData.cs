namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;

    /// <summary>
    /// Implementation of class OkForSendVersionData
    /// </summary>
    public class OkForSendVersionData : ILogicOkForSendVersionData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OkForSendVersionData"/> class.
        /// </summary>
        public OkForSendVersionData()
        {
        }
    }
}
