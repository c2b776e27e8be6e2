/*
 * Maps an Entity Framework entity keyed by an integer ID that holds a user ID, a GUID token and an
 * expiry time, and every scalar setter raises change notifications. All four columns are
 * non-nullable, and the factory takes a value for each so a new instance starts complete.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UserToken")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UserToken : EntityObject
    {
        /// <summary>
        /// For example, CreateUserToken(1, 7, Guid.NewGuid(), DateTime.UtcNow.AddHours(1)) sets all
        /// four properties, and each assignment goes through its setter and raises the change
        /// notifications.
        /// </summary>
        public static UserToken CreateUserToken(int id, int userID, System.Guid token, System.DateTime expiryDate)
        {
            UserToken userToken = new UserToken();
            userToken.ID = id;
            userToken.UserID = userID;
            userToken.Token = token;
            userToken.ExpiryDate = expiryDate;
            return userToken;
        }

        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter compares first, so assigning an equal value raises no
                // notification.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                // UserID is not a key and has no equality check, so even assigning the same number
                // reports a change.
                ReportPropertyChanging("UserID");
                _UserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserID");
            }
        }
        private int _UserID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid Token
        {
            get
            {
                return _Token;
            }
            set
            {
                ReportPropertyChanging("Token");
                _Token = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Token");
            }
        }
        private global::System.Guid _Token;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime ExpiryDate
        {
            get
            {
                return _ExpiryDate;
            }
            // The DateTime is stored as given and its Kind is not adjusted here, so callers must
            // keep to any time zone rule themselves.
            set
            {
                ReportPropertyChanging("ExpiryDate");
                _ExpiryDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExpiryDate");
            }
        }
        private global::System.DateTime _ExpiryDate;

        #endregion

    }
}
