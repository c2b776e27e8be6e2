using System;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicLinkToWorkstationChannel
    /// </summary>
    internal interface ILogicLinkToWorkstationChannelParams : ILogicActionParamsBase
    {
        /// <summary>
        /// The Window that host the C# player
        /// </summary>
        Guid ParentWindow { get; set; }
    }
}
