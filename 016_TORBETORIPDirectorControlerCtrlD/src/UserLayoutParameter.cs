/*
 * Pairs one layout with one user in a plain holder whose setters raise no change notification; the
 * != test compares interface references, so it only skips reassigning the identical object.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region "External Usings"

    #endregion

    internal class UserLayoutParameter:
        ICtrlUserLayoutParameter
    {
        #region ICtrlUserLayoutParameter Members
        private ICtrlLayout m_Layout;
        public ICtrlLayout Layout
        {
            get { return m_Layout; }
            set 
            {
                if (m_Layout != value)
                {
                    m_Layout = value;
                }
            }
        }
        private ICtrlUser m_User;
        public ICtrlUser User
        {
            get { return m_User; }
            set
            {
                if (m_User != value)
                {
                    m_User = value;
                }
            }
        }
        #endregion
    }
}
