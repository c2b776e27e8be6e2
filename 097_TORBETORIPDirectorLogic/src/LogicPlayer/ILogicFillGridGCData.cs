using System.Collections.Generic;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Event data to fill the General Control grid
    /// </summary>
    internal interface ILogicFillGridGCData
    {
        /// <summary>
        /// List of channel informations
        /// </summary>
        List<ILogicChannelInfos> ChannelInfosList { get; }

        /// <summary>
        /// DD channel informations
        /// </summary>
        ILogicChannelInfos DDChannel { get; }

        /// <summary>
        /// Group
        /// </summary>
        int Group { get; }
    }
}
