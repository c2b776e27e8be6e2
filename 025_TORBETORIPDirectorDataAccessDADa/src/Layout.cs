/*
 * Describes one row of the Layout table as a data object with nine mapped values and a list of
 * layout forms. Eight values sit in DataPrimitif wrappers, and the icon image sits in a DataObject
 * around an ObjectWrapper. Each mapped value is exposed as a read-only property with a FieldDBName
 * attribute, while the Forms list has neither attribute nor wrapper. As in Language, the binding
 * dictionaries and table name are static: there is one copy per class, shared by every Layout
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [ Serializable ]
    [ TableDBName( "Layout" ) ]
    internal class Layout : DataObjectBase<IDALayout, Layout>, IDALayout
    {
        /// <summary>
        /// Implémentation de FieldDBNameAttribute
        /// </summary>
        [ FieldDBName( true, "Date", false, true, false ) ]
        public DataPrimitif<DateTime> Date => m_Date;

        [ FieldDBName( true, "IsFixed", false, false, false ) ]
        public DataPrimitif<bool> IsFixed => m_IsFixed;

        [ FieldDBName( true, "ID", true, false, true ) ]
        public DataPrimitif<int> ID => m_ID;

        [ FieldDBName( true, "Description", false, true, false ) ]
        public DataPrimitif<string> Description => m_Description;

        [ FieldDBName( true, "Type", false, true, false ) ]
        public DataPrimitif<byte> Type => m_Type;

        [ FieldDBName( true, "Name", false, false, false ) ]
        public DataPrimitif<string> Name => m_Name;

        /// <summary>
        /// The property is named ButtonColor while the mapped column string is ButtonColour, so
        /// code that matches by either name must use that spelling.
        /// </summary>
        [ FieldDBName( false, "ButtonColour", false, true, false ) ]
        public DataPrimitif<int> ButtonColor => m_ButtonColor;

        [ FieldDBName( true, "Icon", false, true, false, false, false ) ]
        public DataObject<ObjectWrapper<Image>> Icon => m_Icon;

        [ FieldDBName( false, "Owner", false, false, false, false, false ) ]
        public DataPrimitif<string> Owner => m_Owner;
        
        /// <summary>
        /// Unlike the other members, this setter replaces the whole list, so callers holding the
        /// old list reference no longer see changes made through this property.
        /// </summary>
        public List<IDALayOutForm> Forms
        {
            get => m_Forms;
            set => m_Forms = value;
        }

        /// <summary>
        /// fin de l'implémentation
        /// </summary>
        protected DataPrimitif<DateTime> m_Date        = new DataPrimitif<DateTime>();
        protected DataPrimitif<bool>     m_IsFixed     = new DataPrimitif<bool>();
        protected DataPrimitif<int>      m_ID          = new DataPrimitif<int>();
        protected DataPrimitif<string>   m_Description = new DataPrimitif<string>();
        protected DataPrimitif<byte>     m_Type        = new DataPrimitif<byte>();
        protected DataPrimitif<string>   m_Name        = new DataPrimitif<string>();
        protected DataPrimitif<int>      m_ButtonColor = new DataPrimitif<int>();

        protected List<IDALayOutForm> m_Forms = new List<IDALayOutForm>();
        protected DataObject<ObjectWrapper<Image>> m_Icon = new DataObject<ObjectWrapper<Image>>();

        protected DataPrimitif<string> m_Owner = new DataPrimitif<string>();

        #region Construction
        public Layout()
            : base( "Layout" )
        {
            // Each new Layout begins with an empty Forms list of its own, so adding forms to one
            // instance does not affect another.
            m_Forms = new List<IDALayOutForm>();
        }
        #endregion
        
        #region Internal Members

        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get => s_PropertiesBinding;
            set => s_PropertiesBinding = value;
        }

        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get => s_DBPropertiesBinding; set => s_DBPropertiesBinding = value; }

        /// <summary>
        /// Starts as an empty string until assigned; this static field is separate from the one in
        /// Language because each class declares its own.
        /// </summary>
        static string s_TableName = string.Empty;
        public override string TableName
        {
            get => s_TableName;
            set => s_TableName = value;
        }

        #endregion

    }

}
