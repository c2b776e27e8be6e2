namespace RoutingRemote
{
    using System;
    using System.IO.Ports;
    using Log;

    /// <summary>
    /// The com ports that can be used for serial connections
    /// </summary>
    public class CommPort
    {
        private static int m_LogType = 95;

        private string _commPort;

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="commPort">The serial port</param>
        public CommPort(string commPort)
        {
            try
            {
                _commPort = commPort;
            }
            catch (Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
            }
        }
        
        /// <summary>
        /// The unique instance of com port id (for mpr)
        /// </summary>
        public byte CommPortId
        {
            get
            {
                try
                {
                    // Takes all trailing digits, so "COM3" gives 3 and "COM13" gives 13;
                    // a name that does not end in a digit gives 0.
                    int start = _commPort.Length;
                    while (start > 0 && _commPort[start - 1] >= '0' && _commPort[start - 1] <= '9') start--;
                    return byte.Parse(_commPort.Substring(start));           
                }
                catch (Exception ex)
                {
                    try { CLog.Log.AddException(m_LogType,ex); } catch {}
                    return 0;           
                }
            }
        }

        /// <summary>
        /// The port name
        /// </summary>
        public string Port
        {
            get { return _commPort; }
        }
    }

    /// <summary>
    /// The usb ports
    /// </summary>
    public class UsbPort
    {
        private byte _linkId;
        private string _usbPort;

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="linkId">The USB channel used in ixt to mutiplex communications</param>
        /// <param name="usbPort">The usb port name</param>
        public UsbPort(byte linkId, string usbPort)
        {
            try
            {
                _usbPort = usbPort;
                _linkId = linkId;
            }
            catch
            {
                // ignored
            }
        }
  
        /// <summary>
        /// The usb channel used for this connection
        /// </summary>
        public byte LinkId
        {
            get { return _linkId; }
        }

        /// <summary>
        /// The usb port name
        /// </summary>
        public string Port
        {
            get { return _usbPort; }
        }
    }
}
