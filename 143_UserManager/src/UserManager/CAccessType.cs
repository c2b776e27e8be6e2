using System;

namespace UserManager
{
    /// <summary>
    /// One cached answer of CUser.getAccessType: the access level found for an element ID, and when
    /// it was found. Two entries are the same key when element kind, ID and with-control flag match.
    /// </summary>
    public class CAccessType : IEquatable<CAccessType>
    {
        private readonly Elements m_Element;
        private readonly int m_ID;
        private readonly bool m_WithControl;
        private readonly RightLevel m_Level;
        private readonly DateTime m_SearchTime = DateTime.Now;

        public CAccessType(Elements _Element, int _ID, bool _WithControl)
            : this(_Element, _ID, RightLevel.All, _WithControl)
        {
        }

        public CAccessType(Elements _Element, int _ID, RightLevel _Level, bool _WithControl)
        {
            m_Element = _Element;
            m_ID = _ID;
            m_Level = _Level;
            m_WithControl = _WithControl;
        }

        public RightLevel Level { get { return m_Level; } }
        public DateTime SearchTime { get { return m_SearchTime; } }

        public bool Equals(CAccessType _other)
        {
            return _other != null && _other.m_Element == m_Element && _other.m_ID == m_ID && _other.m_WithControl == m_WithControl;
        }

        public override bool Equals(object _obj)
        {
            return Equals(_obj as CAccessType);
        }

        public override int GetHashCode()
        {
            return ((int)m_Element * 31 + m_ID) * 2 + (m_WithControl ? 1 : 0);
        }
    }
}
