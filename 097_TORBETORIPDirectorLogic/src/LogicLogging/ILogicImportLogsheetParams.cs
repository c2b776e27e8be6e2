/*
 * Parameter object carrying the array of file paths to import.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicImportLogsheetParams : ILogicActionParamsBase
    {
        string[] FilesToImport { get; set; }
    }
}
