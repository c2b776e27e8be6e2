using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// User field element : a metadata info
    /// </summary>
    interface ILogicMetaDataProfileUFs : ICloneable
    {
        #region Properties

        /// <summary>
        /// Display Order SI the lib is not translated
        /// </summary>
        DataPrimitif<byte> DisplayOrder
        {
            // Display order used when the label is not translated.
            get;
        }

        /// <summary>
        /// Is automatic keyword
        /// Does !!*! exist ?
        /// </summary>
        bool IsAutomaticKeyword
        {
            get;
            set;
        }

        /// <summary>
        /// Is profile already in database
        /// </summary>
        bool IsInProfileInDB
        {
            // Tells whether the profile is already stored, so saving can choose insert or update.
            get;
            set;
        }

        /// <summary>
        /// Is the value has been changed in multiedition
        /// </summary>
        bool MultiEditChange
        {
            // Set when the value was changed during multi-edit.
            get;
            set;
        }

        /// <summary>
        /// Profile
        /// </summary>
        ILogicMetaDataProfile Profile
        {
            get;
            // Back link to the owning profile; keep it in step with ProfileID.
            set;
        }

        /// <summary>
        /// Get Profile Reference
        /// Value stored in DB : UFprofile_id
        /// </summary>
        DataPrimitif<Int32> ProfileID
        {
            get;
        }

        /// <summary>
        /// Is the current metadata is linked to a current object ? (from multimedit)
        /// </summary>
        bool Tobedeleted
        {
            get;
            // Multi-edit flag; despite the name it is about the link to the current object.
            set;
        }

        /// <summary>
        /// List of combo value (not contains when Use_specific value_fields is false)
        /// </summary>
        List<ILogicMetaDataUFComboFieldValue> UFComboFieldValueList
        {
            get;
            // Empty when UseSpecificFieldValues is false.
            set;
        }

        /// <summary>
        /// Get the UF profile definition (name/description/values/etc...)
        /// </summary>
        ILogicMetaDataUFProfileDefinition UFProfileDefinition
        {
            get;
            // Settable definition; its key also appears as UFProfileDefinitionID.
            set;
        }

        /// <summary>
        /// Get UF profile definition ID
        /// Value stored in DB : UFProfileDefinition_id
        /// </summary>
        DataPrimitif<Int32> UFProfileDefinitionID
        {
            get;
        }

        /// <summary>
        /// Specify que l'on vas puiser les elements epcifiq pour ce profil dan uf_definit_fields (vs metadtam_ref)
        /// </summary>
        DataPrimitif<bool> UseSpecificFieldValues
        {
            // When true, values for this profile come from this profile's own field set.
            get;
        }

        /// <summary>
        /// Value point to uf_combo/field_value
        /// Or to timeref;texte
        /// </summary>
        DataPrimitif<string> Value
        {
            // Either a reference to a combo value or a time reference with text.
            get;
        }

        #endregion Properties
    }
}
