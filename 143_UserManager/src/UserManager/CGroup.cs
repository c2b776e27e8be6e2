using System;

namespace UserManager
{
    /// <summary>
    /// A user group: the user's rights are the merge (|) of the rights of the groups it belongs to.
    /// </summary>
    [Serializable]
    public class CGroup
    {
        private CRights m_Rights = new CRights();

        public CRights Rights
        {
            get { return m_Rights; }
            set { m_Rights = value; }
        }
    }
}
