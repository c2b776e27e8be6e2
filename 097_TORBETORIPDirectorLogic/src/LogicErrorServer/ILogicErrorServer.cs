/*
 * Collects and reports error messages. The AddError overloads record an error from a string code
 * and format parameters, optionally with a date, source Guid, log type, caption or multicam error
 * code. eErrorAdded passes an ILogicErrorMsg to subscribers. Message text can also be looked up by
 * code without recording anything.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    internal interface ILogicErrorServer : IDisposable
    {
        #region Methods

        void AddError(DateTime _DateTime, string _ErrorCode, bool _AcceptBroacast, params object[] _Params);

        void AddError(Guid _source, string _ErrorCode, params object[] _Params);
        void AddError(Guid _source, string _ErrorCode, int _MulticamErrorCode, params object[] _Params);
        void AddError(Guid _source, string _ErrorCode, string _caption, bool _WithCaption, params object[] _Params);

        void AddError(string _ErrorCode, params object[] _Params);

        void AddError(string _logType, Guid _source, string _ErrorCode, params object[] _Params);
        void AddError(string _logType, Guid _source, string _ErrorCode, int _MulticamErrorCode, params object[] _Params);

        /// <summary>
        /// Takes free text instead of an error code, with separate flags for showing it in the task
        /// bar and in a pop-up.
        /// </summary>
        void AddUserErrorMessage(DateTime _Datetime, string _Text, bool _InTaskBar, bool _InPopUp);

        string GetMessage(ILogicErrorCode _ErrorCode);
        string GetMessage(string _ErrorCode);

        /// <summary>
        /// These overloads take format parameters and accept either an integer or a string code.
        /// GetMessage above takes no parameters.
        /// </summary>
        string GetMessageFromCode(int _Code, params object[] _Params);
        string GetMessageFromCode(string _Error, params object[] _Params);

        #endregion

        #region Properties

        bool BroadCastError { get; set; }
        List<ILogicErrorMsg> ErrorMsg { get; }
        List<ILogicErrorMsg> TaskBarErrorMsg { get; }


        #endregion

        #region Events

        event IPEvent<ILogicErrorServer, ILogicErrorMsg>.IPEventEventHandler eErrorAdded;

        #endregion
    }
}
