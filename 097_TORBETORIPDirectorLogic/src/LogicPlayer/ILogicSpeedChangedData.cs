namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Event data passed when play/stop speed has changed
    /// </summary>
    internal interface ILogicSpeedChangedData
    {
        /// <summary>
        /// Scheduling speed - delta (output frames)
        /// </summary>
        int SpeedD { get; }
        /// <summary>
        /// Scheduling speed - numerator (input frames)
        /// </summary>
        int SpeedN { get; }
        /// <summary>
        /// Player running state
        /// </summary>
        LogicStatePlayer StatePlayer { get; }
    }
}
