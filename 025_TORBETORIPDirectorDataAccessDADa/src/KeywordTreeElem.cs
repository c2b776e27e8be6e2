/*
 * Maps one KeywordTreeElem row as a nested-set node that also carries the keyword it points to.
 * When a row is read, SetFieldValue lets the base fill the node's own columns, then fills the
 * embedded keyword from the same reader, sets its ID from KWID and reloads it. Nodes order by
 * their Left value, and UpgradeByOtherNestedSetNode copies another node's link fields and keyword
 * into this one.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("KeywordTreeElem")]
    internal class KeywordTreeElem : NestedSet<IDAKeywordTreeElem, KeywordTreeElem>, IDAPrivateKeywordTreeElem
    {
        #region Properties

        /// <summary>
        /// The binding tables and table name live in static fields, so every KeywordTreeElem shares
        /// one copy, reached through these overrides.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;



        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;


        public override string TableName
        { get { return s_TableName; } set { s_TableName = value; } }

        private static String s_TableName = String.Empty;


        [FieldDBNameAttribute(true, "ParentID", false, true, false, false, false)]
        public DataPrimitif<int> ParentID
        {
            get { return m_ParentID; }
        }

        [FieldDBNameAttribute(true, "KeywordTreeID", false, true, false, false, false)]
        public DataPrimitif<int> KeywordTreeID
        {
            get { return m_KeywordTreeID; }
        }

        [FieldDBNameAttribute(true, "KWID", false, true, false, false, false)]
        public DataPrimitif<int> KWID
        {
            get { return m_KWID; }
        }

        /// <summary>
        /// Keyword has no column of its own here; SetFieldValue fills it from the keyword columns
        /// that the tree's query joins into the same row.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, true, false, false, false)]
        public DataObject<IDAKeyword> Keyword
        {
            get { return m_Keyword; }
        }

        [FieldDBNameAttribute(false, "IsSelected", false, true, false, false, false)]
        public DataPrimitif<bool> IsSelected
        {
            get { return m_IsSelected; }
        }

        protected DataPrimitif<int> m_ParentID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KeywordTreeID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KWID = new DataPrimitif<int>();
        protected DataObject<IDAKeyword> m_Keyword = new DataObject<IDAKeyword>();
        protected DataPrimitif<bool> m_IsSelected = new DataPrimitif<bool>();

        #endregion


        // DataObject
        public KeywordTreeElem()
            : base("KeywordTreeElem")
        {
            // SetFieldValue writes straight into m_Keyword.Value, so each node needs a keyword
            // object from the start.
            m_Keyword.Value = DAFactory.Instance.CreateIDAKeyword("KeywordTreeElem");
        }


        #region IComparable<IDAKeywordTreeElem> implementation

        /// <summary>
        /// Defers to the object-typed Equals, so both overloads give the same answer.
        /// </summary>
        public bool Equals(KeywordTreeElem other)
        {
            return Equals((object)other);
        }


        /// <summary>
        /// Orders nodes by Left position: Left 3 against Left 7 gives -4, so this node sorts first.
        /// </summary>
        public override int CompareTo(IDAKeywordTreeElem _other)
        {
            int diff = 0;
            try
            {
                diff = m_Left.Value - _other.Left.Value;
            }
            catch (System.Exception e)
            {
                // If the comparison throws, for example on a null other node, the error is logged
                // and 0 is returned, so the two nodes count as equal.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return diff;
        }


        public override void UpgradeByOtherNestedSetNode(IDAKeywordTreeElem _node)
        {
            try
            {
                base.UpgradeByOtherNestedSetNode(_node);
                // Assigns the returned clones, replacing this node's field objects rather than
                // writing into the existing ones.
                m_ParentID = _node.ParentID.Clone();
                m_KeywordTreeID = _node.KeywordTreeID.Clone();
                m_KWID = _node.KWID.Clone();
                m_Keyword = (DataObject<IDAKeyword>)_node.Keyword.Clone();
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }


        protected override void SetFieldValue(IDAKeywordTreeElem _dataObject, System.Data.SqlClient.SqlDataReader _reader, bool _SetWasChanged, ref DataObjectBaseBinding[] fieldInfos)
        {
            // The base call runs first because KWID must already be read before it is copied into
            // the keyword's ID below.
            base.SetFieldValue(_dataObject, _reader, _SetWasChanged, ref fieldInfos);
            try
            {
                // The keyword reads its joined columns from the reader, takes KWID as its ID, then
                // LoadFromDB(false) reloads it by that ID. Only concrete KeywordTreeElem objects
                // have m_Keyword, so other implementations skip this step.
                if (_dataObject is KeywordTreeElem)
                {
                    ((IDAPrivateDataObject<IDAKeyword>)((KeywordTreeElem)_dataObject).m_Keyword.Value).SetFieldValue(_reader, _SetWasChanged);
                    ((KeywordTreeElem)_dataObject).m_Keyword.Value.ID.Value = ((KeywordTreeElem)_dataObject).KWID.Value;
                    ((KeywordTreeElem)_dataObject).m_Keyword.Value.LoadFromDB(false);
                }
            }
            catch (System.Exception e)
            {
                // Failures are logged and swallowed, so the node keeps whatever fields were
                // already filled.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        #endregion
    }
}
