/*
 * Maps one row of the IPBrowseSelectedColumn table to an object whose fourteen columns are held in
 * DataPrimitif or DataEnum wrappers tagged with FieldDBNameAttribute. As with the other data
 * objects, the per-class binding tables and the table name live in statics reached through
 * overridden DataObjectBase properties. The class also implements
 * IDAPrivateIPBrowseSelectedColumn. IPBrowseSelectedColumnStatic obtains that interface from
 * FactoryPrivate to run SelectFromDB queries that filter on DataGridDisplayMode, UserID, Visible,
 * DefaultSearch, MadIndex and Revision.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using TORBETOR.IPDirector.DataAccess.DAFilter;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;

    [Serializable, TableDBNameAttribute("IPBrowseSelectedColumn")]
    internal class IPBrowseSelectedColumn : DataObjectBase<IDAIPBrowseSelectedColumn, IPBrowseSelectedColumn>, IDAPrivateIPBrowseSelectedColumn, IDAPrivateDataObject<IDAIPBrowseSelectedColumn>, IDAIPBrowseSelectedColumn, IDADataObjectBase<IDAIPBrowseSelectedColumn>, ICloneable, IComparable, IEquatable<IDAIPBrowseSelectedColumn>, IComparable<IDAIPBrowseSelectedColumn>
    {
        /// <summary>
        /// Backed by the static s_PropertiesBinding, so an assignment through any instance changes
        /// the table for all IPBrowseSelectedColumn objects.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return s_PropertiesBinding;
            }
            set
            {
                s_PropertiesBinding = value;
            }
        }

        /// <summary>
        /// Follows the same sharing rule as PropertiesBinding but is kept in its own static.
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return s_DBPropertiesBinding;
            }
            set
            {
                s_DBPropertiesBinding = value;
            }
        }

        /// <summary>
        /// Also reads and writes a static shared by all instances, and that static starts as an
        /// empty string.
        /// </summary>
        public override string TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                s_TableName = value;
            }
        }

        /// <summary>
        /// Column properties are get-only and return the wrapper, so a value is changed through the
        /// wrapper rather than by replacing it.
        /// </summary>
        [FieldDBNameAttribute(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get
            {
                return m_ID;
            }
        }

        [FieldDBNameAttribute(true, "ElementType", false, false, false, false, false)]
        public DataEnum<DAElementType, byte> ElementType
        {
            get
            {
                return m_ElementType;
            }
        }

        /// <summary>
        /// The enum is paired with byte here, and the static helper's administrator query likewise
        /// passes the display mode cast to byte.
        /// </summary>
        [FieldDBNameAttribute(true, "DataGridDisplayMode", false, false, false, false, false)]
        public DataEnum<DADataGridDisplayMode, byte> DataGridDisplayMode
        {
            get
            {
                return m_DataGridDisplayMode;
            }
        }

        /// <summary>
        /// Unlike the byte-based enum columns, ColumnName pairs its enum with int.
        /// </summary>
        [FieldDBNameAttribute(true, "ColumnName", false, false, false, false, false)]
        public DataEnum<DAColumnName, int> ColumnName
        {
            get
            {
                return m_ColumnName;
            }
        }

        [FieldDBNameAttribute(true, "ColumnSize", false, false, false, false, false)]
        public DataPrimitif<int> ColumnSize
        {
            get
            {
                return m_ColumnSize;
            }
        }

        [FieldDBNameAttribute(true, "Visible", false, false, false, false, false)]
        public DataPrimitif<bool> Visible
        {
            get
            {
                return m_Visible;
            }
        }

        [FieldDBNameAttribute(true, "DefaultSearch", false, false, false, false, false)]
        public DataPrimitif<bool> DefaultSearch
        {
            get
            {
                return m_DefaultSearch;
            }
        }

        /// <summary>
        /// ColumnIndex orders the rows of the administrator column selection, while
        /// DefaultSearchColumnIndex orders the default-search lists.
        /// </summary>
        [FieldDBNameAttribute(true, "ColumnIndex", false, false, false, false, false)]
        public DataPrimitif<int> ColumnIndex
        {
            get
            {
                return m_ColumnIndex;
            }
        }

        [FieldDBNameAttribute(true, "DefaultSearchColumnIndex", false, false, false, false, false)]
        public DataPrimitif<int> DefaultSearchColumnIndex
        {
            get
            {
                return m_DefaultSearchColumnIndex;
            }
        }

        /// <summary>
        /// The static helper's queries treat rows with a NULL UserID as the default set and rows
        /// with a UserID as that user's own set, choosing between them with UserId IS NULL or
        /// UserId = parameter.
        /// </summary>
        [FieldDBNameAttribute(true, "UserID", false, true, false, false, false)]
        public DataPrimitif<int> UserID
        {
            get
            {
                return m_UserID;
            }
        }

        [FieldDBNameAttribute(true, "Type", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.ColumnSavedType, byte> Type
        {
            get
            {
                return m_Type;
            }
        }

        [FieldDBNameAttribute(true, "TypeID", false, false, false, false, false)]
        public DataPrimitif<int> TypeID
        {
            get
            {
                return m_TypeID;
            }
        }

        /// <summary>
        /// Every list query in the static helper keeps only rows whose Revision equals the table's
        /// maximum, so rows from older revisions are not returned.
        /// </summary>
        [FieldDBNameAttribute(true, "Revision", false, false, false, false, false)]
        public DataPrimitif<int> Revision
        {
            get
            {
                return m_Revision;
            }
        }

        /// <summary>
        /// GetIpBrowseMadColumns in the static helper returns the default rows whose MadIndex is
        /// not NULL.
        /// </summary>
        [FieldDBNameAttribute(true, "MadIndex", false, true, false, false, false)]
        public DataPrimitif<int> MadIndex
        {
            get
            {
                return m_MadIndex;
            }
        }

        /// <summary>
        /// Each wrapper is created along with the instance, so a new object never returns null from
        /// a column property.
        /// </summary>
        private DataPrimitif<int> m_ID = new DataPrimitif<int>();
        private DataEnum<DAElementType, byte> m_ElementType = new DataEnum<DAElementType, byte>();
        private DataEnum<DADataGridDisplayMode, byte> m_DataGridDisplayMode = new DataEnum<DADataGridDisplayMode, byte>();
        private DataEnum<DAColumnName, int> m_ColumnName = new DataEnum<DAColumnName, int>();
        private DataPrimitif<bool> m_Visible = new DataPrimitif<bool>();
        private DataPrimitif<bool> m_DefaultSearch = new DataPrimitif<bool>();
        private DataPrimitif<int> m_ColumnSize = new DataPrimitif<int>();
        private DataPrimitif<int> m_ColumnIndex = new DataPrimitif<int>();
        private DataPrimitif<int> m_DefaultSearchColumnIndex = new DataPrimitif<int>();
        private DataPrimitif<int> m_UserID = new DataPrimitif<int>();
        private DataEnum<CIPRemoteConstants.ColumnSavedType, byte> m_Type = new DataEnum<CIPRemoteConstants.ColumnSavedType, byte>();
        private DataPrimitif<int> m_TypeID = new DataPrimitif<int>();
        private DataPrimitif<int> m_Revision = new DataPrimitif<int>();
        private DataPrimitif<int> m_MadIndex = new DataPrimitif<int>();
        /// <summary>
        /// These statics start null and empty, and only the overridden property setters change
        /// them.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        public IPBrowseSelectedColumn() : base("IPBrowseSelectedColumn", 0, 0)
        {
        }
    }
}
