/*
 * Stores a SQL request string given at construction behind IDAFilterRequest, with a property that
 * can replace it later.
 */
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    class FilterRequest : IDAFilterRequest
    {
        #region attributes

        private string m_LogType = "DAFilter";
        #endregion
        #region constructors

        public FilterRequest(string _request)
        {
            this.RequestSQL = _request;
        }
        #endregion

        #region properties

        /// <summary>
        /// request
        /// </summary>
        public string RequestSQL { get; set; }

        #endregion
    }
}
