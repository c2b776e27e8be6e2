using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicDoChangePlayoutParams
    /// </summary>
    internal interface ILogicDoChangePlayoutParams : ILogicActionParamsBase
    {
        /// <summary>
        /// ID of the clip
        /// </summary>
        ILogicIDLSMEx IDLSMEx { get; set; }

        /// <summary>
        /// True to go to live
        /// </summary>
        bool Live { get; set; }

        /// <summary>
        /// Check for ganged clips when true
        /// </summary>
        bool CheckForGangedClips { get; set; }

        /// <summary>
        /// Should start the play if True
        /// </summary>
        bool Play { get; set; }
    }
}
