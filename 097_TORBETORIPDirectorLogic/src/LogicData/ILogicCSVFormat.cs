namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Export format settings with an item array and a LogicExportType. Its RepeatLSField is
    /// singular while ILogicCSVColumnPosibilities uses RepeatLSFields, so code copying between the
    /// two must map the names by hand.
    /// </summary>
    internal interface ILogicCSVFormat
    {
        bool SeparateFiles { get; set; }
        bool SeparateField { get; set; }
        bool RepeatLSField { get; set; }
        string FieldSeparator { get; set; }
        ILogicCSVLogsheetItem[] ItemList { get; set; }
        LogicExportType Format { get; set; }
    }
}
