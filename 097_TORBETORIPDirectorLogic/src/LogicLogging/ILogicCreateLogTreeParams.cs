/*
 * Parameter object giving a parent logsheet, a name and an InsertInMemory flag for the
 * create-log-tree action.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicCreateLogTreeParams : ILogicActionParamsBase
    {
        ILogicLogsheet ParentLogsheet { get; set; }
        string Name { get; set; }
        bool InsertInMemory { get; set; }
    }
}
