/*
 * Maps a RessourcesStrings row as an Entity Framework entity. It has a string Key as its only key,
 * required English text, and optional French, Korean, Japanese and Chinese text. Each setter
 * reports to the change tracker around its store, and only Key checks for an unchanged value
 * first. Key and English pass false to SetValidValue and so reject null, while the four other
 * languages pass true. The text columns match those of RessourcesErrorStrings, without that
 * entity's code, category or flags.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
#pragma warning disable 1591
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="RessourcesStrings")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class RessourcesStrings : EntityObject
    {
        /// <summary>
        /// Takes the two non-nullable members; the other languages start null. For example,
        /// CreateRessourcesStrings(k, null) throws from the English setter instead of returning.
        /// </summary>
        public static RessourcesStrings CreateRessourcesStrings(string key, string english)
        {
            RessourcesStrings ressourcesStrings = new RessourcesStrings();
            ressourcesStrings.Key = key;
            ressourcesStrings.English = english;
            return ressourcesStrings;
        }
        /// <summary>
        /// String key compared by value with !=. An equal string causes no notification; a
        /// different one is reported as a key change, which the tracker can reject once the entity
        /// is tracked.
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
        /// Required and not a key: it reports even when unchanged, and null throws a
        /// ConstraintException.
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
        /// Optional: passing true lets SetValidValue accept null.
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
        /// Optional, same rule as French.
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
        /// Optional, same rule as French.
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
        /// Optional, same rule as French.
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
    }
}
#pragma warning restore 1591
