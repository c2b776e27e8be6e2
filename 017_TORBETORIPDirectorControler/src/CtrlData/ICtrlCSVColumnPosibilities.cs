namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    /// <summary>
    /// Column selection for a CSV export. AvailableFields is a tree of fields, while TakenFields is
    /// the chosen ordered list.
    /// </summary>
    public interface ICtrlCSVColumnPosibilities
    {
        ICtrlObservableCollection<ICtrlCSVTreeItem> AvailableFields { get; }

        ICtrlObservableCollection<ICtrlCSVColumn> TakenFields { get; set; }

        CIPRemoteConstants.CsvProfileApplyToType ApplyTo { get; set; }

        /// <summary>
        /// <para>RW. bool</para>
        /// <para>If true, reprinting all fields for log and playlist elements.</para>
        /// <para>If false, printing only the fields selected for a log and in the order of selection first, and then printing the fields selected for the playlist element</para>
        /// </summary>
        bool SeparateFiles { get; set; }

        /// <summary>
        /// <para>RW. bool</para>
        /// <para>If true, useSeparatorFields when the csv fields different types are merged in a same row</para>
        /// <para>If false, mixes all fields without separator, can be useful to print different fields in a same cell.</para>
        /// </summary>
        bool SeparateField { get; set; }

        /// <summary>
        /// Used when SeparateField is true.
        /// </summary>
        string FieldSeparator { get; set; }

        bool RepeatLSFields { get; set; }

        bool ExportBLData { get; set; }

        bool ExportPLData { get; set; }

        bool ExportPLLogs { get; set; }
    }
}
