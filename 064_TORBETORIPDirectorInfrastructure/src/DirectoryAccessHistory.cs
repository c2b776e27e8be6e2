/*
 * Pairs a collection of access authorization rules with a time stamp, which defaults to the local
 * time at construction and can be overwritten through Time.
 */
namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    using System;
    using System.Security.AccessControl;

    internal class DirectoryAccessHistory
    {
        private DateTime m_Time = DateTime.Now;
        private AuthorizationRuleCollection m_Rules;

        public DateTime Time
        {
            get
            {
                return this.m_Time;
            }
            set
            {
                this.m_Time = value;
            }
        }

        public AuthorizationRuleCollection Rules
        {
            get
            {
                return this.m_Rules;
            }
            set
            {
                this.m_Rules = value;
            }
        }

        /// <summary>
        /// The rules are stored as given, with no null check.
        /// </summary>
        public DirectoryAccessHistory(AuthorizationRuleCollection _rules)
        {
            this.m_Rules = _rules;
        }
    }
}
