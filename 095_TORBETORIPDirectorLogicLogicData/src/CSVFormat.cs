namespace TORBETOR.IPDirector.Logic.LogicData
{
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactoryInternal;

    /// <summary>
    /// This class holds a defined format and all the fields that are used in the defined format.
    /// </summary>
    internal class CSVFormat : ILogicInternalCSVFormat
    {
        public bool SeparateFiles { get; set; }

        public string Delimiter { get; set; }

        public bool RepeatLSField { get; set; }
        
        public bool SeparateField { get; set; }

        public string FieldSeparator { get; set; }
        
        /// <summary>
        /// An array containing all the fields of a format and in the order in which we have to write into the file.
        /// </summary>
        public ILogicCSVLogsheetItem[] ItemList { get; set; }

        /// <summary>
        /// The current export type
        /// </summary>
        public LogicExportType Format { get; set; }
    }
}
