/*
 * Keeps the selected and expanded state of one row as placed in the tree, along with its level and
 * its parent key. It carries two keys: GetHashKey identifies this placement through parent key, id
 * and type, while HashKeyData names the shared data object. The same data shown under two parents
 * therefore has two status elements but one data entry.
 */
using System;
using static RenlaNix.CIPRemoteConstants;
using Type = System.Type;
using CAVSP;
using Log.CLog;
using CLog = Log.CLog;
using IpdDataObject;

namespace IpdDataGridControl
{
    public class ManagedDataStatusElement
    {
        private GridElementType m_Type;
        /// <summary>
        /// Key of the parent row. An empty string marks a root row, whose status key is the id
        /// alone.
        /// </summary>
        private string m_FatherKey;
        private bool m_IsSelected;
        private bool m_IsExpended;
        private static int s_LogType = 93;
        private int m_Id = -1;
        private int m_Level = -1;
        private Type m_ElementClassType;


        public ManagedDataStatusElement(Type _ElementClassType, GridElementType _Type, int _Id, int _Level, string _FatherKey)
        {
            try
            {
                this.m_Id = _Id;
                this.m_Type = _Type;
                this.m_Level = _Level;
                this.m_FatherKey = _FatherKey;
                this.m_ElementClassType = _ElementClassType;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        public string GetHashKey()
        {
            // This default is overwritten with null when CalculateHashKeyStatus rejects the
            // inputs, so callers may get null rather than a key.
            string Tmp = "";

            try
            {
                Tmp = ManagedDataStatusHashTable.CalculateHashKeyStatus(m_Type, m_Id, m_FatherKey);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }

            return (Tmp);
        }

        public int ID
        {
            get
            {
                return (this.m_Id);
            }
        }

        public int Level
        {
            get
            {
                return (this.m_Level);
            }
        }

        public bool IsSelected
        {
            get
            {
                return (this.m_IsSelected);
            }
            set
            {
                m_IsSelected = value;
            }
        }

        public bool IsExpended
        {
            get
            {
                return (this.m_IsExpended);
            }
            set
            {
                m_IsExpended = value;
            }
        }

        public GridElementType Type
        {
            get
            {
                return (this.m_Type);
            }
        }

        public string HashKeyData
        {
            get
            {
                return (ManagedDataHashTable.GetHashKey(this.m_ElementClassType, this.m_Type, this.m_Id));
            }
        }
    }
}
