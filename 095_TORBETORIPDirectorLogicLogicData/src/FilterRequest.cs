/*
 * Holds an IDAFilterRequest and hands it back unchanged. The constructor and From store the given
 * reference, and To returns that same object, so no conversion or copy takes place and changes
 * made through either side are shared.
 */
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class FilterRequest : ILogicFilterRequestInternal
    {

        protected IDAFilterRequest m_DAFilterRequest;

        /// <summary>
        /// Nom de la classe pour le log.
        /// </summary>
        protected string m_LogType = "LogicData";

        public FilterRequest(IDAFilterRequest _daFilterRequest)
        {
            this.m_DAFilterRequest = _daFilterRequest;
        }

        #region ILogicFilterRequestInternal Membres

        public void From(IDAFilterRequest _obj)
        {
            this.m_DAFilterRequest = _obj;
        }

        public IDAFilterRequest To()
        {
            return this.m_DAFilterRequest;
        }

        #endregion
    }
}
