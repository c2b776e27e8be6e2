/*
 * Groups one logsheet's name, parent, creation date, profile identifiers, state flags, log count
 * and metadata settings into a mutable value type with public fields and no behaviour.
 */
using System;
using System.Windows.Forms;
using RenlaNix;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using IpdDataObject;

using ComponentManager;

namespace LoggingManager
{
    #region LogsheetCharacteristic
    public struct LogsheetCharacteristic
    {
        public string logsheetName;
        public int logsheetParentID;
        public string logsheetParentName;
        public System.DateTime creationDate;
        public string logsheetDescription;
        public bool autoExport;
        public int logsheetProfileID;
        public int AkProfileID;
        public bool deactivated;

        /// <summary>
        /// A struct can never itself be null, so a field like this must carry that state;
        /// default(LogsheetCharacteristic) leaves it false.
        /// </summary>
        public bool isNull;
        public bool allowToModify;

        public int logSheetID;

        public int nblogs;

        public MetadataII.MetadataController metadataCtrl;
        public string MetaProfileName;
        public int logSheetMetaProfileID;

        public bool alreadySetMetadata;
    }
    #endregion
}
