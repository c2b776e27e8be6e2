using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Log element presentation
    /// </summary>
    interface ILogicLog : ICloneable
    {
        #region Properties

        /// <summary>
        /// Description
        /// </summary>
        DataPrimitif<string> Description
        {
            // Every log value is read-only through this interface; only the keyword change flag
            // and the profile can be set.
            get;
        }

        /// <summary>
        /// TimeCode Tod
        /// </summary>
        DataObject<TimeCode> TimeCodeTod
        {
            // A log carries three time codes; PrimaryType says which one is the reference time.
            get;
        }

        /// <summary>
        /// TimeCode User
        /// </summary>
        DataObject<TimeCode> TimeCodeUser
        {
            get;
        }

        /// <summary>
        /// TimeCode Primary
        /// </summary>
        DataObject<TimeCode> TimeCodePrimary
        {
            get;
        }

        /// <summary>
        /// Chrono
        /// </summary>
        DataPrimitif<int> Chrono
        {
            get;
        }

        /// <summary>
        /// Interest level
        /// </summary>
        DataPrimitif<int> InterestLevel
        {
            get;
        }

        /// <summary>
        /// Flag Comment
        /// </summary>
        DataPrimitif<byte> FlagComment
        {
            get;
        }

        /// <summary>
        /// Status
        /// </summary>
        DataEnum<CIPRemoteConstants.SQLStatus, byte> Status
        {
            // Record state stored as a byte and read through the SQLStatus enum.
            get;
        }

        /// <summary>
        /// Third party ID
        /// </summary>
        DataPrimitif<string> ThirdParty_ID
        {
            get;
        }

        /// <summary>
        /// Keywords list
        /// </summary>
        List<ILogicKeyword> Keywords
        {
            // Read-only reference, but the list itself is mutable; set IsKeywordChange when its
            // contents change.
            get;
        }

        /// <summary>
        /// Indicates if keywords are changed
        /// </summary>
        bool IsKeywordChange
        {
            get;
            // Must be set by whoever edits Keywords, since the list reports no changes by itself.
            set;
        }

        /// <summary>
        /// Tc Primary Type
        /// </summary>
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryType
        {
            get;
        }

        /// <summary>
        /// Number of protected medias
        /// </summary>
        DataPrimitif<int> NbProtected
        {
            // Number of protected media linked to this log.
            get;
        }

        /// <summary>
        /// Version
        /// </summary>
        DataPrimitif<int> Version
        {
            get;
        }

        /// <summary>
        /// Tape Id
        /// </summary>
        DataPrimitif<string> TapeID
        {
            get;
        }

        /// <summary>
        /// Thumb last query. Used for perf reason when we 
        /// display thumbnails on datagrid
        /// </summary>
        DataPrimitif<DateTime> ThumbnailLastQuery
        {
            // Time of the last thumbnail query, kept so the grid does not ask again for every
            // repaint.
            get;
        }

        /// <summary>
        /// Thumb TC (A on the thumbnails) Load it only when we need it
        /// Because of performance black
        /// </summary>
        DataPrimitif<string> ThumbnailTCRefPath
        {
            // Loaded only when needed for display, so it may still be empty on a log that has
            // thumbnails.
            get;
        }

        /// <summary>
        /// Log highlight color
        /// </summary>
        DataEnum<CIPRemoteConstants.LogColor, byte> HighlightColor
        {
            get;
        }

        /// <summary>
        /// Profile
        /// </summary>
        ILogicMetaDataProfile Profile
        {
            get;
            // Settable so the profile can be swapped without reloading the log.
            set;
        }

        /// <summary>
        /// Logsheet ID
        /// </summary>
        DataPrimitif<int> LogsheetID
        {
            // Parent logsheet key; GetLogheet resolves it to the logsheet object.
            get;
        }

        /// <summary>
        /// Db Guid
        /// </summary>
        DataPrimitif<Guid> Guid
        {
            get;
        }

        /// <summary>
        /// Log ID
        /// </summary>
        DataPrimitif<int> ID
        {
            get;
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Get the parent logsheet
        /// </summary>
        /// <returns>ReturnCodeGeneric of logsheet</returns>
        ReturnCodeGeneric<ILogicLogsheet> GetLogheet();

        /// <summary>
        /// Init keywords values
        /// </summary>
        void InitKeywords();

        #endregion Methods
    }
}
