/*
 * Represents one row of the XTNotifyClip table, made of two int columns, XTNotifiedClipSN and
 * XTNotifyClipSN, which carry the same FieldDBName flag pattern. The class adds no database logic
 * of its own, so database reads and writes go through DataObjectBase and the static bindings
 * declared here. All three binary methods throw whenever they are called.
 */
using System;
using System.Collections.Generic;
using CIpRemoteDb;
using CLog = global::Log.CLog;
using static RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    #region XTNotifyClip 

    [Serializable()]
    [TableDBName("XTNotifyClip")]
    public class XTNotifyClip : DataObjectBase
    {
        #region Properties
        /// <summary>
        /// Static, so the bindings and the table name are shared by all XTNotifyClip instances.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        static string s_TableName = "";
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        #region Members
        /// <summary>
        /// Both columns share this flag pattern, whose leading true also marks XMLUnitWarnings' key
        /// field.
        /// </summary>
        [FieldDBName(true, "XTNotifiedClipSN", true, false, false, false, true)]
        public DataPrimitif<int> XTNotifiedClipSN { get { return m_XTNotifiedClipSN; } }
        [FieldDBName(true, "XTNotifyClipSN", true, false, false, false, true)]
        public DataPrimitif<int> XTNotifyClipSN { get { return m_XTNotifyClipSN; } }


        protected DataPrimitif<int> m_XTNotifiedClipSN = new DataPrimitif<int>();
        protected DataPrimitif<int> m_XTNotifyClipSN = new DataPrimitif<int>();
        #endregion Members

        #endregion Properties

        //Constructeur
        public XTNotifyClip() : base("XTNotifyClip", 0, 0) { }

        #region Binary method implementation
        /// <summary>
        /// The binary form is not available for this type. Each of these three methods throws when
        /// called.
        /// </summary>
        public override byte[] ToByte() { throw new Exception("The method or operation is not implemented."); }
        public override int FromByte(params byte[] _ByteData) { throw new Exception("The method or operation is not implemented."); }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData) { throw new Exception("The method or operation is not implemented."); }
        #endregion Binary method implementation
    }
#endregion XTNotifyClip
}
