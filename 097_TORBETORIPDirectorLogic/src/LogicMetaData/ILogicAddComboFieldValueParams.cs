/*
 * Input for adding a combo value: the profile UF entry and the new value as a string, the same two
 * arguments CreateAddComboFieldValueAction takes.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicAddComboFieldValueParams: ILogicActionParamsBase
    {
        ILogicMetaDataProfileUFs ProfileUFs { get; set; }
        string Value { get; set; }
    }
}
