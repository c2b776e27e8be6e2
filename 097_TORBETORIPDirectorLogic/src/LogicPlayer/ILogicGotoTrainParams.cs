using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicGotoTrain
    /// </summary>
    internal interface ILogicGotoTrainParams : ILogicActionParamsBase
    {
        /// <summary>
        /// ID of the train to load
        /// </summary>
        ILogicChannelInfos SelectedTrain { get; set; }

        /// <summary>
        /// True is the player have to goto to live
        /// </summary>
        bool Live { get; set; }
    }
}
