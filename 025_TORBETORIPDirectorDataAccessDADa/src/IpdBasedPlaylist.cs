/*
 * Maps one row of the IpdBasedPlaylist table to an object whose columns are each exposed as a
 * read-only DataPrimitif wrapper. The columns are an integer ID, a name, two groups of ID,
 * position, type and Guid fields, five keyword IDs, a TapeID string and a profile ID. Keywords
 * turns the five keyword IDs into Keyword objects loaded from the database and caches the result
 * on each instance the first time it is read. The binding dictionaries and the table name are
 * static, so all instances of the class share them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("IpdBasedPlaylist")]
    class IpdBasedPlaylist : DataObjectBase<IDAIpdBasedPlaylist, IpdBasedPlaylist>, IDAIpdBasedPlaylist
    {
        #region Members

        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_MSListPos = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_MSListType = new DataPrimitif<byte>();
        protected DataPrimitif<Guid> m_GangGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<int> m_FillKeyID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_FillKeyPos = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_FillKeyType = new DataPrimitif<byte>();
        protected DataPrimitif<Guid> m_FillKeyGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<int> m_KWID1 = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KWID2 = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KWID3 = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KWID4 = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KWID5 = new DataPrimitif<int>();
        protected DataPrimitif<string> m_TapeID = new DataPrimitif<string>();
        protected DataPrimitif<int> m_ProfileID = new DataPrimitif<int>();

        #endregion
        
        #region Properties

        /// <summary>
        /// This field is static, so every IpdBasedPlaylist instance shares this binding table, and
        /// a set through any instance replaces it for all of them.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            set { s_PropertiesBinding = value; }
            get { return s_PropertiesBinding; }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        private static string s_TableName = string.Empty;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        /// <summary>
        /// ID's attribute is the only one here with true as its third and fifth arguments and false
        /// as its fourth. Only ID, Name and TapeID pass true as the last argument.
        /// </summary>
        [FieldDBNameAttribute(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        [FieldDBNameAttribute(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }

        [FieldDBNameAttribute(true, "MSListID", false, true, false, false, false)]
        public DataPrimitif<int> MSListID
        {
            get { return m_MSListID; }
        }
        
        [FieldDBNameAttribute(true, "MSListPos", false, true, false, false, false)]
        public DataPrimitif<byte> MSListPos
        {
            get { return m_MSListPos; }
        }
        
        [FieldDBNameAttribute(true, "MSListType", false, true, false, false, false)]
        public DataPrimitif<byte> MSListType
        {
            get { return m_MSListType; }
        }
        
        [FieldDBNameAttribute(true, "GangGuid", false, true, false, false, false)]
        public DataPrimitif<Guid> GangGuid
        {
            get { return m_GangGuid; }
        }
        
        [FieldDBNameAttribute(true, "FillKeyID", false, true, false, false, false)]
        public DataPrimitif<int> FillKeyID
        {
            get { return m_FillKeyID; }
        }
        
        [FieldDBNameAttribute(true, "FillKeyPos", false, true, false, false, false)]
        public DataPrimitif<byte> FillKeyPos
        {
            get { return m_FillKeyPos; }
        }
        
        [FieldDBNameAttribute(true, "FillKeyType", false, true, false, false, false)]
        public DataPrimitif<byte> FillKeyType
        {
            get { return m_FillKeyType; }
        }
        
        [FieldDBNameAttribute(true, "FillKeyGuid", false, true, false, false, false)]
        public DataPrimitif<Guid> FillKeyGuid
        {
            get { return m_FillKeyGuid; }
        }
        
        [FieldDBNameAttribute(true, "KWID1", false, true, false, false, false)]
        public DataPrimitif<int> KWID1
        {
            get { return m_KWID1; }
        }
        
        [FieldDBNameAttribute(true, "KWID2", false, true, false, false, false)]
        public DataPrimitif<int> KWID2
        {
            get { return m_KWID2; }
        }
        
        [FieldDBNameAttribute(true, "KWID3", false, true, false, false, false)]
        public DataPrimitif<int> KWID3
        {
            get { return m_KWID3; }
        }
        
        [FieldDBNameAttribute(true, "KWID4", false, true, false, false, false)]
        public DataPrimitif<int> KWID4
        {
            get { return m_KWID4; }
        }
        
        [FieldDBNameAttribute(true, "KWID5", false, true, false, false, false)]
        public DataPrimitif<int> KWID5
        {
            get { return m_KWID5; }
        }
        
        [FieldDBNameAttribute(true, "TapeID", false, true, false, false, true)]
        public DataPrimitif<string> TapeID
        {
            get { return m_TapeID; }
        }
        
        [FieldDBNameAttribute(true, "ProfileID", false, true, false, false, false)]
        public DataPrimitif<int> ProfileID
        {
            get { return m_ProfileID; }
        }

        /// <summary>
        /// Cache for Keywords. It is null until the first successful read, and after that it is never rebuilt,
        /// so later changes to KWID1..KWID5 are not reflected.
        /// </summary>
        private List<Keyword> m_Keywords;
        /// <summary>
        /// Returns between zero and five keywords, in KWID1-to-KWID5 order, and never returns null.
        /// </summary>
        public IDAKeyword[] Keywords
        {
            get 
            {
                IDAKeyword[] res;
                try
                {
                    List<int> listKwsIDs = new List<int>();
                    // A slot counts only when it is non-null and not -1, and the IDs keep slot
                    // order. For example, KWID1=7, KWID2=-1, KWID3 null, KWID4=12 and KWID5=-1
                    // give [7, 12].
                    if (!KWID1.IsNull && KWID1.Value != -1) listKwsIDs.Add(KWID1.Value);
                    if (!KWID2.IsNull && KWID2.Value != -1) listKwsIDs.Add(KWID2.Value);
                    if (!KWID3.IsNull && KWID3.Value != -1) listKwsIDs.Add(KWID3.Value);
                    if (!KWID4.IsNull && KWID4.Value != -1) listKwsIDs.Add(KWID4.Value);
                    if (!KWID5.IsNull && KWID5.Value != -1) listKwsIDs.Add(KWID5.Value);
                    if (m_Keywords == null)
                    {
                        m_Keywords = new List<Keyword>();
                        // The same ID in two slots is loaded twice and gives two separate Keyword
                        // objects.
                        foreach (int kwiD in listKwsIDs)
                        {
                            // Each keyword starts as a new object that holds only its ID until
                            // LoadFromDB fills in the rest.
                            Keyword kw = new Keyword();
                            kw.ID.Value = kwiD;
                            // A keyword whose LoadFromDB(false) does not return OK is left out.
                            // Because the cache is no longer null, it is not retried on later
                            // reads. In the example above, if 12 fails to load, Keywords returns
                            // only keyword 7 for the life of this object.
                            if (kw.LoadFromDB(false) == ReturnCode.OK)
                                m_Keywords.Add(kw);
                        }
                        // ToArray copies the list, so callers can replace array entries without
                        // changing the cache, but they share the same Keyword objects with it.
                        return m_Keywords.ToArray();
                    }
                    else
                        res = m_Keywords.ToArray();
                }
                catch (Exception ex)
                {
                    // If the first read fails partway, m_Keywords is reset to null so the next
                    // read loads again.
                    m_Keywords = null;
                    // The exception is logged instead of rethrown, so reading Keywords never
                    // throws and shows a failure only as an empty result.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    // Array covariance lets the empty Keyword array be returned as IDAKeyword[],
                    // so callers get an empty array rather than null.
                    res = new Keyword[0];
                }
                return res;
            }
        }
        
        #endregion

        #region Consctructors

        /// <summary>
        /// The string passed to the base constructor matches the TableDBNameAttribute value on the
        /// class.
        /// </summary>
        public IpdBasedPlaylist()
            :base("IpdBasedPlaylist", 0, 0)
        {
        }

        #endregion
    }
}
