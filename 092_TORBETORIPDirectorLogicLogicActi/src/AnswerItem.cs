/*
 * An immutable answer option for a query, with a description, display flags, a logical-default
 * flag and an identifying Guid. IsLogicalDefault decides which answer ActionBase.PreExecuteQuery
 * gives to unanswered items, and the Guid is the key in a query's SubQueryList and the value
 * returned by GetAnswer. Only getters are public.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicAction
{
    internal class AnswerItem : ILogicAnswerItem
    {
        protected bool m_IsDefault;
        protected bool m_IsCancel;
        protected bool m_IsGeneralizable;
        protected bool m_IsLogicalDefault;
        public Guid Guid { get { return m_Guid; } }
        protected Guid m_Guid = Guid.Empty;
        protected string m_LogType = "LogicAction";
        protected string m_Description = String.Empty;

        public string Description
        {
            get { return m_Description; }
        }

        public bool IsDefault
        {
            get { return m_IsDefault; }
        }

        public bool IsCancel
        {
            get { return m_IsCancel; }
        }

        public bool IsGeneralizable
        {
            get { return m_IsGeneralizable; }
        }

        public bool IsLogicalDefault
        {
            get { return m_IsLogicalDefault; }
        }

        /// <summary>
        /// The five-argument form reuses the graphical default as the logical default. For example,
        /// AnswerItem("Yes", true, false, false, g) has both IsDefault and IsLogicalDefault set to
        /// true.
        /// </summary>
        public AnswerItem(String _description, Boolean _isGraphicalDefault, Boolean _isGraphicalCancel, Boolean _isGeneralizable, Guid _guid)
            : this(_description, _isGraphicalDefault, _isGraphicalCancel, _isGeneralizable, _isGraphicalDefault, _guid)
        {
        }

        /// <summary>
        /// The six-argument form lets the answer shown as default on screen differ from the answer
        /// applied automatically.
        /// </summary>
        public AnswerItem(String _description, Boolean _isGraphicalDefault, Boolean _isGraphicalCancel, Boolean _isGeneralizable, Boolean _isLogicalDefault, Guid _guid)
        {
            m_IsCancel = _isGraphicalCancel;
            m_IsDefault = _isGraphicalDefault;
            m_IsLogicalDefault = _isLogicalDefault;
            m_Description = _description;
            m_IsGeneralizable = _isGeneralizable;
            m_Guid = _guid;
        }
    }
}
