namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    #region NameSpaces

    using System;
    using TORBETOR.IPDirector.Infrastructure;

    #endregion NameSpaces

    /// <summary>
    /// Class to create the private object.
    /// </summary>
    internal class FactoryPrivate : FactoryPrivateBase
    {
        #region Fields

        /// <summary>
        /// Created eagerly when the type is first used, so only one factory is shared.
        /// </summary>
        private static FactoryPrivate s_Instance = new FactoryPrivate();

        #endregion Fields

        #region Constructors & Destructors

        /// <summary>
        /// Initializes a new instance of the FactoryPrivate class.
        /// </summary>
        public FactoryPrivate() :
            base("LogicErrorServer")
        {
        }

        #endregion Constructors & Destructors

        #region Properties

        /// <summary>
        /// Gets an instance of this object.
        /// </summary>
        public static FactoryPrivate Instance
        {
            get
            {
                return FactoryPrivate.s_Instance;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Gets an instance of the object.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_Datetime">the _DateTime</param>
        /// <param name="_Text">the _Text</param>
        /// <param name="_InTaskBar">the _InTaskBar</param>
        /// <param name="_InPopUp">the _InPopUp</param>
        /// <returns>an instance of the object</returns>
        public ILogicErrorMsg CreateILogicErrorMsg(Guid _Source, DateTime _Datetime, String _Text, bool _InTaskBar, bool _InPopUp)
        {
            // Builds a message from free text with no resource tag; the display flags are given
            // directly.
            return (new ErrorMsg(_Source, _Datetime, _Text, _InTaskBar, _InPopUp));
        }

        /// <summary>
        /// Gets an instance of the object.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_DateTime">the _DateTime</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_AcceptBroacast"> true if the error could be broadcasted</param>
        /// <param name="_Params">the _Params</param>
        /// <returns>an instance of the object</returns>
        public ILogicErrorMsg CreateILogicErrorMsg(Guid _Source, string _ErrorCode, DateTime _DateTime, bool _AcceptBroacast, params Object[] _Params)
        {
            // The given date replaces the server-side date.
            return (new ErrorMsg(_Source, _ErrorCode, _DateTime, _AcceptBroacast, _Params));
        }

        /// <summary>
        /// Gets an instance of the object.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_AcceptBroacast"> true if the error could be broadcasted</param>
        /// <param name="_Params">the _Params</param>
        /// <returns>an instance of the object</returns>
    public ILogicErrorMsg CreateILogicErrorMsg(Guid _Source, int _ErrorCode, bool _AcceptBroacast, params Object[] _Params)
        {
      // The integer code is resolved to a resource tag before the message is built.
      return (new ErrorMsg(_Source, _ErrorCode, _AcceptBroacast, _Params));
        }

        /// <summary>
        /// Gets an instance of the object.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_AcceptBroacast"> true if the error could be broadcasted</param>
        /// <param name="_Params">the _Params</param>
        /// <returns>an instance of the object</returns>
        public ILogicErrorMsg CreateILogicErrorMsg(Guid _Source, string _ErrorCode, bool _AcceptBroacast, params Object[] _Params)
        {
            return (new ErrorMsg(_Source, _ErrorCode, _AcceptBroacast, _Params));
        }

        /// <summary>
        /// Gets an instance of the object.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_AcceptBroacast"> true if the error could be broadcasted</param>
        /// <param name="_Caption">the _Caption</param>
        /// <param name="_Params">the _Params</param>
        /// <returns>an instance of the object</returns>
        public ILogicErrorMsg CreateILogicErrorMsg(Guid _Source, string _ErrorCode, bool _AcceptBroacast, string _Caption, params Object[] _Params)
        {
            return (new ErrorMsg(_Source, _ErrorCode, _AcceptBroacast, _Caption, _Params));
        }

        /// <summary>
        /// Gets an instance of the object.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_MulticamErrorCode">the _MulticamErrorCode</param>
        /// <param name="_Params">the _Params</param>
        /// <returns>an instance of the object</returns>
        public ILogicErrorMsg CreateILogicErrorMsg(Guid _Source, string _ErrorCode, Int32 _MulticamErrorCode, params Object[] _Params)
        {
            // The message text is built only when the video-server code is not int.MinValue.
            return (new ErrorMsg(_Source, _ErrorCode, _MulticamErrorCode, _Params));
        }

        /// <summary>
        /// Gets an instance of the object.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_DateTime">the _DateTime</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_logType">the logType</param>
        /// <param name="_AcceptBroacast"> true if the error could be broadcasted</param>    
        /// <param name="_Params">the _Params</param>
        public ILogicErrorMsg CreateILogicErrorMsg(Guid _Source, string _logType, string _ErrorCode, DateTime _DateTime, bool _AcceptBroacast, params Object[] _Params)
        {
            // The log type is used only when non-empty; otherwise the message keeps "ErrorMsg".
            return (new ErrorMsg(_Source, _logType, _ErrorCode, _DateTime, _AcceptBroacast, _Params));
        }

        /// <summary>
        /// Gets an instance of the object.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_logType">the logType</param>
        /// <param name="_AcceptBroacast"> true if the error could be broadcasted</param>    
        /// <param name="_Params">the _Params</param>
        /// <returns>an instance of the object</returns>
        public ILogicErrorMsg CreateILogicErrorMsg(Guid _Source, string _logType, string _ErrorCode, bool _AcceptBroacast, params Object[] _Params)
        {
            return (new ErrorMsg(_Source, _logType, _ErrorCode, _AcceptBroacast, _Params));
        }

        /// <summary>
        /// Gets an instance of the object.
        /// </summary>
        /// <param name="_Source">the _Source</param>
        /// <param name="_ErrorCode">the _ErrorCode</param>
        /// <param name="_MulticamErrorCode">the _MulticamErrorCode</param>
        /// <param name="_logType">the logType</param>
        /// <param name="_Params">the _Params</param>
        /// <returns>an instance of the object</returns>
        public ILogicErrorMsg CreateILogicErrorMsg(Guid _Source, string _logType, string _ErrorCode, Int32 _MulticamErrorCode, params Object[] _Params)
        {
            // The log-typed video-server overload; its message text is built twice, once without
            // parameters.
            return (new ErrorMsg(_Source, _logType, _ErrorCode, _MulticamErrorCode, _Params));
        }

        /// <summary>
        /// Gets an instance of the object.
        /// </summary>
        /// <param name="_Code">the _Code</param>
        /// <param name="_Level">the _Level</param>
        /// <param name="_InTaskBar">the _InTaskBar</param>
        /// <param name="_WithPopup">the _WithPopup</param>
        /// <param name="_InLogFile">the _InLogFile</param>
        /// <returns>an instance of the object</returns>
        public ILogicErrorCode CreateILogicErrorCode(int _Code, LogicUserMessageType _Level, bool _InTaskBar, bool _WithPopup, bool _InLogFile)
        {
            // Built through the base CreateInstance, with arguments in ErrorCode constructor
            // order; reordering them would bind the flags to the wrong parameters.
            return CreateInstance<ILogicErrorCode>(typeof(ErrorCode), new object[] { _Code, _Level, _InTaskBar, _WithPopup, _InLogFile });
        }

        /// <summary>
        /// Gets an instance of the object.
        /// </summary>
        /// <param name="_Code">the _Code</param>
        /// <param name="_Level">the _Level</param>
        /// <param name="_InTaskBar">the _InTaskBar</param>
        /// <param name="_WithPopup">the _WithPopup</param>
        /// <param name="_InLogFile">the _InLogFile</param>
        /// <param name="_WithOSD">the _WithOSD</param>
        /// <param name="_BroadCastError">the _BroadCastError</param>
        /// <returns>an instance of the object</returns>
        public ILogicErrorCode CreateILogicErrorCode(int _Code, LogicUserMessageType _Level, bool _InTaskBar, bool _WithPopup, bool _InLogFile, bool _WithOSD, bool _BroadCastError)
        {
            // Adds the OSD and broadcast flags, in the same order as the ErrorCode constructor.
            return CreateInstance<ILogicErrorCode>(typeof(ErrorCode), new object[] { _Code, _Level, _InTaskBar, _WithPopup, _InLogFile, _WithOSD, _BroadCastError });
        }

        /// <summary>
        /// Gets an instance of the object.
        /// </summary>
        /// <param name="_Code">the _Code</param>
        /// <param name="_Level">the _Level</param>
        /// <param name="_InTaskBar">the _InTaskBar</param>
        /// <param name="_WithPopup">the _WithPopup</param>
        /// <param name="_InLogFile">the _InLogFile</param>
        /// <param name="_WithOSD">the _WithOSD</param>
        /// <param name="_BroadCastError">the _BroadCastError</param>
        /// <param name="_CanRetry">the _CanRetry</param>
        /// <returns>an instance of the object</returns>
        public ILogicErrorCode CreateILogicErrorCode(int _Code, LogicUserMessageType _Level, bool _InTaskBar, bool _WithPopup, bool _InLogFile, bool _WithOSD, bool _BroadCastError, bool _CanRetry)
        {
            // Adds the retry flag as the last argument, matching the eight-argument ErrorCode
            // constructor.
            return CreateInstance<ILogicErrorCode>(typeof(ErrorCode), new object[] { _Code, _Level, _InTaskBar, _WithPopup, _InLogFile, _WithOSD, _BroadCastError, _CanRetry });
        }

        #endregion Methods
    }
}
