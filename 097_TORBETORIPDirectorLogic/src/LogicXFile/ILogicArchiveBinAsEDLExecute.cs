/*
 * Execute step bound through its base's type arguments to the bin-as-EDL params and check types,
 * also exposing an EditID.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicArchiveBinAsEDLExecute : ILogicActionExecuteBase<ILogicArchiveBinAsEDLParams, ILogicArchiveBinAsEDLCheck, IEmpty>
    {
        int EditID { get; set; }
    }
}
