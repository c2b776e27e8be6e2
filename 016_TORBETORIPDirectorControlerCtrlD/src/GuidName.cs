/*
 * Pairs a Guid with a name. The Guid is set by the constructor or a derived class, while the name
 * can be changed through its public setter.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class GuidName
        : ICtrlGuidName
    {

        #region member

        private Guid m_guid;
        private string m_name;

        #endregion // member

        #region IGuidName members

        public Guid Guid
        {
            get { return m_guid; }
            protected set { m_guid = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        #endregion // IGuidName members

        #region constructor

        public GuidName(string _name, Guid _guid)
        {
            m_guid = _guid;
            m_name = _name;
        }

        #endregion // constructor

        public override string ToString()
        {
            // Falls back to the default object text, the type name, when no name is set.
            return Name != null ? Name : base.ToString();
        }
    }
}
