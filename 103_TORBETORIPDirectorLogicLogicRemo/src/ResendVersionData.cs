namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;

    /// <summary>
    /// Implementation of class ResendVersionData
    /// </summary>
    public class ResendVersionData : ILogicResendVersionData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResendVersionData"/> class.
        /// </summary>
        public ResendVersionData()
        {
        }
    }
}
