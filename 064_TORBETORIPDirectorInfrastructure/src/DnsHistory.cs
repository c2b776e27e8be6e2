/*
 * Holds the outcome of a name lookup: whether the machine was found, its address, and the local
 * time the record was created. The one-argument constructor leaves IPMachine at IPAddress.None
 * rather than null.
 */
namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    using System;
    using System.Net;

    internal class DnsHistory
    {
        private DateTime m_Time = DateTime.Now;
        private IPAddress m_IPMachine = IPAddress.None;
        private bool m_MachineFound;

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

        public IPAddress IPMachine
        {
            get
            {
                return this.m_IPMachine;
            }
            set
            {
                this.m_IPMachine = value;
            }
        }

        public bool MachineFound
        {
            get
            {
                return this.m_MachineFound;
            }
            set
            {
                this.m_MachineFound = value;
            }
        }

        public DnsHistory(bool _MachineFound)
        {
            this.m_MachineFound = _MachineFound;
        }

        /// <summary>
        /// Both values are stored as passed, so a null address here is kept as null and not
        /// replaced by IPAddress.None.
        /// </summary>
        public DnsHistory(bool _MachineFound, IPAddress _ipMachine)
        {
            this.m_MachineFound = _MachineFound;
            this.m_IPMachine = _ipMachine;
        }
    }
}
