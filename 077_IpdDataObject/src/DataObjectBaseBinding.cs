using System;
using System.Reflection;

namespace IpdDataObject
{
    /// <summary>
    /// A property of a row object and its [FieldDBName] attribute, as DataObjectBase caches them per class.
    /// </summary>
    [Serializable]
    public struct DataObjectBaseBinding
    {
        public PropertyInfo PropertyInfo;
        public FieldDBNameAttribute FieldDBNameAttribute;

        public DataObjectBaseBinding(PropertyInfo _PropertyInfo, FieldDBNameAttribute _FieldDBNameAttribute)
        {
            PropertyInfo = _PropertyInfo;
            FieldDBNameAttribute = _FieldDBNameAttribute;
        }
    }
}
