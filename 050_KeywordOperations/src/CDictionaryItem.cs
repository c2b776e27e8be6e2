/*
 * Represents one node of a dictionary tree, with its dictionary ID, its own and its parent node
 * ID, a position, the keyword it shows and an optional array of child nodes. Identity rests on
 * NodeID alone. Equals matches another item or a bare int with the same NodeID, and GetHashCode
 * follows the same key, so hash collections treat two items with one NodeID as the same entry.
 */
using System;
using System.Xml.Serialization;

namespace KeywordOperations
{
    public class CDictionaryItem
    {
        #region Members
        int m_DictID;
        int m_NodeID;
        int m_ParentNodeID;
        CKeywordData m_KeywordData;
        int m_Position;
        /// <summary>
        /// Child nodes. The field is null, not an empty array, when Reset has run and no children
        /// were added.
        /// </summary>
        public CDictionaryItem[] Items;
        #endregion

        #region Accessors
        public int DictID
        {
            get { return m_DictID; }
            set { m_DictID = value; }
        }

        public int NodeID
        {
            get { return m_NodeID; }
            set { m_NodeID = value; }
        }

        public int ParentNodeID
        {
            get { return m_ParentNodeID; }
            set { m_ParentNodeID = value; }
        }

        public CKeywordData KeywordData
        {
            get { return m_KeywordData; }
            set { m_KeywordData = value; }
        }

        public int Position
        {
            get { return m_Position; }
            set { m_Position = value; }
        }
        #endregion

        public CDictionaryItem()
        {
            try
            {
                Reset();
            }
            catch { }
        }

        #region Methods
        /// <summary>
        /// Sets the three IDs to -1 and Position to 0, and sets the children to null. It also
        /// assigns a new empty CKeywordData, so KeywordData is not null right after a reset and
        /// ToString returns an empty string.
        /// </summary>
        public void Reset()
        {
            try
            {
                DictID = -1;
                NodeID = -1;
                ParentNodeID = -1;
                KeywordData = new CKeywordData();
                Position = 0;
                Items = null;
            }
            catch { }
        }

        /// <summary>
        /// Shows the keyword text. If KeywordData has since been set to null, the catch turns the
        /// exception into an empty string.
        /// </summary>
        public override string ToString()
        {
            try
            {
                return KeywordData.Value;
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Override Equals
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // An int argument is compared with NodeID, so item.Equals(5) is true for the node
            // whose NodeID is 5. Any other type, including null, falls back to Object.Equals
            // reference equality.
            if (obj is CDictionaryItem)
                return ((CDictionaryItem)obj).m_NodeID == this.m_NodeID;
            else if (obj is int)
                return ((int)obj) == this.m_NodeID;
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Override GetHashCode to prevent warning
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is taken from NodeID, so items that compare equal by NodeID hash alike.
            return m_NodeID.GetHashCode();
        }
        #endregion
    }
}
