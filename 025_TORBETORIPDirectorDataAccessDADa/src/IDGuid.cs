/*
 * Pairs an integer ID with a GUID. Only the constructor writes the fields, and get-only properties
 * expose them, so the pair cannot change.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class IDGuid : IDAIDGuid
    {
        private int m_id;

        public int ID
        {
            get { return m_id; }
        }

        private Guid m_guid;

        public Guid Guid
        {
            get { return m_guid; }
        }

        public IDGuid(int _id, Guid _guid)
        {
            this.m_id = _id;
            this.m_guid = _guid;
        }
    }
}
