/*
 * Builds one error record from an error identifier and optional parameters. The identifier is
 * turned into message text through CErrorManager.ErrorManager for ErrorCode objects, or through
 * JallaDex.JallaDex.RsxMgr for string tags. Placeholders "%1", "%2"… are then replaced by the
 * parameters' string forms. Most constructors chain to the parameterless one, which records the
 * calling stack frame as SourceTrace; the overloads taking a separate _MulticamErrorCode do not,
 * so SourceTrace stays empty for them. The DateTime overloads chain to their counterpart and then
 * overwrite the timestamp. Among the public members, only Caption and LogType have setters.
 */
using System;

namespace ErrorManager
{
    public class CErrorMsg
    {
        #region Attributes
        /// <summary>
        /// Set when the object is created, so it holds the construction time unless a DateTime
        /// overload replaces it after chaining.
        /// </summary>
        private System.DateTime m_Date = System.DateTime.Now;
        private ErrorCode m_ErrorCode = null;
        private string m_SourceTrace = "";
        private string m_ErrorMessage = "";
        /// <summary>
        /// int.MinValue marks that no second code was given; the constructors taking
        /// _MulticamErrorCode only build a message when the value differs from it.
        /// </summary>
        private int m_MulticamErrorCode = int.MinValue;
        /// <summary>
        /// Default log type. The _logType overloads replace it only when their argument is above
        /// zero, and the same 85 is passed to AddException when construction fails.
        /// </summary>
        private int m_LogType = 85;
        private JallaDex.ErrorMessage m_Error;
        private bool m_AcceptBroacast = true;
        /// <summary>
        /// Holds the parameters exactly as given and starts as an empty array, so the parameterless
        /// constructor leaves it empty rather than null.
        /// </summary>
        internal object[] m_Params = new System.Object[] { };
        private string m_Caption = "";
        #endregion

        #region Accessor
        public JallaDex.ErrorMessage Error { get { return m_Error; } }
        public string Caption { get { return m_Caption; } set { m_Caption = value; } }
        public DateTime Date { get { return m_Date; } }
        public ErrorCode ErrorCode { get { return m_ErrorCode; } }
        public string SourceTrace { get { return m_SourceTrace; } }
        public string ErrorMessage { get { return m_ErrorMessage; } }
        public int MulticamErrorCode { get { return m_MulticamErrorCode; } }
        public bool AcceptBroacast { get { return m_AcceptBroacast; } }
        public int LogType { get { return m_LogType; } set { m_LogType = value; } }
        /// <summary>
        /// Severity comes from the resource entry when its text was loaded, otherwise from the
        /// ErrorCode object, and otherwise defaults to UM_ERROR.
        /// </summary>
        public RenlaNix.UserMessageType Level
        {
            get
            {
                if (m_Error.Text != null)
                {
                    // Category is narrowed through byte before being read as UserMessageType, so
                    // in an unchecked context only its low eight bits count.
                    return ((RenlaNix.UserMessageType)(byte)m_Error.Category);
                }

                if (m_ErrorCode != null)
                {
                    return m_ErrorCode.m_Level;
                }

                return (RenlaNix.UserMessageType.UM_ERROR);
            }
        }
        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// Walks the stack text from the top and skips frames whose text starts with
        /// System.Environment or ErrorManager. The first remaining line, without its "   at "
        /// prefix, becomes SourceTrace. If every frame is skipped, SourceTrace stays empty, and a
        /// failure is logged instead of thrown.
        /// </summary>
        public CErrorMsg()
        {
            try
            {
                String[] strings_list = RenlaNix.CUtilities.CUtil.GetStackTraceList();
                for (int i_stack = 0; i_stack < strings_list.Length; ++i_stack)
                {
                    if (!strings_list[i_stack].StartsWith("   at System.Environment") && !strings_list[i_stack].StartsWith("   at ErrorManager"))
                    {
                        m_SourceTrace = strings_list[i_stack].Replace("   at ", "");
                        break;
                    }
                }
            }
            catch (System.Exception _e)
            {
                Log.CLog.Log.AddException(85, _e);
            }
        }
        /// <summary>
        /// Chains to the three-argument overload, so the message is fully built before the
        /// timestamp is replaced.
        /// </summary>
        public CErrorMsg(ErrorCode _ErrorCode,  DateTime _DateTime, bool _AcceptBroacast, params object[] _Params)
            : this(_ErrorCode, _AcceptBroacast, _Params)
        {
            m_Date = _DateTime;
        }

