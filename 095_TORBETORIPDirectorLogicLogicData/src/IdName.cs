/*
 * Keeps a read-only snapshot of an identifier and name taken from a data-access record at
 * construction; a null record leaves ID at 0 and Name at null.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class IdName : ILogicIdName
    {
        #region Members
        private int m_id;
        private string m_name;
        #endregion

        #region Properties
        public int ID
        {
            get
            {
                return m_id;
            }
        }
        public string Name
        {
            get
            {
                return m_name;
            }
        }
        #endregion

        #region Constructor
        public IdName(IDAIDName _source)
        {
            if (_source != null)
            {
                // The values are read once, so later changes to the record are not seen.
                m_id = _source.ID;
                m_name = _source.Name;
            }
        }
        #endregion Constructor
    }
}
