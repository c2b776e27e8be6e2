/*
 * Holds near-line access-right entries keyed by integer in a replaceable dictionary, tied to a
 * storage ID that only the constructor sets. ToString returns an empty string.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal class NearLineAccessRights : ILogicNearLineAccessRights
    {
        private Dictionary<int, ILogicNearLineAccessRightsEntry> m_Entries = new Dictionary<int, ILogicNearLineAccessRightsEntry>();

        private int m_StorageID = -1;

        public int StorageID{get{return m_StorageID;}}

        public Dictionary<int, ILogicNearLineAccessRightsEntry> Entries
        {
            get{return m_Entries;}
            set{m_Entries = value;}
        }

        public NearLineAccessRights(int _StorageID)
        {
            m_StorageID = _StorageID;
        }

        public override string ToString()
        {
            return "";
        }
    }
}
