/*
 * Defines two serializable data objects, a layout window and its tag rows, each built on
 * DataObjectBase with the class itself as the second type argument. Every column is a read-only
 * property that returns a protected DataPrimitif field created along with the object, so callers
 * change a value through that instance rather than by assigning the property. Attributes tie each
 * class to a table and each property to a column name, and properties without an attribute, such
 * as Index, Weight and Tag, are tied to no column. The binding dictionaries and the table name are
 * static per class and reach the base class only through the overridden properties.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// One window of a layout (table LayoutForm), with its tags (LayoutFormTag rows of its ID),
    /// which LayoutStatic reads and saves with the layout.
    /// </summary>
    [ Serializable ]
    [ TableDBName( "LayoutForm" ) ]
    internal class LayOutForm : DataObjectBase<IDALayOutForm, LayOutForm>, IDALayOutForm
    {
        /// <summary>
        /// ID is the only field in either class whose attribute has true as both its third and
        /// fifth arguments.
        /// </summary>
        [ FieldDBName( true, "ID", true, false, true ) ]
        public DataPrimitif<int> ID => m_ID;

        [ FieldDBName( true, "LayOutID", false, false, false ) ]
        public DataPrimitif<int> LayOutID => m_LayOutID;

        [ FieldDBName( true, "Type", false, false, false ) ]
        public DataPrimitif<int> Type => m_Type;

        [ FieldDBName( true, "LocX", false, false, false ) ]
        public DataPrimitif<int> LocX => m_LocX;

        [ FieldDBName( true, "LocY", false, false, false ) ]
        public DataPrimitif<int> LocY => m_LocY;

        [ FieldDBName( true, "SizeH", false, false, false ) ]
        public DataPrimitif<int> SizeH => m_SizeH;

        [ FieldDBName( true, "SizeW", false, false, false ) ]
        public DataPrimitif<int> SizeW => m_SizeW;

        /// <summary>
        /// The fourth attribute argument is true for this and the next seven fields, which sets
        /// these eight apart from the fields above.
        /// </summary>
        [ FieldDBName( true, "WindowState", false, true, false ) ]
        public DataPrimitif<int> WindowState => m_WindowState;

        [ FieldDBName( true, "HasTittleBar", false, true, false ) ]
        public DataPrimitif<bool> HasTittleBar => m_HasTittleBar;

        [ FieldDBName( true, "DataGridGuid", false, true, false ) ]
        public DataPrimitif<Guid> DataGridGuid => m_DataGridGuid;

        [ FieldDBName( true, "IsMaximized", false, true, false ) ]
        public DataPrimitif<bool> IsMaximized => m_IsMaximized;

        [ FieldDBName( true, "NormalSizeH", false, true, false ) ]
        public DataPrimitif<int> NormalSizeH => m_NormalSizeH;

        [ FieldDBName( true, "NormalSizeW", false, true, false ) ]
        public DataPrimitif<int> NormalSizeW => m_NormalSizeW;

        [ FieldDBName( true, "NormalLocX", false, true, false ) ]
        public DataPrimitif<int> NormalLocX => m_NormalLocX;

        [ FieldDBName( true, "NormalLocY", false, true, false ) ]
        public DataPrimitif<int> NormalLocY => m_NormalLocY;

        /// <summary>
        /// Index and Weight place the window among the others on screen; the table has no column
        /// for them.
        /// </summary>
        public DataPrimitif<int> Index => m_Index;

        public DataPrimitif<int> Weight => m_Weight;

        /// <summary>
        /// The list starts empty and this class never reassigns it, so callers add and remove tags
        /// on the same list and never find null on a new object.
        /// </summary>
        public List<IDALayOutTag> Tag => m_Tag;

        /// <summary>
        /// Each field is created once per object and is never reassigned here, so the getters above
        /// always hand out the same instance.
        /// </summary>
        protected DataPrimitif<int>  m_ID           = new DataPrimitif<int>();
        protected DataPrimitif<int>  m_LayOutID     = new DataPrimitif<int>();
        protected DataPrimitif<int>  m_Type         = new DataPrimitif<int>();
        protected DataPrimitif<int>  m_LocX         = new DataPrimitif<int>();
        protected DataPrimitif<int>  m_LocY         = new DataPrimitif<int>();
        protected DataPrimitif<int>  m_SizeH        = new DataPrimitif<int>();
        protected DataPrimitif<int>  m_SizeW        = new DataPrimitif<int>();
        protected DataPrimitif<int>  m_WindowState  = new DataPrimitif<int>();
        protected DataPrimitif<bool> m_HasTittleBar = new DataPrimitif<bool>();
        protected DataPrimitif<Guid> m_DataGridGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<bool> m_IsMaximized  = new DataPrimitif<bool>();
        protected DataPrimitif<int>  m_NormalSizeH  = new DataPrimitif<int>();
        protected DataPrimitif<int>  m_NormalSizeW  = new DataPrimitif<int>();
        protected DataPrimitif<int>  m_NormalLocX   = new DataPrimitif<int>();
        protected DataPrimitif<int>  m_NormalLocY   = new DataPrimitif<int>();
        protected DataPrimitif<int>  m_Index        = new DataPrimitif<int>();
        protected DataPrimitif<int>  m_Weight       = new DataPrimitif<int>();
        protected List<IDALayOutTag> m_Tag          = new List<IDALayOutTag>();

        /// <summary>
        /// The name passed to the base is the class name "LayOutForm", which is not the
        /// "LayoutForm" table name given in the attribute.
        /// </summary>
        public LayOutForm()
            : base( "LayOutForm" )
        {
        }

        /// <summary>
        /// This cache is static, so all LayOutForm objects share it; it starts as null and changes
        /// only when a value is assigned through the override below.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get => s_PropertiesBinding; set => s_PropertiesBinding = value; }

        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get => s_DBPropertiesBinding; set => s_DBPropertiesBinding = value; }

        /// <summary>
        /// The static table name starts as an empty string rather than the attribute's table name,
        /// and nothing in this class assigns it.
        /// </summary>
        static string s_TableName = string.Empty;
        public override string TableName { get => s_TableName; set => s_TableName = value; }
    }

    /// <summary>
    /// One piece of a layout window's state (table LayoutFormTag): the window (FormID), what the
    /// value is (Type) and the value as text (Object).
    /// </summary>
    [ Serializable ]
    [ TableDBName( "LayoutFormTag" ) ]
    internal class LayOutTag : DataObjectBase<IDALayOutTag, LayOutTag>, IDALayOutTag
    {
        /// <summary>
        /// FormID and Type are the fields whose attribute has true as its third argument; Object,
        /// the only string field, does not.
        /// </summary>
        [ FieldDBName( true, "FormID", true, false, false ) ]
        public DataPrimitif<int> FormID => m_FormID;

        [ FieldDBName( true, "Type", true, false, false ) ]
        public DataPrimitif<int> Type => m_Type;

        [ FieldDBName( true, "Object", false, false, false ) ]
        public DataPrimitif<string> Object => m_Object;

        /// <summary>
        /// These fields are created once per tag object and never reassigned here, so the getters
        /// return the same instances each time.
        /// </summary>
        protected DataPrimitif<int>    m_FormID = new DataPrimitif<int>();
        protected DataPrimitif<int>    m_Type   = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Object = new DataPrimitif<string>();

        public LayOutTag()
            : base( "LayOutTag" )
        {
        }

        /// <summary>
        /// LayOutTag declares its own static fields, so its binding caches and table name stay
        /// separate from LayOutForm's, even though the declarations look alike.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get => s_PropertiesBinding; set => s_PropertiesBinding = value; }

        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get => s_DBPropertiesBinding; set => s_DBPropertiesBinding = value; }

        static string s_TableName = string.Empty;
        public override string TableName { get => s_TableName; set => s_TableName = value; }
    }
}
