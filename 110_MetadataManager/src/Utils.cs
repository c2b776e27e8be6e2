using System;
using System.Windows.Forms;

namespace MetadataManager {
    public class Utils {

         /// <summary>
        /// This function returns a vector of items given the string of the combo values
        /// </summary>
        /// <param name="_values">Initial values string</param>
        /// <returns>Vector of String containing the initial values</returns>
        public static string[] getValues(string _values) {
            try {
                // Null and empty input both give null rather than an empty array, so callers must
                // check for null before iterating.
                if (_values == null || _values == "")
                    return null;
                // Every character of the separator string splits on its own, and adjacent
                // separators yield empty items that are kept.
                string[] itemsVector = _values.Split(MetadataMgr.COMBOVALUES_SEPARATOR.ToCharArray());
                return itemsVector;
            }
            catch (Exception exc) {
                // Any failure is logged with code 101 and reported as null, the same as empty
                // input.
                Log.CLog.Log.AddException(101, exc);
                return null;
            }
        }
    
    }
}
