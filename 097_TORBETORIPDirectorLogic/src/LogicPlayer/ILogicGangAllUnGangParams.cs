using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicGangAllUnGangParams
    /// </summary>
    internal interface ILogicGangAllUnGangParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Channels to gang or ungang
        /// </summary>
        IList<ILogicChannelInfos> DG { get; set; }

        /// <summary>
        /// True to gang, false to ungang
        /// </summary>
        bool GangOrUngang { get; set; }
    }
}
