using System;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicLinkToPGM
    /// </summary>
    internal interface ILogicLinkToPGMParams : ILogicActionParamsBase
    {
        /// <summary>
        /// ID of the machine
        /// </summary>
        uint MachineID { get; set; }

        /// <summary>
        /// channel number
        /// </summary>
        byte PlayerChannelNum { get; set; }

        /// <summary>
        /// The Window that host the C# player
        /// </summary>
        Guid ParentWindow { get; set; }
    }
}
