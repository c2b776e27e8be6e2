using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Metaprofile can refer to several User Field profile definition
    /// Description of each User field
    /// Name of the field is not hardcoded or translated : Values are stored in language_text
    /// </summary>
    interface ILogicMetaDataUFProfileDefinition : ICloneable, IEquatable<ILogicMetaDataUFProfileDefinition>
    {
        #region Properties

        /// <summary>
        /// Gets the description
        /// Value stored in DB : Field_description
        /// </summary>
        DataPrimitif<string> Description
        {
            // Field labels are not fixed in code; the translated text is stored elsewhere.
            get;
        }

        /// <summary>
        /// Gets the dictionary.
        /// Value stored in DB : Field_Set
        /// </summary>
        DataPrimitif<string> FieldName
        {
            // Holds the dictionary name despite the member name.
            get;
        }

        /// <summary>
        /// Gets the type of the field.
        /// Value stored in DB : Field_Type
        /// </summary>
        DataEnum<CIPRemoteConstants.UFType,byte>  FieldType
        {
            get;
        }

        /// <summary>
        /// Gets the ID
        /// </summary>
        DataPrimitif<Int32> ID
        {
            get;
        }

        /// <summary>
        /// Used in the multiedit. If the typemetaData is combo and if we remove list item, we need to know the type is not the same
        /// Gets the type of the field.
        /// Value stored in DB : Field_Type
        /// </summary>
        DataEnum<CIPRemoteConstants.UFType, byte> OldFieldType
        {
            // Previous field type, kept so multi-edit can tell when a combo field changed type.
            get;
        }

        /// <summary>
        /// ToBeDeleted value (stored in the database when browser change active profile
        /// Value stored in DB : ProfileToBeDeleted
        /// </summary>
        DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte> ToBeDeleted
        {
            // Same ProfileToBeDeleted value as on the profile.
            get;
        }

        #endregion Properties
    }
}
