using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Combox element (one element used to store combo box information for metadata)
    /// A combo metadata has a definition (one row on uf_Definit_ref) and 1..n combo (one elment in us_combo_fields_values)
    /// </summary>
    interface ILogicMetaDataUFComboFieldValue : ICloneable
    {
        #region Properties

        /// <summary>
        /// Order in Profile
        /// Value stored in DB : Order_Value
        /// </summary>
        DataPrimitif<Int32> Order
        {
            // Order of the value in the profile's list.
            get;
        }

        /// <summary>
        /// Profile ID
        /// Value stored in DB : UFprofile_id
        /// </summary>
        DataPrimitif<Int32> ProfileID
        {
            // Profile key; with UFID it identifies one combo value.
            get;
        }

        /// <summary>
        /// Com ID
        /// Value stored in DB : UFcombo_id
        /// </summary>
        DataPrimitif<Int32> UFID
        {
            get;
        }

        /// <summary>
        /// Value
        /// Value stored in DB : FieldValue
        /// </summary>
        DataPrimitif<string> Value
        {
            // Text of the value as shown.
            get;
        }

        #endregion Properties
    }
}
