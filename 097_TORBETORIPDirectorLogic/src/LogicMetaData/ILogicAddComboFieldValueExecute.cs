/*
 * Execute contract for adding a combo field value, exposing the new value as a settable
 * ILogicMetaDataUFComboFieldValue alongside its params and check types.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicAddComboFieldValueExecute : ILogicActionExecuteBase<ILogicAddComboFieldValueParams, ILogicAddComboFieldValueCheck, IEmpty>
    {
        ILogicMetaDataUFComboFieldValue NewComboValue { get; set; }
    }
}
