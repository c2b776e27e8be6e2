/*
 * Holds one created object together with the name of its creator, its class name and the local
 * time it was recorded. The constructor requires a non-empty creator, a non-empty class name and a
 * non-null reference and throws otherwise, but the setters accept any value afterwards.
 */
using System;

namespace TORBETOR.IPDirector.Infrastructure
{
    internal class InstanceManagementItem
    {
        private string m_Creator  = String.Empty;

        private object m_Reference;

        private string m_ClassName = String.Empty;

        private DateTime m_CreationDate = DateTime.MinValue;

        public String Creator
        {
            get { return m_Creator; }
            set { m_Creator = value; }
        }

        public Object Reference
        {
            get { return m_Reference; }
            set { m_Reference = value; }
        }

        public DateTime CreationDate
        {
            get { return m_CreationDate; }
            set { m_CreationDate = value; }
        }

        public string ClassName
        {
            get { return m_ClassName; }
            set { m_ClassName = value; }
        }

        public InstanceManagementItem(string _creator, string _className, object _reference)
        {
            if (!String.IsNullOrEmpty(_creator) &&
                !String.IsNullOrEmpty(_className) &&
                 _reference != null)
            {
                m_Creator   = _creator;
                m_Reference = _reference;
                m_ClassName = _className;

                // Local time, stamped once at construction; CreationDate can still be overwritten
                // through its setter.
                m_CreationDate = DateTime.Now;
            }
            else
            {
                throw new Exception("InstanceManagementItem> Creator, Reference or ClassName is invalid");
            }
        }
    }
}
