using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Whether a column may hold NULL.
    /// </summary>
    public enum NullPolicyTypes
    {
        NullIsTolerated,
        NullIsNotTolerated
    }

    /// <summary>
    /// Marks a DataPrimitif member with its column name and null policy: [DataPrimitif("col", NullPolicyTypes.X)].
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DataPrimitifAttribute : Attribute
    {
        public string FieldName { get; private set; }
        public NullPolicyTypes NullPolicy { get; private set; }

        public DataPrimitifAttribute(string _fieldName, NullPolicyTypes _nullPolicy)
        {
            FieldName = _fieldName;
            NullPolicy = _nullPolicy;
        }
    }

    /// <summary>
    /// Marks a DataEnum member with its column name, default value and null policy: [DataEnum("col", default, NullPolicyTypes.X)].
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DataEnumAttribute : Attribute
    {
        public string FieldName { get; private set; }
        public object DefaultValue { get; private set; }
        public NullPolicyTypes NullPolicy { get; private set; }

        public DataEnumAttribute(string _fieldName, object _defaultValue, NullPolicyTypes _nullPolicy)
        {
            FieldName = _fieldName;
            DefaultValue = _defaultValue;
            NullPolicy = _nullPolicy;
        }
    }

    /// <summary>
    /// Marks a member whose value is copied by calling the named method on it (e.g. "Clone") instead of by reference.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DataObjectCopyWithMethodHelperAttribute : Attribute
    {
        public string MethodName { get; private set; }
        public bool UseMethod { get; private set; }

        public DataObjectCopyWithMethodHelperAttribute(string _methodName, bool _useMethod)
        {
            MethodName = _methodName;
            UseMethod = _useMethod;
        }
    }
}
