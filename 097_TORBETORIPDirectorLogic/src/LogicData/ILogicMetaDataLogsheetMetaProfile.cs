using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Metadata profile : represents all the values which composed user field profile
    /// Class using XmlSerialize can't use Interface so Set are now set on all class attributes
    /// (Maybe UF profile won't be serializabe in the db in the future ?
    /// </summary>
    interface ILogicMetaDataLogsheetMetaProfile : ICloneable
    {
        #region Properties

        /// <summary>
        /// Ak profile ID
        /// </summary>
        DataPrimitif<Int32> AKProfileID
        {
            // Read-only profile values; the two profile ids may differ.
            get;
        }

        /// <summary>
        /// Creation date
        /// </summary>
        DataPrimitif<DateTime> CreationDate
        {
            get;
        }

        /// <summary>
        /// Is it a default profile
        /// </summary>
        DataPrimitif<bool> Default
        {
            // Marks a default profile.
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
        /// GUID
        /// </summary>
        DataPrimitif<Guid> Guid
        {
            // Global identity, separate from the database key in ID.
            get;
        }

        /// <summary>
        /// Get db ID
        /// </summary>
        DataPrimitif<Int32> ID
        {
            get;
        }

        /// <summary>
        /// LogSheet profile ID
        /// </summary>
        DataPrimitif<Int32> LogsheetProfileID
        {
            // Logsheet profile this meta profile belongs to.
            get;
        }

        /// <summary>
        /// Profile name
        /// </summary>
        DataPrimitif<string> Name
        {
            get;
        }

        #endregion Properties
    }
}
