/*
 * Input for deleting UF definitions: the definitions in UFDefs and a map from each definition to
 * its associated bins; CreateDeleteUFDefinitionsAction itself takes only the list.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicDeleteUFDefinitionsParams: ILogicActionParamsBase
    {
        List<ILogicMetaDataUFProfileDefinition> UFDefs { get; set; }
        Dictionary<ILogicMetaDataUFProfileDefinition, List<ILogicBin>> AssociatedBins { get; set; }
    }
}
