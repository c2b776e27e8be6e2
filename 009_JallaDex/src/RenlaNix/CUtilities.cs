using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CLog = Log.CLog;

namespace RenlaNix
{
    /// <summary>
    /// Shared helpers of the legacy client: camera letters, solid-colour and virtual clips, screen
    /// and design-mode checks. The general helpers (threads, dates, strings, XML attributes,
    /// names and addresses) are in the nested CUtil, which also reaches these members.
    /// </summary>
    public abstract class CUtilities
    {
        private static int s_LogType = 0x53;

        /// <summary>
        /// Louth ID of the virtual clips.
        /// </summary>
        public static string s_VirtualClipLouthID = "@VIRTUA!";

        /// <summary>
        /// Name of the solid-colour clips, by Louth ID.
        /// </summary>
        public static Dictionary<string, string> s_BlackClipNameDico = new Dictionary<string, string>()
        {
            { "@BLKCLP!", "Black Clip" }, { "@WHTCLP!", "White Clip" }, { "@REDCLP!", "Red Clip" }, { "@BLUECLP!", "Blue Clip" }
        };

        /// <summary>
        /// Louth ID of the solid-colour clip, by colour (as in InfraLibrary.MulticamUtilities).
        /// </summary>
        public static Dictionary<Color, string> s_BlackClipColorDico = new Dictionary<Color, string>()
        {
            { Color.Black, "@BLKCLP!" }, { Color.White, "@WHTCLP!" }, { Color.Red, "@BLKCLP!" }, { Color.Blue, "@BLKCLP!" }
        };

        /// <summary>
        /// True when the client runs as a thin client (no local video).
        /// </summary>
        public static bool s_IsThinClient = false;

        /// <summary>
        /// Area covered by all the screens.
        /// </summary>
        public static Rectangle ScreenRectangle
        {
            get { return SystemInformation.VirtualScreen; }
        }

        /// <summary>
        /// True when the code runs inside the forms designer.
        /// </summary>
        public static bool IsDesignMode()
        {
            return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }

        /// <summary>
        /// Last camera letter of a server.
        /// </summary>
        public static char GetCameraMaximum()
        {
            return 'F';
        }

        public static char GetCameraMaximumLowerCase()
        {
            return Char.ToLower(GetCameraMaximum());
        }

        /// <summary>
        /// Camera letter to its 1-based ID ('A' or 'a' gives 1); 0 when it is no letter.
        /// </summary>
        public static byte GetCameraID(char _camera)
        {
            char upper = Char.ToUpperInvariant(_camera);
            return (upper >= 'A' && upper <= 'Z') ? (byte)(upper - 'A' + 1) : (byte)0;
        }

        public static byte GetCameraID(string _camera)
        {
            return GetCameraID(_camera[0]);
        }

        /// <summary>
        /// Camera letter to its 0-based index ('A' gives 0).
        /// </summary>
        public static byte GetCameraIndex(char _camera)
        {
            byte id = GetCameraID(_camera);
            return id > 0 ? (byte)(id - 1) : (byte)0;
        }

        /// <summary>
        /// 1-based camera ID to its letter; 'A' when the ID is out of range.
        /// </summary>
        public static char GetCameraName(byte _camera)
        {
            return (_camera > 0 && _camera < 27) ? (char)('A' + _camera - 1) : 'A';
        }

        /// <summary>
        /// 0-based channel index of a multi-channel playlist to its letter ("A" when out of range).
        /// </summary>
        public static string GetLetterForChannelMPlaylist(int _indexChannel)
        {
            return GetCameraName((byte)(_indexChannel >= 0 && _indexChannel < 26 ? _indexChannel + 1 : 0)).ToString();
        }

        /// <summary>
        /// Single-bit channel value to its position: 1, 2, 4, 8, 16, 32 give 1..6, anything else 0.
        /// </summary>
        public static byte GetNumIndexBasedOnNum(byte _num)
        {
            for (byte i = 0; i < 6; i++)
            {
                if (_num == (1 << i))
                    return (byte)(i + 1);
            }
            return 0;
        }

