using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicAction
{
    /// <summary>
    /// A question with its items, its possible answers, and the follow-up queries per answer.
    /// </summary>
    internal class Query : ILogicQuery
    {
        public Guid Guid { get { return m_Guid; } }
        protected Guid m_Guid = Guid.Empty;
        protected string m_LogType = "LogicAction";

        /// <summary>
        /// Each item is answered separately, but all items choose from the same AnswerList.
        /// </summary>
        protected List<ILogicQueryItem> m_QueryList = new List<ILogicQueryItem>();
        protected List<ILogicAnswerItem> m_AnswerList = new List<ILogicAnswerItem>();
        /// <summary>
        /// This keys follow-up queries by answer Guid.
        /// </summary>
        protected  Dictionary<Guid, List<ILogicQuery>> m_SubQueryList= new Dictionary<Guid, List<ILogicQuery>>();
        public List<ILogicQueryItem> QueryList
        {
            get
            {
                return m_QueryList;
            }
        }

        public List<ILogicAnswerItem> AnswerList
        {
            get
            {
                return m_AnswerList;
            }
        }

        /// <summary>
        /// The queries are stored by answer Guid it contains the response (answer) item guid as key, and the queryList as value.
        /// Only contains the key that contain a queryList in it.(Order is not guaranteed)
        /// </summary>
        public Dictionary<Guid, List<ILogicQuery>> SubQueryList
        {
            get
            {
                return m_SubQueryList;
            }
        }

        public Query(Guid _guid)
        {
            m_Guid = _guid;
        }
    }
}
