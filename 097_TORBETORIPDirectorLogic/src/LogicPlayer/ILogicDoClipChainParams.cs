using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicDoClipChainParams
    /// </summary>
    internal interface ILogicDoClipChainParams : ILogicActionParamsBase
    {
        /// <summary>
        /// ID of the clip to chain
        /// </summary>
        ILogicIDLSMEx Clip { get; set; }

        /// <summary>
        /// Field to go to
        /// </summary>
        uint Field { get; set; }

        /// <summary>
        /// Type of limits
        /// </summary>
        byte BorneType { get; set; }

        /// <summary>
        /// In limit
        /// </summary>
        uint BorneIn { get; set; }

        /// <summary>
        /// Out limit
        /// </summary>
        uint BorneOut { get; set; }
    }
}
