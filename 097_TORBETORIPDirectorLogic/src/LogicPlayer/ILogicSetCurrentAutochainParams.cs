using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Parameters for SetCurrentAutochain
    /// </summary>
    internal interface ILogicSetCurrentAutochainParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Oject Type
        /// </summary>
        CIPRemoteConstants.GridElementType Type { get; set; }
        /// <summary>
        /// Idcli
        /// </summary>
        int IPClipID { get; set; }   // in case of GE_Clip
        /// <summary>
        /// Play
        /// </summary>
        bool Play { get; set; }
    }
}
