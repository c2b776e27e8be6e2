/*
 * Holds per-host state for two kinds of host: Xt hosts reached over a comm port and PC hosts
 * reached by IP address. XtHostData and PcHostData are serializable state objects whose Key is
 * fixed at construction, and whose HostId setter registers a positive id with HostRouter against
 * that key. XtHost wraps an XtHostData and forwards its properties. It adds a static count of
 * hosts in HostUp status, a remote-entry flag and an optional timer that ends the wait for a host
 * id. Equality and hashing of XtHost use only the host id.
 */
using System;
using System.Threading;
using Log;

namespace RoutingRemote
{
    /// <summary>
    /// Serializable state of a host reached over a comm port; XtHost wraps one and adds the HostUp
    /// count and the timer handling.
    /// </summary>
    [Serializable]
    public class XtHostData : IHost
    {
        private uint      _hostId;
        private HostStatus _status;
        private string    _message;
        private HostType  _type;
        private string    _key;
        private uint _mainPc;
        private string _commPort;
        /// <summary>
        /// MinValue marks a watchdog time not yet recorded, and ToString prints such a time as
        /// 00:00:00.000.
        /// </summary>
        private DateTime _watchDogStarted = DateTime.MinValue;
        private DateTime _watchDogAnswer = DateTime.MinValue;
        private TimeSpan _watchDogMaxAnswer = TimeSpan.MinValue;

        public XtHostData(uint hostId, uint mainPc, string commPort)
        {
            // Assigned to the field directly, so HostRouter is not told here; XtHost's constructor
            // goes through the setter to do that.
            _hostId = hostId;
            _mainPc = mainPc;
            _message = string.Empty;
            _type = HostType.Xt;
            _commPort = commPort;
           
            // Example: hostId 12 gives the key "12", while hostId 0 with commPort "COM3" gives
            // "COM3". The key is not recomputed when HostId changes later.
            if (_hostId > 0)
            {
                _key = _hostId.ToString();
            }
            else
            {
                _key = _commPort;
            }
        }

        public DateTime WatchDogStarted
        {
            get { return _watchDogStarted; }
            set { _watchDogStarted = value; }
        }

        public DateTime WatchDogAnswer
        {
            get { return _watchDogAnswer; }
            set { _watchDogAnswer = value; }
        }

        public TimeSpan WatchDogMaxAnswer
        {
            get { return _watchDogMaxAnswer; }
            set { _watchDogMaxAnswer = value; }
        }

        public string CommPort
        {
            get { return _commPort; }
        }

        public uint HostId
        {
            get { return _hostId; }
            set
            {
                _hostId = value;
                // Zero is not registered. A positive id is mapped to the key set at construction,
                // so an Xt host first keyed by its comm port keeps that key after it gets an id.
                if (_hostId > 0)
                {
                    HostRouter.Current.SetHostId(_hostId, _key);
                }
            }
        }

        public HostStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public HostType Type
        {
            get { return _type; }
        }

        public string Key
        {
            get { return _key; }
        }

        public uint MainPc
        {
            get { return _mainPc; }
            set { _mainPc = value; }
        }

        public override string ToString()
        {
            return string.Format("XtHostData: {0} {1} {2} {3} {4} {5} {6}", _hostId.ToString(), _status.ToString(), _mainPc.ToString(), _message, _key, _watchDogStarted.ToString("HH:mm:ss.fff"), _watchDogAnswer.ToString("HH:mm:ss.fff"));
        }
    }

    public class XtHost : IHost
    {
        private XtHostData _data;
        /// <summary>
        /// Shared by all instances; only XtHost.Status changes it, going up when a host moves into
        /// HostUp and down when it leaves.
        /// </summary>
        static public uint CountUp = 0;
        /// <summary>
        /// Assigned from outside through GetHostIdTimer; GetHostIdCallback disposes it and clears
        /// the field.
        /// </summary>
        private Timer _getHostIdTimer;
        private static int m_LogType = 95;
        private bool _RemoteEntry;

        private string _logPrefix = "XtHost";

