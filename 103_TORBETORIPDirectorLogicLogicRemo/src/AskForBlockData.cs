namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;

    /// <summary>
    /// Implementation of class AskForBlockData
    /// </summary>
    public class AskForBlockData : ILogicAskForBlockData
    {
        /// <summary>
        /// Gets or sets the block number
        /// </summary>
        public ushort NumBlock { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AskForBlockData"/> class.
        /// </summary>
        /// <param name="_numBlock">block number</param>
        public AskForBlockData(ushort _numBlock)
        {
            // The block number is stored as given, with no range check. Being a ushort, it can
            // only address blocks 0 to 65535.
            NumBlock = _numBlock;
        }
    }
}
