using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class IpSchedulerPath : IDAIpSchedulerPath
    {
        /// <summary>
        /// Backing fields for the four path properties. The setters store any value, including
        /// null, without checks.
        /// </summary>
        private String m_TORBETOR_TO_TODO;
        private String m_TORBETOR_TO_TREATED;
        private String m_TORBETOR_FROM_TODO;
        private String m_TORBETOR_FROM_TREATED;

        public String TORBETOR_TO_TODO
        {
            get
            {
                return (this.m_TORBETOR_TO_TODO);
            }
            set
            {
                this.m_TORBETOR_TO_TODO = value;
            }
        }

        public String TORBETOR_TO_TREATED
        {
            get
            {
                return (this.m_TORBETOR_TO_TREATED);
            }
            set
            {
                this.m_TORBETOR_TO_TREATED = value;
            }
        }

        public String TORBETOR_FROM_TODO
        {
            get
            {
                return (this.m_TORBETOR_FROM_TODO);
            }
            set
            {
                this.m_TORBETOR_FROM_TODO = value;
            }
        }

        public String TORBETOR_FROM_TREATED
        {
            get
            {
                return (this.m_TORBETOR_FROM_TREATED);
            }
            set
            {
                this.m_TORBETOR_FROM_TREATED = value;
            }
        }

        /// <summary>
        /// Initialises every path to String.Empty, so a reader gets null only if a caller assigns
        /// it explicitly.
        /// </summary>
        public IpSchedulerPath()
            : base()
        {
            this.m_TORBETOR_TO_TODO = String.Empty;
            this.m_TORBETOR_TO_TREATED = String.Empty;
            this.m_TORBETOR_FROM_TODO = String.Empty;
            this.m_TORBETOR_FROM_TREATED = String.Empty;
        }
    }
}
