/*
 * Holds an integer ID and a name behind ICtrlIdName; both stay freely settable and raise no change
 * notification.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region "External Usings"

    #endregion

    internal class IdName:
        ICtrlIdName
    {
        private int m_id = 0;
        public int ID
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        private string m_name = string.Empty;
        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }
        /// <summary>
        /// Takes the name first and the ID second, the reverse of the property order.
        /// </summary>
        public IdName(string _name, int _id)
        {
            m_id = _id;
            m_name = _name;
        }
    }
}
