/*
 * Entity Framework entity for ConfigShortcut rows, keyed by the integer Shortcut, with a required
 * Application value and two optional integers, VK and VKQwerty. Setters route through
 * SetValidValue and the ReportPropertyChanging/ReportPropertyChanged pair, so a tracking context
 * records each change.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="ConfigShortcut")]
    [SerializableAttribute()]
    [DataContractAttribute(IsReference=true)]
    public class ConfigShortcut : EntityObject
    {
        private int _Shortcut;
        private Nullable<int> _VK;
        private int _Application;
        private Nullable<int> _VKQwerty;
        /// <summary>
        /// Only Shortcut and Application are required, so the factory takes just those two. VK and
        /// VKQwerty stay null until assigned.
        /// </summary>
        public static ConfigShortcut CreateConfigShortcut(int shortcut, int application)
        {
            return new ConfigShortcut {Shortcut = shortcut, Application = application};
        }
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Shortcut
        {
            get
            {
                return _Shortcut;
            }
            set
            {
                // The guard makes re-assigning the same key a no-op. A new key on an attached
                // entity is rejected with InvalidOperationException.
                if (_Shortcut != value)
                {
                    ReportPropertyChanging("Shortcut");
                    _Shortcut = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Shortcut");
                }
            }
        }
        /// <summary>
        /// VK and VKQwerty are independent nullable values. Setting one never touches the other,
        /// and either accepts null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> VK
        {
            get
            {
                return _VK;
            }
            set
            {
                ReportPropertyChanging("VK");
                _VK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VK");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Application
        {
            get
            {
                return _Application;
            }
            set
            {
                // Application is not a key member, so it can change on a tracked entity. The
                // setter reports even when the value is unchanged.
                ReportPropertyChanging("Application");
                _Application = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Application");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> VKQwerty
        {
            get
            {
                return _VKQwerty;
            }
            set
            {
                ReportPropertyChanging("VKQwerty");
                _VKQwerty = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VKQwerty");
            }
        }
        #endregion
    
    }
}
