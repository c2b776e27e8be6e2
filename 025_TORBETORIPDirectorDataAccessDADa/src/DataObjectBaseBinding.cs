using System.Reflection;
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Ties one mapped property to its FieldDBName attribute and to a delegate that reads the
    /// property's value from an object.
    /// </summary>
    [Serializable]
    internal struct DataObjectBaseBinding
    {
        /// <summary>
        /// Property de la PropertyInfo qui permet d'invoquer la propriété
        /// </summary>
        public PropertyInfo PropertyInfo;
        /// <summary>
        /// Attribute de la FieldDBName
        /// </summary>
        public FieldDBNameAttribute FieldDBNameAttribute;
        /// <summary>
        /// Func qui permet d'invoquer la propriété de l'object
        /// </summary>
        public Func<object, object> GetPropertiesDelegate;

        /// <summary>
        /// Stores the three parts as given; none of them is checked for null here.
        /// </summary>
        public DataObjectBaseBinding(PropertyInfo _PropertyInfo, FieldDBNameAttribute _FieldDBNameAttribute, Func<object, object> _GetPropertiesDelegate)
        {
            PropertyInfo = _PropertyInfo;
            FieldDBNameAttribute = _FieldDBNameAttribute;
            GetPropertiesDelegate = _GetPropertiesDelegate;

        }
    }
}