        public CErrorMsg(ErrorCode _ErrorCode, bool _AcceptBroacast, params object[] _Params)
            : this()
        {
            this.m_AcceptBroacast = _AcceptBroacast;
            m_ErrorCode = _ErrorCode;
            m_Params = _Params;
            // Lookup and substitution run only when an ErrorCode is given; with null, ErrorMessage
            // stays empty.
            if (m_ErrorCode != null)
            {
                m_ErrorMessage = CErrorManager.ErrorManager.GetMessage(m_ErrorCode);
                try
                {
                    for (int i_param = _Params.Length - 1; i_param >= 0; i_param--)
                    {
                        // "%n" placeholders are 1-based: parameter index 0 replaces "%1". Trimming
                        // removes padding spaces and NULs, as found in fixed-size text buffers. The
                        // last parameter goes first, so "%1" cannot hit the start of "%10". A
                        // null parameter array or a null element throws inside the try, which
                        // leaves the remaining placeholders unsubstituted.
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (i_param + 1), _Params[i_param].ToString().Trim(' ', '\0'));
                    }
                }
                catch (System.Exception _e)
                {
                    Log.CLog.Log.AddException(85, _e);
                }
            }
        }

        /// <summary>
        /// One of the two ErrorCode overloads that set Caption; apart from that it behaves like the
        /// overload above.
        /// </summary>
        public CErrorMsg(ErrorCode _ErrorCode, bool _AcceptBroacast, string _Caption, params object[] _Params)
            : this()
        {
            this.m_AcceptBroacast = _AcceptBroacast;
            m_ErrorCode = _ErrorCode;
            m_Params = _Params;
            m_Caption = _Caption;
            if (m_ErrorCode != null)
            {
                m_ErrorMessage = CErrorManager.ErrorManager.GetMessage(m_ErrorCode);
                try
                {
                    for (int i_param = _Params.Length - 1; i_param >= 0; i_param--)
                    {
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (i_param + 1), _Params[i_param].ToString().Trim(' ', '\0'));
                    }
                }
                catch (System.Exception _e)
                {
                    Log.CLog.Log.AddException(85, _e);
                }
            }
        }



        /// <summary>
        /// Does not chain to the parameterless constructor, so SourceTrace stays empty and
        /// AcceptBroacast stays true. When the numeric code is int.MinValue, the message is left
        /// empty even if an ErrorCode is given.
        /// </summary>
        public CErrorMsg(ErrorCode _ErrorCode, int _MulticamErrorCode, params object[] _Params)
        {
            m_ErrorCode = _ErrorCode;
            m_MulticamErrorCode = _MulticamErrorCode;
            m_Params = _Params;
            if (_MulticamErrorCode != int.MinValue)
            {
                // Appends the text for the numeric code and its hex value; "X4" pads to at least
                // four digits, so 26 gives "[0x001A]" and -1 gives "[0xFFFFFFFF]". Placeholders
                // are then replaced across the whole string, appended part included, and the
                // values are not trimmed here.
                m_ErrorMessage = CErrorManager.ErrorManager.GetMessage(m_ErrorCode) + " (" + CErrorManager.ErrorManager.GetMessageFromCode(_MulticamErrorCode) + " [0x" + _MulticamErrorCode.ToString("X4") + "])";
                try
                {
                    for (int i_param = _Params.Length - 1; i_param >= 0; i_param--)
                    {
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (i_param + 1), _Params[i_param].ToString());
                    }
                }
                catch (System.Exception _e)
                {
                    Log.CLog.Log.AddException(85, _e);
                }
            }
        }

        /// <summary>
        /// DateTime variant of the next overload; the timestamp is written after the message is
        /// built.
        /// </summary>
        public CErrorMsg(int _logType, ErrorCode _ErrorCode, DateTime _DateTime, bool _AcceptBroacast, params object[] _Params)
            : this(_logType, _ErrorCode, _AcceptBroacast, _Params)
        {
            m_Date = _DateTime;
        }

        public CErrorMsg(int _logType, ErrorCode _ErrorCode, bool _AcceptBroacast, params object[] _Params)
            : this()
        {
            this.m_AcceptBroacast = _AcceptBroacast;
            m_ErrorCode = _ErrorCode;
            // A log type of zero or below keeps the default of 85.
            if (_logType > 0)
                m_LogType = _logType;
            m_Params = _Params;
            if (m_ErrorCode != null)
            {
                m_ErrorMessage = CErrorManager.ErrorManager.GetMessage(m_ErrorCode);
                try
                {
                    for (int i_param = _Params.Length - 1; i_param >= 0; i_param--)
                    {
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (i_param + 1), _Params[i_param].ToString().Trim(' ', '\0'));
                    }
                }
                catch (System.Exception _e)
                {
                    Log.CLog.Log.AddException(85, _e);
                }
            }
        }

        /// <summary>
        /// The chained call passes no parameters, so it builds the message without substitution.
        /// This body then rebuilds ErrorMessage from scratch with the real parameters, replacing
        /// that first result.
        /// </summary>
        public CErrorMsg(int _logType, ErrorCode _ErrorCode, int _MulticamErrorCode, params object[] _Params)
            : this(_ErrorCode, _MulticamErrorCode)
        {
            if (_logType > 0)
                m_LogType = _logType;
            m_Params = _Params;
            if (_MulticamErrorCode != int.MinValue)
            {
                m_ErrorMessage = CErrorManager.ErrorManager.GetMessage(m_ErrorCode) + " (" + CErrorManager.ErrorManager.GetMessageFromCode(_MulticamErrorCode) + " [0x" + _MulticamErrorCode.ToString("X4") + "])";
                try
                {
                    for (int i_param = _Params.Length - 1; i_param >= 0; i_param--)
                    {
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (i_param + 1), _Params[i_param].ToString());
                    }
                }
                catch (System.Exception _e)
                {
                    Log.CLog.Log.AddException(85, _e);
                }
            }
        }

        /// <summary>
        /// String-tag variant: the tag is looked up in the resource manager instead of
        /// CErrorManager, and the timestamp is overwritten after chaining.
        /// </summary>
        public CErrorMsg(string _ErrorCode, DateTime _DateTime, bool _AcceptBroacast, params object[] _Params)
            : this(_ErrorCode, _AcceptBroacast, _Params)
        {
            m_Date = _DateTime;
        }

        /// <summary>
        /// Converts the numeric code to a resource tag with GetErrorTagFromCode and continues as
        /// the string-tag overload, where source trace, lookup and substitution happen.
        /// </summary>
        public CErrorMsg(int _ErrorCode, bool _AcceptBroacast, params object[] _Params) : 
            this(JallaDex.JallaDex.RessourceManager.GetErrorTagFromCode(_ErrorCode), _AcceptBroacast, _Params)
        {

        }

        /// <summary>
        /// The resource entry is fetched before the tag is tested for null; with a null tag,
        /// ErrorMessage is left empty.
        /// </summary>
        public CErrorMsg(string _ErrorCode, bool _AcceptBroacast, params object[] _Params)
            : this()
        {
            this.m_AcceptBroacast = _AcceptBroacast;
            m_Error = JallaDex.JallaDex.RsxMgr.GetError(_ErrorCode);
            m_Params = _Params;
            if (_ErrorCode != null)
            {
                m_ErrorMessage = m_Error.Text;
                try
                {
                    for (int i_param = _Params.Length - 1; i_param >= 0; i_param--)
                    {
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (i_param + 1), _Params[i_param].ToString().Trim(' ', '\0'));
                        // Writes the substituted text back into the entry, so Error.Text follows
                        // ErrorMessage; for text "x %1" and parameter "A ", both end as "x A".
                        // With no parameters the loop does not run and Error.Text keeps the
                        // resource text.
                        m_Error.Text = m_ErrorMessage.Replace("%" + (i_param + 1), _Params[i_param].ToString().Trim(' ', '\0'));
                    }
                }
                catch (System.Exception _e)
                {
                    Log.CLog.Log.AddException(85, _e);
                }
            }
        }

        /// <summary>
        /// Caption-setting variant of the string-tag overload; lookup, substitution and write-back
        /// work the same way.
        /// </summary>
        public CErrorMsg(string _ErrorCode, bool _AcceptBroacast, string _Caption, params object[] _Params)
            : this()
        {
            this.m_AcceptBroacast = _AcceptBroacast;
            m_Error = JallaDex.JallaDex.RsxMgr.GetError(_ErrorCode);
            m_Params = _Params;
            m_Caption = _Caption;
            if (_ErrorCode != null)
            {
                m_ErrorMessage = m_Error.Text;
                try
                {
                    for (int i_param = _Params.Length - 1; i_param >= 0; i_param--)
                    {
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (i_param + 1), _Params[i_param].ToString().Trim(' ', '\0'));
                        m_Error.Text = m_ErrorMessage.Replace("%" + (i_param + 1), _Params[i_param].ToString().Trim(' ', '\0'));
                    }
                }
                catch (System.Exception _e)
                {
                    Log.CLog.Log.AddException(85, _e);
                }
            }
        }

        /// <summary>
        /// Skips the parameterless constructor, as the ErrorCode variant does, so SourceTrace is
        /// empty and AcceptBroacast stays true. With int.MinValue, ErrorMessage stays empty while
        /// Error still holds the looked-up entry.
        /// </summary>
        public CErrorMsg(string _ErrorCode, int _MulticamErrorCode, params object[] _Params)
        {
            m_Error = JallaDex.JallaDex.RsxMgr.GetError(_ErrorCode);
            m_MulticamErrorCode = _MulticamErrorCode;
            m_Params = _Params;
            if (_MulticamErrorCode != int.MinValue)
            {
                // Builds the combined text from the resource entry, so Level can still read the
                // entry's Category.
                m_ErrorMessage = m_Error.Text + " (" + CErrorManager.ErrorManager.GetMessageFromCode(_MulticamErrorCode) + " [0x" + _MulticamErrorCode.ToString("X4") + "])";
                try
                {
                    for (int i_param = _Params.Length - 1; i_param >= 0; i_param--)
                    {
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (i_param + 1), _Params[i_param].ToString());
                        // Error.Text receives the combined message, code suffix included, after
                        // each substitution step.
                        m_Error.Text = m_ErrorMessage.Replace("%" + (i_param + 1), _Params[i_param].ToString().Trim(' ', '\0'));
                    }
                }
                catch (System.Exception _e)
                {
                    Log.CLog.Log.AddException(85, _e);
                }
            }
        }

        /// <summary>
        /// DateTime variant of the next overload; the timestamp is overwritten after chaining.
        /// </summary>
        public CErrorMsg(int _logType, string _ErrorCode, DateTime _DateTime, bool _AcceptBroacast, params object[] _Params)
            : this(_logType, _ErrorCode, _AcceptBroacast, _Params)
        {
            m_Date = _DateTime;
        }

        /// <summary>
        /// Applies the positive-only log-type rule, then uses the same lookup, substitution and
        /// write-back as the other string-tag overloads.
        /// </summary>
        public CErrorMsg(int _logType, string _ErrorCode, bool _AcceptBroacast, params object[] _Params)
            : this()
        {
            this.m_AcceptBroacast = _AcceptBroacast;
            m_Error = JallaDex.JallaDex.RsxMgr.GetError(_ErrorCode);
            if (_logType > 0)
                m_LogType = _logType;
            m_Params = _Params;
            if (_ErrorCode != null)
            {
                m_ErrorMessage = m_Error.Text;
                try
                {
                    for (int i_param = _Params.Length - 1; i_param >= 0; i_param--)
                    {
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (i_param + 1), _Params[i_param].ToString().Trim(' ', '\0'));
                        m_Error.Text = m_ErrorMessage.Replace("%" + (i_param + 1), _Params[i_param].ToString().Trim(' ', '\0'));
                    }
                }
                catch (System.Exception _e)
                {
                    Log.CLog.Log.AddException(85, _e);
                }
            }
        }

        /// <summary>
        /// The chained call builds the message without parameters; this body then rebuilds it and
        /// overwrites Error.Text with the parameterized result.
        /// </summary>
        public CErrorMsg(int _logType, string _ErrorCode, int _MulticamErrorCode, params object[] _Params)
            : this(_ErrorCode, _MulticamErrorCode)
        {
            if (_logType > 0)
                m_LogType = _logType;
            m_Params = _Params;
            if (_MulticamErrorCode != int.MinValue)
            {
                m_ErrorMessage = m_Error.Text + " (" + CErrorManager.ErrorManager.GetMessageFromCode(_MulticamErrorCode) + " [0x" + _MulticamErrorCode.ToString("X4") + "])";
                try
                {
                    for (int i_param = _Params.Length - 1; i_param >= 0; i_param--)
                    {
                        // Unlike the string-tag overloads without a numeric code, ErrorMessage
                        // gets the untrimmed parameter text here.
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (i_param + 1), _Params[i_param].ToString());
                        m_Error.Text = m_ErrorMessage.Replace("%" + (i_param + 1), _Params[i_param].ToString().Trim(' ', '\0'));
                    }
                }
                catch (System.Exception _e)
                {
                    Log.CLog.Log.AddException(85, _e);
                }
            }
        }
        #endregion
    }
}
