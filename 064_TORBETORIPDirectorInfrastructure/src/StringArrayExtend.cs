/*
 * Joins a string array into one string, using a two-character separator after deleting every
 * occurrence of that separator from each element; null elements become empty strings. For example,
 * {"a\|b", null, "c"} gives "ab\|\|c".
 */
using System;
using System.Linq;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Manage the string array
    /// </summary>
    public static class StringArrayExtend
    {
        /// <summary>
        /// Extends the method that transforms every elements in the arayy of the string
        /// </summary>
        public static string IPD_ToString(this string[] _value)
        {
            string[] array;
            string ret = null;
            // Verbatim literal: the separator is a backslash followed by a pipe.
            string separator = @"\|";
            string valueAtIndex = string.Empty;
            string valueAtIndexWithoutSeparator = string.Empty;

            try
            {
                array = new string[_value.Length];
                for (int arrayIndex = 0; arrayIndex < array.Length; arrayIndex++)
                {
                    valueAtIndex = _value[arrayIndex];
                    if (valueAtIndex != null)
                    {
                        valueAtIndexWithoutSeparator = string.Copy(valueAtIndex);
                        // Replace is a single pass, so it removes only the occurrences present in
                        // the input.
                        valueAtIndexWithoutSeparator = valueAtIndexWithoutSeparator.Replace(separator, string.Empty);
                    }
                    else
                    {
                        valueAtIndexWithoutSeparator = string.Empty;
                    }

                    array[arrayIndex] = valueAtIndexWithoutSeparator;
                }

                ret = string.Join(separator, array);
            }
            catch (Exception)
            {
                // A null array makes _value.Length throw, which ends up here and returns null.
                ret = null;
            }

            return ret;
        }
    }
}
