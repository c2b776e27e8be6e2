/*
 * Carries one host as event data; the host can be replaced after construction, and ToString turns
 * it into a one-line description.
 */
using System;

namespace RoutingRemote
{
    public class HostEventArgs : EventArgs
    {
        private IHost _host;

        public HostEventArgs(IHost host)
        {
            _host = host;
        }

        public IHost Host
        {
            get { return _host; }
            set { _host = value; }
        }

        public override string ToString()
        {
            try
            {
                return "HostEventArgs host = " + _host;
            }
            catch
            {
                // Reached if the host's own ToString throws, so formatting never fails.
                return string.Empty;
            }
        }
    }
}
