using System;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicLinkToLoResParams
    /// </summary>
    internal interface ILogicLinkToLoResParams : ILogicActionParamsBase
    {
        /// <summary>
        /// LoRes software player GUID
        /// </summary>
        Guid SoftwarePlayerGuid { get; set; }

        /// <summary>
        /// The Window that host the C# player
        /// </summary>
        Guid ParentWindow { get; set; }
    }
}
