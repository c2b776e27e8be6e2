/*
 * Holds one computed access right: an element kind, an ID, a right level and a control flag,
 * stamped with the local time it was built. Equality and the hash use only element, ID and control
 * flag, so entries that differ only in level or search time count as equal. CompareTo gives no
 * ordering: it returns 0 for equal and -1 otherwise.
 */
using System;
using TORBETOR.IPDirector.DataAccess;


namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    class AccessType
    {
        private DAElements m_elem = DAElements.None;
        private int m_ID = -1;
        private DARightLevel m_Level;
        private bool m_WithControl;
        private DateTime m_SearchTime;

        public DAElements Element
        {
            get { return this.m_elem; }
        }

        public int ID
        {
            get { return this.m_ID; }
        }

        public DARightLevel Level
        {
            get { return this.m_Level; }
        }

        /// <summary>
        /// Date &amp; Time when we had calculated the rights for that object
        /// </summary>
        public DateTime SearchTime
        {
            get { return this.m_SearchTime; }
        }

        public bool WithControl
        {
            get { return this.m_WithControl; }
        }

        #region constructor

        /// <summary>
        /// Empty right: no element, ID -1, level Deny and WithControl left false.
        /// </summary>
        public AccessType()
        {
            this.m_elem = DAElements.None;
            this.m_ID = -1;
            this.m_Level = DARightLevel.Deny;
            this.m_SearchTime = DateTime.Now;
        }


        public AccessType(DAElements _Element, int _ID, DARightLevel _Level, bool _WithControl)
        {
            this.m_elem = _Element;
            this.m_ID = _ID;
            this.m_Level = _Level;
            this.m_WithControl = _WithControl;
            this.m_SearchTime = DateTime.Now;
        }

        /// <summary>
        /// Here the level is None rather than the Deny used by the parameterless constructor.
        /// </summary>
        public AccessType(DAElements _Element, int _ID, bool _WithControl)
        {
            this.m_elem = _Element;
            this.m_ID = _ID;
            this.m_Level = DARightLevel.None;
            this.m_WithControl = _WithControl;
            this.m_SearchTime = DateTime.Now;
        }

        #endregion constructor

        #region Comparison

        public override int GetHashCode()
        {
            // Element is left out, so the same ID under different elements shares a hash while
            // Equals still tells them apart; for example ID 5 with control gives 11, without gives
            // 10.
            return (this.m_ID * 2 + (this.m_WithControl ? 1 : 0));
        }

        public override bool Equals(object obj)
        {
            if (obj is AccessType)
            {
                AccessType a = obj as AccessType;
                return this.Equals(a.m_elem, a.m_ID, a.m_WithControl);
            }

            // Null and any non-AccessType reach here and give false.
            return base.Equals(obj);
        }

        public bool Equals(DAElements _Element, int _ID, bool _WithControl)
        {
            if (this.m_elem == _Element && this.m_ID == _ID && this.m_WithControl == _WithControl)
                return true;

            return false;
        }

        public int CompareTo(object obj)
        {
            if (this.Equals(obj))
                return 0;
            else
                return -1;
        }

        #endregion Comparison
    }
}
