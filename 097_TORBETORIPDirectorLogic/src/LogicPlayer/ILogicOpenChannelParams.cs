using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicOpenChannelParams
    /// </summary>
    internal interface ILogicOpenChannelParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Channel info
        /// </summary>
        ILogicChannelInfos Channel { get; set; }
        
        /// <summary>
        /// LSM serial number
        /// </summary>
        uint SerialNumber { get; set; }

        /// <summary>
        /// LSM channel type
        /// </summary>
        CIPRemoteConstants.LsmChannelType Type { get; set; }

        /// <summary>
        /// Channel number
        /// </summary>
        byte Num { get; set; } 

        /// <summary>
        /// The Window that host the C# player
        /// </summary>
        Guid ParentWindow { get; set; }
    }
}