        /// <summary>
        /// Index of a column of a reader by its name (brackets ignored); -1 when absent.
        /// </summary>
        public static int GetIndexColumnName(string _name, SqlDataReader _reader)
        {
            string name = _name.Replace("[", "").Replace("]", "");
            for (int i = 0; i < _reader.FieldCount; i++)
            {
                if (_reader.GetName(i) == name)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// General helpers.
        /// </summary>
        public abstract class CUtil : CUtilities
        {
            /// <summary>
            /// Date written by DateTimeToDateString and read back by DateStringToDateTime.
            /// </summary>
            private const string DateFormat = "yyyy-MM-dd";
            private const string DateAndTimeFormat = "yyyy-MM-dd HH:mm:ss";
            /// <summary>
            /// Date forms read by DateStringToDateTime: the one above and those the XML exports write.
            /// </summary>
            private static readonly string[] s_DateFormats = { DateFormat, DateAndTimeFormat, "MM/dd/yyyy", "dd-MMM-yyyy", "dd-MM-yy" };

            /// <summary>
            /// Stops a worker thread: aborts it and waits for its end (not when it is the calling
            /// thread).
            /// </summary>
            public static void StopThread(Thread _thread)
            {
                try
                {
                    if (_thread != null && _thread.IsAlive)
                    {
                        _thread.Abort();
                        if (_thread != Thread.CurrentThread)
                            _thread.Join(5000);
                    }
                }
                catch (ThreadStateException)
                {
                }
            }

            public static string DateTimeToDateString(DateTime _date)
            {
                return _date.ToString(DateFormat, CultureInfo.InvariantCulture);
            }

            public static string DateTimeToDateAndTimeString(DateTime _date)
            {
                return _date.ToString(DateAndTimeFormat, CultureInfo.InvariantCulture);
            }

            public static bool DateStringToDateTime(string _date, out DateTime _result)
            {
                return DateTime.TryParseExact((_date ?? "").Trim(), s_DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out _result);
            }

            /// <summary>
            /// Reads a date (and time) in one of the forms above, else in the invariant culture's form.
            /// </summary>
            public static DateTime StringToDateTime(string _date)
            {
                DateTime result;
                return DateStringToDateTime(_date, out result) ? result : DateTime.Parse(_date, CultureInfo.InvariantCulture);
            }

            public static string DateTimeToXmlString(DateTime _date)
            {
                return XmlConvert.ToString(_date, XmlDateTimeSerializationMode.RoundtripKind);
            }

            public static DateTime XmlDateTimeToDateTime(string _date)
            {
                return XmlConvert.ToDateTime(_date, XmlDateTimeSerializationMode.RoundtripKind);
            }

            /// <summary>
            /// SQL Server keeps datetime values in steps of 1/300 s, so a date read back from the
            /// database may differ from the one written by up to about 3 ms.
            /// </summary>
            public static bool DateTimeFromDBEqualsDateTime(DateTime _fromDB, DateTime _other)
            {
                return Math.Abs((_fromDB - _other).TotalMilliseconds) < 4;
            }

            public static string GetStackTrace()
            {
                return Environment.StackTrace;
            }

            /// <summary>
            /// The current call stack, one frame a line ("   at Namespace.Class.Method(...)").
            /// </summary>
            public static string[] GetStackTraceList()
            {
                return Environment.StackTrace.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            }

            public static bool StringIsNullOrEmptyOrSpaces(string _value)
            {
                return _value == null || _value.Trim().Length == 0;
            }

            /// <summary>
            /// True when a character of the string is beyond the 8-bit range.
            /// </summary>
            public static bool StringContainsUnicodeChar(string _value)
            {
                if (_value != null)
                {
                    foreach (char c in _value)
                    {
                        if (c > 0xFF)
                            return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// MD5 of the string in the system's ANSI code page, as 32 upper-case hex digits (the
            /// form of the passwords in the Users table).
            /// </summary>
            public static string StringToMD5(string _value)
            {
                using (MD5 md5 = MD5.Create())
                {
                    StringBuilder result = new StringBuilder();
                    foreach (byte b in md5.ComputeHash(Encoding.Default.GetBytes(_value)))
                        result.Append(b.ToString("X2"));
                    return result.ToString();
                }
            }

            public static bool HasNodeAttribute(XmlNode _node, string _attribute)
            {
                return _node != null && _node.Attributes != null && _node.Attributes[_attribute] != null;
            }

            /// <summary>
            /// Value of an attribute of the node; "" when it has none.
            /// </summary>
            public static string GetAttributeValue(XmlNode _node, string _attribute)
            {
                return HasNodeAttribute(_node, _attribute) ? _node.Attributes[_attribute].Value : "";
            }

            /// <summary>
            /// IPv4 address of a machine as text; the name itself when it cannot be resolved.
            /// </summary>
            public static string GetIPAdressFromMachineName(string _machineName)
            {
                try
                {
                    foreach (IPAddress address in Dns.GetHostAddresses(_machineName.Trim()))
                    {
                        if (address.AddressFamily == AddressFamily.InterNetwork)
                            return address.ToString();
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(s_LogType, e);
                }
                return _machineName;
            }

            /// <summary>
            /// Short host name of an address; the address itself when it cannot be resolved.
            /// </summary>
            public static string GetMachineNameFromIPAddress(string _address)
            {
                try
                {
                    string name = Dns.GetHostEntry(_address).HostName;
                    return (name != _address && name.Contains(".")) ? name.Substring(0, name.IndexOf('.')) : name;
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(s_LogType, e);
                }
                return _address;
            }
        }
    }
}
