using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Metadata profile : represents all the values which composed user field profile
    /// Class using XmlSerialize can't use Interface so Set are now set on all class attributes
    /// (Maybe UF profile won't be serializabe in the db in the future ?
    /// </summary>
    interface ILogicMetaDataProfile : ICloneable, IEquatable<ILogicMetaDataProfile>
    {
        #region Properties

        /// <summary>
        /// Get db ID
        /// </summary>
        DataPrimitif<Int32> ID
        {
            // Identity values are read-only; only name, automatic keyword flag and user field list
            // can be set.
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
        /// Default profile
        /// </summary>
        DataPrimitif<bool> Default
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
        /// GUID
        /// </summary>
        DataPrimitif<Guid> Guid
        {
            get;
        }

        /// <summary>
        /// Do automatic keywords are available in this profile
        /// </summary>
        bool IsAutomaticKeyword
        {
            get;
            // Should agree with the flags on the user fields in ProfileUFs.
            set;
        }

        /// <summary>
        /// Name
        /// </summary>
        string Name
        {
            get;
            set;
        }

        /// <summary>
        /// List of user field definition
        /// </summary>
        List<ILogicMetaDataProfileUFs> ProfileUFs
        {
            get;
            // List held by reference, so clones and equality must decide whether to copy it.
            set;
        }

        /// <summary>
        /// ToBeDeleted value (stored in the database when browser change active profile
        /// Value stored in DB : ProfileToBeDeleted
        /// </summary>
        DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte> ToBeDeleted
        {
            // Stored as ProfileToBeDeleted when the active profile changes.
            get;
        }

        #endregion Properties
    }
}