        public XtHost(uint hostId, uint mainPc, string commPort, HostStatus status, bool isRemoteEntry)
        {
            try
            {
                _data = new XtHostData(hostId, mainPc, commPort);
                // HostId is assigned again through the setter so that a positive id is registered
                // with HostRouter. Status is written on the data object directly, so CountUp does
                // not count a host created as HostUp.
                _data.HostId = hostId;
                _data.Status = status;
                _RemoteEntry = isRemoteEntry;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs when the host-id timer fires. If the host is still in GetHostId, it is marked
        /// ConnectionFailed; otherwise the current status is only logged. The change bypasses
        /// XtHost.Status, which matters only for HostUp, so CountUp is left as it was.
        /// </summary>
        public void GetHostIdCallback(Object state)
        {
            if (_data.Status == HostStatus.GetHostId)
            {
                _data.Status = HostStatus.ConnectionFailed;
                CLog.Log.AddError(m_LogType, _logPrefix + " : " + "GetHostIdCallback: recovery started, status = ConnectionFailed");
            }
            else
            {
                CLog.Log.AddError(m_LogType, _logPrefix + " : " + "GetHostIdCallback: recovery done, status = " + _data.Status.ToString());
            }
            // The timer is disposed from its own callback, and the field is cleared so a new timer
            // can be assigned.
            _getHostIdTimer.Dispose();
            _getHostIdTimer = null;
        }

        public XtHostData Data
        {
            get { return _data; }
        }

        public bool RemoteEntry
        {
            get { return _RemoteEntry; }
        }

        public string CommPort
        {
            get { return _data.CommPort; }
        }

        public Timer GetHostIdTimer
        {
            get { return _getHostIdTimer; }
            set { _getHostIdTimer = value; }
        }

        public uint HostId
        {
            get { return _data.HostId; }
            set { _data.HostId = value; }
        }

        public HostStatus Status
        {
            get { return _data.Status; }
            set
            {
                try
                {
                    // Example: HostUp to ConnectionFailed decrements CountUp, GetHostId to HostUp
                    // increments it, and HostUp to HostUp leaves it unchanged.
                    if (_data.Status == HostStatus.HostUp)
                    {
                        if (value != HostStatus.HostUp)
                        {
                            CountUp--;
                        }
                    }
                    else
                    {
                        if (value == HostStatus.HostUp)
                        {
                            CountUp++;
                        }
                    }
                    _data.Status = value;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        public string Message
        {
            get { return _data.Message; }
            set { _data.Message = value; }
        }

        public HostType Type
        {
            get { return _data.Type; }
        }

        public string Key
        {
            get { return _data.Key; }
        }
        public DateTime WatchDogStarted
        {
            get { return _data.WatchDogStarted; }
            set { _data.WatchDogStarted = value; }
        }

        public DateTime WatchDogAnswer
        {
            get { return _data.WatchDogAnswer; }
            set { _data.WatchDogAnswer = value; }
        }

        public TimeSpan WatchDogMaxAnswer
        {
            get { return _data.WatchDogMaxAnswer; }
            set { _data.WatchDogMaxAnswer = value; }
        }

        public uint MainPc
        {
            get { return _data.MainPc; }
            set { _data.MainPc = value; }
        }

        public override bool Equals(object obj)
        {
            bool isEqual;
            try
            {
                // Compares host ids only, so two hosts that both have id 0 are equal. A null or
                // non-XtHost argument throws inside the try, is logged and gives false.
                isEqual = _data.HostId.Equals(((XtHost)(obj)).HostId);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                isEqual = false;
            }
            return isEqual;
        }

        public override int GetHashCode()
        {
            int hashCode = 0;
            try
            {
                // The hash follows HostId to agree with Equals; changing HostId changes the hash
                // of an object already stored in a hash-based collection.
                hashCode = _data.HostId.GetHashCode();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                hashCode = 0;
            }
            return hashCode;
        }

        public override string ToString()
        {
            try
            {
                return "XtHost: " + _data.ToString();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// A host is a server that run IPR routing software, identified by its IP address
    /// </summary>
    [Serializable]
    public class PcHostData : IHost
    {
        private uint _hostId;
        private System.Net.IPAddress _ipAddress;
        private HostStatus _status;
        private string _message;
        private HostType _type;
        private string _key;
        /// <summary>
        /// These fields use the same MinValue markers as the Xt data, printed as 00:00:00.000 until
        /// a time is set.
        /// </summary>
        private DateTime _watchDogStarted = DateTime.MinValue;
        private DateTime _watchDogAnswer = DateTime.MinValue;
        private TimeSpan _watchDogMaxAnswer = TimeSpan.MinValue;

        public PcHostData(uint hostId, System.Net.IPAddress ipAddress, HostStatus status)
        {
            _hostId = hostId;
            _ipAddress = ipAddress;
            _status = status;
            _message = string.Empty;
            _type = HostType.Pc;
            _key = _ipAddress.ToString();
        }

        public DateTime WatchDogStarted
        {
            get { return _watchDogStarted; }
            set { _watchDogStarted = value; }
        }

        public DateTime WatchDogAnswer
        {
            get { return _watchDogAnswer; }
            set { _watchDogAnswer = value; }
        }

        public TimeSpan WatchDogMaxAnswer
        {
            get { return _watchDogMaxAnswer; }
            set { _watchDogMaxAnswer = value; }
        }

        public uint HostId
        {
            get { return _hostId; }
            set
            {
                _hostId = value;
                // Zero is not registered; a positive id is mapped to the address key.
                if (_hostId > 0)
                {
                    HostRouter.Current.SetHostId(_hostId, _key);
                }
            }
        }

        public HostStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public HostType Type
        {
            get { return _type; }
        }

        public string Key
        {
            get { return _key; }
        }

        public System.Net.IPAddress IpAddress
        {
            get { return _ipAddress; }
        }

        public override string ToString()
        {
            try
            {
                return string.Format("PcHostData: {0} {1} {2} {3} {4} {5} {6}", _hostId.ToString(), _ipAddress.ToString(), _status.ToString(), _message, _key, _watchDogStarted.ToString("HH:mm:ss.fff"), _watchDogAnswer.ToString("HH:mm:ss.fff"));
            }
            catch (Exception ex)
            {
                // On a formatting failure this returns the exception text instead of throwing,
                // unlike XtHostData.ToString.
                return "PcHostData: " + ex.ToString();
            }
        }
    }
}
