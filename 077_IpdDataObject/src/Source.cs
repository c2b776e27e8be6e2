/*
 * Holds the ten values of one Source record, each in its own DataPrimitif wrapper. The class
 * carries the table name Source, and each property carries a column name through FieldDBName. Each
 * property returns the wrapper created at construction and has no setter. The static binding
 * tables and table name are shared by every instance and handed to the base class through
 * overrides.
 */
using System;
using System.Collections.Generic;
namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("Source")]
    public class Source : DataObjectBase
    {
        /// <summary>
        /// These statics belong to Source alone, so all Source objects share one set of bindings
        /// and one table name. They start null and empty.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "";

        #region proprietes de l'objet
        /// <summary>
        /// ID alone has true in the third and fifth FieldDBName arguments and false in the fourth;
        /// the other properties share the opposite pattern.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID { get { return m_ID; } }

        /// <summary>
        /// Name shares ID's final true argument; every remaining property passes false there.
        /// </summary>
        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name { get { return m_Name; } }

        [FieldDBName(true, "Description", false, true, false, false, false)]
        public DataPrimitif<string> Description { get { return m_Description; } }

        /// <summary>
        /// MSListID is stored as an int, and MSListPos and MSListType as bytes. The FillKey trio
        /// below repeats that same int, byte, byte layout.
        /// </summary>
        [FieldDBName(true, "MSListID", false, true, false, false, false)]
        public DataPrimitif<int> MSListID { get { return m_MSListID; } }

        [FieldDBName(true, "MSListPos", false, true, false, false, false)]
        public DataPrimitif<byte> MSListPos { get { return m_MSListPos; } }

        [FieldDBName(true, "MSListType", false, true, false, false, false)]
        public DataPrimitif<byte> MSListType { get { return m_MSListType; } }

        [FieldDBName(true, "MSUnsync", false, true, false, false, false)]
        public DataPrimitif<byte> MSUnsync { get { return m_MSUnsync; } }

        /// <summary>
        /// The FillKeyID, FillKeyPos and FillKeyType columns follow the same argument pattern as
        /// the MSList columns.
        /// </summary>
        [FieldDBName(true, "FillKeyID", false, true, false, false, false)]
        public DataPrimitif<int> FillKeyID { get { return m_FillKeyID; } }

        [FieldDBName(true, "FillKeyPos", false, true, false, false, false)]
        public DataPrimitif<byte> FillKeyPos { get { return m_FillKeyPos; } }

        [FieldDBName(true, "FillKeyType", false, true, false, false, false)]
        public DataPrimitif<byte> FillKeyType { get { return m_FillKeyType; } }
        #endregion

        #region proprietes de l'objet
        /// <summary>
        /// These overrides give the base class read and write access to the class-wide statics
        /// instead of per-instance storage.
        /// </summary>
        override internal Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        override internal Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        override public String TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion

        #region ChampsDeGestionDeLaDonnee
        /// <summary>
        /// Every wrapper is created by its field initializer, and the properties have no setter.
        /// Callers therefore never get null from a property and cannot replace a wrapper from
        /// outside the class.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_MSListPos = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_MSListType = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_MSUnsync = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_FillKeyID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_FillKeyPos = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_FillKeyType = new DataPrimitif<byte>();
        #endregion

        /// <summary>
        /// The constructor body is empty because the field initializers have already created every
        /// wrapper.
        /// </summary>
        public Source()
            : base("Source", 0, 0)
        {
        }

        #region ToByte
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region FromByte
        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
    }
}
