using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Event list : Log sheet (aka event list) are regroup of logs
    /// </summary>
    interface ILogicLogsheet : ICloneable, IEquatable<ILogicLogsheet>
    {
        #region Properties

        /// <summary>
        /// ID database
        /// </summary>
        DataPrimitif<Int32> ID
        {
            // Database key; Guid is the global identity that stays the same across systems.
            get;
        }

        /// <summary>
        /// Global ID
        /// </summary>
        DataPrimitif<Guid> Guid
        {
            get;
        }

        /// <summary>
        /// Type
        /// </summary>
        DataEnum<CIPRemoteConstants.EventType, byte> Type
        {
            // Event type stored as a byte and read through the EventType enum.
            get;
        }

        /// <summary>
        /// Num
        /// </summary>
        DataPrimitif<int> Num
        {
            get;
        }

        /// <summary>
        /// Description
        /// </summary>
        DataPrimitif<string> Description
        {
            get;
        }

        /// <summary>
        /// Event list date
        /// </summary>
        DataPrimitif<DateTime> Date
        {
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
        /// Offset
        /// </summary>
        DataPrimitif<long> Offset
        {
            // A long offset applied to the list's time codes; its unit is not given here.
            get;
        }

        /// <summary>
        /// Profile UF
        /// User field profile. It is used when we add logs to this list.\n
        /// The profile from List contains meta information\n
        /// The EventList Profile stores the user value (such as pickup for a given user)\n  
        /// It is the complement for Logs profile (except keyword) which can't be completed alone
        /// Get profile from db before update to avoid possible merge collapse
        /// </summary>
        ILogicMetaDataProfile ProfileUF
        {
            get;
            // Reload this profile from the database before an update so concurrent edits are not
            // merged over.
            set;
        }

        /// <summary>
        /// Export automatically the list at the end of the play
        /// </summary>
        DataPrimitif<bool> AutomaticExport
        {
            get;
        }

        /// <summary>
        /// Event List Status
        /// True if it is no more modifiable, else false
        /// </summary>
        DataPrimitif<bool> Deactivated
        {
            // True once the list can no longer be modified; editing code must check it first.
            get;
        }

        /// <summary>
        /// Version : number of times the EL was put in the DB.
        /// Not used nor displayed currently
        /// </summary>
        DataPrimitif<int> Version
        {
            get;
        }

        /// <summary>
        /// Nb Media needed to restore the event list
        /// </summary>
        DataPrimitif<Int32> NbRelevantMedia
        {
            // Count of media needed to restore the list; compare with the relevant media actually
            // found.
            get;
        }

        /// <summary>
        /// Logsheet Production Manager coverage status
        /// </summary>
        DataEnum<CIPRemoteConstants.PMCoverage,byte> PMCoverageStatus
        {
            get;
        }

        /// <summary>
        /// Metadata profile AK
        /// </summary>
        ILogicMetaDataProfile ProfileAK
        {
            get;
            // The AK profile is kept apart from ProfileUF; both are settable and changed
            // independently.
            set;
        }

        /// <summary>
        /// Meta Profile name
        /// </summary>
        DataPrimitif<string> MetaProfileName
        {
            get;
        }

        /// <summary>
        /// Primary Tc Type
        /// </summary>
        DataEnum<CIPRemoteConstants.TC_PRIMARY,byte> PrimaryTCType
        {
            // Primary and display time code types may differ, so the reference and the shown value
            // need not match.
            get;
        }

        /// <summary>
        /// Display TC Type
        /// </summary>
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> DisplayTCType
        {
            get;
        }

        /// <summary>
        /// Auto Associate Clips
        /// </summary>
        DataPrimitif<bool> AutoAssociateClips
        {
            get;
        }

        /// <summary>
        /// Recalculate ClipLog Associations
        /// </summary>
        DataPrimitif<bool> RecalculateClipLogAssociation
        {
            // When set, clip to log links are computed again rather than kept.
            get;
        }

        /// <summary>
        /// Show Default Metadata
        /// </summary>
        DataPrimitif<bool> ShowDefaultMetadata
        {
            get;
        }

        /// <summary>
        /// Get logsheet name
        /// </summary>
        DataPrimitif<string> Name
        {
            get;
        }

        #region treeview

        /// <summary>
        /// Is there another logsheet with the same parent name
        /// (when we create a logsheet)
        /// </summary>
        DataPrimitif<int> PmIndex
        {
            // Nonzero when a sibling logsheet with the same parent name already exists at
            // creation.
            get;
        }

        /// <summary>
        /// Keywords
        /// </summary>
        List<ILogicKeyword> Keywords
        {
            get;
        }

        #endregion treeview

        #region db

        /// <summary>
        /// Left pos in the binary tree
        /// </summary>
        DataPrimitif<Int32> Left
        {
            // Left and right bounds of a nested set tree: a node's descendants lie strictly
            // between its two values, for example 2 and 7 enclose 3 to 6.
            get;
        }

        /// <summary>
        /// Right pos in the binary tree
        /// </summary>
        DataPrimitif<Int32> Right
        {
            get;
        }

        /// <summary>
        /// Tree Depths
        /// </summary>
        DataPrimitif<byte> Level
        {
            // Depth in the tree; a byte, so at most 255 levels.
            get;
        }

        /// <summary>
        /// Ver possible logsheet is saved
        /// </summary>
        bool IsSaved
        {
            // Read-only; it reports whether Save has stored the current state.
            get;
        }

        /// <summary>
        /// Parent ID
        /// </summary>
        DataPrimitif<Int32> NParentID
        {
            // Parent key, kept beside Left and Right; both must change together when a node moves.
            get;
        }

        /// <summary>
        /// Path from root node
        /// </summary>
        DataPrimitif<string> Path
        {
            // Text path from the root node, which depends on every ancestor's name.
            get;
        }

        /// <summary>
        /// Directory ID
        /// </summary>
        DataPrimitif<Guid> DirectoryID
        {
            get;
        }

        #endregion db

        #endregion Properties

        #region Methodes

        /// <summary>
        /// Save the log sheet in the database, it always a new ID which is generate
        /// </summary>
        /// <param name="_resetWasChange">Do we raz variable</param>
        /// <param name="_userID">The user id (not required, pass 1024 if you don't have user) </param>
        /// <returns>ReturnCode</returns>
        ReturnCode Save(bool _resetWasChange, int _userID);

        /// <summary>
        /// Gives only the keys of the logs, lighter than GetLogs which builds the full objects.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetLogIds();

        /// <summary>
        /// Get Log of the event list
        /// </summary>
        /// <returns>List of Log</returns>
        ReturnCodeGeneric<List<ILogicLog>> GetLogs();

        /// <summary>
        /// Get the parent logsheet
        /// </summary>
        /// <returns>ReturnCodeGeneric of logsheet</returns>
        ReturnCodeGeneric<ILogicLogsheet> GetParentLogSheet();

        #endregion
    }
}
