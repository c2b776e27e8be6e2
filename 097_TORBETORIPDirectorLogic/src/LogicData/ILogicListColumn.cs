using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// List datagridview column
    /// </summary>
    internal interface ILogicListColumn : IFrameworkList<ILogicColumn>
    {
        #region properties

        /// <summary>
        /// Current level, each level is based on a tag
        /// </summary>
        int Level
        {
            // Each level is based on a tag; the first level is counted from the list's own
            // numbering.
            get;
        }

        /// <summary>
        /// List type
        /// </summary>
        LogicElementType Type
        {
            get;
        }

        /// <summary>
        /// Is it the last level
        /// </summary>
        bool IsLastLevel
        {
            // Writable because the list builder decides after loading whether deeper levels
            // follow.
            get;
            set;
        }

        /// <summary>
        /// Index of the first movable columne
        /// </summary>
        int FirstMovableColumnIndex
        {
            // Columns before this index are fixed; only those at or after it may be reordered.
            get;
        }

        #endregion properties

        #region methods

        /// <summary>
        /// Remove UF coumns from the list
        /// </summary>
        void RemoveUFColumns();

        /// <summary>
        /// Insert static columns as it is into list
        /// </summary>
        /// <param name="_StaticColumns">The column list to insert</param>
        /// <param name="_InsertInFirstPosition">Do we register it the first position in the list ?</param>
        ReturnCode InsertStaticColumns(ILogicListColumn _StaticColumns, bool _InsertInFirstPosition);

        /// <summary>
        /// Remove static columns (KW or Metadata)
        /// </summary>
        /// <returns>ReturnCode</returns>
        ReturnCode RemoveStaticColumns();

        /// <summary>
        /// Get all visible columns
        /// </summary>
        /// <returns>A list of columns which are not hidden</returns>
        ILogicListColumn GetListColumnVisible();

        #endregion methods
    }
}
