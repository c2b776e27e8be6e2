/*
 * Defines an entity whose key is the combination of script name, last-updated time and revision,
 * and all three are required. CreateScriptStatus sets every key member. Each setter follows the
 * same guarded pattern of ReportPropertyChanging, SetValidValue and ReportPropertyChanged, so a
 * change tracker sees only real edits. Because the time and revision are part of the key, two
 * records for the same script are different entities when either of those values differs.
 */
using System;
using System.Xml.Serialization;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
 
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="ScriptStatus")]
    public class ScriptStatus : EntityObject
    {
        public static ScriptStatus CreateScriptStatus(global::System.String scriptName, global::System.DateTime lastUpdated, global::System.Int32 revision)
        {
            ScriptStatus scriptStatus = new ScriptStatus();
            scriptStatus.ScriptName = scriptName;
            scriptStatus.LastUpdated = lastUpdated;
            scriptStatus.Revision = revision;
            return scriptStatus;
        }
        private String _ScriptName;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.String ScriptName
        {
            get
            {
                return _ScriptName;
            }
            set
            {
                if (_ScriptName != value)
                {
                    ReportPropertyChanging("ScriptName");
                    // The false flag makes SetValidValue reject null, but a null assigned while
                    // the field is still null never reaches this branch, so a fresh instance given
                    // a null name keeps it.
                    _ScriptName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ScriptName");
                }
            }
        }
        private DateTime _LastUpdated;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime LastUpdated
        {
            get
            {
                return _LastUpdated;
            }
            set
            {
                // DateTime inequality compares ticks only, so a value that differs from the stored
                // one only in Kind counts as unchanged and is not stored.
                if (_LastUpdated != value)
                {
                    ReportPropertyChanging("LastUpdated");
                    _LastUpdated = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LastUpdated");
                }
            }
        }
        private Int32 _Revision;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Revision
        {
            get
            {
                return _Revision;
            }
            set
            {
                if (_Revision != value)
                {
                    ReportPropertyChanging("Revision");
                    _Revision = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Revision");
                }
            }
        }
    }
}
