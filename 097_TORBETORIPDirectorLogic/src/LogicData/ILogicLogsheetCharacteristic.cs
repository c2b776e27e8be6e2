using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
 
namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Logic Logsheet Characteristics
    /// </summary>
    interface ILogicLogsheetCharacteristic
    {
        #region Properties

        /// <summary>
        /// Logsheet Name
        /// </summary>
        string LogsheetName
        {
            // Flat, settable set of values used when a logsheet is created or edited, separate
            // from the stored logsheet.
            get;
            set;
        }

        /// <summary>
        /// Logsheet Parent ID
        /// </summary>
        int LogsheetParentID
        {
            // Parent key; LogsheetParentName holds the matching name for display and must agree
            // with it.
            get;
            set;
        }

        /// <summary>
        /// Logsheet Parent Name
        /// </summary>
        string LogsheetParentName
        {
            get;
            set;
        }

        /// <summary>
        /// Creation Date of the Logsheet
        /// </summary>
        DateTime CreationDate
        {
            get;
            set;
        }

        /// <summary>
        /// Logsheet Description
        /// </summary>
        string LogsheetDescription
        {
            get;
            set;
        }

        /// <summary>
        /// AutoExport of the Logsheet
        /// </summary>
        bool AutoExport
        {
            get;
            set;
        }

        /// <summary>
        /// Logsheet ProfileID
        /// </summary>
        int LogsheetProfileID
        {
            // Three profile ids live here: logsheet profile, AK profile and meta profile; do not
            // mix them up.
            get;
            set;
        }

        /// <summary>
        /// ID for User Field
        /// </summary>
        int AkProfileID
        {
            get;
            set;
        }

        /// <summary>
        /// Locked
        /// </summary>
        bool Deactivated
        {
            // Same meaning as the logsheet's Deactivated: true means no more edits.
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is null.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is null; otherwise, <c>false</c>.
        /// </value>
        bool IsNull
        {
            // Set when this object stands for no logsheet, so callers test it rather than null.
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether [allow to modify].
        /// </summary>
        /// <value>
        /// <c>true</c> if [allow to modify]; otherwise, <c>false</c>.
        /// </value>
        bool AllowToModify
        {
            // Gate checked before editing is offered.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the logsheetId.
        /// </summary>
        /// <value>
        /// The logsheetId.
        /// </value>
        int LogSheetID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the nblogs.
        /// </summary>
        /// <value>
        /// The nblogs.
        /// </value>
        int Nblogs
        {
            // Count of logs under the logsheet.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the metadata prof.
        /// </summary>
        /// <value>
        /// The metadata prof.
        /// </value>
        ILogicMetaDataProfile MetadataProf
        {
            // The profile object; MetaProfileName and LogSheetMetaProfileID describe the same
            // profile and must stay in step.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name of the metadata prof.
        /// </summary>
        /// <value>
        /// The name of the metadata prof.
        /// </value>
        string MetaProfileName
        {
            get;
            set;
        }

        /// <summary>
        /// Get MetaProfile ID
        /// </summary>
        int LogSheetMetaProfileID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [already set metadata].
        /// </summary>
        /// <value>
        /// <c>true</c> if [already set metadata]; otherwise, <c>false</c>.
        /// </value>
        bool AlreadySetMetadata
        {
            // Guards against applying the metadata profile twice.
            get;
            set;
        }

        #endregion
    }
}
