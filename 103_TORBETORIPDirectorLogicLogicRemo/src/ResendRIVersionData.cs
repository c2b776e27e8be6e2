namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;

    /// <summary>
    /// Implementation of class ResendRIVersionData
    /// </summary>
    public class ResendRIVersionData : ILogicResendRIVersionData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResendRIVersionData"/> class.
        /// </summary>
        public ResendRIVersionData()
        {
        }
    }
}
