namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;

    /// <summary>
    /// Implementation of class ByeData
    /// </summary>
    public class ByeData : ILogicByeData
    {
       /// <summary>
       /// Initializes a new instance of the <see cref="ByeData"/> class.
       /// </summary>
        public ByeData()
        {
        }
    }
}
