/*
 * Maps one row of the LogsheetRelevantMedia table onto a data object. The row links a logsheet ID
 * to a media ID and adds two preview flags and an association type, each held in a DataPrimitif or
 * DataEnum wrapper tagged with its column attribute. The Media property loads the linked media
 * record from the database on demand, keyed by MediaID, and keeps it in m_Media until MediaID
 * changes. The property bindings and the table name sit in private statics, so all instances of
 * the class share one set. Equality and hashing depend on ID alone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBNameAttribute("LogsheetRelevantMedia")]
    class LogsheetRelevantMedia : DataObjectBase<IDALogsheetRelevantMedia, LogsheetRelevantMedia>, IDAPrivateLogsheetRelevantMedia
    {
        #region Properties

        /// <summary>
        /// Reads and writes the class-wide s_PropertiesBinding, so assigning it through any one
        /// instance changes it for every LogsheetRelevantMedia.
        /// </summary>
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding 
        { 
            get { return s_PropertiesBinding; } 
            set { s_PropertiesBinding = value; } 
        }
        public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        { 
            get { return s_DBPropertiesBinding; } 
            set { s_DBPropertiesBinding = value; } 
        }
        public override String TableName 
        { 
            get { return s_TableName; } 
            set { s_TableName = value; } 
        }

        #endregion

        #region Properties interface and fields

        [FieldDBNameAttribute(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }
        [FieldDBNameAttribute(true, "LogsheetID", false, false, false, false, true)]
        public DataPrimitif<int> LogsheetID
        {
            get { return m_LogsheetID; }
        }
        [FieldDBNameAttribute(true, "MediaID", false, false, false, false, true)]
        public DataPrimitif<int> MediaID
        {
            get { return m_MediaID; }
        }
        [FieldDBNameAttribute(true, "IsPreview", false, true, false, false, true)]
        public DataPrimitif<Boolean> IsPreview
        {
            get { return m_IsPreview; }
        }
        [FieldDBNameAttribute(true, "DisplayForPreview", false, true, false, false, true)]
        public DataPrimitif<Boolean> DisplayForPreview
        {
            get { return m_DisplayForPreview; }
        }
        [FieldDBNameAttribute(true, "AssociationType", false, true, false, false, true)]
        public DataEnum<CIPRemoteConstants.AssociationType, Byte> AssociationType
        {
            get { return m_AssociationType; }
        }
        /// <summary>
        /// Loads the media lazily. It reloads only when nothing is cached or the cached media's ID
        /// differs from MediaID, so repeated reads with an unchanged MediaID return the cached
        /// wrapper without another database call.
        /// </summary>
        public DataObject<IDAMedia> Media 
        {
            get 
            {
                try
                {
                    if (m_Media.IsNull == true || m_Media.Value.ID.Value != m_MediaID.Value)
                    {
                        if(!m_MediaID.IsNull)
                        {
                            // The cached media instance is reused: its ID is overwritten with
                            // MediaID, and LoadFromDB fills that same object.
                            m_Media.Value.ID.Value = m_MediaID.Value;
                            if (m_Media.Value.LoadFromDB() != ReturnCode.OK)
                            {
                                // A failed load leaves no media with the new ID, so the next read
                                // loads again, and an empty media is returned.
                                m_Media.Value = DAFactory.Instance.CreateIDAMedia("LogsheetRelevantMedia");
                                return new DataObject<IDAMedia>();
                            }
                        }
                        else
                        {
                            // With no MediaID the cached media is cleared, so the next read enters
                            // the reload check again and picks up a MediaID set in the meantime.
                            m_Media.SetToNull();
                        }
                    }
                }
                catch (Exception _exp)
                {
                    // A failed load is logged, the media instance is replaced so the next read
                    // loads again, and an empty media is returned.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _exp);
                    m_Media.Value = DAFactory.Instance.CreateIDAMedia("LogsheetRelevantMedia");
                    return new DataObject<IDAMedia>();
                }
                // Reached after a successful load, or when the cached media already matches
                // MediaID.
                return m_Media; 
            }
        }

        #endregion

        #region Protected variable

        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_LogsheetID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_MediaID = new DataPrimitif<int>();
        protected DataPrimitif<bool> m_IsPreview = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_DisplayForPreview = new DataPrimitif<bool>();
        /// <summary>
        /// The constructor fills this with a fresh factory-made media object, so the Media getter
        /// has an instance to write the ID into on its first load.
        /// </summary>
        protected DataObject<IDAMedia> m_Media = new DataObject<IDAMedia>();
        protected DataEnum<CIPRemoteConstants.AssociationType, Byte> m_AssociationType = new DataEnum<CIPRemoteConstants.AssociationType, byte>();

        #endregion

        #region Static variable

        /// <summary>
        /// These are static and private to this class, so every instance shares one binding table
        /// and one table name, separate from those of other data object types.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = String.Empty;

        #endregion


        #region Constructor and initialization

        public LogsheetRelevantMedia()
            : base("LogsheetRelevantMedia")
        {
            m_Media.Value = DAFactory.Instance.CreateIDAMedia("LogsheetRelevantMedia");
        }
        #endregion

        #region override GetHashCode et Equals

        /// <summary>
        /// Two instances are equal when their ID values match, whatever their other fields hold.
        /// Any other type gives false, and an exception while reading the IDs is logged and also
        /// gives false.
        /// </summary>
        public override bool Equals(object _Object)
        {
            Boolean _Result = false;
            try
            {
                if (_Object is LogsheetRelevantMedia)
                {
                    return (this.ID.Value == ((LogsheetRelevantMedia)_Object).ID.Value);
                }                   
            }
            catch (Exception _exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exp);
            }
            return _Result;
        }

        /// <summary>
        /// The hash is the ID value itself, so instances that Equals treats as equal always hash
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.Value;
        }



        #endregion

    }

}
