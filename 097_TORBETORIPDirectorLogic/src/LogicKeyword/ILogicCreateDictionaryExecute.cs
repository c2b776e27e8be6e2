using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Interface for CreateDictionaryExecute
    /// </summary>
    interface ILogicCreateDictionaryExecute : ILogicActionExecuteBase<ILogicCreateDictionaryParams,
        ILogicCreateDictionaryCheck,
        IEmpty>
    {
        /// <summary>
        /// Gets or sets the keyword tree
        /// </summary>
        ILogicKeywordTree KeywordTree { get; set; }
    }
}
