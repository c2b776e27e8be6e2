/*
 * Keeps a bounded history of error messages and sends each new one to up to four channels: a
 * user-message list on the matrix object, a popup, the log and a broadcast through the CAVSP
 * system command. The many AddError overloads only build a CErrorMsg; the ones keyed by ErrorCode
 * go to AddErrorMsg and the ones keyed by string go to NewAddErrorMsg. For each channel both the
 * message's own flag and the matching static Accept/BroadCast switch must be true. Errors
 * broadcast by other applications come back through the static Event_SystemCommand handler into
 * the shared instance. After each add or clear, subscribers of ErrorListUpdated are notified with
 * no arguments.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Reflection;
using CAVSP;
using System.Resources;
using RenlaNix;
using JallaDex;

namespace ErrorManager
{
    /// <summary>
    /// Manager for all error in our application . All Error transit by this Manager 
    /// </summary>
    public class CErrorManager
    {
        #region Delegate
        /// <summary>
        /// Subscribers get no arguments, so they learn only that the list changed and must read the
        /// list themselves if they need its contents.
        /// </summary>
        public delegate void ErrorListUpdatedHandler();
        #endregion Delegate

        /// <summary>
        /// Upper bound on the history. When an add takes the count above it, the 50 oldest entries
        /// are dropped at once: the 201st message leaves 151 in the list, so trimming does not run
        /// again on every add.
        /// </summary>
        private int NB_ITEMS_TO_KEEP_IN_LIST = 200;
        /// <summary>
        /// Log category for the manager's own exceptions. It is also the fallback category when a
        /// message carries no log type of its own, or carries this same type.
        /// </summary>
        int m_LogType = (int)CLOGTYPE.LOGERRORMANAGER;



        #region Attribute

        /// <summary>
        /// Message history in arrival order, oldest at index 0, which is why trimming removes from
        /// the front.
        /// </summary>
        internal List<CErrorMsg> m_ErrorMsg = new List<CErrorMsg>();

        /// <summary>
        /// The four Accept/BroadCast switches start false, so no popup, user-list entry or
        /// broadcast happens until a caller turns them on. Only logging ignores them and depends
        /// just on the message's flag.
        /// </summary>
        private static bool  s_AcceptPopup = false;
        private static bool  s_AcceptOSD = false;
        private static bool  s_AcceptTaskBar = false;
        /// <summary>
        /// Broadcasting also needs AVSP to be set. If it is null, the broadcast call throws, and
        /// the inner catch logs the exception without stopping the add.
        /// </summary>
        private static bool s_BroadCastError = false;

        /// <summary>
        /// Instance created when the type initializes. The static network handler feeds received
        /// errors into this instance, so its history includes remote errors.
        /// </summary>
        private static CErrorManager s_ErrorManager = new CErrorManager();
        private ResourceManager m_ResourceManager;

        /// <summary>
        /// Connection used only for outgoing broadcasts. Incoming errors arrive through the static
        /// SystemCommand event instead.
        /// </summary>
        private static CAVSP.CAVSP s_AVSP;
        #endregion Attribute

        #region Contructor
        /// <summary>
        /// Subscribes once for the whole process. The handler stays attached until Destroy is
        /// called.
        /// </summary>
        static CErrorManager()
        {
            CAVSP.SystemCommand.Event_DataReceived += Event_SystemCommand;

        }
        public CErrorManager()
        {
            // If the resource set cannot be located, the exception is logged and m_ResourceManager
            // stays null; construction still succeeds.
            try
            {
                //Init the Resource
                this.m_ResourceManager = new ResourceManager("ErrorManagerRessources.Resx.Strings", //Name Of Ressource
                    Assembly.GetAssembly(typeof(ResourceClass)));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

        }
        #endregion Contructor

        #region Property

        public static bool AcceptPopup
        {
            get { return s_AcceptPopup; }
            set { s_AcceptPopup = value; }
        }
        public static bool AcceptOSD
        {
            get { return s_AcceptOSD; }
            set { s_AcceptOSD = value; }
        }
        public static bool AcceptTaskBar
        {
            get { return s_AcceptTaskBar; }
            set { s_AcceptTaskBar = value; }
        }
        public static bool BroadCastError
        {
            get { return s_BroadCastError; }
            set { s_BroadCastError = value; }
        }

        public static CErrorManager ErrorManager
        {
            get { return s_ErrorManager; }
        }

        /// <summary>
        /// Must be assigned before any broadcasting error is added, otherwise the broadcast step
        /// throws and is only logged.
        /// </summary>
        public static CAVSP.CAVSP AVSP
        {
            get
            {
                return CErrorManager.s_AVSP;
            }
            set
            {
                CErrorManager.s_AVSP = value;
            }
        }
        #endregion Property

        #region Event
       
        /// <summary>
        /// Backing delegate for ErrorListUpdated. Keeping it private lets the accessors below
        /// control how handlers are added and removed.
        /// </summary>
        private event ErrorListUpdatedHandler m_ErrorListUpdated;

        public event ErrorListUpdatedHandler ErrorListUpdated
        {
            add
            {
                try
                {
                    // Delegate inequality compares whole invocation lists. If the list holds
                    // exactly this one handler, adding it again is ignored, but once another
                    // handler is present the same handler can be added a second time.
                    if (m_ErrorListUpdated != value)
                    {
                        m_ErrorListUpdated += value;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
                
            }
            remove
            {
                try
                {
                    // Removing a handler that was never added leaves the list unchanged.
                    m_ErrorListUpdated -= value;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
                
            }
        }
        /// <summary>
        /// Unref event
        /// </summary>
        public static void Destroy()
        {
            try
            {
                // Detaches the static network handler. After this call, errors from other
                // applications are no longer recorded, while local AddError calls still work.
                CAVSP.SystemCommand.Event_DataReceived -= Event_SystemCommand;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)CLOGTYPE.LOGERRORMANAGER, e);
            }

        }
        #endregion Event


        #region Method

        /// <summary>
        /// Reads StartRange of every ErrorCode group and discards the values. If any read throws,
        /// the exception is logged and the reads after it are skipped.
        /// </summary>
        public void Init()
        {
            try
            {
                int test = ErrorCode.General.StartRange;
                test = ErrorCode.IPClipManager.StartRange;
                test = ErrorCode.ControlPanel.StartRange;
                test = ErrorCode.Logging.StartRange;
                test = ErrorCode.PlayRecStateMachine.StartRange;
                test = ErrorCode.VTR.StartRange;
                test = ErrorCode.IngestScheduler.StartRange;
                test = ErrorCode.XFileManager.StartRange;
                test = ErrorCode.KeywordOperations.StartRange;
                test = ErrorCode.Playlist.StartRange;
                test = ErrorCode.GridControl.StartRange;
                test = ErrorCode.ClientDB.StartRange;
                test = ErrorCode.ChannelExplorer.StartRange;
                test = ErrorCode.Evnetro.StartRange;
                test = ErrorCode.HiLoAssociation.StartRange;
                test = ErrorCode.IPDirectorSettings.StartRange;
                test = ErrorCode.xx.StartRange;
                test = ErrorCode.MetaData.StartRange;
                test = ErrorCode.MulticamInformation.StartRange;
                test = ErrorCode.TimeLine.StartRange;
                test = ErrorCode.CodecManager.StartRange;
                test = ErrorCode.XMLUnit_Short.StartRange;
                test = ErrorCode.XMLUnit_Long.StartRange;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #region AddError

        /// <summary>
        /// Add a new Error msg
        /// </summary>
        /// <param name="_owner"></param>
        /// <param name="_ErrorCode"></param>
        public void AddError(int _logType, Form _owner, ErrorCode _ErrorCode, params object[] _Params)
        {
            try
            {
                // ErrorCode-based overloads go to AddErrorMsg; the string-keyed ones below go to
                // NewAddErrorMsg instead. Any exception from building the message is logged, and
                // nothing is added.
                AddErrorMsg(_owner, new CErrorMsg(_logType, _ErrorCode, true, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Same path, but the extra integer is handed to the CErrorMsg constructor with the code;
        /// this constructor form receives no true flag.
        /// </summary>
        public void AddError(int _logType, Form _owner, ErrorCode _ErrorCode, int _MulticamErrorCode, params object[] _Params)
        {
            try
            {
                AddErrorMsg(_owner, new CErrorMsg(_logType, _ErrorCode, _MulticamErrorCode, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// No owner is passed, so a popup uses the main matrix form or a plain message box. The
        /// date and the broadcast flag come from the caller, not from the moment of the call.
        /// </summary>
        public void AddError(DateTime _DateTime, ErrorCode _ErrorCode, bool _AcceptBroacast, params object[] _Params)
        {
            try
            {
                AddErrorMsg(null, new CErrorMsg(_ErrorCode, _DateTime, _AcceptBroacast, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        public void AddError(Form _owner, ErrorCode _ErrorCode, params object[] _Params)
        {
            try
            {
                AddErrorMsg(_owner, new CErrorMsg(_ErrorCode, true, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Add a new Error msg
        /// </summary>
        /// <param name="_owner"></param>
        /// <param name="_ErrorCode"></param>
        public void AddError(Form _owner, ErrorCode _ErrorCode, int _MulticamErrorCode, params object[] _Params)
        {
            try
            {
                AddErrorMsg(_owner, new CErrorMsg(_ErrorCode, _MulticamErrorCode, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Add a new Error msg
        /// </summary>
        /// <param name="_owner"></param>
        /// <param name="_ErrorCode"></param>
        public void AddError(Form _owner, ErrorCode _ErrorCode, string _caption, Boolean _WithCaption, params object[] _Params)
        {
            try
            {
                // The caption string goes into the message. A non-empty caption later replaces
                // both the owner's title and the default caption of the popup.
                AddErrorMsg(_owner, new CErrorMsg(_ErrorCode, true, _caption, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Control overloads let a popup be anchored to any visible control, not only a Form, and
        /// use its Text as the caption.
        /// </summary>
        public void AddError(Control _owner, ErrorCode _ErrorCode, params object[] _Params)
        {
            try
            {
                AddErrorMsg(_owner, new CErrorMsg(_ErrorCode, true, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        public void AddError(Control _owner, ErrorCode _ErrorCode, int _MulticamErrorCode, params object[] _Params)
        {
            try
            {
                AddErrorMsg(_owner, new CErrorMsg(_ErrorCode, _MulticamErrorCode, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Add a new Error msg
        /// </summary>
        /// <param name="_owner"></param>
        /// <param name="_ErrorCode"></param>
        public void AddError(int _logType, Form _owner, string _ErrorCode, params object[] _Params)
        {
            try
            {
                // String-keyed overloads go to NewAddErrorMsg, which can handle a message whose
                // ErrorCode is null by using its Error entry instead.
                NewAddErrorMsg(_owner, new CErrorMsg(_logType, _ErrorCode, true, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void AddError(int _logType, Form _owner, string _ErrorCode, Int32 _MulticamErrorCode, params object[] _Params)
        {
            try
            {
                NewAddErrorMsg(_owner, new CErrorMsg(_logType, _ErrorCode, _MulticamErrorCode, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        public void AddError(DateTime _DateTime, string _ErrorCode, bool _AcceptBroacast, params object[] _Params)
        {
            try
            {
                // Mirrors the DateTime overload above for string keys. The received-error handler
                // builds its message with the same argument shape, passing false as the flag.
                NewAddErrorMsg(null, new CErrorMsg(_ErrorCode, _DateTime, _AcceptBroacast, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        public void AddError(Form _owner, string _ErrorCode, params object[] _Params)
        {
            try
            {
                NewAddErrorMsg(_owner, new CErrorMsg(_ErrorCode, true, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Add a new Error msg
        /// </summary>
        /// <param name="_owner"></param>
        /// <param name="_ErrorCode"></param>
        public void AddError(Form _owner, string _ErrorCode, Int32 _MulticamErrorCode, params object[] _Params)
        {
            try
            {
                NewAddErrorMsg(_owner, new CErrorMsg(_ErrorCode, _MulticamErrorCode, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Add a new Error msg
        /// </summary>
        /// <param name="_owner"></param>
        /// <param name="_ErrorCode"></param>
        public void AddError(Form _owner, string _ErrorCode, string _caption, Boolean _WithCaption, params object[] _Params)
        {
            try
            {
                NewAddErrorMsg(_owner, new CErrorMsg(_ErrorCode, true, _caption, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void AddError(Control _owner, string _ErrorCode, params object[] _Params)
        {
            try
            {
                NewAddErrorMsg(_owner, new CErrorMsg(_ErrorCode, true, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        public void AddError(Control _owner, string _ErrorCode, Int32 _MulticamErrorCode, params object[] _Params)
        {
            try
            {
                NewAddErrorMsg(_owner, new CErrorMsg(_ErrorCode, _MulticamErrorCode, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// The shortest form: no owner and no log type, so a popup falls back to the main form and
        /// logging uses the manager's own category.
        /// </summary>
        public void AddError(string _ErrorCode, params object[] _Params)
        {
            try
            {
                NewAddErrorMsg(null, new CErrorMsg(_ErrorCode, true, _Params));
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion AddError
        
        /// <summary>
        /// Main func to add error . Signal Listener
        /// </summary>
        /// <param name="_owner"></param>
        /// <param name="_ErrorMsg"></param>
        private void NewAddErrorMsg(Control _owner, CErrorMsg _ErrorMsg)
        {
            try
            {
                // The message is recorded before any channel runs. It therefore stays in the
                // history even when showing or logging it later throws.
                m_ErrorMsg.Add(_ErrorMsg);
                if (m_ErrorMsg.Count > NB_ITEMS_TO_KEEP_IN_LIST)
                {
                    // Removing 50 at once is safe here because the count is at least 201 at this
                    // point.
                    m_ErrorMsg.RemoveRange(0, 50);
                }

                // A message built from a string key may have no ErrorCode. Its flags and key code
                // then come from its Error entry in the else branch below.
                if (_ErrorMsg.ErrorCode != null)
                {
                    // The user-message list is skipped silently while the matrix object does not
                    // exist yet, so early errors reach only the other channels.
                    if (_ErrorMsg.ErrorCode.m_InTaskBar && s_AcceptTaskBar && RenlaNix.StaticMatrixFunction.matrix != null)
                    {
                        RenlaNix.StaticMatrixFunction.matrix.AddUserMessage(_ErrorMsg.Date, _ErrorMsg.ErrorMessage, _ErrorMsg.Level, _ErrorMsg.Error.KeyCode);
                    }
                    // Popup branch. The caption is chosen first, then where to show the box.
                    if (_ErrorMsg.ErrorCode.m_WithPopup && s_AcceptPopup)
                    {
                        // Caption priority: the message's own caption, then the owner's Text, then
                        // a name for the level. For example, a WARNING with no owner and no
                        // caption gets "Warning".
                        string Caption = "";
                        if (_owner != null)
                            Caption = _owner.Text;
                        MessageBoxIcon _icon = MessageBoxIcon.None;

                        // Levels other than these three keep MessageBoxIcon.None, and the caption
                        // may stay empty.
                        switch (_ErrorMsg.Level)
                        {
                            case UserMessageType.INFORMATION:
                                if (Caption.Length == 0)
                                    Caption = "Information";
                                _icon = MessageBoxIcon.Information;
                                break;
                            case UserMessageType.WARNING:
                                if (Caption.Length == 0)
                                    Caption = "Warning";
                                _icon = MessageBoxIcon.Warning;
                                break;
                            case UserMessageType.ERROR:
                                if (Caption.Length == 0)
                                    Caption = "Error";
                                _icon = MessageBoxIcon.Error;
                                break;
                        }
                        if (_ErrorMsg.Caption != "")
                        {
                            Caption = _ErrorMsg.Caption;
                        }

                        // A hidden owner is treated like no owner, so the box is not attached to a
                        // window the user cannot see.
                        if (_owner != null && _owner.Visible)
                        {
                            // The custom box is used when there is no matrix form at all or when
                            // the matrix is initialized. The standard box is used only while a
                            // matrix form exists but is not yet initialized.
                            if (RenlaNix.StaticMatrixFunction.FormMatrix == null ||
                                    ((RenlaNix.StaticMatrixFunction.FormMatrix != null) && RenlaNix.StaticMatrixFunction.matrix.IsInitialized))
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(_owner,
                                           _owner,
                                           _ErrorMsg.ErrorMessage,
                                           Caption,
                                           MessageBoxButtons.OK,
                                           _icon);


                            }
                            else
                            {
                                // The standard MessageBox.Show is modal and returns only after the
                                // user closes it, so the logging, broadcast and notify steps wait
                                // for that.
                                System.Windows.Forms.MessageBox.Show(_ErrorMsg.ErrorMessage,
                                                                    Caption,
                                                                    MessageBoxButtons.OK,
                                                                    _icon);
                            }
                        }
                        else
                        {
                            // Without a usable owner, the custom box is shown over the main matrix
                            // form when it is ready, and the standard box is used otherwise.
                            if (StaticMatrixFunction.FormMatrix != null && RenlaNix.StaticMatrixFunction.matrix.IsInitialized)
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(RenlaNix.StaticMatrixFunction.FormMatrix,
                                                    RenlaNix.StaticMatrixFunction.FormMatrix,
                                                    _ErrorMsg.ErrorMessage,
                                                    Caption,
                                                    MessageBoxButtons.OK,
                                                    _icon);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(_ErrorMsg.ErrorMessage,
                                                                    Caption,
                                                                    MessageBoxButtons.OK,
                                                                    _icon);
                            }

                        }

                    }
                    // Logging depends only on the message's flag; no static switch gates it.
                    if (_ErrorMsg.ErrorCode.m_InLogFile)
                    {
                        // A message with its own positive log type, different from the manager's,
                        // is logged under that category as the bare text. Otherwise it goes under
                        // the manager's category as "text - level - source trace".
                        if (_ErrorMsg.LogType > 0 && _ErrorMsg.LogType != m_LogType)
                        {
                            Log.CLog.Log.AddLog(_ErrorMsg.LogType, _ErrorMsg.ErrorMessage.ToString());
                        }
                        else
                        {
                            Log.CLog.Log.AddLog(m_LogType, _ErrorMsg.ErrorMessage.ToString() + " - " + _ErrorMsg.Level.ToString() + " - " + _ErrorMsg.SourceTrace);
                        }
                    }
                    // Three conditions are needed: the code's broadcast flag, the global switch
                    // and the message's own flag. A received error is added with false, so it is
                    // not sent out again.
                    if (_ErrorMsg.ErrorCode.m_BroadCastError && s_BroadCastError && _ErrorMsg.AcceptBroacast)
                    {

                        try
                        {
                            List<string> lsParams = new List<string>();
                            // Each parameter is sent as its ToString(). A null parameter throws
                            // here, and the inner catch logs it and skips only the broadcast.
                            if (_ErrorMsg.m_Params.Length > 0)
                            {
                                for (int k = 0; k < _ErrorMsg.m_Params.Length; k++)
                                {
                                    lsParams.Add(_ErrorMsg.m_Params[k].ToString());
                                }
                            }
                            // The timestamp is whole seconds since the Unix epoch; the cast drops
                            // fractions, so a Date 90.7 seconds after the epoch is sent as 90. The
                            // receiver rebuilds the date by adding these seconds to the same
                            // epoch.
                            CErrorManager.AVSP.SystemCommand.BroadCastError(_ErrorMsg.ErrorCode.CodeNumber, (UInt64)(_ErrorMsg.Date - new DateTime(1970, 1, 1)).TotalSeconds, lsParams.ToArray());
                        }
                        catch (Exception e)
                        {
                            Log.CLog.Log.AddException(m_LogType, e);
                        }
                    }
                }
                else
                {
                    // Same channel steps as above, but the flags are read from the Error entry
                    // because there is no ErrorCode.
                    if (_ErrorMsg.Error.InTaskBar && s_AcceptTaskBar && RenlaNix.StaticMatrixFunction.matrix != null)
                    {
                        RenlaNix.StaticMatrixFunction.matrix.AddUserMessage(_ErrorMsg.Date, _ErrorMsg.ErrorMessage, _ErrorMsg.Level, _ErrorMsg.Error.KeyCode);
                    }
                    // Popup handling here is the same as in the ErrorCode branch: same caption
                    // priority, same choice between the custom and standard box.
                    if (_ErrorMsg.Error.InPopup && s_AcceptPopup)
                    {
                        string Caption = "";
                        if (_owner != null)
                            Caption = _owner.Text;
                        MessageBoxIcon _icon = MessageBoxIcon.None;

                        switch (_ErrorMsg.Level)
                        {
                            case UserMessageType.INFORMATION:
                                if (Caption.Length == 0)
                                    Caption = "Information";
                                _icon = MessageBoxIcon.Information;
                                break;
                            case UserMessageType.WARNING:
                                if (Caption.Length == 0)
                                    Caption = "Warning";
                                _icon = MessageBoxIcon.Warning;
                                break;
                            case UserMessageType.ERROR:
                                if (Caption.Length == 0)
                                    Caption = "Error";
                                _icon = MessageBoxIcon.Error;
                                break;
                        }
                        if (_ErrorMsg.Caption != "")
                        {
                            Caption = _ErrorMsg.Caption;
                        }

                        if (_owner != null && _owner.Visible)
                        {
                            if (RenlaNix.StaticMatrixFunction.FormMatrix == null ||
                                    ((RenlaNix.StaticMatrixFunction.FormMatrix != null) && RenlaNix.StaticMatrixFunction.matrix.IsInitialized))
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(_owner,
                                           _owner,
                                           _ErrorMsg.ErrorMessage,
                                           Caption,
                                           MessageBoxButtons.OK,
                                           _icon);


                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(_ErrorMsg.ErrorMessage,
                                                                    Caption,
                                                                    MessageBoxButtons.OK,
                                                                    _icon);
                            }
                        }
                        else
                        {
                            if (StaticMatrixFunction.FormMatrix != null && RenlaNix.StaticMatrixFunction.matrix.IsInitialized)
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(RenlaNix.StaticMatrixFunction.FormMatrix,
                                                    RenlaNix.StaticMatrixFunction.FormMatrix,
                                                    _ErrorMsg.ErrorMessage,
                                                    Caption,
                                                    MessageBoxButtons.OK,
                                                    _icon);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(_ErrorMsg.ErrorMessage,
                                                                    Caption,
                                                                    MessageBoxButtons.OK,
                                                                    _icon);
                            }

                        }

                    }
                    // Same log-category rule as in the ErrorCode branch, driven by the Error
                    // entry's InLogfile flag.
                    if (_ErrorMsg.Error.InLogfile)
                    {
                        if (_ErrorMsg.LogType > 0 && _ErrorMsg.LogType != m_LogType)
                        {
                            Log.CLog.Log.AddLog(_ErrorMsg.LogType, _ErrorMsg.ErrorMessage.ToString());
                        }
                        else
                        {
                            Log.CLog.Log.AddLog(m_LogType, _ErrorMsg.ErrorMessage.ToString() + " - " + _ErrorMsg.Level.ToString() + " - " + _ErrorMsg.SourceTrace);
                        }
                    }
                    // Same three-part gate as the ErrorCode branch, using the Error entry's
                    // broadcast flag.
                    if (_ErrorMsg.Error.BroadCastError && s_BroadCastError && _ErrorMsg.AcceptBroacast)
                    {

                        try
                        {
                            List<string> lsParams = new List<string>();
                            if (_ErrorMsg.m_Params.Length > 0)
                            {
                                for (int k = 0; k < _ErrorMsg.m_Params.Length; k++)
                                {
                                    lsParams.Add(_ErrorMsg.m_Params[k].ToString());
                                }
                            }
                            // This branch sends Error.KeyCode where the other sends
                            // ErrorCode.CodeNumber. Receivers convert the number back to a tag
                            // with GetErrorTagFromCode.
                            CErrorManager.AVSP.SystemCommand.BroadCastError(_ErrorMsg.Error.KeyCode, (UInt64)(_ErrorMsg.Date - new DateTime(1970, 1, 1)).TotalSeconds, lsParams.ToArray());
                        }
                        catch (Exception e)
                        {
                            Log.CLog.Log.AddException(m_LogType, e);
                        }
                    }
                }

                // Reached only if no step above threw outside its own inner try. If the popup or
                // logging throws, listeners are not told, even though the message is already in
                // the list.
                LaunchEvent();
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Looks up the text for a string key with no parameters. Any failure, including an unknown
        /// key, is logged and gives an empty string.
        /// </summary>
        public string GetMessage(string _ErrorCode)
        { 
            try 
            {
                return  JallaDex.JallaDex.RsxMgr.GetError(_ErrorCode).Text;
            }
            
             catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
             return "";
        }
        /// <summary>
        /// Same lookup, passing the parameters on so the resource text can be filled in. It returns
        /// an empty string on failure.
        /// </summary>
        public string GetMessageFromCode(string _Error, params object[] _Params)
        {
            try
            {
                return JallaDex.JallaDex.RsxMgr.GetError(_Error,_Params).Text;    
            }

            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return "";
        }
        /// <summary>
        /// Empties the whole history and notifies listeners, so views bound to the list can clear
        /// themselves.
        /// </summary>
        internal void CleanErrorList()
        {
            try
            {
                this.m_ErrorMsg.Clear();
                LaunchEvent();
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// The handlers run one after another on the calling thread. If one throws, the rest of the
        /// invocation list is skipped and the exception is logged.
        /// </summary>
        private void LaunchEvent()
        {
            try
            {
                if (m_ErrorListUpdated != null)
                {
                    m_ErrorListUpdated(); //Inform the Manager that the Event List is updated
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Main func to add error . Signal Listener
        /// </summary>
        /// <param name="_owner"></param>
        /// <param name="_ErrorMsg"></param>
        private void AddErrorMsg(Control _owner, CErrorMsg _ErrorMsg)
        {
            try
            {
                // Same add-and-trim as NewAddErrorMsg; the 201st entry again cuts the list to 151.
                m_ErrorMsg.Add(_ErrorMsg);
                if (m_ErrorMsg.Count > NB_ITEMS_TO_KEEP_IN_LIST)
                {
                    m_ErrorMsg.RemoveRange(0, 50);
                }

                // This path reads the flags from ErrorCode and never checks it for null, so
                // callers must build the message from an ErrorCode; the string-keyed overloads use
                // NewAddErrorMsg instead. The key code for the list entry still comes from the
                // Error entry.
                if (_ErrorMsg.ErrorCode.m_InTaskBar && s_AcceptTaskBar && RenlaNix.StaticMatrixFunction.matrix != null)
                {
                    RenlaNix.StaticMatrixFunction.matrix.AddUserMessage(_ErrorMsg.Date, _ErrorMsg.ErrorMessage, _ErrorMsg.Level, _ErrorMsg.Error.KeyCode);
                }

                // Popup rules match NewAddErrorMsg: message caption over owner Text over level
                // name, and a visible owner before the main form.
                if (_ErrorMsg.ErrorCode.m_WithPopup && s_AcceptPopup)
                {
                    string Caption = "";
                    if (_owner != null)
                        Caption = _owner.Text;
                    MessageBoxIcon _icon = MessageBoxIcon.None;

                    switch (_ErrorMsg.Level)
                    {
                        case UserMessageType.INFORMATION:
                            if (Caption.Length == 0)
                                Caption = "Information";
                            _icon = MessageBoxIcon.Information;
                            break;
                        case UserMessageType.WARNING:
                            if (Caption.Length == 0)
                                Caption = "Warning";
                            _icon = MessageBoxIcon.Warning;
                            break;
                        case UserMessageType.ERROR:
                            if (Caption.Length == 0)
                                Caption = "Error";
                            _icon = MessageBoxIcon.Error;
                            break;
                    }
                    if (_ErrorMsg.Caption != "")
                    {
                        Caption = _ErrorMsg.Caption;
                    }

                    if (_owner != null && _owner.Visible)
                    {
                        if (RenlaNix.StaticMatrixFunction.FormMatrix == null ||
                                ((RenlaNix.StaticMatrixFunction.FormMatrix != null) && RenlaNix.StaticMatrixFunction.matrix.IsInitialized))
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(_owner,
                                       _owner,
                                       _ErrorMsg.ErrorMessage,
                                       Caption,
                                       MessageBoxButtons.OK,
                                       _icon);


                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(_ErrorMsg.ErrorMessage,
                                                                Caption,
                                                                MessageBoxButtons.OK,
                                                                _icon);
                        }
                    }
                    else
                    {
                        if (StaticMatrixFunction.FormMatrix != null && RenlaNix.StaticMatrixFunction.matrix.IsInitialized)
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(RenlaNix.StaticMatrixFunction.FormMatrix,
                                                RenlaNix.StaticMatrixFunction.FormMatrix,
                                                _ErrorMsg.ErrorMessage,
                                                Caption,
                                                MessageBoxButtons.OK,
                                                _icon);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(_ErrorMsg.ErrorMessage,
                                                                Caption,
                                                                MessageBoxButtons.OK,
                                                                _icon);
                        }

                    }

                }

                // Bare text goes under the message's own category; text with level and trace goes
                // under the manager's category.
                if (_ErrorMsg.ErrorCode.m_InLogFile)
                {
                    if (_ErrorMsg.LogType > 0 && _ErrorMsg.LogType != m_LogType)
                    {
                        Log.CLog.Log.AddLog(_ErrorMsg.LogType, _ErrorMsg.ErrorMessage.ToString());
                    }
                    else
                    {
                        Log.CLog.Log.AddLog(m_LogType, _ErrorMsg.ErrorMessage.ToString() + " - " + _ErrorMsg.Level.ToString() + " - " + _ErrorMsg.SourceTrace);
                    }
                }

                // Broadcasting uses CodeNumber and the same truncated seconds-since-epoch
                // timestamp; a null AVSP or parameter is caught and logged just here.
                if (_ErrorMsg.ErrorCode.m_BroadCastError && s_BroadCastError && _ErrorMsg.AcceptBroacast)
                {

                    try
                    {
                        List<string> lsParams = new List<string>();
                        if (_ErrorMsg.m_Params.Length > 0)
                        {
                            for (int k = 0; k < _ErrorMsg.m_Params.Length; k++)
                            {
                                lsParams.Add(_ErrorMsg.m_Params[k].ToString());
                            }
                        }
                        CErrorManager.AVSP.SystemCommand.BroadCastError(_ErrorMsg.ErrorCode.CodeNumber, (UInt64)(_ErrorMsg.Date - new DateTime(1970, 1, 1)).TotalSeconds, lsParams.ToArray());
                    }
                    catch (Exception e)
                    {
                        Log.CLog.Log.AddException(m_LogType, e);
                    }
                }

                // Notifies only when every step outside the inner broadcast try has completed.
                LaunchEvent();
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Goes through the numeric overload, so the code number is first turned into a tag and
        /// then looked up with no parameters.
        /// </summary>
        public string GetMessage(ErrorCode _ErrorCode)
        {
            try
            {
                return GetMessageFromCode(_ErrorCode.CodeNumber, new object[] { });
            }

            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return "";
        }

        /// <summary>
        /// Converts a numeric code to its tag, then uses the string overload. An exception in
        /// either step gives an empty string.
        /// </summary>
        public string GetMessageFromCode(int _Code, params object[] _Params)
        {
            try
            {
                return GetMessageFromCode(JallaDex.JallaDex.RessourceManager.GetErrorTagFromCode(_Code), _Params);
            }

            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return "";
        }

        #endregion Method

        /// <summary>
        /// Handles SystemCommand data from the network. Command 11 carries a remote error as a code
        /// number, seconds since the Unix epoch and string parameters; it is added to the shared
        /// instance without an owner.
        /// </summary>
        private static void Event_SystemCommand(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes every event from this source carries CEventData. Any other type
                // throws and is only logged.
                CEventData Input = (CEventData)e;

                // Parameter slot 0 holds the sender's info. Messages whose machine ID and
                // application ID both match this process are ignored, so an application does not
                // record its own broadcasts twice.
                if (((CAVSP.CMsgInfo)((object[])Input.objParameters)[0]).MachineID != CAVSP.CAVSP.MachineID || ((CAVSP.CMsgInfo)((object[])Input.objParameters)[0]).ApplicationID != CAVSP.CAVSP.CurrentSocketStatic)
                {
                    // Only command 11 is treated as an error; any other command number on this
                    // event is ignored here.
                    if (Input.intCommande == 11)
                    {
                        // Slot 1 is an array laid out as BroadCastError sends it: the int code at
                        // 0, the UInt64 seconds at 1 and the string[] parameters at 2. Any other
                        // layout fails a cast and is logged.
                        int ErrorCode = (int)((object[])((object[])Input.objParameters)[1])[0];
                        UInt64 date = (UInt64)((object[])((object[])Input.objParameters)[1])[1];
                        string[] Params = (string[])((object[])((object[])Input.objParameters)[1])[2];

                        // Received errors go through the string-key path with an owner of null.
                        // Any popup therefore attaches to the main form or to a plain message box.
                        // The date read above is kept as the time of the new message.
                        ErrorManager.NewAddErrorMsg(null, new CErrorMsg(JallaDex.JallaDex.RessourceManager.GetErrorTagFromCode(ErrorCode), new DateTime(1970, 1, 1).AddSeconds(date), false, Params));
					}
				}
			}
			catch (System.Exception exp)
			{
				Log.CLog.Log.AddException((int)CLOGTYPE.LOGERRORMANAGER, exp);
			}
		}
    }
}
