/*
 * One question inside a query, with a title, a description, the parameter Guids it covers, and the
 * user's chosen answer. UserAnswer stays null until a caller or ActionBase.PreExecuteQuery sets
 * it, and both GetAnswer overloads in ActionBase read its Guid.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicAction
{
    internal class QueryItem : ILogicQueryItem
    {
        protected String m_Title = String.Empty;
        protected String m_Description = String.Empty;
        protected List<Guid> m_ListParams = new List<Guid>();
        protected ILogicAnswerItem m_UserAnswer;
        protected string m_LogType = "LogicAction";

        public string Title
        {
            get { return m_Title; }
        }

        public string Description
        {
            get { return m_Description; }
        }

        /// <summary>
        /// The live list is returned, so callers fill it directly. GetAnswer finds an item by
        /// testing whether this list contains a parameter's Guid.
        /// </summary>
        public List<Guid> ListParams
        {
            get 
            {
                return m_ListParams;
            }
        }

        public ILogicAnswerItem UserAnswer
        {
            get
            {
                return m_UserAnswer;
            }
            // Any assignment is accepted, including null, which puts the item back in the
            // unanswered state that PreExecuteQuery fills with a default.
            set
            {
                m_UserAnswer = value;
            }
        }


        public QueryItem(String _title, String _description)
        {
            m_Title = _title;
            m_Description = _description;
        }
    }
}
