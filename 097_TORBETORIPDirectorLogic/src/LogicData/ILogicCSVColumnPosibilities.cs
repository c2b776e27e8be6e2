using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Gathers the choices for a CSV export profile: the fields that can be picked, a single
    /// hierarchy root, the fields already taken, what the profile applies to, separator and repeat
    /// options, and three export flags. It is a plain settings holder and is not cloneable.
    /// </summary>
    internal interface ILogicCSVColumnPosibilities
    {
        List<ILogicCSVColumn> AvailableFieldsItems { get; set; }
        /// <summary>
        /// A single tree item, not a list, so the hierarchy is reached from one root.
        /// </summary>
        ILogicCSVTreeItem AvailableHierachyFields { get; set; }
        /// <summary>
        /// The only get-only member; it can be read but never reassigned through this interface.
        /// </summary>
        List<ILogicCSVTreeItem> AvailableFields { get; }
        List<ILogicCSVColumn> TakenFields { get; set; }
        CIPRemoteConstants.CsvProfileApplyToType ApplyTo { get; set; }
        bool SeparateFiles { get; set; }
        bool SeparateField { get; set; }
        string FieldSeparator { get; set; }
        bool RepeatLSFields { get; set; }

        bool ExportBLData { get; set; }
        bool ExportPLData { get; set; }
        bool ExportPLLogs { get; set; }
    }
}
