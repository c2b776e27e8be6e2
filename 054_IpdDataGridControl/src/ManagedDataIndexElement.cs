/*
 * Identifies one grid row by data class, element type and id, and derives from them the key under
 * which ManagedDataHashTable stores that row's data. The key is rebuilt on each read of
 * HashKeyData; for example, IngestManagedData with GRID_TYPE_MEDIA and 5 gives
 * "GRID_TYPE_MEDIA#5".
 */
using CAVSP;
using static RenlaNix.CIPRemoteConstants;
using IpdDataObject;
using Log.CLog;
using CLog = Log.CLog;
using System;

namespace IpdDataGridControl
{
    public class ManagedDataIndexElement
    {
        protected int s_LogType = 93;
        protected GridElementType m_Type;
        protected System.Type m_ElementClassType;
        /// <summary>
        /// Stays -1 unless the constructor sets it; ID has no setter.
        /// </summary>
        protected int m_ID = -1;

        public ManagedDataIndexElement(System.Type _ElementClassType, GridElementType _Type, int _ID)
        {
            try
            {
                this.m_ElementClassType = _ElementClassType;

                this.m_Type = _Type;
                this.m_ID = _ID;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        public int ID
        {
            get
            {
                return (this.m_ID);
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
                return (ManagedDataHashTable.GetHashKey(this.m_ElementClassType, this.m_Type, this.m_ID));
            }
        }    
    }
}
