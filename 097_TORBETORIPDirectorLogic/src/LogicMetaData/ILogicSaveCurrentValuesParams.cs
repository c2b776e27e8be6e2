using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    /// <summary>
    /// Internal interface for ILogicSaveCurrentValues
    /// </summary>
    internal interface ILogicSaveCurrentValuesParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Type of source for values
        /// </summary>
        CIPRemoteConstants.ProfileType Type { get; set; }

        /// <summary>
        /// Profile with values
        /// </summary>
        ILogicMetaDataProfile Profile { get; set; }

        /// <summary>
        /// LOGSHEET ID
        /// </summary>
        int LogsheetID { get; set; }

    }
}
