namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;

    /// <summary>
    /// Implementation of class ReceivingVersionData
    /// </summary>
    public class ReceivingVersionData : ILogicReceivingVersionData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReceivingVersionData"/> class.
        /// </summary>
        public ReceivingVersionData()
        {
        }
    }
}
