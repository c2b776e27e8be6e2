using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// This class implement a Category
    /// </summary>
    internal class Category : ILogicCategory
    {
        #region private member

        /// <summary>
        /// Plain backing fields; this class has no conversion back to a DA object and no clone.
        /// </summary>
        private int m_ID;
        private string m_Name;

        #endregion private member


        #region public member

        /// <summary>
        /// Get / Set category ID
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// Get / Set category name
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        #endregion public member

        #region contructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public Category()
        {
        }

        /// <summary>
        /// Constructor using a Data Acess level category object
        /// </summary>
        /// <param name="_obj"></param>
        public Category(IDACategory _obj)
        {
            // With a null source the ID stays 0 and the name stays null.
            if (_obj != null)
            {
                m_ID = _obj.ID;
                m_Name = _obj.Name;
            }
        }

        #endregion contructors

    }
}
