namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    #region NameSpaces

    using System;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure.InfraRessourceStringManagement;

    #endregion NameSpaces

    /// <summary>
    /// Class referencing a new ERROR, be it in the Error Console, TaskBar or Popup
    /// </summary>
    internal class ErrorMsg : ILogicErrorMsg
    {
        /// <summary>
        /// Set by the base constructor from the server SDTI date, or the local clock when none is
        /// returned; the overloads taking a DateTime overwrite it afterwards.
        /// </summary>
        private DateTime m_Date;
        private string m_SourceTrace = "";
        private string m_ErrorMessage = "";
        /// <summary>
        /// int.MinValue marks "no video-server code"; the video-server overloads only build the
        /// text when the code differs from it.
        /// </summary>
        private int m_MulticamErrorCode = int.MinValue;
        /// <summary>
        /// Used as the log category for exceptions raised while building the message; overloads
        /// replace it only with a non-empty log type.
        /// </summary>
        private string m_LogType = "ErrorMsg";
        private bool m_AcceptBroacast = true;
        /// <summary>
        /// Starts as an empty array, so Params is non-null until an overload stores the caller's
        /// array.
        /// </summary>
        internal Object[] m_Params = new Object[] { };

        //Error Caption
        private string m_Caption = "";

        private ILogicErrorCode m_ErrorCode;
        private IInfraErrorMessage m_Error;

        #region properties

        /// <summary>
        /// gets the _Error
        /// </summary>
        public IInfraErrorMessage Error
        {
            get
            {
                return m_Error;
            }
        }

        public string Caption
        {
            get
            {
                return m_Caption;
            }

            set
            {
                m_Caption = value;
            }
        }

        /// <summary>
        /// Date when event was created
        /// </summary>
        public DateTime Date
        {
            get { return m_Date; }
        }

        /// <summary>
        /// LevelInformation
        /// </summary>
        public ILogicErrorCode ILogicErrorCode
        {
            get
            {
                return m_ErrorCode;
            }
        }

        /// <summary>
        /// Method from which the event was launched
        /// </summary>
        public string SourceTrace
        {
            get
            {
                return m_SourceTrace;
            }
        }

        /// <summary>
        /// Gets the ErrorMessage
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return m_ErrorMessage;
            }
        }

        /// <summary>
        /// Gets the Multicam ErrorCode
        /// </summary>
        public Int32 MulticamErrorCode
        {
            get
            {
                return m_MulticamErrorCode;
            }
        }

        /// <summary>
        /// Gets if the error should be broadcasted
        /// </summary>
        public bool AcceptBroacast
        {
            get
            {
                return m_AcceptBroacast;
            }
        }

        /// <summary>
        /// Gets the logtype for this message
        /// </summary>
        public string LogType
        {
            get
            {
                return m_LogType;
            }

            set
            {
                m_LogType = value;
            }
        }

        /// <summary>
        /// Gets the Message level to see in with w component to display
        /// </summary>
        public LogicUserMessageType Level
        {
            get
            {
                // InfraErrorMessage category is chekeced before ILogicErrorCode for retrocompatibility,
                // IRD v3.1 LogicErrorCodes cannot hava a category (default level to LogicUserMessageType_InformationMessage)
                if (m_Error != null && m_Error.Text != null)
                {
                    // Category is cast straight to the enum, so resource categories must match
                    // LogicUserMessageType values.
                    return (LogicUserMessageType)m_Error.Category;
                }
                else if (m_ErrorCode != null)
                {
                    return m_ErrorCode.Level;
                }
                else
                {
                    // Reached when neither a text-bearing resource error nor an error code was
                    // given, for example with only the base constructor.
                    return LogicUserMessageType.LogicUserMessageType_InformationMessage;
                }
            }
        }

        /// <summary>
        /// Gets the item source
        /// </summary>
        public Guid Source
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the Error Associated Parameters
        /// </summary>
        public Object[] Params
        {
            get
            {
                return (m_Params);
            }
        }
        #endregion

        #region Constructors & Destructors
        /// <summary>
        /// Initializes a new instance of the ErrorMsg class.
        /// </summary>
        /// <param name="_Source">the _Source</param>        
        public ErrorMsg(Guid _Source)
        {
            try
            {
                //Error message date is taken on server side (server may be different from client) 
                TimeCode _TmpSDTIDate = null;
                try
                {
                    _TmpSDTIDate = LogicStatic.Instance.StatusPollingClient.GetSDTIDate();
                }
                catch (Exception _Exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
                }
                if (_TmpSDTIDate != null)
                    m_Date = _TmpSDTIDate.ToDateTime();
                else
                    m_Date = System.DateTime.Now;

                Source = _Source;
                // Frames are scanned in order, so the first frame outside the framework, this
                // error server, lambdas and the factory and instance plumbing becomes the source
                // trace.
                string[] _StackTraceList = IPDebug.GetStackTraceList();
                for (Int32 _i = 0; _i < _StackTraceList.Length; _i++)
                {
                    if (!_StackTraceList[_i].Contains("System.") && !_StackTraceList[_i].Contains("TORBETOR.IPDirector.Logic.LogicErrorServer") && !_StackTraceList[_i].Contains("at lambda_method(Closure )") && !_StackTraceList[_i].Contains("TORBETOR.IPDirector.Infrastructure.AssemblyInfo") && !_StackTraceList[_i].Contains("TORBETOR.IPDirector.Infrastructure.InstanceManagement") && !_StackTraceList[_i].Contains("TORBETOR.IPDirector.Logic.LogicFactory"))
                    {
                        m_SourceTrace = IPDebug.GetCallingClassFromStackTraceEntry(_StackTraceList[_i]);
                        // Stops at the first match; if no frame passes the filter, SourceTrace
                        // keeps its empty default.
                        break;
                    }
                }
            }
            catch (Exception _Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
            }
        }

        /// <summary>
        /// Overloads the constructor to use comboaux error
        /// </summary>
        /// <param name="_Source">the source</param>
        /// <param name="_DateTime">the _DateTime</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_Params">the _Params</param>
        /// <param name="_logType">the logType</param>
        /// <param name="_AcceptBroacast"> true if the error could be broadcasted</param>    
        public ErrorMsg(Guid _Source, string _logType, ILogicErrorCode _ErrorCode, DateTime _DateTime, bool _AcceptBroacast, params Object[] _Params)
            : this(_Source, _logType, _ErrorCode, _AcceptBroacast, _Params)
        {
            // Runs after the chained constructor, so the caller's date replaces the server date.
            m_Date = _DateTime;
        }

        /// <summary>
        /// Initializes a new instance of the ErrorMsg class.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_logType">the _Platform</param>
        /// <param name="_AcceptBroacast"> true if the error could be broadcasted</param>    
        /// <param name="_Params">the _Params</param>
        public ErrorMsg(Guid _Source, string _logType, ILogicErrorCode _ErrorCode, bool _AcceptBroacast, params Object[] _Params)
            : this(_Source)
        {
            m_AcceptBroacast = _AcceptBroacast;

            m_ErrorCode = _ErrorCode;
            if (!string.IsNullOrEmpty(_logType))
                m_LogType = _logType;
            m_Params = _Params;

            if (m_ErrorCode != null)
            {
                // Text is only looked up when an error code is given; with a null code the message
                // stays empty.
                m_ErrorMessage = LogicStatic.Instance.ErrorServer.GetMessage(m_ErrorCode);

                try
                {
                    // Placeholders are numbered from 1: parameter 0 replaces "%1" and parameter 1
                    // replaces "%2". Replacement goes in reverse index order, so "%10" is filled
                    // before "%1" could hit its start.
                    for (int _i = _Params.Length - 1; _i >= 0; _i--)
                    {
                        // Trimming spaces and NUL characters strips padding from fixed-width
                        // strings. A null parameter throws here; the catch leaves the remaining
                        // placeholders unfilled.
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (_i + 1), _Params[_i].ToString().Trim(' ', '\0'));
                    }
                }
                catch (Exception _Exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the ErrorMsg class.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_MulticamErrorCode">the _MulticamErrorCode</param>
        /// <param name="_Params">the _Params</param>
        /// <param name="_logType">the logType</param>
        public ErrorMsg(Guid _Source, string _logType, ILogicErrorCode _ErrorCode, Int32 _MulticamErrorCode, params Object[] _Params)
            : this(_Source)
        {
            m_ErrorCode = _ErrorCode;
            m_MulticamErrorCode = _MulticamErrorCode;
            if (!string.IsNullOrEmpty(_logType))
                m_LogType = _logType;
            m_Params = _Params;

            // Without a real video-server code, this overload leaves the message empty even when
            // an error code is given.
            if (_MulticamErrorCode != int.MinValue)
            {
                m_ErrorMessage = LogicStatic.Instance.ErrorServer.GetMessage(m_ErrorCode);

                //Replacing the multicam error code by its description
                m_ErrorMessage += " (" + LogicStatic.Instance.ErrorServer.GetMessageFromCode(_MulticamErrorCode) + " [0x" + _MulticamErrorCode.ToString("X4") + "])";
                try
                {
                    for (int _i = _Params.Length - 1; _i >= 0; _i--)
                    {
                        // Unlike the other overloads, parameters here are not trimmed.
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (_i + 1), _Params[_i].ToString());
                    }
                }
                catch (Exception _Exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the ErrorMsg class.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_DateTime">the _DateTime</param>
        /// <param name="_AcceptBroacast"> true if the error could be broadcasted</param>
        /// <param name="_Params">the _Params</param>
        public ErrorMsg(Guid _Source, string _ErrorCode, DateTime _DateTime, bool _AcceptBroacast, params Object[] _Params)
            : this(_Source, _ErrorCode, _AcceptBroacast, _Params)
        {
            // The date is overwritten after the string-tag constructor has run.
            m_Date = _DateTime;
        }

        /// <summary>
        /// Initializes a new instance of the ErrorMsg class with error code
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_AcceptBroacast"> true if the error could be broadcasted</param>
        /// <param name="_Params">the _Params</param>
        public ErrorMsg(Guid _Source, int _ErrorCode, bool _AcceptBroacast, params Object[] _Params) : this(_Source, InfraStaticPublic.Instance.RessourceStringManagement.GetErrorTagFromCode(_ErrorCode), _AcceptBroacast, _Params)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ErrorMsg class.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_AcceptBroacast"> true if the error could be broadcasted</param>
        /// <param name="_Params">the _Params</param>
        public ErrorMsg(Guid _Source, string _ErrorCode, bool _AcceptBroacast, params Object[] _Params)
            : this(_Source)
        {
            m_AcceptBroacast = _AcceptBroacast;

            m_Error = InfraStaticPublic.Instance.RessourceStringManagement.GetError(_ErrorCode);
            m_Params = _Params;
            if (_ErrorCode != null)
            {
                // The check is on the tag, not the lookup result, so a null from GetError would
                // throw here, outside the try.
                m_ErrorMessage = m_Error.Text;

                try
                {
                    for (int _i = _Params.Length - 1; _i >= 0; _i--)
                    {
                        // IPD_SafeToString is used here, unlike in the sibling overloads that call
                        // ToString.
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (_i + 1).ToString(), Infrastructure.InfraLibrary.ObjectExtend.IPD_SafeToString(_Params[_i]).Trim(' ', '\0'));
                        // m_Error.Text keeps the partly substituted text, so Level and other
                        // readers of Error see the filled-in message.
                        m_Error.Text = m_ErrorMessage.Replace("%" + (_i + 1).ToString(), Infrastructure.InfraLibrary.ObjectExtend.IPD_SafeToString(_Params[_i]).Trim(' ', '\0'));
                    }
                }
                catch (Exception _Exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the ErrorMsg class.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_AcceptBroacast"> true if the error could be broadcasted</param>
        /// <param name="_Caption">the _Caption</param>
        /// <param name="_Params">the _Params</param>
        public ErrorMsg(Guid _Source, string _ErrorCode, bool _AcceptBroacast, string _Caption, params Object[] _Params)
            : this(_Source)
        {
            m_AcceptBroacast = _AcceptBroacast;

            m_Error = InfraStaticPublic.Instance.RessourceStringManagement.GetError(_ErrorCode);
            m_Params = _Params;
            m_Caption = _Caption;
            if (_ErrorCode != null)
            {
                m_ErrorMessage = m_Error.Text;

                try
                {
                    for (int _i = _Params.Length - 1; _i >= 0; _i--)
                    {
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (_i + 1), _Params[_i].ToString().Trim(' ', '\0'));
                        m_Error.Text = m_ErrorMessage.Replace("%" + (_i + 1), _Params[_i].ToString().Trim(' ', '\0'));
                    }
                }
                catch (Exception _Exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
                }
            }
        }



        /// <summary>
        /// Initializes a new instance of the ErrorMsg class.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_MulticamErrorCode">the _MulticamErrorCode</param>
        /// <param name="_Params">the _Params</param>
        public ErrorMsg(Guid _Source, string _ErrorCode, Int32 _MulticamErrorCode, params Object[] _Params)
            : this(_Source)
        {
            m_Error = InfraStaticPublic.Instance.RessourceStringManagement.GetError(_ErrorCode);
            m_MulticamErrorCode = _MulticamErrorCode;
            m_Params = _Params;
            if (_MulticamErrorCode != int.MinValue)
            {
                m_ErrorMessage = m_Error.Text;

                //Replacing the multicam error code by its description
                m_ErrorMessage += " (" + LogicStatic.Instance.ErrorServer.GetMessageFromCode(_MulticamErrorCode) + " [0x" + _MulticamErrorCode.ToString("X4") + "])";
                try
                {
                    for (int _i = _Params.Length - 1; _i >= 0; _i--)
                    {
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (_i + 1), _Params[_i].ToString());
                        m_Error.Text = m_ErrorMessage.Replace("%" + (_i + 1), _Params[_i].ToString().Trim(' ', '\0'));

                    }
                }
                catch (Exception _Exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the ErrorMsg class.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_Datetime">the _Datetime</param>
        /// <param name="_Text">the _Text</param>
        /// <param name="_InTaskBar">the _InTaskBar</param>
        /// <param name="_InPopUp">the _InPopUp</param>
        public ErrorMsg(Guid _Source, DateTime _Datetime, string _Text, bool _InTaskBar, bool _InPopUp)
            : this(_Source)
        {
            // An empty tag is looked up only to obtain an error object whose text and flags are
            // then set directly.
            m_Error = m_Error = InfraStaticPublic.Instance.RessourceStringManagement.GetError(string.Empty);
            m_Date = _Datetime;
            m_ErrorMessage = _Text;
            m_Error.Text = _Text;
            m_Error.InTaskBar = _InTaskBar;
            m_Error.InPopup = _InPopUp;
            // Category 0 is what Level returns for this message, because the text is set.
            m_Error.Category = 0;
        }

        /// <summary>
        /// Overloads the constructor to use comboaux error
        /// </summary>
        /// <param name="_Source">the source</param>
        /// <param name="_DateTime">the _DateTime</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_Params">the _Params</param>
        /// <param name="_logType">the logType</param>
        /// <param name="_AcceptBroacast"> true if the error could be broadcasted</param>    
        public ErrorMsg(Guid _Source, string _logType, string _ErrorCode, DateTime _DateTime, bool _AcceptBroacast, params Object[] _Params) 
            : this(_Source, _logType, _ErrorCode, _AcceptBroacast, _Params)
        {
            m_Date = _DateTime;
        }

        /// <summary>
        /// Initializes a new instance of the ErrorMsg class.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_logType">the _Platform</param>
        /// <param name="_AcceptBroacast"> true if the error could be broadcasted</param>    
        /// <param name="_Params">the _Params</param>
        public ErrorMsg(Guid _Source, string _logType, string _ErrorCode, bool _AcceptBroacast, params Object[] _Params)
            : this(_Source)
        {
            m_AcceptBroacast = _AcceptBroacast;

            m_Error = InfraStaticPublic.Instance.RessourceStringManagement.GetError(_ErrorCode);
            if (!string.IsNullOrEmpty(_logType))
                m_LogType = _logType;
            m_Params = _Params;
            if (_ErrorCode != null)
            {
                m_ErrorMessage = m_Error.Text;

                try
                {
                    for (int _i = _Params.Length - 1; _i >= 0; _i--)
                    {
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (_i + 1), _Params[_i].ToString().Trim(' ', '\0'));
                        m_Error.Text = m_ErrorMessage.Replace("%" + (_i + 1), _Params[_i].ToString().Trim(' ', '\0'));
                    }
                }
                catch (Exception _Exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the ErrorMsg class.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_MulticamErrorCode">the _MulticamErrorCode</param>
        /// <param name="_Params">the _Params</param>
        /// <param name="_logType">the logType</param>
        public ErrorMsg(Guid _Source, string _logType, string _ErrorCode, Int32 _MulticamErrorCode, params Object[] _Params)
            : this(_Source, _ErrorCode, _MulticamErrorCode)
        {
            if (!string.IsNullOrEmpty(_logType))
                m_LogType = _logType;
            m_Params = _Params;
            if (_MulticamErrorCode != int.MinValue)
            {
                // Rebuilds from the resource text, which the chained constructor may already have
                // extended, so the result can differ from the message it built.
                m_ErrorMessage = m_Error.Text;

                //Replacing the multicam error code by its description
                m_ErrorMessage += " (" + LogicStatic.Instance.ErrorServer.GetMessageFromCode(_MulticamErrorCode) + " [0x" + _MulticamErrorCode.ToString("X4") + "])";
                try
                {
                    for (int _i = _Params.Length - 1; _i >= 0; _i--)
                    {
                        m_ErrorMessage = m_ErrorMessage.Replace("%" + (_i + 1), _Params[_i].ToString());
                        m_Error.Text = m_ErrorMessage.Replace("%" + (_i + 1), _Params[_i].ToString().Trim(' ', '\0'));

                    }
                }
                catch (Exception _Exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
                }
            }
        }
        #endregion Constructors & Destructors
    }
}
