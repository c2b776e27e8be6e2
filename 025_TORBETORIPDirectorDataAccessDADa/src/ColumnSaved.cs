/*
 * ColumnSaved is the data object bound to the table named "ColumnSaved", holding one saved grid
 * column. It records the column's identity, type and origin, its position, width, order and
 * visibility, and the user, bin, filter and grid it belongs to. Each value sits in a DataPrimitif
 * or DataEnum wrapper created with the object and reached through a getter-only property, so
 * callers change values only through the wrappers. Its binding dictionaries and table name are
 * static fields shared by every ColumnSaved instance, left null or empty until assigned. It
 * implements IDAPrivateColumnSaved, while its base type is parameterised on IDAColumnSaved.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAFilter;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("ColumnSaved")]
    class ColumnSaved : DataObjectBase<IDAColumnSaved, ColumnSaved>, IDAPrivateColumnSaved
    {

        #region Attributes
        static private System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Null until assigned; the static behind it belongs to ColumnSaved alone, so one
        /// assignment serves every instance.
        /// </summary>
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        static private System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Starts empty, not with the attribute's "ColumnSaved"; nothing in this class assigns it.
        /// </summary>
        static private string s_TableName = string.Empty;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        protected DataPrimitif<Int32> m_ID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<Int32>();
        /// <summary>
        /// ID is the only field passing true as the third and fifth FieldDBName arguments. Every
        /// field here passes true first and repeats its property name as the string, so renaming a
        /// property leaves that string behind.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, false)]
        public DataPrimitif<Int32> ID
        {
            get { return m_ID; }

        }

        /// <summary>
        /// The enum wrappers pair each enum type with byte as their second type argument, unlike
        /// the Int32, string, bool and Guid wrappers around them.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.ColumnSavedType, byte> m_Type = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<CIPRemoteConstants.ColumnSavedType, byte>();
        [FieldDBName(true, "Type", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.ColumnSavedType, byte> Type
        {
            get { return m_Type; }
        }

        protected DataEnum<DAElementType, byte> m_GridElementType = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<DAElementType, byte>();
        [FieldDBName(true, "GridElementType", false, false, false, false, false)]
        public DataEnum<DAElementType, byte> GridElementType
        {
            get { return m_GridElementType; }
        }

        protected DataEnum<CIPRemoteConstants.PluginGridType, byte> m_PluginGridType = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<CIPRemoteConstants.PluginGridType, byte>();
        [FieldDBName(true, "PluginGridType", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.PluginGridType, byte> PluginGridType
        {
            get { return m_PluginGridType; }
        }

        protected DataEnum<CIPRemoteConstants.ColumnSavedOrigin, byte> m_Origin = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<CIPRemoteConstants.ColumnSavedOrigin, byte>();
        [FieldDBName(true, "Origin", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.ColumnSavedOrigin, byte> Origin
        {
            get { return m_Origin; }
        }

        protected DataPrimitif<Int32> m_TypeID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<Int32>();
        [FieldDBName(true, "TypeID", false, false, false, false, false)]
        public DataPrimitif<Int32> TypeID
        {
            get { return m_TypeID; }
        }

        protected DataEnum<CIPRemoteConstants.ColumnOrder, byte> m_Order = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<CIPRemoteConstants.ColumnOrder, byte>();
        [FieldDBName(true, "Order", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.ColumnOrder, byte> Order
        {
            get { return m_Order; }
        }

        protected DataPrimitif<Int32> m_Position = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<Int32>();
        [FieldDBName(true, "Position", false, false, false, false, false)]
        public DataPrimitif<Int32> Position
        {
            get { return m_Position; }
        }

        protected DataPrimitif<Int32> m_Width = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<Int32>();
        [FieldDBName(true, "Width", false, false, false, false, false)]
        public DataPrimitif<Int32> Width
        {
            get { return m_Width; }
        }

        protected DataPrimitif<Int32> m_Level = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<Int32>();
        /// <summary>
        /// From Level onward, all fields except Visible pass true as the fourth FieldDBName
        /// argument; every field before Level passes false there.
        /// </summary>
        [FieldDBName(true, "Level", false, true, false, false, false)]
        public DataPrimitif<Int32> Level
        {
            get { return m_Level; }
        }

        protected DataPrimitif<bool> m_Visible = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool>();
        [FieldDBName(true, "Visible", false, false, false, false, false)]
        public DataPrimitif<bool> Visible
        {
            get { return m_Visible; }
        }

        protected DataPrimitif<string> m_Condition = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string>();
        [FieldDBName(true, "Condition", false, true, false, false, false)]
        public DataPrimitif<string> Condition
        {
            get { return m_Condition; }
        }

        protected DataPrimitif<Int32> m_UserID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<Int32>();
        [FieldDBName(true, "UserID", false, true, false, false, false)]
        public DataPrimitif<Int32> UserID
        {
            get { return m_UserID; }
        }

        protected DataPrimitif<Int32> m_BinID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<Int32>();
        [FieldDBName(true, "BinID", false, true, false, false, false)]
        public DataPrimitif<Int32> BinID
        {
            get { return m_BinID; }
        }

        protected DataPrimitif<Int32> m_SavedFilterID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<Int32>();
        [FieldDBName(true, "SavedFilterID", false, true, false, false, false)]
        public DataPrimitif<Int32> SavedFilterID
        {
            get { return m_SavedFilterID; }
        }

        protected DataPrimitif<Guid> m_DataGridGuid = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<Guid>();
        [FieldDBName(true, "DataGridGuid", false, true, false, false, false)]
        public DataPrimitif<Guid> DataGridGuid
        {
            get { return m_DataGridGuid; }
        }

        protected DataPrimitif<string> m_FilterData = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string>();
        /// <summary>
        /// FilterData, FilterDataSQL and FilterDataDisplay are three separate strings, and nothing
        /// in this class keeps them in step, so each has to be set on its own.
        /// </summary>
        [FieldDBName(true, "FilterData", false, true, false, false, false)]
        public DataPrimitif<string> FilterData
        {
            get { return m_FilterData; }
        }

        protected DataPrimitif<string> m_FilterDataSQL = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string>();
        [FieldDBName(true, "FilterDataSQL", false, true, false, false, false)]
        public DataPrimitif<string> FilterDataSQL
        {
            get { return m_FilterDataSQL; }
        }

        protected DataPrimitif<string> m_FilterDataDisplay = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string>();
        [FieldDBName(true, "FilterDataDisplay", false, true, false, false, false)]
        public DataPrimitif<string> FilterDataDisplay
        {
            get { return m_FilterDataDisplay; }
        }
        /// <summary>
        /// Declared last and, like the filter strings before it, passes true as the fourth
        /// argument; its enum is paired with byte like the other DataEnum fields.
        /// </summary>
        protected DataEnum<DAGridContainerType, byte> m_GridContainerType = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<DAGridContainerType, byte>();
        [FieldDBName(true, "GridContainerType", false, true, false, false, false)]
        public DataEnum<DAGridContainerType, byte> GridContainerType
        {
            get { return m_GridContainerType; }
        }
        #endregion

        /// <summary>
        /// Passes only the object name to the base; all wrappers already exist from their field
        /// initializers, so a new ColumnSaved starts with every field in its wrapper's initial
        /// state.
        /// </summary>
        public ColumnSaved()
            : base("ColumnSaved", 0, 0)     //0, 0 if no index
        {

        }
    }
}
