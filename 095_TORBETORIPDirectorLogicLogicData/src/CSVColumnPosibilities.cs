namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    internal class CSVColumnPosibilities : ILogicCSVColumnPosibilities
    {    
        /// <summary>
        /// The list of all the available CSVColumns that can be set
        /// </summary>
        public List<ILogicCSVColumn> AvailableFieldsItems { get; set; }

        /// <summary>
        /// The hierarchy CSVColumn
        /// </summary>
        public ILogicCSVTreeItem AvailableHierachyFields { get; set; }

        /// <summary>
        /// The list of available CSVColumns that can be set.
        /// Generally the difference between AvailableFieldsItems is that this list is the complete fields list and the 
        /// AvailableFieldsItems list just gives us a reference to the hierarchychy CSVColumn that contains all these items.
        /// </summary>
        public List<ILogicCSVTreeItem> AvailableFields 
        { 
            // A new list is built on every read, so adding to or removing from the result never
            // changes the stored lists.
            get 
            {
                List<ILogicCSVTreeItem> l_retVal = new List<ILogicCSVTreeItem>();
                // AvailableFieldsItems starts empty from the constructor, so reading AvailableFields
                // before it is assigned yields no flat items.
                l_retVal.AddRange(AvailableFieldsItems);
                // The hierarchy item is optional and, when present, is always appended after the
                // flat items, so it ends up last in the combined list.
                if (AvailableHierachyFields != null) l_retVal.Add(AvailableHierachyFields);
                return l_retVal; 
            }
        }

        
        /// <summary>
        /// The already taken TakenFields for the profile
        /// </summary>
        public List<ILogicCSVColumn> TakenFields { get; set; }

        #region Export Type

        public bool SeparateFiles { get; set; }

        public bool SeparateField { get; set; }

        public string FieldSeparator { get; set; }

        #endregion

        public bool RepeatLSFields { get; set; }

        public bool ExportBLData { get; set; }

        public bool ExportPLData { get; set; }
        
        public bool ExportPLLogs { get; set; }

        public CIPRemoteConstants.CsvProfileApplyToType ApplyTo { get; set; }

        /// <summary>
        /// Defaults describe a profile with nothing taken, no splitting, an empty separator and
        /// logsheet fields repeated.
        /// </summary>
        public CSVColumnPosibilities()
        {
            SeparateFiles = false;
            FieldSeparator = string.Empty;
            RepeatLSFields = true;
            ExportBLData = false;
            ExportPLData = false;
            ExportPLLogs = false;
            // This holds the enum's zero value, whichever member that is.
            ApplyTo = new CIPRemoteConstants.CsvProfileApplyToType();
            // TakenFields starts empty rather than null so callers can add to it straight away.
            TakenFields = new List<ILogicCSVColumn>();
            AvailableFieldsItems = new List<ILogicCSVColumn>();
        }
    }
}
