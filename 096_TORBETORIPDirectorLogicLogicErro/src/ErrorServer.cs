/*
 * Collects error messages, keeps the newest ones in memory, tells listeners about them and can
 * share them with other machines. Every AddError overload builds a message through FactoryPrivate
 * and hands it to NewAddErrorMsg. NewAddErrorMsg puts the message at the front of the general
 * list, and also of the task-bar list when flagged. It then raises eErrorAdded, may write the
 * message to the log and may broadcast it through the system command channel. The constructor
 * subscribes to incoming system command data, so errors broadcast by other machines or
 * applications come back through the same NewAddErrorMsg path; Dispose removes that subscription.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Logic.LogicIpdp;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLog;

namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    internal class ErrorServer : ILogicErrorServer, IDisposable
    {
        #region Fields & Properties are Here
        /// <summary>
        /// Subscribers receive this server as sender and the new message as data, after both lists
        /// have been updated.
        /// </summary>
        public event IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicErrorServer, ILogicErrorMsg>.IPEventEventHandler eErrorAdded
        {
            add { m_ErrorAdded.eEvent += value; }
            remove { m_ErrorAdded.eEvent -= value; }
        }
        private IPEvent<ILogicErrorServer, ILogicErrorMsg> m_ErrorAdded = new IPEvent<ILogicErrorServer, ILogicErrorMsg>(false);

        /// <summary>
        /// Size limit shared by both lists; once a list grows past it, the 50 oldest entries are
        /// dropped at once rather than one by one.
        /// </summary>
        private int NB_ITEMS_TO_KEEP_IN_LIST = 200;

        /// <summary>
        /// All recorded messages, newest at index 0, guarded by locking on the list itself.
        /// </summary>
        private List<ILogicErrorMsg> m_ErrorMsg = new List<ILogicErrorMsg>();

        /// <summary>
        /// Subset of messages whose error is flagged InTaskBar, with the same ordering and trimming
        /// rules as m_ErrorMsg.
        /// </summary>
        private List<ILogicErrorMsg> m_TaskBarErrorMsg = new List<ILogicErrorMsg>();

        #endregion


        #region creation / init /Destruction
        public ErrorServer()
        {
            try
            {
                // Hooks remote error traffic; a failure here is only logged, so the server still
                // works locally but never receives broadcast errors.
                LogicStaticInternal.Instance.SystemCommandStatic.Event_DataReceived += new IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicSystemCommand, ILogicEventData>.IPEventEventHandler(SystemCommandStatic_Event_DataReceived);
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        public bool BroadCastError { get; set; }
        /// <summary>
        /// Returns the live list, not a copy; readers that may run alongside NewAddErrorMsg should
        /// lock on the returned object, because that is the lock the writer uses.
        /// </summary>
        public List<ILogicErrorMsg> ErrorMsg
        {
            get { return m_ErrorMsg; }
        }

        /// <summary>
        /// Live list as well; writers lock on this object.
        /// </summary>
        public List<ILogicErrorMsg> TaskBarErrorMsg
        {
            get { return m_TaskBarErrorMsg; }
        }
        /// <summary>
        /// force calling all internal ErrorStaticConstructor for init internal errorCode
        /// </summary>
        public void Init()
        {
            try
            {
                // The value read is thrown away; reading a static member is what matters, because
                // it makes the runtime initialize that class and build its static ErrorCode
                // fields. An exception from any one class is logged and stops the reads that
                // follow it.
                int _ref;

                _ref = LogicStatic.Instance.GeneralErrorCodes.StartRange;
                _ref = IPClipManagerErrorCodes.StartRange;
                _ref = ControlPanelErrorCodes.StartRange;
                _ref = LoggingErrorCodes.StartRange;
                _ref = PlayRecStateMachineErrorCodes.StartRange;
                _ref = VTRErrorCodes.StartRange;
                _ref = IngestSchedulerErrorCodes.StartRange;
                _ref = LogicStatic.Instance.XFileManagerErrorCodes.StartRange;
                _ref = KeywordOperationsErrorCodes.StartRange;
                _ref = PlaylistErrorCodes.StartRange;
                _ref = GridControlErrorCodes.StartRange;
                _ref = ClientDBErrorCodes.StartRange;
                _ref = ChannelExplorerErrorCodes.StartRange;
                _ref = EvnetroErrorCodes.StartRange;
                _ref = HiLoAssociationErrorCodes.StartRange;
                _ref = IPDirectorSettingsErrorCodes.StartRange;
                _ref = xxErrorCodes.StartRange;
                _ref = MetaDataErrorCodes.StartRange;
                _ref = MulticamInformationErrorCodes.StartRange;
                _ref = TimeLineErrorCodes.StartRange;
                _ref = LogicStatic.Instance.CodecManagerErrorCodes.StartRange;
                _ref = LogicStatic.Instance.XMLUnit_ShortErrorCodes.StartRange;
                _ref = LogicStatic.Instance.XMLUnit_LongErrorCodes.StartRange;
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region internal Function
        /// <summary>
        /// Every AddError overload follows the same pattern: build a message, pass it to
        /// NewAddErrorMsg, and log any exception instead of rethrowing it, so callers never see a
        /// failure.
        /// </summary>
        public void AddError(string _logType, Guid _source, string _ErrorCode, params object[] _Params)
        {
            try
            {
                NewAddErrorMsg(_source, FactoryPrivate.Instance.CreateILogicErrorMsg(_source, _logType, _ErrorCode, true, _Params));
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void AddError(string _logType, Guid _source, string _ErrorCode, int _MulticamErrorCode, params object[] _Params)
        {
            try
            {
                NewAddErrorMsg(_source, FactoryPrivate.Instance.CreateILogicErrorMsg(_source, _logType, _ErrorCode, _MulticamErrorCode, _Params));
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The only overload that lets the caller choose the broadcast permission and the
        /// timestamp; it has no source, so Guid.Empty is used.
        /// </summary>
        public void AddError(DateTime _DateTime, string _ErrorCode, bool _AcceptBroacast, params object[] _Params)
        {
            try
            {
                NewAddErrorMsg(null, FactoryPrivate.Instance.CreateILogicErrorMsg(Guid.Empty, _ErrorCode, _DateTime, _AcceptBroacast, _Params));
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void AddError(Guid _source, string _ErrorCode, params object[] _Params)
        {
            try
            {
                NewAddErrorMsg(_source, FactoryPrivate.Instance.CreateILogicErrorMsg(_source, _ErrorCode, true, _Params));
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void AddError(Guid _source, string _ErrorCode, int _MulticamErrorCode, params object[] _Params)
        {
            try
            {
                NewAddErrorMsg(_source, FactoryPrivate.Instance.CreateILogicErrorMsg(_source, _ErrorCode, _MulticamErrorCode, _Params));
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The caption goes to the factory together with the code and the parameters.
        /// </summary>
        public void AddError(Guid _source, string _ErrorCode, string _caption, bool _WithCaption, params object[] _Params)
        {
            try
            {
                NewAddErrorMsg(_source, FactoryPrivate.Instance.CreateILogicErrorMsg(_source, _ErrorCode, true, _caption, _Params));
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// With no source given, the message is built with Guid.Empty.
        /// </summary>
        public void AddError(string _ErrorCode, params object[] _Params)
        {
            try
            {
                NewAddErrorMsg(null, FactoryPrivate.Instance.CreateILogicErrorMsg(Guid.Empty, _ErrorCode, true, _Params));
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Free text from the user instead of a coded error; the two flags control whether it shows
        /// in the task bar and as a pop-up.
        /// </summary>
        public void AddUserErrorMessage(DateTime _Datetime, string _Text, bool _InTaskBar, bool _InPopUp)
        {
            try
            {
                NewAddErrorMsg(null, FactoryPrivate.Instance.CreateILogicErrorMsg(Guid.Empty, _Datetime, _Text, _InTaskBar, _InPopUp));
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// internal add Error Treatment
        /// </summary>
        /// <param name="_source"></param>
        /// <param name="_ErrorMsg"></param>
        private void NewAddErrorMsg(Guid? _source, ILogicErrorMsg _ErrorMsg)
        {
            try
            {
                lock (m_ErrorMsg)
                {
                    // Inserting at 0 keeps the newest message first, so trimming from the end
                    // removes the oldest.
                    m_ErrorMsg.Insert(0, _ErrorMsg);

                    // With the bound at 200, inserting the 201st item removes indexes 151 to 200,
                    // leaving the newest 151 entries.
                    if (m_ErrorMsg.Count > NB_ITEMS_TO_KEEP_IN_LIST)
                        m_ErrorMsg.RemoveRange(m_ErrorMsg.Count - 50, 50);
                }
                // The general lock is released before this lock is taken, so the two locks are
                // never held together.
                if (_ErrorMsg.Error.InTaskBar)
                    lock (m_TaskBarErrorMsg)
                    {
                        m_TaskBarErrorMsg.Insert(0, _ErrorMsg);
                        if (m_TaskBarErrorMsg.Count > NB_ITEMS_TO_KEEP_IN_LIST)
                            m_TaskBarErrorMsg.RemoveRange(m_TaskBarErrorMsg.Count - 50, 50);
                    }
                // Raised outside both locks, so handlers can read or lock the lists without
                // deadlocking.
                m_ErrorAdded.RaiseEvent(this, _ErrorMsg);

                if (_ErrorMsg.Error.InLogfile)
                    AppendErrorToLogFile(_ErrorMsg);

                // Broadcasting needs both the error definition's flag and the message's own
                // permission.
                if (_ErrorMsg.Error.BroadCastError && _ErrorMsg.AcceptBroacast)
                {
                    //add error with date
                    try
                    {
                        List<string> _params = new List<string>();
                        // Parameters are sent as strings; a null parameter throws here, which
                        // skips the broadcast, but the message is already stored and announced.
                        if (_ErrorMsg.Params.Length > 0)
                            for (int i = 0; i < _ErrorMsg.Params.Length; i++)
                            {
                                _params.Add(_ErrorMsg.Params[i].ToString());
                            }
                        // The date is sent as whole seconds since 1970-01-01; for example
                        // 1970-01-02 00:00:30 becomes 86430, and fractions of a second are
                        // truncated.
                        LogicStaticInternal.Instance.IpdpStatic.SystemCommand.BroadCastError(_ErrorMsg.Error.KeyCode, (ulong)(_ErrorMsg.Date - new DateTime(1970, 1, 1)).TotalSeconds, _params.ToArray());
                    }
                    catch (Exception ex)
                    {

                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    }

                }

            }
            catch (Exception ex)
            {

                // Catches anything that fails before the broadcast block, such as a null message,
                // so a bad message never propagates to the caller.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region external Function

        /// <summary>
        /// get message from the ErrorCode
        /// </summary>
        /// <param name="_ErrorCode"></param>
        /// <returns></returns>
        public string GetMessage(string _ErrorCode)
        {
            try
            {
                // Any failure, including a null lookup result, is logged and turns into an empty
                // string.
                Infrastructure.InfraRessourceStringManagement.IInfraErrorMessage _Err = InfraStaticPublic.Instance.RessourceStringManagement.GetError(_ErrorCode);
                return _Err.Text;
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return "";
        }

        /// <summary>
        /// get message from the ErrorCode
        /// </summary>
        /// <param name="_ErrorCode"></param>
        /// <returns></returns>
        public string GetMessage(ILogicErrorCode _ErrorCode)
        {
            try
            {
                // Delegates to GetMessageFromCode using the code's CodeNumber, with no formatting
                // parameters.
                return GetMessageFromCode(_ErrorCode.CodeNumber);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return "";
        }

        public string GetMessageFromCode(string _Error, params object[] _Params)
        {
            try
            {
                // The resource manager formats the text with _Params; like the other lookups, it
                // returns an empty string on any failure.
                Infrastructure.InfraRessourceStringManagement.IInfraErrorMessage _Err = InfraStaticPublic.Instance.RessourceStringManagement.GetError(_Error, _Params);
                return _Err.Text;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return "";
        }

        /// <summary>
        /// getting message from the numeric code of the error
        /// </summary>
        /// <param name="_Code"></param>
        /// <param name="_Params"></param>
        /// <returns></returns>
        public string GetMessageFromCode(int _Code, params object[] _Params)
        {
            try
            {
                // Two steps: the numeric code is first turned into its string tag, then looked up
                // as text.
                return GetMessageFromCode(InfraStaticPublic.Instance.RessourceStringManagement.GetErrorTagFromCode(_Code), _Params);
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return "";
        }

        #endregion

        void AppendErrorToLogFile(ILogicErrorMsg _ErrorMsg)
        {
            try
            {
                // A message with its own log type, other than this server's, goes to that log as
                // plain text. Otherwise it goes to the ErrorManager log with level and source
                // trace appended, for example "text - level - trace".
                if (!string.IsNullOrEmpty(_ErrorMsg.LogType) && _ErrorMsg.LogType != m_LogType)
                    InfraStaticPublic.Instance.Log.AddLog(_ErrorMsg.LogType, _ErrorMsg.ErrorMessage.ToString());
                else
                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, _ErrorMsg.ErrorMessage.ToString() + " - " + _ErrorMsg.Level + " - " + _ErrorMsg.SourceTrace);
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #region IDisposable Membres

        /// <summary>
        /// Log category that every catch block in this class uses to record its own exceptions.
        /// </summary>
        static readonly string m_LogType = "ErrorManager";

        public void Dispose()
        {
            try
            {
                // Removes the handler registered in the constructor, so after disposal no remote
                // errors are added.
                LogicStaticInternal.Instance.SystemCommandStatic.Event_DataReceived -= new IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicSystemCommand, ILogicEventData>.IPEventEventHandler(SystemCommandStatic_Event_DataReceived);
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        private void SystemCommandStatic_Event_DataReceived(ILogicSystemCommand _sender, ILogicEventData _data)
        {


            try
            {
                // Parameters[0] must be an ILogicMsgInfo. A message is handled unless both its
                // machine and application IDs match this instance, which stops this instance from
                // re-adding its own broadcasts.
                if (((ILogicMsgInfo)_data.Parameters[0]).MachineID != LogicStaticInternal.Instance.IpdpStatic.MachineID ||
                    ((ILogicMsgInfo)_data.Parameters[0]).ApplicationID != LogicStaticInternal.Instance.IpdpStatic.CurrentSocketStatic)
                {

                    // Command 11 carries a broadcast error.
                    if ((_data.Commande) == 11)
                    {
                        // Parameters[1] must be an object array of a boxed int code, a boxed ulong
                        // timestamp and a string array; any other shape throws
                        // InvalidCastException, which is logged and the message dropped.
                        int _errCode = (int)((object[])_data.Parameters[1])[0];
                        ulong _utc = (ulong)((object[])_data.Parameters[1])[1];
                        string[] _params = (string[])((object[])_data.Parameters[1])[2];


                        // The remote error is stored with Guid.Empty as its source, built from the
                        // numeric code.
                        NewAddErrorMsg(Guid.Empty, FactoryPrivate.Instance.CreateILogicErrorMsg(Guid.Empty, _errCode, false, _params));
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }

        }
    }
}
