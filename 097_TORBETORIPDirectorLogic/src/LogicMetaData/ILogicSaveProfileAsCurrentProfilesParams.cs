using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    /// <summary>
    /// Internal interface for ILogicSaveProfileAsCurrentProfiles
    /// </summary>
    internal interface ILogicSaveProfileAsCurrentProfilesParams : ILogicActionParamsBase
    {
        /// <summary>
        /// ID of the user
        /// </summary>
        int UserID { get; set; }

        /// <summary>
        /// ID of the default profile (can be modified)
        /// </summary>
        int DefaultProfileID { get; set; }

        /// <summary>
        /// ID of the default LOGSHEET profile (can be modified)
        /// </summary>
        int DefaultLsProfileID { get; set; }
    }
}
