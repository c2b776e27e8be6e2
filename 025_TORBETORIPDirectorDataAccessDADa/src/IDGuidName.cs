/*
 * Immutable record of an integer ID, a GUID, a name and a VarId string. The constructor is the
 * only place the fields are set, and the properties expose them read-only.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class IDGuidName : IDAIDGuidName
    {
        int m_id;
        Guid m_guid;
        string m_varId;
        string m_name;
        #region IDAIDGuidName Members

        public int ID
        {
            get { return m_id; }
        }

        public Guid Guid
        {
            get { return m_guid; }
        }

        public string Name
        {
            get { return m_name; }
        }

        public string VarId
        {
            get { return m_varId; }
        }

        #endregion

        /// <summary>
        /// In the argument list the name comes before _varId, which is a different order from the
        /// field declarations.
        /// </summary>
        public IDGuidName(int _id, Guid _guid, string _name, string _varId)
        {
            m_id = _id;
            m_guid = _guid;
            m_name = _name;
            m_varId = _varId;
        }
    }
}
