/*
 * Holds the descriptive values of a logsheet as a plain data holder behind
 * ILogicLogsheetCharacteristic: name and parent, creation date, description, profile IDs, state
 * flags, log count and an optional metadata profile. Every property reads or writes its backing
 * field directly, with no validation, change tracking or database access. Callers therefore fill
 * the values and decide what they mean, and nothing here keeps any two properties consistent with
 * each other.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Logic class for logsheet data base characteristics.
    /// </summary>
    internal class LogsheetCharacteristic : ILogicLogsheetCharacteristic
    {

        #region Variables

        /// <summary>
        /// Until a caller sets them, fields keep C# defaults: null for the strings and the metadata
        /// profile, 0 for IDs and counts, false for the flags, and DateTime.MinValue for the
        /// creation date.
        /// </summary>
        protected string m_logsheetName;
        protected int m_logsheetParentID;
        protected string m_logsheetParentName;
        protected DateTime m_creationDate;
        protected string m_logsheetDescription;
        protected bool m_autoExport;
        protected int m_logsheetProfileID;
        protected int m_AkProfileID;
        protected bool m_deactivated;
        /// <summary>
        /// A stored flag only. Nothing in this class derives it from the other fields, so a caller
        /// must set it to mark an empty characteristic.
        /// </summary>
        protected bool m_isNull;
        protected bool m_allowToModify;
        protected int m_logSheetID;
        protected int m_nblogs;

        /// <summary>
        /// The profile object, its name and its ID below are stored separately. Setting one never
        /// updates the others, so a caller that changes the profile must keep all three in step.
        /// </summary>
        protected ILogicMetaDataProfile m_MetadataProf;
        protected string m_MetaProfileName;
        protected int m_logSheetMetaProfileID;
        /// <summary>
        /// Changed only through AlreadySetMetadata. This class never sets or reads it on its own,
        /// so its meaning depends entirely on the code that uses it.
        /// </summary>
        protected bool m_alreadySetMetadata;

        #endregion

        #region ILogicLogsheetCharacteristic members

        public string LogsheetName
        {
            get { return this.m_logsheetName; }
            set { this.m_logsheetName = value; }
        }

        public int LogsheetParentID
        {
            get { return this.m_logsheetParentID; }
            set { this.m_logsheetParentID = value; }
        }

        public string LogsheetParentName
        {
            get { return this.m_logsheetParentName; }
            set { this.m_logsheetParentName = value; }
        }

        public DateTime CreationDate
        {
            get { return this.m_creationDate; }
            set { this.m_creationDate = value; }
        }

        public string LogsheetDescription
        {
            get { return this.m_logsheetDescription; }
            set { this.m_logsheetDescription = value; ;}
        }

        public bool AutoExport
        {
            get { return this.m_autoExport; }
            set { this.m_autoExport = value; }
        }

        public int LogsheetProfileID
        {
            get { return this.m_logsheetProfileID; }
            set { this.m_logsheetProfileID = value; }
        }

        public int AkProfileID
        {
            get { return this.m_AkProfileID; }
            set { this.m_AkProfileID = value; }
        }

        public bool Deactivated
        {
            get { return this.m_deactivated; }
            set { this.m_deactivated = value; }
        }
        public bool IsNull
        {
            get
            {
                return this.m_isNull;
            }
            set
            {
                this.m_isNull = value;
            }
        }

        public bool AllowToModify
        {
            get { return this.m_allowToModify; }
            set { this.m_allowToModify = value; }
        }

        public int LogSheetID
        {
            get { return this.m_logSheetID; }
            set { this.m_logSheetID = value; }
        }

        public int Nblogs
        {
            get { return this.m_nblogs; }
            set { this.m_nblogs = value; }
        }


        public ILogicMetaDataProfile MetadataProf
        {
            get { return this.m_MetadataProf; }
            set { this.m_MetadataProf = value; }
        }

        public string MetaProfileName
        {
            get { return this.m_MetaProfileName; }
            set { this.m_MetaProfileName = value; }
        }

        public int LogSheetMetaProfileID
        {
            get { return this.m_logSheetMetaProfileID; }
            set { this.m_logSheetMetaProfileID = value; }
        }

        public bool AlreadySetMetadata
        {
            get { return this.m_alreadySetMetadata; }
            set { this.m_alreadySetMetadata = value; }
        }

        #endregion


    }
}
