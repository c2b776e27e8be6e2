using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    /// <summary>
    /// Internal interface for ILogicSaveProfileExecute
    /// </summary>
    internal interface ILogicSaveProfileExecute : ILogicActionExecuteBase<ILogicSaveProfileParams, ILogicSaveProfileCheck, IEmpty>
    {
        /// <summary>
        /// Updated profile to return in case of success
        /// </summary>
        ILogicMetaDataProfile Profile { get; set; }
    }

    /// <summary>
    /// Internal interface for ILogicSaveProfileParams
    /// </summary>
    internal interface ILogicSaveProfileParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Clip or Camera profile to save
        /// </summary>
        ILogicMetaDataProfile Profile { get; set; }

        /// <summary>
        /// True if it is a newly created profile
        /// </summary>
        bool NewProfile { get; set; }
    }
}
