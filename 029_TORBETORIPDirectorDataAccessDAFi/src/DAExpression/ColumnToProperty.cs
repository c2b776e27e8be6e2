using System;
using System.Collections.Generic;
using System.Linq;

using TORBETOR.IPDirector.DataAccess.DAExpression;

namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
    abstract class ColumnToProperty
    {
        /// <summary>
        /// Joins several UF column names into one grouped name, e.g. "uf1|#|uf2"; GetByName splits
        /// on it again.
        /// </summary>
        protected static readonly string GROUPED_UF_SEPARATOR = "|#|";

        public class TwinColumn
        {
            public string BorneIn { get; set; }
            public string BorneOut { get; set; }
        }

        /// <summary>
        /// Gets the ipd column(s) corresponding to the WS column name.
        /// The function takes as argument a string representing the WS Column name and returns the list of matching IPD Column
        ///</summary>
        /// <returns>List<DAColumn> - Can return null if it was not found</returns>
        public abstract Func<string, List<IDAColumn>> GetIPDColumnForWSColumn { get; }

        /// <summary>
        /// Determines if a column if a UF column based on it's name
        /// </summary>
        /// <param name="_name">The column name</param>
        /// <returns>Yes or No</returns>
        /// <exception cref="System.ArgumentNullException">If the _column is null</exception>
        public abstract bool IsUFColumn(string _name);

        /// <summary>
        /// Create the colmuns for each date/value.
        /// </summary>
        public abstract List<TwinColumn> TwinColumns { get; }

        /// <summary>
        /// Gets the Column property based on its name
        /// </summary>
        /// <param name="_name">
        /// The column name. 
        /// A column could have any names but should existe (case insensitiv comparaison) in the ColumnToProperty's dictionnary (that is provided by each sub class)</param>
        /// <returns>ColumnProperty</returns>
        /// <exception cref="System.ArgumentNullException">If _name is null<exception>
        /// <exception cref="System.ArgumentException">If no property could be find for the given string entry<exception>
        public virtual ColumnProperty GetByName(string _name)
        {
            // All lookups are case insensitive: the name is lower-cased before any check.
            if (_name == null)
            { throw new ArgumentNullException("Column name may not be null"); }

            var colName = _name.ToLower();
            if (colName.Contains(GROUPED_UF_SEPARATOR))
            {
                var ufP = new UFColumnPropertyList();
                // Each part is resolved recursively; parts that do not resolve to a
                // UFColumnProperty are dropped, so the list may end up shorter than the name, or
                // empty.
                ufP.List = colName.Split(new string[] { GROUPED_UF_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries)
                                    .Select(x => GetByName(x) as UFColumnProperty)
                                    .Where(x => x != null).ToList();

                return ufP;
            }

            if (this.IsUFColumn(colName))
            {
                try
                {
                    var cols = this.GetIPDColumnForWSColumn.Invoke(colName);

                    return this.GetUfColumnProperty(colName, cols);
                }
                catch (Exception ex)
                {
                    // Any failure in the lookup, including a null column list, is wrapped so the
                    // caller sees which UF name failed.
                    throw new InvalidParametersExpressionException(string.Format("Unable to get UF info from {0}", _name), ex);
                }
            }
            // Only grouped or UF columns are resolvable here; any other name is rejected.
            throw new ArgumentException(string.Format("Unknown column {0}", _name));
        }

        /// <summary>
        /// Merges the full text indexed UF columns that belong to the same table into one grouped column name.
        /// </summary>
        /// <param name="_columns">The column names</param>
        /// <returns>The distinct lower case column names, with the grouped UF columns</returns>
        public virtual List<string> FTSColumnOptimize(List<string> _columns)
        {
            // Nulls are dropped and names lower-cased before Distinct, so "UF1" and "uf1" count
            // once.
            var columns = _columns
                .Where(c => c != null)
                .Select(c => c.ToLower())
                .Distinct().ToList();

            // GetByName throws for a UF name that cannot be resolved, so one bad column fails the
            // whole call; grouping uses the table of the first field only.
            var colsToMerge = columns.Where(c => this.IsUFColumn(c))
                .Select(c => new { ColumnName = c, UFColProp = this.GetByName(c) as UFColumnProperty })
                .Where(x => x.UFColProp.IsFullTextIndexed)
                .GroupBy(x => x.UFColProp.UserField.Field[0].Table);

            foreach (var ufs in colsToMerge)
            {
                var col4Mrg = ufs.Select(a => a.ColumnName).ToList();

                // Removing and appending while iterating the grouping: the grouping is lazy over
                // this same list, so modifying it here affects later enumeration.
                columns.RemoveAll(a => col4Mrg.Contains(a));
                // A table with a single indexed column still gets re-added, unchanged, at the end
                // of the list; column order is not kept.
                columns.Add(string.Join(GROUPED_UF_SEPARATOR, col4Mrg));
            }

            return columns;
        }

        /// <summary>
        /// Gets the UF Column Property, if all goes well.
        /// </summary>
        /// <param name="_name">The name of the UF - Only Used to provide more specific exception message</param>
        /// <param name="_cols">List of IDA</param>
        /// <returns></returns>
        protected ColumnProperty GetUfColumnProperty(string _name, List<IDAColumn> _cols)
        {
            if (_name == null) { throw new ArgumentNullException("_name"); }
            if (_cols == null) { throw new ArgumentNullException("_cols"); }

            // Exactly one IPD column with exactly one field is required; zero or several matches
            // are an error listing what was found.
            if (_cols.Count != 1)
            {
                throw new InvalidParametersExpressionException("Unable to get UF info from {0} ({1})", _name, string.Join(",", _cols.Select(c => c.ColumnName)));
            }

            var col = _cols[0];

            if (col.Field.Count != 1)
            {
                throw new InvalidParametersExpressionException("Unable to get UF info from {0} ({1})", _name, string.Join(",", col.Field.Select(f => f.Name)));
            }

            string owner = string.Empty;
            // AssetItem columns are owned by Asset; every other type owns itself.
            switch ((col.Type).ToString())
            {
                case "AssetItem": owner = "Asset"; break;
                default: owner = (col.Type).ToString(); break;
            }

            return new UFColumnProperty(col as UserfieldColumn, owner);
        }
    }
}
