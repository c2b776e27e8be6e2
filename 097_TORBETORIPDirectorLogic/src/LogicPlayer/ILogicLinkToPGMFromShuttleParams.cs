using System;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicLinkToPGM
    /// </summary>
    internal interface ILogicLinkToPGMFromShuttleParams : ILogicActionParamsBase
    {
        /// <summary>
        /// ID of the machine
        /// </summary>
        uint MachineID { get; set; }

        /// <summary>
        /// Player Channel index
        /// </summary>
        byte PlayerChannelIndex { get; set; }

        /// <summary>
        /// The Window that host the C# player
        /// </summary>
        Guid ParentWindow { get; set; }
    }
}
