/*
 * Holds one row of the LogsheetRelevantMedia table, pairing a logsheet ID with a media ID and an
 * association type, and keeps a Media object in step with MediaID on demand. Each column sits in a
 * DataPrimitif or DataEnum wrapper exposed read-only, so callers change values through the wrapper
 * and never replace it. The Media getter reloads the media from the database whenever its cached
 * ID no longer matches MediaID. Two instances compare equal by ID alone.
 */
using System;
using System.Collections.Generic;
using static RenlaNix.CConvert;
using static RenlaNix.CIPRemoteConstants;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [TableDBName("LogsheetRelevantMedia")]
    public class LogsheetRelevantMedia: DataObjectBase
    {
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_LogsheetID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_MediaID = new DataPrimitif<Int32>();
        protected DataPrimitif<bool> m_IsPreview = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_DisplayForPreview = new DataPrimitif<bool>();
        /// <summary>
        /// Cache of the media row named by MediaID; read it through the Media property, which
        /// refreshes it, not through this field directly.
        /// </summary>
        protected DataObject<Media> m_Media = new DataObject<Media>();
        protected DataEnum<AssociationType,Byte> m_AssociationType= new DataEnum<AssociationType,Byte>();
     
        /// <summary>
        /// Static, so one binding map is shared by every LogsheetRelevantMedia instance; the base
        /// class reaches it through the override below, and each data class declares its own.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Per class like the bindings, so setting TableName on one instance changes it for all
        /// instances.
        /// </summary>
        private static string s_TableName = "";
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID
        {
            get { return m_ID; }
        }
        [FieldDBName(true, "LogsheetID", false, false, false, false, true)]
        public DataPrimitif<Int32> LogsheetID
        {
            get { return m_LogsheetID; }
        }
        [FieldDBName(true, "MediaID", false, false, false, false, true)]
        public DataPrimitif<Int32> MediaID
        {
            get { return m_MediaID; }
        }
        [FieldDBName(true, "IsPreview", false, false, false, false, true)]
        public DataPrimitif<bool> IsPreview
        {
            get { return m_IsPreview; }
        }
        [FieldDBName(true, "DisplayForPreview", false, true, false, false, true)]     
        public DataPrimitif<bool> DisplayForPreview
        {
            get { return m_DisplayForPreview; }
        }
        [FieldDBName(true, "AssociationType", false, false, false, false, true)]
        public DataEnum<AssociationType,Byte> AssociationType
        {
            get { return m_AssociationType; }
        }
        /// <summary>
        /// Lazily resolves the linked media: if the cache is null or holds a different ID, it
        /// copies MediaID into it and loads that row with LoadFromDB(false); if MediaID is null the
        /// cache is set to null instead. For example, with MediaID 42 and a cached media of ID 17,
        /// the next read loads media 42, and later reads skip the load while the IDs match.
        /// </summary>
        public DataObject<Media> Media
        {
            get
            {
                try
                {
                    if (m_Media.IsNull || m_Media.Value.ID.Value != m_MediaID.Value)
                    {
                        if (!m_MediaID.IsNull)
                        {
                            m_Media.Value.ID.Value = m_MediaID.Value;
                            m_Media.Value.LoadFromDB(false);
                        }
                        else
                        {
                            m_Media.SetToNull();
                        }
                    }
                }
                catch(Exception ex)
                {
                    // A failed load is only logged; the getter still returns m_Media, whose ID may
                    // already have been set to MediaID.
                    CLog.Log.AddException(m_LogType, ex);
                }
                return m_Media;
            }
        }
     
        public LogsheetRelevantMedia()
            : base("LogsheetRelevantMedia", 0, 0)
        {
        
        }

        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override Int32 FromByte(params Byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override Int32 FromByte(Int32 _StartCounterSource, Byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool Equals(object obj)
        {
            bool ret = false;

            try
            {
                if (obj is LogsheetRelevantMedia)
                {
                    LogsheetRelevantMedia RelevantMediaObj = (LogsheetRelevantMedia)obj;
                    // Only IDs are compared, so two rows with the same ID but different columns
                    // are equal; an argument of any other type, or null, gives false.
                    ret = this.ID.Value == RelevantMediaObj.ID.Value;
                }
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return ret;
        }
    }

 
}
