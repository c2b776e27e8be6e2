/*
 * Records a yes/no answer about whether a directory exists, together with the local time the
 * record was created; both values can be changed later through their setters.
 */
namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    using System;

    internal class DirectoryExistsHistory
    {
        private DateTime m_Time = DateTime.Now;
        private bool m_Result;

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

        public bool Result
        {
            get
            {
                return this.m_Result;
            }
            set
            {
                this.m_Result = value;
            }
        }

        public DirectoryExistsHistory(bool _result)
        {
            this.Result = _result;
        }
    }
}
