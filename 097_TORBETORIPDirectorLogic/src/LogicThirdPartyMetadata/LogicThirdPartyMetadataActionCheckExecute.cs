using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicGenerateXMLMetadataCheck : ILogicActionCheckBase<ILogicGenerateXMLMetadataParams, IEmpty> { }
    internal interface ILogicGenerateXMLMetadataExecute : ILogicActionExecuteBase<ILogicGenerateXMLMetadataParams, ILogicGenerateXMLMetadataCheck, IEmpty> { }
    internal interface ILogicRescanXMLMetadataCheck : ILogicActionCheckBase<ILogicRescanXMLMetadataParams, IEmpty> { }
    internal interface ILogicRescanXMLMetadataExecute : ILogicActionExecuteBase<ILogicRescanXMLMetadataParams, ILogicRescanXMLMetadataCheck, IEmpty> { }
}
