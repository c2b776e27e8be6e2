/*
 * Loads the routing service's settings into static fields that other classes read through
 * read-only properties, as GuiController does for the IpdComm port. ReadConfigFile takes flags,
 * the host id, timers, USB tuning and log masks from appSettings, copies the network ports and
 * multicast address from a CNetConfiguration instance, then builds the serial and USB port lists
 * from the Transports/Serial and Transports/Usb sections. ReadRoutingTableFile separately fills
 * the LAN range and WAN address tables after checking every range. Both methods log problems
 * through CLog and return their text, which is empty when nothing was reported.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using Log;
using NetConfiguration;
using System.Collections.Specialized;
using System.Text;
using IprRouting;

namespace RoutingRemote
{
    /// <summary>Parameters and routing table read from config files
    /// located in Bin directory</summary>
    public class Config
    {
        /// <summary>Application config keywords</summary>
        public const string HostIdConfigKey = "LocalHostId";
        /// <summary>
        /// When this key is absent, _workGroup keeps its default "Global" and ReadConfigFile logs
        /// that the default is in use.
        /// </summary>
        public const string WorkGroupKey = "WorkGroup";
        /// <summary>
        /// The value is parsed with UInt16.Parse into _helloIntr, so a negative value or one above
        /// 65535 raises OverflowException, which ReadConfigFile's catch reports.
        /// </summary>
        private const string HelloIntrConfigKey = "InterruptNumber";

        /// <summary>
        /// Passed as the first argument of every CLog call made by this class.
        /// </summary>
        private static int m_LogType = 95;

        /// <summary>Local server Port, used for IpdComm socket list</summary>
        private static int _ipdCommTcpPort;

        /// <summary>IPR Routing TCP Port used for routing messages</summary>
        private static int _tcpChannelTcpPort;

        /// <summary>IPR Routing Udp start port, used for UDP Servers</summary>
        private static int _startUdpPort;

        /// <summary>IPR Routing Udp Remote port</summary>
        private static int _remotePort;

        /// <summary>IPR Routing Udp Multicast Address</summary>
        public static IPAddress _multicastAddress;

        /// <summary>
        /// Kept when InterruptNumber is missing from appSettings, and ReadConfigFile logs that this
        /// default was used.
        /// </summary>
        private static ushort _helloIntr = 300;

        /// <summary>
        /// These defaults stay until the WatchDogTimeout and WatchDogAnswerTimeout keys appear;
        /// both keys are parsed with Int32.Parse, so each must hold a plain integer.
        /// </summary>
        private static int _watchDogTimeout = 30;
        private static int _watchDogAnswerTimeout = 3;

        private static string _workGroup = "Global";
        /// <summary>
        /// These three flags change only when their key is present: yes or oui in any letter case
        /// turns a flag on, and any other value turns it off.
        /// </summary>
        private static bool _isLoggingOn = false;
        private static bool _enableBroadcast = true;
        private static bool _testBroadcast = false;
        /// <summary>
        /// Set with Boolean.Parse, so only true or false in any letter case is accepted; a value
        /// such as yes raises FormatException and stops the rest of ReadConfigFile.
        /// </summary>
        public static bool LogDebugInfo = false;
        /// <summary>
        /// Assigned only at the start of ReadConfigFile; ReadRoutingTableFile uses it in its
        /// messages too, so those messages carry the prefix only after ReadConfigFile has run.
        /// </summary>
        private static string _logPrefix;

        /// <summary>Usb Configuration file values</summary>
        private static UsbParameters _usbParameters = new UsbParameters();

        /// <summary>List of UsbPort</summary>
        private static ArrayList _usbPorts = new ArrayList();

        /// <summary>Comm Port configuration file values</summary>
        private static ArrayList _commPorts = new ArrayList();

        /// <summary>Tcp Port values</summary>
        private static ArrayList _tcpPorts = new ArrayList();

        /// <summary>List of Lan ranges</summary>
        private static List<Range> _routingTableLan = new List<Range>();

        /// <summary>List of Wan servers</summary>
        private static List<IPAddress> _routingTableWan = new List<IPAddress>();

        // log related
        private static bool _logLog = true;
        /// <summary>
        /// The log masks default to on and change only when the LogLog, LogError or LogException
        /// key holds a value, using the same yes or oui test as the flags above.
        /// </summary>
        private static bool _logError = true;
        private static bool _logException = true;

        /// <summary>LomLog type based on Shell setting, Yes By Default for backward compatibility</summary>
        public static bool LogLog
        {
            get { return _logLog; }
        }

        /// <summary>LogError type based on Shell setting, Yes By Default for backward compatibility</summary>
        public static bool LogError
        {
            get { return _logError; }
        }

        /// <summary>LogException type based on Shell setting, Yes By Default for backward compatibility</summary>
        public static bool LogException
        {
            get { return _logException; }
        }

        #region properties
        /// <summary>
        /// Both routing table properties hand out the stored list reference itself;
        /// ReadRoutingTableFile replaces that reference, so a caller holding an earlier list won't
        /// see a later load.
        /// </summary>
        public static List<Range> RoutingTableLan
        {
            get { return _routingTableLan; }
        }

        public static List<IPAddress> RoutingTableWan
        {
            get { return _routingTableWan; }
        }

        /// <summary>
        /// ReadConfigFile writes the defaults 16, 16, 4 and 8 into these parameters on every call
        /// before applying the ReadTimeOut, WriteTimeOut, ReadSizeUnit and WriteSizeUnit keys.
        /// </summary>
        public static UsbParameters UsbParameters
        {
            get { return Config._usbParameters; }
        }

        /// <summary>
        /// The port properties read 0 and MulticastAddress reads null until ReadConfigFile copies
        /// them from CNetConfiguration, because their fields have no initializer.
        /// </summary>
        public static int IpdCommTcpPort
        {
            get { return _ipdCommTcpPort; }
        }

        /// <summary>
        /// Backed by _tcpChannelTcpPort, which ReadConfigFile fills from
        /// CNetConfiguration.RoutagePort.
        /// </summary>
        public static int IpdRoutingTcpPort
        {
            get { return _tcpChannelTcpPort; }
        }

        public static int StartUdpPort
        {
            get { return _startUdpPort; }
        }

        public static int RemotePort
        {
            get { return _remotePort; }
        }

        public static IPAddress MulticastAddress
        {
            get { return _multicastAddress; }
        }

        public static int WatchDogTimeout
        {
            get { return _watchDogTimeout; }
        }

        public static int WatchDogAnswerTimeout
        {
            get { return _watchDogAnswerTimeout; }
        }

        /// <summary>
        /// Written by ReadConfigFile from the DisplayTrace key; other code can also set it
        /// afterwards.
        /// </summary>
        public static bool IsLoggingOn
        {
            get { return _isLoggingOn; }
            set
            {
                try
                {
                    _isLoggingOn = value;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Written from the EnableBroadcast key; it stays true when the key is absent.
        /// </summary>
        public static bool EnableBroadcast
        {
            get { return _enableBroadcast; }
            set
            {
                try
                {
                    _enableBroadcast = value;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Written from the TestBroadcast key; it stays false when the key is absent.
        /// </summary>
        public static bool TestBroadcast
        {
            get { return _testBroadcast; }
            set
            {
                try
                {
                    _testBroadcast = value;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Ranges from 0 to 65535; it defaults to 300 unless InterruptNumber is set.
        /// </summary>
        public static ushort HelloIntr
        {
            get { return _helloIntr; }
        }

        public static string WorkGroup
        {
            get { return _workGroup; }
        }

        /// <summary>
        /// Holds CommPort objects in section key order, at most four, each with a distinct
        /// CommPortId.
        /// </summary>
        public static ArrayList CommPorts
        {
            get { return _commPorts; }
        }

        /// <summary>
        /// Holds UsbPort objects numbered 1 to 4; unlike the serial list, neither the count nor
        /// repeated numbers are checked.
        /// </summary>
        public static ArrayList UsbPorts
        {
            get { return _usbPorts; }
        }

        public static ArrayList TcpPorts
        {
            get { return _tcpPorts; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Reads settings in a fixed order and returns the warning or error text it gathered. A
        /// missing LocalHostId returns at once, so the later settings keep their defaults and no
        /// transports are loaded. Any parse failure jumps to the catch, which abandons the
        /// remaining settings, while values assigned before that point stay in place.
        /// </summary>
        public static string ReadConfigFile()
        {
            StringBuilder logBuilder = new StringBuilder();
            // Keeps the most recent appSettings string read so that the catch can quote it in
            // overflow and format messages.
            string value = string.Empty;
            try
            {
                _logPrefix = "Config";
                // Reads the appSettings section of the application configuration file as key/value
                // pairs.
                NameValueCollection settings = ConfigurationSettings.AppSettings;
                value = settings["DisplayTrace"];
                if (value != null)
                {
                    // Lowercasing first makes Yes, YES and OUI all count as on.
                    if (value.ToLower().Equals("yes") || value.ToLower().Equals("oui"))
                    {
                        IsLoggingOn = true;
                    }
                    else
                    {
                        IsLoggingOn = false;
                    }
                }
                value = settings["EnableBroadcast"];
                if (value != null)
                {
                    if (value.ToLower().Equals("yes") || value.ToLower().Equals("oui"))
                    {
                        EnableBroadcast = true;
                    }
                    else
                    {
                        EnableBroadcast = false;
                    }
                }
                value = settings["TestBroadcast"];
                if (value != null)
                {
                    if (value.ToLower().Equals("yes") || value.ToLower().Equals("oui"))
                    {
                        TestBroadcast = true;
                    }
                    else
                    {
                        TestBroadcast = false;
                    }
                }
                // The only mandatory key: every other setting has a default or is skipped when
                // absent.
                value = settings[Config.HostIdConfigKey];
                if (value != null)
                {
                    // Example: LocalHostId = 5 parses to 5 and becomes 0x80000005 after the OR,
                    // while a value already at or above 0x80000000 is left unchanged. A negative
                    // or non-numeric value throws into the catch.
                    uint localHostId = UInt32.Parse(value);
                    localHostId |= 0x80000000u; //set to 1 as MSB
                    // The id is stored on the HostRouter singleton rather than in this class, so
                    // it is read back from there, as GuiController does.
                    HostRouter.Current.LocalHostId = localHostId;
                }
                else
                {
                    // This error is logged and returned at once; text gathered until now is the
                    // whole result.
                    logBuilder.Append("Parameter '");
                    logBuilder.Append(Config.HostIdConfigKey);
                    logBuilder.Append("' is mandatory in config file");
                    CLog.Log.AddError(m_LogType, _logPrefix + " : " + logBuilder.ToString());
                    return logBuilder.ToString();
                }

                value = settings[Config.HelloIntrConfigKey];
                if (value != null)
                {
                    _helloIntr = UInt16.Parse(value);
                }
                else
                {
                    CLog.Log.AddLog(m_LogType, _logPrefix + " : " + string.Format("Config::Init Parameter '{0}' not set in config file, using default = {1}", Config.HelloIntrConfigKey, _helloIntr.ToString()));
                }

                value = settings[Config.WorkGroupKey];
                if (value != null)
                {
                    _workGroup = value;
                }
                else
                {
                    CLog.Log.AddLog(m_LogType, _logPrefix + " : " + string.Format("Config::Init Parameter '{0}' not set in config file, using default = {1}", Config.WorkGroupKey, _workGroup));
                }

                // Unlike InterruptNumber and WorkGroup, a missing watchdog key writes no log and
                // leaves the default quietly.
                value = settings["WatchDogTimeout"];
                if (value != null)
                {
                    _watchDogTimeout = Int32.Parse(value);
                }

                value = settings["WatchDogAnswerTimeout"];
                if (value != null)
                {
                    _watchDogAnswerTimeout = Int32.Parse(value);
                }

                // Init key parameters and read values from config file, if present
                CNetConfiguration netConf = new CNetConfiguration();
                // These values come from CNetConfiguration rather than appSettings, and they are
                // copied again each time this method gets this far.
                _ipdCommTcpPort = netConf.IpdCommPort;
                _tcpChannelTcpPort = netConf.RoutagePort;
                _startUdpPort = netConf.RoutageUdpServerPort;
                _remotePort = netConf.RoutageRemotePort;
                _multicastAddress = netConf.RoutageMulticastAddress;

                // Retreive other Comm dependant parameters
                _usbParameters.readTimeOut = 16u;
                _usbParameters.writeTimeOut = 16u;
                _usbParameters.readSizeUnit = 4u;
                _usbParameters.writeSizeUnit = 8u;

                // These keys override the defaults just written; each is parsed as UInt32, so a
                // negative value raises OverflowException.
                value = settings["ReadTimeOut"];
                if (value != null)
                {
                    _usbParameters.readTimeOut = UInt32.Parse(value);
                }

                value = settings["WriteTimeOut"];
                if (value != null)
                {
                    _usbParameters.writeTimeOut = UInt32.Parse(value);
                }

                value = settings["ReadSizeUnit"];
                if (value != null)
                {
                    _usbParameters.readSizeUnit = UInt32.Parse(value);
                }

                value = settings["LogDebugInfo"];
                if (value != null)
                {
                    LogDebugInfo = Boolean.Parse(value);
                }

                value = settings["WriteSizeUnit"];
                if (value != null)
                {
                    _usbParameters.writeSizeUnit = UInt32.Parse(value);
                }

                //Log mask to handle only log, only Error or only Exceptions need
                value = settings["LogLog"];
                if (value != null)
                {
                    if (value.ToLower().Equals("yes") || value.ToLower().Equals("oui"))
                    {
                        _logLog = true;
                    }
                    else
                    {
                        _logLog = false;
                    }
                }

                //Log mask to handle only log, only Error or only Exceptions need
                value = settings["LogError"];
                if (value != null)
                {
                    if (value.ToLower().Equals("yes") || value.ToLower().Equals("oui"))
                    {
                        _logError = true;
                    }
                    else
                    {
                        _logError = false;
                    }
                }

                //Log mask to handle only log, only Error or only Exceptions need
                value = settings["LogException"];
                if (value != null)
                {
                    if (value.ToLower().Equals("yes") || value.ToLower().Equals("oui"))
                    {
                        _logException = true;
                    }
                    else
                    {
                        _logException = false;
                    }
                }

                // Serial - Read values from config file, if present
                CommPort commPort;
                // GetConfig returns the named custom section as a NameValueCollection; a missing
                // section gives null, which only adds a warning, and reading continues with USB.
                settings = (NameValueCollection)ConfigurationSettings.GetConfig("Transports/Serial");
                if (settings == null)
                {
                    logBuilder.Append("Section 'Transports/Serial' not found in config file");
                    logBuilder.Append(Environment.NewLine);
                    logBuilder.Append("Skip Serial transports");
                    logBuilder.Append(Environment.NewLine);
                }
                else
                {
                    // Each value describes one serial port; the key name appears only in the
                    // messages.
                    foreach (String setting in settings.AllKeys)
                    {
                        // Blank or whitespace-only values are reported and skipped.
                        if (settings[setting].Trim().Length <= 0)
                        {
                            logBuilder.Append("In config file, reading ");
                            logBuilder.Append(setting);
                            logBuilder.Append(" = ");
                            logBuilder.Append(settings[setting]);
                            logBuilder.Append(Environment.NewLine);
                            logBuilder.Append("Invalid comm port");
                            logBuilder.Append(Environment.NewLine);
                        }
                        else
                        {
                            // A CommPort is built from the value string, and its CommPortId
                            // decides whether the entry repeats one already accepted.
                            commPort = new CommPort(settings[setting]);
                            // For a repeated CommPortId the first entry is kept and the later one
                            // is only reported.
                            if (!IsCommPortFree(commPort.CommPortId))
                            {
                                logBuilder.Append("In config file, reading ");
                                logBuilder.Append(setting);
                                logBuilder.Append(" = ");
                                logBuilder.Append(settings[setting]);
                                logBuilder.Append(Environment.NewLine);
                                logBuilder.Append("comm port #");
                                logBuilder.Append(commPort.CommPortId.ToString());
                                logBuilder.Append(" already present in config file");
                                logBuilder.Append(Environment.NewLine);
                            }
                            else if (_commPorts.Count < 4)
                            {
                                // Entries past the fourth are reported and not added; for example,
                                // five distinct entries keep the first four in key order.
                                _commPorts.Add(commPort);
                            }
                            else
                            {
                                logBuilder.Append("In config file, reading ");
                                logBuilder.Append(setting);
                                logBuilder.Append(" = ");
                                logBuilder.Append(settings[setting]);
                                logBuilder.Append(Environment.NewLine);
                                logBuilder.Append("maximum ");
                                logBuilder.Append(4.ToString());
                                logBuilder.Append(" comm ports is allowed");
                                logBuilder.Append(Environment.NewLine);
                            }
                        }
                    }
                }

                // USB - Read values from config file, if present
                byte usbNumber;
                // Read the same way as the serial section; a missing section gives null and adds
                // only a warning.
                settings = (NameValueCollection)ConfigurationSettings.GetConfig("Transports/Usb");
                if (settings == null)
                {
                    logBuilder.Append("Section 'Transports/Usb' not found in config file");
                    logBuilder.Append(Environment.NewLine);
                    logBuilder.Append("Skip Usb transports");
                    logBuilder.Append(Environment.NewLine);
                }
                else
                {
                    foreach (String setting in settings.AllKeys)
                    {
                        if (settings[setting].Trim().Length <= 0)
                        {
                            logBuilder.Append("In config file, reading ");
                            logBuilder.Append(setting);
                            logBuilder.Append(" = ");
                            logBuilder.Append(settings[setting]);
                            logBuilder.Append(Environment.NewLine);
                            logBuilder.Append("Invalid USB port");
                            logBuilder.Append(Environment.NewLine);
                        }
                        else
                        {
                            // The port number is the last character of the value: "USB3" gives 3
                            // and "USB12" gives 2, while a last character that is not a digit
                            // throws FormatException and ends the whole read.
                            usbNumber = byte.Parse(settings[setting].Substring(settings[setting].Length - 1, 1));
                            // Numbers 0 and 5 to 9 are reported and skipped.
                            if (usbNumber < 1 || usbNumber > 4)
                            {
                                logBuilder.Append("In config file, reading ");
                                logBuilder.Append(setting);
                                logBuilder.Append(" = ");
                                logBuilder.Append(settings[setting]);
                                logBuilder.Append(Environment.NewLine);
                                logBuilder.Append("USB is supported only on USB1, USB2, USB3 and USB4");
                                logBuilder.Append(Environment.NewLine);
                            }
                            else
                            {
                                // The UsbPort is given both the parsed number and the full value
                                // string.
                                _usbPorts.Add(new UsbPort(usbNumber, settings[setting]));
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The inner try keeps a logging failure from escaping, and the text is returned
                // either way. Warnings appended before the exception stay ahead of the error text.
                try
                {
                    // Overflow and format failures quote the most recent value assigned from
                    // appSettings and add the exception message.
                    if (ex is OverflowException)
                    {
                        logBuilder.Append("The parameter value '");
                        logBuilder.Append(value);
                        logBuilder.Append("' caused an overflow");
                        logBuilder.Append(Environment.NewLine);
                        logBuilder.Append(ex.Message);
                    }
                    else if (ex is FormatException)
                    {
                        logBuilder.Append("The parameter value '");
                        logBuilder.Append(value);
                        logBuilder.Append("' caused a format exception");
                        logBuilder.Append(Environment.NewLine);
                        logBuilder.Append(ex.Message);
                    }
                    else
                    {
                        // Any other exception adds its full ToString output, including the stack
                        // trace.
                        logBuilder.Append("Exception catched reading config files");
                        logBuilder.Append(Environment.NewLine);
                        logBuilder.Append(ex.ToString());
                        logBuilder.Append(Environment.NewLine);
                    }
                    CLog.Log.AddError(m_LogType, _logPrefix + " : " + logBuilder.ToString());
                }
                catch { }
                return logBuilder.ToString();
            }
            try
            {
                // Reached only when no exception occurred, so non-empty text here means warnings
                // about skipped sections or port entries; it is logged once as an ordinary log
                // entry, not as an error.
                if (logBuilder.Length > 0)
                {
                    CLog.Log.AddLog(m_LogType, _logPrefix + " : " + logBuilder.ToString());
                }
            }
            catch { }
            return logBuilder.ToString();
        }

        /// <summary>
        /// Loads LAN ranges and WAN addresses from a new CNetConfiguration. Every range is checked
        /// with Util.Current.IsIPAddressRangeOK before either table is touched, so one bad range
        /// returns its error and leaves both previous tables in place. On success both references
        /// are replaced and an empty string is returned; an exception returns its full text.
        /// </summary>
        public static string ReadRoutingTableFile()
        {
            string lastError = string.Empty;
            try
            {
                CNetConfiguration netConf = new CNetConfiguration();
                foreach (Range range in netConf.LanRanges)
                {
                    if (!Util.Current.IsIPAddressRangeOK(range.IPFrom, range.IPTo))
                    {
                        lastError = string.Format("ReadRoutingFile invalid IP address range {0}-{1}", range.IPFrom, range.IPTo);
                        CLog.Log.AddError(m_LogType, _logPrefix + " : " + lastError);
                        return lastError;
                    }
                }

                // The two tables are assigned together, and only after every range has passed the
                // check.
                _routingTableLan = netConf.LanRanges;
                _routingTableWan = netConf.VPNAddresses;
            }
            catch (System.Exception ex)
            {
                try
                {
                    lastError = ex.ToString();
                    Log.CLog.Log.AddError(m_LogType, _logPrefix + " : ReadRoutingFile: " + lastError);
                }
                catch { }
                return lastError;
            }
            return lastError;
        }
        #endregion

        #region private methods
        public Config() { }

        /// <summary>
        /// Scans the ports accepted so far. A match returns false, and so does any exception, so an
        /// error counts the port as already taken.
        /// </summary>
        private static bool IsCommPortFree(byte commPortId)
        {
            try
            {
                foreach (CommPort commPort in _commPorts)
                {
                    if (commPort.CommPortId == commPortId)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                try
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                catch { }
                return false;
            }
        }
        #endregion
    }
}
