/*
 * Membership tests that let a value check itself against an argument list or any sequence, plus a
 * helper that hands a remotable object to MethodCallMonitor for wrapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public static class GenericExtend
    {
        public static bool IPD_In<T>(this T _value, params T[] _list)
        {
            // Contains uses the default equality comparer for T, and a null list makes it throw.
            return _list.Contains(_value);
        }

        public static bool IPD_In<T>(this T _value, IEnumerable<T> _list)
        {
            return _list.Contains(_value);
        }

        public static T IPD_WrapForCallMonitor<T>(this T _obj, out MethodCallMonitor<T> _wrappedEvents)
            where T : MarshalByRefObject
        {
            return MethodCallMonitor<T>.Create(_obj, out _wrappedEvents);
        }
    }
}
