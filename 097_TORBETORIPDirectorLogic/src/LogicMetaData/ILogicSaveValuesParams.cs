using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    /// <summary>
    /// Internal interface for ILogicSaveValuesParams
    /// </summary>
    internal interface ILogicSaveValuesParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Type of object values are based on
        /// </summary>
        CIPRemoteConstants.ProfileType Type { get; set; }

        /// <summary>
        /// Clip or Camera or Logsheet ID
        /// </summary>
        int ObjectID { get; set; }

        /// <summary>
        /// Profile with values
        /// </summary>
        ILogicMetaDataProfile Profile { get; set; }
    }
}
