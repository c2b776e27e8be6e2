/*
 * Reflection helpers for assignability tests, a nullability check and the default value a variable
 * of a given Type would hold.
 */
using System;
using System.Windows;
using System.Runtime.CompilerServices;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public static class TypeExtend
    {
        public static bool IPD_Is(this Type _type, Type _superType)
        {
            return _superType.IsAssignableFrom(_type);
        }

        public static bool IPD_Is<T>(this Type _type)
        {
            return IPD_Is(_type, typeof(T));
        }

        public static bool IPD_IsNullable(this Type _type)
        {
            // Because && binds tighter than ||, this is true for any reference type or
            // Nullable<X>: typeof(string) and typeof(int?) give true, typeof(int) false.
            return (!_type.IsValueType) || (_type.IsGenericType) && (_type.GetGenericTypeDefinition() == typeof(Nullable<>));
        }

        public static object IPD_GetDefaultValue(this Type _type)
        {
            if (_type.IsValueType && _type != typeof(void))
            {
                // A value type's parameterless instance is its zero default, for example 0 for
                // int. Void is excluded because it cannot be instantiated.
                return Activator.CreateInstance(_type);
            }
            return null;
        }
    }
}
