using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    /// <summary>
    /// Internal interface for ILogicUpdateProfile
    /// </summary>
    internal interface ILogicUpdateProfileParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Profile to update
        /// </summary>
        ILogicMetaDataProfile Profile { get; set; }
    }
}
