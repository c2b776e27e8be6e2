/*
 * Holds one row of an Entity Framework entity whose key combines UFID, Value and Order, with an
 * optional ProfileID. The factory fills the three key columns through their setters. Every key
 * setter skips unchanged values; otherwise it runs the hook, notify, validate, store, notify, hook
 * sequence of the EntityObject base.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// There are no comments for UFComboFieldValue in the schema.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFComboFieldValue")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class UFComboFieldValue : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UFComboFieldValue object.
        /// </summary>
        /// <param name="uFID">Initial value of the UFID property.</param>
        /// <param name="value">Initial value of the Value property.</param>
        /// <param name="order">Initial value of the Order property.</param>
        public static UFComboFieldValue CreateUFComboFieldValue(global::System.Int32 uFID, global::System.String value, global::System.Int32 order)
        {
            // The key columns start at 0, 0 and null.
            UFComboFieldValue ufComboFieldValue = new UFComboFieldValue();
            ufComboFieldValue.UFID = uFID;
            // On a fresh object, passing null matches the existing null, so the setter's guard
            // skips validation and no exception occurs.
            ufComboFieldValue.Value = value;
            // An order of 0 equals the default, so its hooks and notifications are skipped.
            ufComboFieldValue.Order = order;
            return ufComboFieldValue;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property UFID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 UFID
        {
            get
            {
                return _UFID;
            }
            set
            {
                // Changing the key from 3 to 4 reports a change; assigning 3 again does nothing.
                if (_UFID != value)
                {
                    OnUFIDChanging(value);
                    ReportPropertyChanging("UFID");
                    _UFID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UFID");
                    OnUFIDChanged();
                }
            }
        }
        private global::System.Int32 _UFID;
        partial void OnUFIDChanging(global::System.Int32 value);
        partial void OnUFIDChanged();
    
        /// <summary>
        /// There are no comments for Property ProfileID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ProfileID
        {
            get
            {
                return _ProfileID;
            }
            set
            {
                // ProfileID is nullable and unguarded, so equal values are still reported.
                OnProfileIDChanging(value);
                ReportPropertyChanging("ProfileID");
                _ProfileID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProfileID");
                OnProfileIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ProfileID;
        partial void OnProfileIDChanging(Nullable<global::System.Int32> value);
        partial void OnProfileIDChanged();
    
        /// <summary>
        /// There are no comments for Property Value in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Value
        {
            get
            {
                return _Value;
            }
            set
            {
                // Strings compare by value, so "A" over "A" is skipped.
                if (_Value != value)
                {
                    OnValueChanging(value);
                    ReportPropertyChanging("Value");
                    // Passing false makes null invalid: once a string is stored, assigning null
                    // passes the guard and SetValidValue throws a ConstraintException. This
                    // happens after the hook and ReportPropertyChanging have run, but before the
                    // field changes.
                    _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Value");
                    OnValueChanged();
                }
            }
        }
        private global::System.String _Value;
        partial void OnValueChanging(global::System.String value);
        partial void OnValueChanged();
    
        /// <summary>
        /// There are no comments for Property Order in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Order
        {
            get
            {
                return _Order;
            }
            set
            {
                // The guard means reassigning an equal order raises nothing.
                if (_Order != value)
                {
                    OnOrderChanging(value);
                    ReportPropertyChanging("Order");
                    _Order = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Order");
                    OnOrderChanged();
                }
            }
        }
        private global::System.Int32 _Order;
        partial void OnOrderChanging(global::System.Int32 value);
        partial void OnOrderChanged();

        #endregion
    }
}
