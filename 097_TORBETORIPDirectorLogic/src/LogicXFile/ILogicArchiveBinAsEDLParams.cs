/*
 * Action parameters carrying only two integers: a backup unit ID and a plain ID.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicArchiveBinAsEDLParams : ILogicActionParamsBase
    {
        int BackupUnitID { get; set; }
        int ID { get; set; }
    }
}
