using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace RoutingRemote
{
    /// <summary>
    /// Class used by the TransportManager as container for host's data
    /// </summary>
    public class PcHost : IHost
    {
        // -----------------------------------------------------------
        // Static
        // -----------------------------------------------------------
        /// <summary>number of hosts up at a time</summary>
        static public uint CountUp = 0;

        /// <summary>Counter for the GetHostId anomalies</summary>
        static private Int64 _getHostIdCount = 0;

        /// <summary>Count, since last PC Manager restart, the number of times a GetHostId timeout occurred</summary>
        static public Int64 GetHostIdCount { get { return _getHostIdCount; } }

        // -----------------------------------------------------------
        // Private members
        // -----------------------------------------------------------
        /// <summary>PcHostData inner host object</summary>
        private PcHostData _data;

        /// <summary>Timer to detect GetHostId timeout</summary>
        private Timer _getHostIdTimer;

        /// <summary>LogType for the PcHost class</summary>
        static private int m_LogType = 95;

        /// <summary>debug prefix</summary>
        private string _logPrefix = "PcHost";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="hostId">host id</param>
        /// <param name="ipAddress">host ip address</param>
        /// <param name="status">host status</param>
        public PcHost(uint hostId, IPAddress ipAddress, HostStatus status)
        {
            // A failure here is only logged, so _data stays null and every member that reads it
            // will then throw.
            try
            {
                _data = new PcHostData(hostId, ipAddress, status);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// sets the WatchDogStarted property
        /// </summary>
        public DateTime WatchDogStarted
        {
            get { return _data.WatchDogStarted; }
            set { _data.WatchDogStarted = value; }
        }

        /// <summary>
        /// Sets the WatchDogAnswer property
        /// </summary>
        public DateTime WatchDogAnswer
        {
            get { return _data.WatchDogAnswer; }
            set { _data.WatchDogAnswer = value; }
        }

        /// <summary>
        /// Sets the WatchDogMaxAnswer property
        /// </summary>
        public TimeSpan WatchDogMaxAnswer
        {
            get { return _data.WatchDogMaxAnswer; }
            set { _data.WatchDogMaxAnswer = value; }
        }

        /// <summary>
        /// Returns the host ip address
        /// </summary>
        public IPAddress IpAddress
        {
            get { return _data.IpAddress; }
        }

        /// <summary>
        /// Returns internal data object
        /// </summary>
        public PcHostData Data
        {
            get { return _data; }
        }

        /// <summary>
        /// Gets/Sets the host id
        /// </summary>
        public uint HostId
        {
            get { return _data.HostId; }
            set { _data.HostId = value; }
        }

        /// <summary>
        /// Gets/Sets the host status
        /// </summary>
        public HostStatus Status
        {
            get { return _data.Status; }
            set
            {
                // CountUp moves only when the status crosses into or out of HostUp, so setting the
                // same status twice leaves the count unchanged; the update is not synchronized.
                if (_data.Status == HostStatus.HostUp)
                {
                    if (value != HostStatus.HostUp)
                        CountUp--;
                }
                else
                {
                    if (value == HostStatus.HostUp)
                        CountUp++;
                }
                _data.Status = value;
            }
        }

        /// <summary>
        /// Gets/Sets the host message
        /// </summary>
        public string Message
        {
            get { return _data.Message; }
            set { _data.Message = value; }
        }

        /// <summary>
        /// Returns the Pc host's type : should return PcHost
        /// </summary>
        public HostType Type
        {
            get { return _data.Type; }
        }

        /// <summary>
        /// Returns the Pc host's key : current transport's key related to the pc host
        /// </summary>
        public string Key
        {
            get { return _data.Key; }
        }

        /// <summary>
        /// GetHostId callback : performs a few traces and takes recovery action if needed
        /// </summary>
        /// <param name="state">timer's state</param>
        public void GetHostIdCallback(Object state)
        {
            // Should not happen : host should be in GetHostId status OR has sent its ID before GetHostId timer elapse
            if (_data.Status == HostStatus.GetHostId)
            {
                // make number available from the GUI : possibility to detect anomalies
                Interlocked.Increment(ref _getHostIdCount);

                // Recovery
                Log.CLog.Log.AddError(m_LogType, _logPrefix + " : GetHostIdCallback: recovery started, status set to ConnectionFailed" + ", count = " + _getHostIdCount.ToString());
                // Key is read from _data, so the lookup uses the transport currently tied to this
                // host.
                ITransport transport = TransportManager.Current.GetTransport(Key);
                if (transport == null)
                {
                    Log.CLog.Log.AddError(m_LogType, _logPrefix + " : GetHostIdCallback: cannot get transport #" + Key);
                }
                else
                {
                    // Close transport...
                    transport.Close();

                    // ... and remove it ! (writeframe can restart the transport!!)
                    TransportManager.Current.RemoveTransport(transport);
                }

                // The host is reported closed whether or not its transport was found.
                TransportManager.Current.NotifyHostClosed(HostId);
                TransportManager.Current.GuiCloseTcpConnection(this, HostStatus.ConnectionFailed, "GetHostId recover");
            }
            else
            {
                // everything's ok
                Log.CLog.Log.AddError(m_LogType, _logPrefix + " : GetHostIdCallback: recovery done, status = " + _data.Status.ToString());
            }
            // The timer disposes itself after its single run, so the property returns null once
            // the check has fired.
            _getHostIdTimer.Dispose();
            _getHostIdTimer = null;
        }

        /// <summary>
        /// Gets/Sets the GetHostId timer instance
        /// </summary>
        public Timer GetHostIdTimer
        {
            get { return _getHostIdTimer; }
            set { _getHostIdTimer = value; }
        }

        /// <summary>
        /// Two hosts are equal when their host ids match; a null or non-PcHost argument makes the
        /// cast or access throw and yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                return _data.HostId.Equals(((PcHost)obj).HostId);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// The hash comes from the ip address while equality uses the host id, so hosts that are
        /// equal only share a hash when they also share an address.
        /// </summary>
        public override int GetHashCode()
        {
            try
            {
                return _data.IpAddress.GetHashCode();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return 0;
            }
        }

        public override string ToString()
        {
            try
            {
                // A failed ToString is logged and yields an empty string instead of throwing.
                return "PcHost: " + _data.ToString();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return string.Empty;
            }
        }
    }
}
