using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    /// <summary>
    /// Internal interface for ILogicSaveDefinitionAndComboValuesForUFExecute
    /// </summary>
    internal interface ILogicSaveDefinitionAndComboValuesForUFExecute : ILogicActionExecuteBase<ILogicSaveDefinitionAndComboValuesForUFParams, ILogicSaveDefinitionAndComboValuesForUFCheck, IEmpty>
    {
        /// <summary>
        /// Updated Profile UF to return in case of success
        /// </summary>
        ILogicMetaDataProfileUFs UpdatedProfileUF { get; set; }
    }

    /// <summary>
    /// Internal interface for ILogicSaveDefinitionAndComboValuesForUFParams
    /// </summary>
    internal interface ILogicSaveDefinitionAndComboValuesForUFParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Profile and UF to save
        /// </summary>
        ILogicMetaDataProfileUFs ProfileUF { get; set; }
    }
}
