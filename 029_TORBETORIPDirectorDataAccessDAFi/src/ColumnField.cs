/*
 * Describes one SQL column that results can be filtered on: its table, column name, an optional
 * extraction function and an optional full-text search function with its own table.field. Both
 * public constructors pass their values to one private constructor that stores them. The full-text
 * values are kept only when full-text search is on and are otherwise set to empty strings. Clone
 * builds an equal instance through the same private constructor. Exceptions during construction or
 * cloning are logged under this class's log category instead of being thrown.
 */
using TORBETOR.IPDirector.Infrastructure;
using System;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// <para>Class describing SQL columns availavble for filtering</para>
    /// </summary>
    internal sealed class ColumnField : IDAColumnField, ICloneable
    {
        /// <summary>
        /// Log category passed with every exception this class records.
        /// </summary>
        private string m_LogType = "DAFilter";

        //-------------------------------------------------------
        #region public Properties
        /// <summary>
        /// <para>Name of SQL function to use to extract data (if any), used to retrieve data for Mainform results</para>
        /// </summary>
        public string Function { private set; get; }
        /// <summary>
        /// Holds a value only when SearchFullText is true; otherwise it is an empty string.
        /// </summary>
        public string FunctionFullText { private set; get; }
        public string FunctionTableField { private set; get; }
        /// <summary>
        /// <para>Name of SQL column with data (or name of SQL column parameter to use to extract data using SQL functions)</para>
        /// </summary>
        public string Name { private set; get; }
        public string Table { private set; get; }
        public bool SearchFullText { private set; get; }
        /// <summary>
        /// <para>SQL table.SQL column</para>
        /// </summary>
        public string TableField { get { return Table + '.' + Name; } }
        #endregion
        //-------------------------------------------------------
        #region public Constructors
        public ColumnField (string _SQLName, string _SQLTable, string _SQLFunction, bool _searchFullText = false)
            :this (_SQLName, _SQLTable, _SQLFunction, _searchFullText, string.Empty, string.Empty)
        {
        }
        /// <summary>
        /// Full-text search is turned on only when both the full-text function and its table field
        /// are non-blank; for example ("fn", " ") gives SearchFullText false, and both values are
        /// dropped.
        /// </summary>
        public ColumnField(string _SQLName, string _SQLTable, string _SQLFunction, string _SQLFunctionFullText, string _FunctionTableField)
            : this(_SQLName, _SQLTable, _SQLFunction, !string.IsNullOrWhiteSpace(_SQLFunctionFullText) && !string.IsNullOrWhiteSpace(_FunctionTableField), _SQLFunctionFullText, _FunctionTableField)
        {
        }

        private ColumnField (string _SQLName, string _SQLTable, string _SQLFunction, bool _searchFullText, string _SQLFunctionFullText, string _FunctionTableField)
        {
            try
            {
                Function = _SQLFunction;
                Name = _SQLName;
                Table = _SQLTable;
                SearchFullText = _searchFullText;

                // When full-text search is off, any full-text values passed in are discarded so
                // that the two properties never hold stale text.
                if (_searchFullText)
                {
                    FunctionFullText = _SQLFunctionFullText;
                    FunctionTableField = _FunctionTableField;
                }
                else
                {
                    FunctionFullText = string.Empty;
                    FunctionTableField = string.Empty;
                }
            }
            catch (Exception ex_)
            {
                // The exception is logged and not rethrown, so the caller still receives the
                // instance.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex_);
            }
        }
        #endregion
        //-------------------------------------------------------
        #region	public Methods from ICloneable
        /// <summary>
        ///		<para>	- Clone instance</para>
        /// </summary>
        public object Clone ()
        {
            ColumnField l_Clone = null;

            try
            {
                // Passes the stored SearchFullText flag straight through instead of recomputing it
                // from the two strings, so the clone matches the original exactly.
                l_Clone = new ColumnField(Name, Table, Function, SearchFullText, this.FunctionFullText, this.FunctionTableField);
            }
            catch (Exception ex_)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex_);
            }

            // Null only if constructing the copy threw, after that exception has been logged.
            return l_Clone;
        }
        #endregion
        //-------------------------------------------------------
    }
}
