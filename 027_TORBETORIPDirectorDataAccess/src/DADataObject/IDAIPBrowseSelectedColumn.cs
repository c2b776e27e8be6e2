using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// One saved browse column setting, scoped by user, display mode and type.
    /// </summary>
    internal interface IDAIPBrowseSelectedColumn : IDADataObjectBase<IDAIPBrowseSelectedColumn>
    {
        #region Members

        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <value>The ID.</value>
        DataPrimitif<int> ID
        {
            get;
        }


        /// <summary>
        /// ElementType Event Clip Media Group Mark In MarK Out Sequence
        /// </summary>
        /// <value>The type of the element.</value>
        DataEnum<DAElementType, byte> ElementType
        {
            get;
        }

        /// <summary>
        /// Gets the type of the data grid content.
        /// </summary>
        /// <value>The type of the data grid content.</value>
        DataEnum<DADataGridDisplayMode,byte> DataGridDisplayMode // event, media, group
        {
            // Typed mode whose values are event, media and group.
            get;
        }

        /// <summary>
        /// Gets the name of the column.
        /// </summary>
        /// <value>The name of the column.</value>
        DataEnum<DAColumnName, int> ColumnName
        {
            // Enum stored as int, while the other enums here are stored as byte.
            get;
        }

        /// <summary>
        /// Gets the size of the column.
        /// </summary>
        /// <value>The size of the column.</value>
        DataPrimitif<int> ColumnSize
        {
            get;
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IDAIPBrowseSelectedColumn"/> is visible.
        /// </summary>
        /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
        DataPrimitif<bool> Visible
        {
            get;
        }

        /// <summary>
        /// Gets a value indicating whether [default search].
        /// </summary>
        /// <value><c>true</c> if [default search]; otherwise, <c>false</c>.</value>
        DataPrimitif<bool> DefaultSearch
        {
            get;
        }

        /// <summary>
        /// Gets the index of the column.
        /// </summary>
        /// <value>The index of the column.</value>
        DataPrimitif<int> ColumnIndex
        {
            // Display order; DefaultSearchColumnIndex orders the columns separately in the default
            // search.
            get;
        }

        /// <summary>
        /// Gets the index of the default search column.
        /// </summary>
        /// <value>The index of the default search column.</value>
        DataPrimitif<int> DefaultSearchColumnIndex
        {
            get;
        }

        /// <summary>
        /// Gets the user ID.
        /// </summary>
        /// <value>The user ID.</value>
        DataPrimitif<int> UserID
        {
            get;
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>The type.</value>
        DataEnum<CIPRemoteConstants.ColumnSavedType, byte> Type
        {
            get;
        }

        /// <summary>
        /// Gets the type ID.
        /// </summary>
        /// <value>The type ID.</value>
        DataPrimitif<int> TypeID
        {
            // Used with Type; what it refers to depends on the saved type.
            get;
        }

        /// <summary>
        /// Gets the revision
        /// </summary>
        /// <value>The revision</value>
        DataPrimitif<int> Revision
        {
            // Compared against GetCurrentRevision to detect stale layouts.
            get;
        }

        /// <summary>
        /// Gets the mad index
        /// The sort order of mad columns
        /// A = 1, B = 2 … Z = 26
        /// </summary>
        /// <value>The mad index</value>
        DataPrimitif<int> MadIndex
        {
            // 1-based letter order, for example C = 3.
            get;
        }

        #endregion Members
    }
}
