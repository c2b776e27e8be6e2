/*
 * Holds one RessourcesErrorStrings row for Entity Framework. The row has a string Key as its sole
 * key, a required CodeKey and English text, and optional French, Korean, Japanese and Chinese
 * text. It also has a nullable Category byte and six nullable bool flags. Every setter wraps its
 * store in ReportPropertyChanging and ReportPropertyChanged, and only Key compares first. The
 * string setters differ only in the flag given to SetValidValue: false for Key and English, which
 * throw on null, and true for the four translations. The flags carry three states, so code reading
 * them must treat null apart from false.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
#pragma warning disable 1591
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="RessourcesErrorStrings")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class RessourcesErrorStrings : EntityObject
    {
        /// <summary>
        /// Fills the three non-nullable members; each translation, Category and every flag starts
        /// null. A null key or english makes the matching setter throw a ConstraintException, so
        /// the call returns nothing.
        /// </summary>
        public static RessourcesErrorStrings CreateRessourcesErrorStrings(string key, int codeKey, string english)
        {
            RessourcesErrorStrings ressourcesErrorStrings = new RessourcesErrorStrings();
            ressourcesErrorStrings.Key = key;
            ressourcesErrorStrings.CodeKey = codeKey;
            ressourcesErrorStrings.English = english;
            return ressourcesErrorStrings;
        }
        /// <summary>
        /// Only key member. The != test is string value equality, so an equal string is silent. A
        /// different string goes to the tracker, which can reject a key change once the entity is
        /// tracked.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string Key
        {
            get
            {
                return _Key;
            }
            set
            {
                if (_Key != value)
                {
                    ReportPropertyChanging("Key");
                    _Key = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Key");
                }
            }
        }
        private string _Key;
    
        /// <summary>
        /// Required int but not a key, so two rows may share a CodeKey; nothing here makes it
        /// unique.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int CodeKey
        {
            get
            {
                return _CodeKey;
            }
            set
            {
                ReportPropertyChanging("CodeKey");
                _CodeKey = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CodeKey");
            }
        }
        private int _CodeKey;
    
        /// <summary>
        /// Required text. SetValidValue with false throws on null after ReportPropertyChanging has
        /// run, leaving _English as it was.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string English
        {
            get
            {
                return _English;
            }
            set
            {
                ReportPropertyChanging("English");
                _English = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("English");
            }
        }
        private string _English;
    
        /// <summary>
        /// Optional translation; passing true lets null through, so a missing French text is stored
        /// as null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string French
        {
            get
            {
                return _French;
            }
            set
            {
                ReportPropertyChanging("French");
                _French = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("French");
            }
        }
        private string _French;
    
        /// <summary>
        /// Same rule as French: nullable, and reported on every set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Korean
        {
            get
            {
                return _Korean;
            }
            set
            {
                ReportPropertyChanging("Korean");
                _Korean = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Korean");
            }
        }
        private string _Korean;
    
        /// <summary>
        /// Same rule as French: nullable, and reported on every set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Japanese
        {
            get
            {
                return _Japanese;
            }
            set
            {
                ReportPropertyChanging("Japanese");
                _Japanese = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Japanese");
            }
        }
        private string _Japanese;
    
        /// <summary>
        /// Same rule as French: nullable, and reported on every set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Chinese
        {
            get
            {
                return _Chinese;
            }
            set
            {
                ReportPropertyChanging("Chinese");
                _Chinese = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Chinese");
            }
        }
        private string _Chinese;
    
        /// <summary>
        /// Nullable byte: null, or a value from 0 through 255.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> Category
        {
            get
            {
                return _Category;
            }
            set
            {
                ReportPropertyChanging("Category");
                _Category = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Category");
            }
        }
        private Nullable<byte> _Category;
    
        /// <summary>
        /// First of six nullable bool flags with identical setters. Each holds null, true or false
        /// and reports on every assignment, even of the current value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> InTaskBar
        {
            get
            {
                return _InTaskBar;
            }
            set
            {
                ReportPropertyChanging("InTaskBar");
                _InTaskBar = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InTaskBar");
            }
        }
        private Nullable<bool> _InTaskBar;
    
        /// <summary>
        /// Same three-state pattern as InTaskBar.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> InPopup
        {
            get
            {
                return _InPopup;
            }
            set
            {
                ReportPropertyChanging("InPopup");
                _InPopup = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InPopup");
            }
        }
        private Nullable<bool> _InPopup;
    
        /// <summary>
        /// Same three-state pattern; HasValue tells an unset flag apart from false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> InLogFile
        {
            get
            {
                return _InLogFile;
            }
            set
            {
                ReportPropertyChanging("InLogFile");
                _InLogFile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InLogFile");
            }
        }
        private Nullable<bool> _InLogFile;
    
        /// <summary>
        /// Same three-state pattern as InTaskBar.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> WithOSB
        {
            get
            {
                return _WithOSB;
            }
            set
            {
                ReportPropertyChanging("WithOSB");
                _WithOSB = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WithOSB");
            }
        }
        private Nullable<bool> _WithOSB;
    
        /// <summary>
        /// Same three-state pattern; HasValue tells an unset flag apart from false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> BroadCastError
        {
            get
            {
                return _BroadCastError;
            }
            set
            {
                ReportPropertyChanging("BroadCastError");
                _BroadCastError = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BroadCastError");
            }
        }
        private Nullable<bool> _BroadCastError;
    
        /// <summary>
        /// Last flag; nothing here ties it to Category or to the other flags.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> CanRetry
        {
            get
            {
                return _CanRetry;
            }
            set
            {
                ReportPropertyChanging("CanRetry");
                _CanRetry = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CanRetry");
            }
        }
        private Nullable<bool> _CanRetry;
    }
}
#pragma warning restore 1591
