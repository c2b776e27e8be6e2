using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicPauseOnOtherClipParams
    /// </summary>
    internal interface ILogicPauseOnOtherClipParams : ILogicActionParamsBase
    {
        /// <summary>
        /// ClipSummary
        /// </summary>
        ILogicClipSummary ClipSummary { get; set; }

        /// <summary>
        /// True to reset In out
        /// </summary>
        bool ResetInOut { get; set; }
    }
}
