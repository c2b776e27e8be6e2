using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Logic.LogicData;
using System.Data.SqlClient;
using Version = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.Version;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Directory that can be cloned, compared for equality, and used as a send-to target.
    /// </summary>
    internal interface ILogicDirectory : ICloneable, IEquatable<ILogicDirectory>, ILogicSendTo
    {
        #region properties

        DataPrimitif<string> FullPath
        {
            get;
            set;
        }

        /// <summary>
        /// Set to true if a scan is in progress
        /// </summary>
        DataPrimitif<bool> ScanInProgress
        {
            get;
            set;
        }

        /// <summary>
        /// Set to true if the user wants to cancel a directory parsing. 
        /// Will remain to false otherwise.
        /// </summary>
        DataPrimitif<bool> ScanCancelled
        {
            get;
            set;
        }

        /// <summary>
        /// The Last Date the directory was updated
        /// </summary>
        DataPrimitif<SQLDateTime> DateLastUpdate
        {
            // DateLastUpdate and CreationDate are read-only, unlike the scan flags.
            get;
        }

        DataPrimitif<SQLDateTime> CreationDate
        {
            get;
        }

        /// <summary>
        /// Enum stored as a byte.
        /// </summary>
        DataEnum<DirectoryError, byte> Error
        {
            get;
        }

        /// <summary>
        /// Used to differentiate the writable directories from the read-only ones
        /// </summary>
        DataPrimitif<bool> IsWritable
        {
            get;
            set;
        }

        #endregion

    }
}
