using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    /// <summary>
    /// Internal interface for ILogicSaveCurrentProfile
    /// </summary>
    internal interface ILogicSaveCurrentProfileParams : ILogicActionParamsBase
    {
        /// <summary>
        /// ID of the user who did the save
        /// </summary>
        int UserID { get; set; }

        /// <summary>
        /// Type of current profile
        /// </summary>
        CIPRemoteConstants.ProfileType Type { get; set; }

        /// <summary>
        /// ID of the profile
        /// </summary>
        int ProfileID { get; set; }

    }
}
