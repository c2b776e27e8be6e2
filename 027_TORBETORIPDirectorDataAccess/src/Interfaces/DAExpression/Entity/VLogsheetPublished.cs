/*
 * Maps an Entity Framework entity keyed by an integer logsheetId that carries one nullable string,
 * published, and both setters raise change notifications.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="VLogsheetPublished")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class VLogsheetPublished : EntityObject
    {
        /// <summary>
        /// Sets only the key, so published starts out null.
        /// </summary>
        public static VLogsheetPublished CreateVLogsheetPublished(int logsheetId)
        {
            VLogsheetPublished vLogsheetPublished = new VLogsheetPublished();
            vLogsheetPublished.logsheetId = logsheetId;
            return vLogsheetPublished;
        }

        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int logsheetId
        {
            get
            {
                return _logsheetId;
            }
            set
            {
                // Equal assignments to the key are skipped, so only real changes reach the change
                // tracker.
                if (_logsheetId != value)
                {
                    ReportPropertyChanging("logsheetId");
                    _logsheetId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("logsheetId");
                }
            }
        }
        private int _logsheetId;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string published
        {
            get
            {
                return _published;
            }
            set
            {
                ReportPropertyChanging("published");
                // The true argument allows null to be stored. There is no equality check, so every
                // assignment, even of the same text, is reported as a change.
                _published = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("published");
            }
        }
        private string _published;

        #endregion

    }
}
